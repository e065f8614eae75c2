/*
 * Converts a settings object graph to an XML string and back by reflection, walking instance
 * fields rather than properties. ToXml creates a ProjectSettings root and hands the object to
 * WriteFields, which calls WriteValue for each field. WriteValue picks a form by runtime type
 * (plain text, embedded DataSet or DataTable XML, array, dictionary, list, or a nested field walk)
 * and recurses. FromXml parses the text and fills an existing target through ReadFields and
 * ReadValue, which mirror the writer: the same element names, the same "null", "type" and
 * "lengths" attributes and the same order of type checks. The two sides share no state, only this
 * format, so a change to one form must be made in both the writer and the reader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace ClassList
{
    public partial class ProjectPrizm3
    {
        /// <summary>
        /// Saves the project settings (ProjectSettings) as XML and reads them back. Most settings
        /// are CommonConstants structs and lists of them, which carry no serialization attributes,
        /// so every instance field of a value is written under its own name, with the type name on
        /// each element whose runtime type differs from the declared one (items of ArrayList and
        /// Hashtable, object fields). A field missing from the file keeps its default, so files of
        /// older versions still load.
        /// </summary>
        private static class SettingsSerializer
        {
            /// <summary>
            /// Nesting limit for the writer: a complex value deeper than this is written as an
            /// empty element, which reads back as a fresh instance, an empty collection or array,
            /// or an empty DataSet or DataTable.
            /// </summary>
            private const int MaxDepth = 16;

            /// <summary>
            /// Field elements start at depth 1 under the root. Because the document is saved
            /// through a StringWriter, the XML declaration names UTF-16, the writer's encoding.
            /// </summary>
            public static string ToXml(object pValue)
            {
                XmlDocument objDoc = new XmlDocument();
                XmlElement objRoot = objDoc.CreateElement("ProjectSettings");
                objDoc.AppendChild(objRoot);
                WriteFields(objRoot, pValue, 0);
                StringBuilder objBuilder = new StringBuilder();
                using (StringWriter objWriter = new StringWriter(objBuilder, CultureInfo.InvariantCulture))
                    objDoc.Save(objWriter);
                return objBuilder.ToString();
            }

            /// <summary>
            /// Fills pTarget in place, so it must be a non-null instance. If a boxed struct is
            /// passed, only the box is changed.
            /// </summary>
            public static void FromXml(string pstrXml, object pTarget)
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.LoadXml(pstrXml);
                ReadFields(objDoc.DocumentElement, pTarget, 0);
            }

            /// <summary>
            /// Walks from the type up its base chain and stops before object or ValueType.
            /// DeclaredOnly takes each level's own fields, so private fields of base classes are
            /// included once. The list holds the most derived fields first.
            /// </summary>
            private static IEnumerable<FieldInfo> GetFields(Type pType)
            {
                List<FieldInfo> lstFields = new List<FieldInfo>();
                for (Type objType = pType; objType != null && objType != typeof(object) && objType != typeof(ValueType); objType = objType.BaseType)
                {
                    foreach (FieldInfo objField in objType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Delegate fields, such as event backing fields, are not written.
                        if (typeof(Delegate).IsAssignableFrom(objField.FieldType))
                            continue;
                        // Fields marked [NonSerialized] are skipped on both write and read.
                        if (objField.IsNotSerialized)
                            continue;
                        lstFields.Add(objField);
                    }
                }
                return lstFields;
            }

            /// <summary>
            /// EncodeLocalName escapes characters that XML names do not allow, so
            /// "&lt;Name&gt;k__BackingField" becomes "_x003C_Name_x003E_k__BackingField". The
            /// reader builds its lookup with the same call, so the two sides match.
            /// </summary>
            private static string ElementName(FieldInfo pField)
            {
                // Backing fields of auto properties are named "<Name>k__BackingField".
                return XmlConvert.EncodeLocalName(pField.Name);
            }

            /// <summary>
            /// The depth is passed on unchanged here, and WriteValue adds one for each field. A
            /// nested struct's fields therefore count one level per nesting step.
            /// </summary>
            private static void WriteFields(XmlElement pParent, object pValue, int piDepth)
            {
                foreach (FieldInfo objField in GetFields(pValue.GetType()))
                    WriteValue(pParent, ElementName(objField), objField.FieldType, objField.GetValue(pValue), piDepth + 1);
            }

            /// <summary>
            /// Child elements are matched by name to the target's fields. Elements with no matching
            /// field, as well as text and comment nodes, are ignored.
            /// </summary>
            private static void ReadFields(XmlElement pParent, object pTarget, int piDepth)
            {
                Dictionary<string, FieldInfo> dictFields = new Dictionary<string, FieldInfo>();
                foreach (FieldInfo objField in GetFields(pTarget.GetType()))
                    dictFields[ElementName(objField)] = objField;
                foreach (XmlNode objNode in pParent.ChildNodes)
                {
                    XmlElement objElement = objNode as XmlElement;
                    FieldInfo objField;
                    // A field that has no element in the file is never assigned, so it keeps
                    // whatever the target already held.
                    if (objElement == null || !dictFields.TryGetValue(objElement.Name, out objField))
                        continue;
                    try
                    {
                        objField.SetValue(pTarget, ReadValue(objElement, objField.FieldType, piDepth + 1));
                    }
                    catch (Exception)
                    {
                        // A value that no longer fits its field (changed type) keeps the default.
                    }
                }
            }

            /// <summary>
            /// These types are written as a single text node by SimpleToString and parsed back by
            /// SimpleFromString. Both methods must handle every type listed here.
            /// </summary>
            private static bool IsSimple(Type pType)
            {
                return pType.IsPrimitive || pType.IsEnum || pType == typeof(string) || pType == typeof(decimal)
                    || pType == typeof(DateTime) || pType == typeof(Size) || pType == typeof(Point)
                    || pType == typeof(Color) || pType == typeof(System.Drawing.Rectangle) || pType == typeof(SizeF)
                    || pType == typeof(PointF) || pType == typeof(byte[]);
            }

            /// <summary>
            /// Every value, including null, gets its own element named pstrName, so an element's
            /// position always matches its list slot or its field.
            /// </summary>
            private static void WriteValue(XmlElement pParent, string pstrName, Type pDeclaredType, object pValue, int piDepth)
            {
                XmlElement objElement = pParent.OwnerDocument.CreateElement(pstrName);
                pParent.AppendChild(objElement);
                // null="1" lets the reader tell null apart from an empty string or an empty
                // collection.
                if (pValue == null)
                {
                    objElement.SetAttribute("null", "1");
                    return;
                }
                Type objType = pValue.GetType();
                // For example, an int stored in an ArrayList is declared as object, so its element
                // carries the assembly-qualified name of System.Int32 and ReadValue can parse it
                // back as an int.
                if (objType != pDeclaredType)
                    objElement.SetAttribute("type", objType.AssemblyQualifiedName);
                if (IsSimple(objType))
                {
                    objElement.InnerText = SimpleToString(pValue);
                    return;
                }
                // Simple values are checked first, so they are written at any depth. Only
                // structured values are cut off here.
                if (piDepth > MaxDepth)
                    return;
                if (pValue is DataSet)
                {
                    StringWriter objWriter = new StringWriter(CultureInfo.InvariantCulture);
                    ((DataSet)pValue).WriteXml(objWriter, XmlWriteMode.WriteSchema);
                    objElement.AppendChild(objElement.OwnerDocument.CreateCDataSection(objWriter.ToString()));
                    return;
                }
                if (pValue is DataTable)
                {
                    StringWriter objWriter = new StringWriter(CultureInfo.InvariantCulture);
                    DataTable objTable = (DataTable)pValue;
                    // DataTable.WriteXml refuses a table with no name, so an unnamed table is
                    // given the name "Table" on the object being saved.
                    if (string.IsNullOrEmpty(objTable.TableName))
                        objTable.TableName = "Table";
                    objTable.WriteXml(objWriter, XmlWriteMode.WriteSchema);
                    objElement.AppendChild(objElement.OwnerDocument.CreateCDataSection(objWriter.ToString()));
                    return;
                }
                // Arrays must be handled before IList, because arrays implement IList and the
                // reader needs the lengths attribute to rebuild multi-dimensional shapes.
                if (objType.IsArray)
                {
                    Array objArray = (Array)pValue;
                    // For example, an int[2,3] gets lengths="2,3", and its six items follow in the
                    // order foreach yields, which is row-major.
                    objElement.SetAttribute("lengths", string.Join(",", GetLengths(objArray)));
                    Type objItemType = objType.GetElementType();
                    foreach (object objItem in objArray)
                        WriteValue(objElement, "i", objItemType, objItem, piDepth + 1);
                    return;
                }
                // Dictionaries are checked before IList. Each entry becomes an "e" element holding
                // a "k" element and a "v" element.
                if (pValue is IDictionary)
                {
                    // For Dictionary<string,int>, the declared types are string and int, so the k
                    // and v elements carry no type attribute. For a Hashtable, both are object, so
                    // every key and value records its type.
                    Type[] arrArgs = objType.IsGenericType ? objType.GetGenericArguments() : new Type[] { typeof(object), typeof(object) };
                    foreach (DictionaryEntry objEntry in (IDictionary)pValue)
                    {
                        XmlElement objEntryElement = objElement.OwnerDocument.CreateElement("e");
                        objElement.AppendChild(objEntryElement);
                        WriteValue(objEntryElement, "k", arrArgs[0], objEntry.Key, piDepth + 1);
                        WriteValue(objEntryElement, "v", arrArgs[1], objEntry.Value, piDepth + 1);
                    }
                    return;
                }
                if (pValue is IList)
                {
                    // A List<T> declares T for its items, while an ArrayList declares object,
                    // which puts a type attribute on each item.
                    Type objItemType = objType.IsGenericType ? objType.GetGenericArguments()[0] : typeof(object);
                    foreach (object objItem in (IList)pValue)
                        WriteValue(objElement, "i", objItemType, objItem, piDepth + 1);
                    return;
                }
                // Any other object or struct is written as one child element per field.
                WriteFields(objElement, pValue, piDepth);
            }

            private static string[] GetLengths(Array pArray)
            {
                string[] arrLengths = new string[pArray.Rank];
                for (int i = 0; i < pArray.Rank; i++)
                    arrLengths[i] = pArray.GetLength(i).ToString(CultureInfo.InvariantCulture);
                return arrLengths;
            }

            private static string SimpleToString(object pValue)
            {
                if (pValue is byte[])
                    return Convert.ToBase64String((byte[])pValue);
                // Enums are stored as their numeric value, so renaming a member does not affect
                // saved files.
                if (pValue is Enum)
                    return Convert.ToInt64(pValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                // Only the ARGB value is kept, so a named color reads back as an unnamed color
                // with the same components.
                if (pValue is Color)
                    return ((Color)pValue).ToArgb().ToString(CultureInfo.InvariantCulture);
                if (pValue is Size)
                    return ((Size)pValue).Width + "," + ((Size)pValue).Height;
                if (pValue is Point)
                    return ((Point)pValue).X + "," + ((Point)pValue).Y;
                // The "R" format round-trips floats and doubles exactly, and the invariant culture
                // keeps the decimal point from clashing with the comma separator.
                if (pValue is SizeF)
                    return ((SizeF)pValue).Width.ToString("R", CultureInfo.InvariantCulture) + "," + ((SizeF)pValue).Height.ToString("R", CultureInfo.InvariantCulture);
                if (pValue is PointF)
                    return ((PointF)pValue).X.ToString("R", CultureInfo.InvariantCulture) + "," + ((PointF)pValue).Y.ToString("R", CultureInfo.InvariantCulture);
                if (pValue is System.Drawing.Rectangle)
                {
                    System.Drawing.Rectangle objRect = (System.Drawing.Rectangle)pValue;
                    return objRect.X + "," + objRect.Y + "," + objRect.Width + "," + objRect.Height;
                }
                if (pValue is float)
                    return ((float)pValue).ToString("R", CultureInfo.InvariantCulture);
                if (pValue is double)
                    return ((double)pValue).ToString("R", CultureInfo.InvariantCulture);
                // Ticks keep full precision, but DateTime.Kind is not stored, so values read back
                // as Unspecified.
                if (pValue is DateTime)
                    return ((DateTime)pValue).Ticks.ToString(CultureInfo.InvariantCulture);
                // Covers the remaining primitives and decimal, for example true becomes "True" and
                // 1.5m becomes "1.5", which Convert.ChangeType parses back.
                return Convert.ToString(pValue, CultureInfo.InvariantCulture);
            }

            private static object SimpleFromString(string pstrText, Type pType)
            {
                if (pType == typeof(byte[]))
                    return Convert.FromBase64String(pstrText);
                if (pType == typeof(string))
                    return pstrText;
                if (pType.IsEnum)
                    return Enum.ToObject(pType, Convert.ToInt64(pstrText, CultureInfo.InvariantCulture));
                if (pType == typeof(Color))
                    return Color.FromArgb(Convert.ToInt32(pstrText, CultureInfo.InvariantCulture));
                if (pType == typeof(DateTime))
                    return new DateTime(Convert.ToInt64(pstrText, CultureInfo.InvariantCulture));
                // The comma-separated forms from SimpleToString split here, for example
                // "10,20,300,40" becomes X, Y, Width and Height of a Rectangle.
                string[] arrParts = pstrText.Split(',');
                if (pType == typeof(Size))
                    return new Size(int.Parse(arrParts[0], CultureInfo.InvariantCulture), int.Parse(arrParts[1], CultureInfo.InvariantCulture));
                if (pType == typeof(Point))
                    return new Point(int.Parse(arrParts[0], CultureInfo.InvariantCulture), int.Parse(arrParts[1], CultureInfo.InvariantCulture));
                if (pType == typeof(SizeF))
                    return new SizeF(float.Parse(arrParts[0], CultureInfo.InvariantCulture), float.Parse(arrParts[1], CultureInfo.InvariantCulture));
                if (pType == typeof(PointF))
                    return new PointF(float.Parse(arrParts[0], CultureInfo.InvariantCulture), float.Parse(arrParts[1], CultureInfo.InvariantCulture));
                if (pType == typeof(System.Drawing.Rectangle))
                    return new System.Drawing.Rectangle(int.Parse(arrParts[0], CultureInfo.InvariantCulture), int.Parse(arrParts[1], CultureInfo.InvariantCulture),
                        int.Parse(arrParts[2], CultureInfo.InvariantCulture), int.Parse(arrParts[3], CultureInfo.InvariantCulture));
                // Text that does not fit the type throws here. Under ReadFields, that exception
                // leaves the field at its default.
                return Convert.ChangeType(pstrText, pType, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Returns null when no loaded assembly has the type, and ReadValue then falls back to
            /// the declared type.
            /// </summary>
            private static Type ResolveType(string pstrTypeName)
            {
                // An assembly-qualified name such as "ClassList.Foo, ClassList, Version=..." only
                // resolves when the assembly and version match exactly.
                Type objType = Type.GetType(pstrTypeName, false);
                if (objType != null)
                    return objType;
                // The assembly may have been rebuilt under another version: look the full name up
                // in the loaded assemblies.
                string strFullName = pstrTypeName.Split(new string[] { ", " }, StringSplitOptions.None)[0];
                // Only assemblies already loaded are searched, so the type's assembly must be
                // loaded before reading.
                foreach (Assembly objAssembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    objType = objAssembly.GetType(strFullName, false);
                    if (objType != null)
                        return objType;
                }
                return null;
            }

            /// <summary>
            /// Value types and classes with a parameterless constructor, even a private one, get a
            /// normally constructed instance.
            /// </summary>
            private static object CreateInstance(Type pType)
            {
                if (pType.IsValueType)
                    return Activator.CreateInstance(pType);
                if (pType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                    return Activator.CreateInstance(pType, true);
                // With no parameterless constructor, the object is created without running any
                // constructor or field initializers. All its fields start as zero or null until
                // ReadFields fills the ones present in the file.
                return FormatterServices.GetUninitializedObject(pType);
            }

            private static object ReadValue(XmlElement pElement, Type pDeclaredType, int piDepth)
            {
                if (pElement.GetAttribute("null") == "1")
                    return null;
                Type objType = pDeclaredType;
                string strTypeName = pElement.GetAttribute("type");
                // An empty type attribute means the runtime type was the declared type when the
                // value was written.
                if (strTypeName.Length > 0)
                    objType = ResolveType(strTypeName) ?? pDeclaredType;
                if (IsSimple(objType))
                    return SimpleFromString(pElement.InnerText, objType);
                // A value whose concrete type cannot be resolved and cannot be created becomes
                // null, and ReadFields assigns that null to the field.
                if (objType == typeof(object) || objType.IsInterface || objType.IsAbstract)
                    return null;
                // IsAssignableFrom lets a typed DataSet subclass be recreated as its own type,
                // with the schema read from the embedded text.
                if (typeof(DataSet).IsAssignableFrom(objType))
                {
                    DataSet objDataSet = (DataSet)Activator.CreateInstance(objType);
                    // An element left empty by the depth cutoff yields an empty DataSet.
                    if (pElement.InnerText.Length > 0)
                        objDataSet.ReadXml(new StringReader(pElement.InnerText), XmlReadMode.ReadSchema);
                    return objDataSet;
                }
                if (objType == typeof(DataTable))
                {
                    DataTable objTable = new DataTable();
                    if (pElement.InnerText.Length > 0)
                        objTable.ReadXml(new StringReader(pElement.InnerText));
                    return objTable;
                }
                if (objType.IsArray)
                {
                    // A missing or empty lengths attribute gives a zero-length one-dimensional
                    // array.
                    string[] arrLengthText = pElement.GetAttribute("lengths").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int[] arrLengths = new int[arrLengthText.Length];
                    for (int i = 0; i < arrLengths.Length; i++)
                        arrLengths[i] = int.Parse(arrLengthText[i], CultureInfo.InvariantCulture);
                    Type objItemType = objType.GetElementType();
                    Array objArray = Array.CreateInstance(objItemType, arrLengths.Length > 0 ? arrLengths : new int[] { 0 });
                    int[] arrIndex = new int[objArray.Rank];
                    foreach (XmlNode objNode in pElement.ChildNodes)
                    {
                        if (!(objNode is XmlElement))
                            continue;
                        objArray.SetValue(ReadValue((XmlElement)objNode, objItemType, piDepth + 1), arrIndex);
                        // Elements were written in row-major order (the order foreach gives).
                        for (int iDim = objArray.Rank - 1; iDim >= 0; iDim--)
                        {
                            // The index advances like an odometer. For a 2x3 array it goes [0,2]
                            // to [1,0] by resetting the last dimension and carrying into the
                            // first. Dimension 0 never resets, so after the last item it stops at
                            // its length.
                            if (++arrIndex[iDim] < objArray.GetLength(iDim) || iDim == 0)
                                break;
                            arrIndex[iDim] = 0;
                        }
                    }
                    return objArray;
                }
                // Dictionaries and lists are created empty here and filled from their child
                // elements.
                object objValue = CreateInstance(objType);
                if (objValue is IDictionary)
                {
                    Type[] arrArgs = objType.IsGenericType ? objType.GetGenericArguments() : new Type[] { typeof(object), typeof(object) };
                    foreach (XmlNode objNode in pElement.ChildNodes)
                    {
                        XmlElement objEntry = objNode as XmlElement;
                        if (objEntry == null || objEntry["k"] == null)
                            continue;
                        object objKey = ReadValue(objEntry["k"], arrArgs[0], piDepth + 1);
                        // Entries without a "k" element or with a null key are dropped. A
                        // duplicate key overwrites the earlier entry, and a missing "v" element
                        // stores null.
                        if (objKey != null)
                            ((IDictionary)objValue)[objKey] = objEntry["v"] == null ? null : ReadValue(objEntry["v"], arrArgs[1], piDepth + 1);
                    }
                    return objValue;
                }
                if (objValue is IList)
                {
                    Type objItemType = objType.IsGenericType ? objType.GetGenericArguments()[0] : typeof(object);
                    foreach (XmlNode objNode in pElement.ChildNodes)
                    {
                        // Items are appended in document order, matching the order the writer
                        // enumerated them.
                        if (objNode is XmlElement)
                            ((IList)objValue).Add(ReadValue((XmlElement)objNode, objItemType, piDepth + 1));
                    }
                    return objValue;
                }
                // Passes the same depth as WriteValue does to WriteFields, so nesting is counted
                // the same way on both sides.
                ReadFields(pElement, objValue, piDepth);
                return objValue;
            }
        }
    }
}
