/*
 * Serializes an alarm window object into an XML file shared by every object of its type, and holds
 * byte copies of the tag addresses for its pixel shift, scroll speed and hold time settings.
 * WriteXML reopens that file if it already exists, so each call appends rows beside those of
 * earlier objects; otherwise it starts from a template whose ObjInfo and ColInfo rows are cleared.
 * It then adds one configuration row, one row per column and one row per button, and writes the
 * whole data set back. The Set and Get methods copy address bytes in and out, and
 * ConvertApplication resets tag ids named in a conversion list.
 */
using System;
using System.IO;
using System.Collections.Generic; //For using List Data structure
using System.Data;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class NewAlarmWindow : Rectangular
    {
        /// <summary>
        /// Direct and indirect address bytes for the three tag-driven settings. The arrays are not
        /// allocated here: the Set methods copy into them in place, so each must already exist and
        /// be at least as long as the incoming bytes, and the Get methods read six bytes from the
        /// indirect ones.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct NewAlarmWindowTagData
        {
            public byte[] _NewAlarmWindowpixelShiftTagDirectAddr;
            public byte[] _NewAlarmWindowpixelShiftTagIndirectAddr;
            public byte[] _NewAlarmWindowScrollSpeedTagDirectAddr;
            public byte[] _NewAlarmWindowScrollSpeedTagIndirectAddr;
            public byte[] _NewAlarmWindowHoldTimeTagDirectAddr;
            public byte[] _NewAlarmWindowHoldTimeTagIndirectAddr;

        };
        /// <summary>
        /// SavePath arrives as a folder and is turned into a file name built from the object type
        /// number and the object extension. pfilestream is used only when an address-driven
        /// animation is written.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {
            DataSet dsXMLDataModified = new DataSet();
            DataSet dsXMLData = new DataSet();
            // Both template paths depend on the process's current directory, not on SavePath.
            string strFileName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)Com_ObjType.OBJ_NEWALARM) + CommonConstants.objectXMLFileExtension;
            String AnimationFile = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + Convert.ToString((int)Com_ObjType.OBJ_NEWALARM) + CommonConstants.objectXMLFileExtension;
            DataTable dtAnimation, dtConfigInfo, dtColInfo, dtButton;

            // An existing file keeps all its earlier rows. An Animation table is added only if the
            // file lacks one and this window uses one of the three address-driven animations;
            // otherwise dtAnimation may stay null, which is harmless because WriteAnimationXML
            // runs under the same condition.
            if (File.Exists(SavePath))
            {
                dsXMLDataModified.ReadXml(SavePath);



                dtAnimation = dsXMLDataModified.Tables["Animation"];
                dtConfigInfo = dsXMLDataModified.Tables["ObjInfo"];
                dtColInfo = dsXMLDataModified.Tables["ColInfo"];
                dtButton = dsXMLDataModified.Tables["Nobtn"];
                if (dtAnimation == null)
                {
                    if (_shapeEV3Shape._Animation == (byte)Animate.LeftRightAdress ||
                     _shapeEV3Shape._Animation == (byte)Animate.RightLeftAdress ||
                     _shapeEV3Shape._Animation == (byte)Animate.UpDownAdress)
                    {
                        dsXMLData.ReadXml(AnimationFile);
                        // Copy gives a table that is not owned by dsXMLData, so it can be added to
                        // another DataSet, which would otherwise throw. Clearing its rows keeps
                        // only the schema.
                        dtAnimation = dsXMLData.Tables["Animation"].Copy();
                        dtAnimation.Rows.Clear();
                        dsXMLDataModified.Tables.Add(dtAnimation);
                    }
                }
            }
            else
            {
                // For a fresh file, the ObjInfo and ColInfo rows from the template are cleared so
                // that only this object's rows end up in the output.
                dsXMLDataModified.ReadXml(strFileName);
                dsXMLData.ReadXml(AnimationFile);
                dtAnimation = dsXMLData.Tables["Animation"].Copy();
                dtConfigInfo = dsXMLDataModified.Tables["ObjInfo"];
                dtColInfo = dsXMLDataModified.Tables["ColInfo"];
                dtButton = dsXMLDataModified.Tables["Nobtn"];
                dtAnimation.Rows.Clear();
                dtConfigInfo.Rows.Clear();
                dtColInfo.Rows.Clear();
                dsXMLDataModified.Tables.Add(dtAnimation);
            }
            if (_shapeEV3Shape._Animation == (byte)Animate.LeftRightAdress ||
               _shapeEV3Shape._Animation == (byte)Animate.RightLeftAdress ||
               _shapeEV3Shape._Animation == (byte)Animate.UpDownAdress)
                WriteAnimationXML(pfilestream, dtAnimation);

            // The configuration row is filled here but added to the table only after the column
            // and button rows.
            DataRow dtRow = dtConfigInfo.NewRow();
            DataRow dtColRow, dtButtonRow;
            dtRow["ObjID"] = ObjectID;
            dtRow["DTgID"] = ShapeDirectAddressTagID;
            dtRow["IDTgID"] = ShapeIdirectAddressTagID;
            dtRow["Type"] = _alarmType;
            dtRow["ShwHdngs"] = _alarmShowHeadings;
            dtRow["InterColDist"] = _alarmInterColumnDistance;
            dtRow["NoOfCol"] = _alarmTotalNoOfColumn;
            // The schema comes from whichever file was read, so optional columns such as NoOfBtn,
            // AlmFColr and AlmFtyp are checked first; assigning to a column the table lacks would
            // throw.
            if (dtConfigInfo.Columns.Contains("NoOfBtn"))
            {
                dtRow["NoOfBtn"] = NoOfButtons;
            }

            dtRow["Severity"] = _alarmWindowSeverity;
            // QT products store the true-colour fields and may add a flash colour. Other products
            // store the older colour fields under the same three column names.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                dtRow["AckAlrmColr"] = _aWActiveAndAckTrueColor;
                dtRow["ActAlrmColr"] = _awActiveAndUnAckTrueColor;
                dtRow["InActAlrmColr"] = _awInActiveAndUnAckTrueColor;
                if (dtConfigInfo.Columns.Contains("AlmFColr"))
                    dtRow["AlmFColr"] = _AlarmFlashColour;
            }
            else
            {
                dtRow["AckAlrmColr"] = _AckAlarmColor;
                dtRow["ActAlrmColr"] = _alarmWindowActiveAlarmColor;
                dtRow["InActAlrmColr"] = _alarmwindowInActiveAlarmColor;

            }
            dtRow["Order"] = _alarmOrder;

            dtRow["ScrollStyle"] = _alarmScrollBarStyle;

            dtRow["NoAlrmToScrll"] = _NoOfAlarmToScroll;
            dtRow["PxlShftTyp"] = _pixelShiftType;
            dtRow["PxlShftVl"] = _pixelShiftValue;
            dtRow["PxlShftTgId"] = PixelShiftTagid;
            dtRow["ScrlSpdTyp"] = _scrollSpeedType;
            dtRow["ScrlSpdVl"] = _scrollSpeedValue;
            dtRow["ScrlSpdTgId"] = ScrollSpeedTagid;
            dtRow["HoldTimeTyp"] = _holdTimeType;
            dtRow["HoldTimeVl"] = _holdTimeValue;
            dtRow["HoldTimeTgId"] = HoldTimeTagid;

            if (dtConfigInfo.Columns.Contains("AlmFtyp"))
                dtRow["AlmFtyp"] = _alarmFlashType;

            dtRow["GrpName"] = m_strGroupName;

            // One ColInfo row is written per column, so the per-column arrays need at least
            // _alarmTotalNoOfColumn entries. For example, with 3 columns this writes Colno 0, 1
            // and 2, each tagged with this ObjectID. A null heading is stored as an empty string.
            for (int iCol = 0; iCol < _alarmTotalNoOfColumn; iCol++)
            {
                dtColRow = dtColInfo.NewRow();
                dtColRow["Colno"] = iCol;
                dtColRow["ObjID"] = ObjectID;
                dtColRow["SeqID"] = _alarmSequenceID[iCol];
                dtColRow["ShwHdngs"] = _alarmShowHeadings;
                dtColRow["HdngSz"] = _alarmHeadingSize[iCol];
                if (_alarmHeadingTextChar[iCol] == null)
                    dtColRow["HdngTxtChr"] = "";
                else
                    dtColRow["HdngTxtChr"] = CommonConstants.ShortArrayToString(_alarmHeadingTextChar[iCol]);
                dtColRow["NoOfAlrmTxtPixels"] = _alarmusNoOfAlarmTextPixels;
                dtColRow["ColLn"] = _alarmLenghtOfColumn[iCol];
                dtColInfo.Rows.Add(dtColRow);
            }




            // If any button row fails, for example an entry with fewer than five comma-separated
            // parts, the loop stops without raising an error. Rows added before the failure are
            // kept, and the rest of WriteXML still runs.
            try
            {
                for (int count = 0; count < (int)NoOfButtons; count++)
                {
                    dtButtonRow = dtButton.NewRow();
                    dtButtonRow["btnseqNo"] = count;
                    dtButtonRow["ScreenSeqID"] = _alarmSequenceIDScreenButton[count];
                    dtButtonRow["ObjID"] = ObjectID;
                    // Each btnsizeData entry has the form "X,Y,Wid,Hei,btnName". For example,
                    // "10,20,80,30,Ack" stores X=10, Y=20, Wid=80, Hei=30 and btnName=Ack as
                    // strings. Anything after a fifth comma is ignored.
                    String[] btndimentions = btnsizeData[count].Split(',');
                    dtButtonRow["X"] = btndimentions[0];
                    dtButtonRow["Y"] = btndimentions[1];
                    dtButtonRow["Wid"] = btndimentions[2];
                    dtButtonRow["Hei"] = btndimentions[3];
                    dtButtonRow["btnName"] = btndimentions[4];
                    dtButton.Rows.Add(dtButtonRow);
                }
            }
            catch
            {
            }




            // AcceptChanges marks the new rows as unchanged. WriteXml then writes all current
            // rows, overwriting the file at SavePath.
            dtConfigInfo.Rows.Add(dtRow);
            dtConfigInfo.AcceptChanges();
            dtColInfo.AcceptChanges();
            dsXMLDataModified.WriteXml(SavePath);



        }

        /// <summary>
        /// CopyTo writes from index 0 into the existing array, so it throws if that array is null
        /// or shorter than pbtIndirectAddBytes. This holds for all six Set methods.
        /// </summary>
        public void SetPixelShiftIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr, 0);
        }
        public void SetPixelShiftDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowpixelShiftTagDirectAddr, 0);
        }
        public void SetScrollSpeedIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr, 0);
        }
        public void SetScrollSpeedDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagDirectAddr, 0);
        }

        public void SetHoldTimeIndirectAddressBytes(byte[] pbtIndirectAddBytes)
        {
            pbtIndirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr, 0);
        }
        public void SetHoldTimeDirectAddressBytes(byte[] pbtdirectAddBytes)
        {
            pbtdirectAddBytes.CopyTo(_newAlarmWindowTagData._NewAlarmWindowHoldTimeTagDirectAddr, 0);
        }

        #region Conversion of application data

        /// <summary>
        /// Each of the three tag ids is checked on its own. Any id found in lstConvertAppTagId is
        /// replaced by the default register tag id, and ids not in the list are left unchanged.
        /// </summary>
        public void ConvertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        {
            if (lstConvertAppTagId.Contains(_newAlarmWindowScrollSpeedTagid))
            {
                _newAlarmWindowScrollSpeedTagid = CommonConstants.DefaultRegTagId;
            }
            if (lstConvertAppTagId.Contains(_newAlarmWindowPixelShiftTagid))
            {
                _newAlarmWindowPixelShiftTagid = CommonConstants.DefaultRegTagId;
            }
            if (lstConvertAppTagId.Contains(_newAlarmWindowHoldTimeTagid))
            {
                _newAlarmWindowHoldTimeTagid = CommonConstants.DefaultRegTagId;
            }

        }

        /// <summary>
        /// Returns a new six-byte array, so the caller can change it without touching the stored
        /// bytes. It throws if the stored array has fewer than six bytes, and the same holds for
        /// the two getters below.
        /// </summary>
        public byte[] GetNewAlarmWindowPixelShiftIndirectAddBytes()
        {
            byte[] nDirectAddressValue = new byte[6];
            for (int i = 0; i < nDirectAddressValue.Length; i++)
                nDirectAddressValue[i] = _newAlarmWindowTagData._NewAlarmWindowpixelShiftTagIndirectAddr[i];

            return nDirectAddressValue;
        }
        public byte[] GetNewAlarmWindowScrollSpeedIndirectAddBytes()
        {
            byte[] nDirectAddressValue = new byte[6];
            for (int i = 0; i < nDirectAddressValue.Length; i++)
                nDirectAddressValue[i] = _newAlarmWindowTagData._NewAlarmWindowScrollSpeedTagIndirectAddr[i];

            return nDirectAddressValue;
        }
        public byte[] GetNewAlarmWindowHoldTimeIndirectAddBytes()
        {
            byte[] nDirectAddressValue = new byte[6];
            for (int i = 0; i < nDirectAddressValue.Length; i++)
                nDirectAddressValue[i] = _newAlarmWindowTagData._NewAlarmWindowHoldTimeTagIndirectAddr[i];

            return nDirectAddressValue;
        }
        #endregion
    }
}
