/*
 * Fills the screen's key list with fixed key-to-task assignments for several password-screen
 * layouts, and builds the shapes of one password screen from an XML file. Each Create method
 * appends GlobalKeys entries to the shared _screenScreenKeys list, then copies the list's count
 * into _screenPrizm3._TotalKeys, so that count must be written after the last Add. None of the
 * methods clears the list first, so calling more than one of them, or one twice, adds to the
 * entries already there. AddObjectsOn_5121PswScreen reads rows from PasswordScreen.XML, turns each
 * recognised object type into a shape, appends it to _screenShapes and draws it into an off-screen
 * Graphics.
 */
using System;
using System.Data;
using System.Drawing;

namespace ClassList
{
    public partial class Screen
    {
        /// <summary>
        /// Adds thirteen entries: ten digits plus ClearPassword, Abort and AcceptPassword, using
        /// one of two numberings chosen by the product identifier.
        /// </summary>
        public void CreateDefaultScreenKeyTaskForFP_4020PasswordScreen()
        {
           // Nine identifiers take the first branch, and every other value, including any product
           // not listed, takes the else branch.
           if (CommonConstants.ProductIdentifier == 1173 ||
                  CommonConstants.ProductIdentifier == 1172 ||
                  CommonConstants.ProductIdentifier == 1174 ||
                  CommonConstants.ProductIdentifier == 1171 ||
                  CommonConstants.ProductIdentifier == 1176 ||
                  CommonConstants.ProductIdentifier == 1175 ||
                  CommonConstants.ProductIdentifier == 1581 ||
                  CommonConstants.ProductIdentifier == 1582 ||
                  CommonConstants.ProductIdentifier == 1583)
                {
                    // Each entry binds a KeyTaskCode to the number given as the third argument. In
                    // this branch digits one to five take 1 to 5 and digits six to zero take 7 to
                    // 11, skipping 6, which goes to ClearPassword.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 1));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 2));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 3));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 4));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 5));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 7));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 8));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 9));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 10));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyZero, 11));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 6));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 18));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 12));
                    // This runs after all the Adds so it matches the list, and it also counts
                    // entries added before this call. Convert.ToInt16 would throw
                    // OverflowException if the list held more than 32767 entries.
                    _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);   
                 
                }
            else
                {
                    // These are the same thirteen tasks with shifted numbers: digits one to five
                    // take 2 to 6, digits six to zero take 9 to 13, and ClearPassword,
                    // AcceptPassword and Abort take 8, 14 and 15.
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 2));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 3));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 4));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 5));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 6));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 9));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 10));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 11));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 12));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyZero, 13));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 8));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 15));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 14));

                    _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
                }
        }
        /// <summary>
        /// Adds the same thirteen tasks with a single fixed numbering and no product check.
        /// </summary>
        public void CreateDefaultScreenKeyTaskForPrizm_710PasswordScreen()
        {
            // Digit one is 11, digits two to zero run from 14 to 22, and ClearPassword 5, Abort 10
            // and AcceptPassword 23 sit outside that run.
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 11));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 14));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 15));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 16));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 17));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 18));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 19));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 20));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 21));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyZero, 22));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 5));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 10));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 23));
            _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
        }

        /// <summary>
        /// The digits use one numbering for every product, and only the three control keys depend
        /// on the product identifier.
        /// </summary>
        public void CreateDefaultScreenKeyTaskForFP_4030PasswordScreen()
        {
                // The digit numbers are not in order: one, four and seven take 9, 10 and 11; two,
                // five and eight take 15, 16 and 17; three, six and nine take 4, 5 and 6; and zero
                // takes 3.
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 9));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 15));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 4));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 10));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 16));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 5));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 11));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 17));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 6));
                _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyZero, 3));
                // For this one identifier, ClearPassword is 8 and AcceptPassword is 13 instead of
                // 12 and 18, while Abort is 1 in both branches.
                if (CommonConstants.ProductIdentifier == 1228)
                {
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 8));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 1));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 13));
                }
                else
                {
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 12));
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.Abort, 1)); 
                    _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 18));
                }
                // Both branches add three entries, so this method always adds thirteen entries
                // before the count is taken.
                _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
        }

        /// <summary>
        /// Adds twelve entries: ten digits plus ClearPassword and AcceptPassword. Unlike the other
        /// Create methods, it adds no Abort entry.
        /// </summary>
        public void CreateScreenKeyTaskFor_FP5121()
        {
            // The digits go up in steps of four: zero to four take 5, 9, 13, 17 and 21, and five
            // to nine take 2, 6, 10, 14 and 18.
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyZero, 5));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyOne, 9));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyTwo, 13));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyThree, 17));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFour, 21));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyFive, 2));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySix, 6));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeySeven, 10));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyEight, 14));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.NumericKeyNine, 18));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.ClearPassword, 20));
            _screenScreenKeys.Add(new GlobalKeys(TaskCode.KeySpecificTask, KeyTaskCode.AcceptPassword, 3));
            _screenPrizm3._TotalKeys = Convert.ToInt16(_screenScreenKeys.Count);
        }

        /// <summary>
        /// Builds the shapes listed in one table of PasswordScreen.XML and draws each one as it is
        /// created, adding to whatever _screenShapes already holds.
        /// </summary>
        public void AddObjectsOn_5121PswScreen(int iProductID, TagManager objTagMgr)
        {
            // This memory Graphics covers the screen rectangle from Prizm3ScreenStructure and is
            // the target of every Draw call below. It is created before the try block, so a
            // failure here is not handled by the catch.
            Graphics screenDispGraphics = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                                                           Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            try
            {
                DataSet dshapes = new DataSet();
                // The file name is relative, so it is resolved against the process's current
                // directory.
                dshapes.ReadXml("PasswordScreen.XML");
                string ScreenNode = "Object5121S0";
                // If the XML has no table with this name, Table is null and the Select call
                // throws, which the catch block logs.
                DataTable Table = dshapes.Tables[ScreenNode];
                DataRow[] Crows = Table.Select();
                
                    foreach (DataRow Crow in Crows)
                    {
                        // Every column is read as text and then converted. A missing column or a
                        // non-numeric value throws, which ends the loop for the rows that remain,
                        // while the shapes already added stay in _screenShapes.
                        int ObjType = Convert.ToInt32(Crow["ObjType"].ToString());
                        string Text = Crow["Text"].ToString();
                        int Thickness = Convert.ToInt32(Crow["Thickness"].ToString());
                        int FGClr = Convert.ToInt32(Crow["FGClr"].ToString());
                        int BGClr = Convert.ToInt32(Crow["BGClr"].ToString());
                        int TLX = Convert.ToInt32(Crow["TLX"].ToString());
                        int TLY = Convert.ToInt32(Crow["TLY"].ToString());
                        int BRX = Convert.ToInt32(Crow["BRX"].ToString());
                        int BRY = Convert.ToInt32(Crow["BRY"].ToString());
                        int ZLvl = Convert.ToInt32(Crow["ZLvl"].ToString());
                        // Point1 holds the bottom-right corner and Point2 the top-left, matching
                        // the SetBottomRight and SetTopLeft calls that use them.
                        Point Point1 = new Point(BRX, BRY);
                        Point Point2 = new Point(TLX, TLY);
                            
                        // ObjType selects the shape class: 10 is a rectangle, 12 a rounded
                        // rectangle, 45 a password edit box and 1 a text object. Rows with any
                        // other value are skipped without an error.
                        if (ObjType == 10)
                        {
                            RectangleShape oShape = new RectangleShape();
                            // The shape is added to the list before its properties are set, and
                            // the cast of the last list element reaches the same object as oShape.
                            _screenShapes.Add(oShape);
                            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;
                            oShape.SetBottomRight(Point1.X, Point1.Y);
                            oShape.SetTopLeft(Point2.X, Point2.Y);
                            // The rectangle takes both colours in one call, background first,
                            // while the other branches set byte colour properties.
                            oShape.SetColorValues(BGClr, FGClr);
                            oShape._shapeZLevel = ZLvl;
                            oShape.Draw(screenDispGraphics);
                            oShape.getDrawData();
                        }
                        else if (ObjType == 12)
                        {
                            RoundRect oShape = new RoundRect();
                            _screenShapes.Add(oShape);
                            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.ROUNDRECT;
                            oShape.SetBottomRight(Point1.X, Point1.Y);
                            oShape.SetTopLeft(Point2.X, Point2.Y);
                            // The byte casts keep only the low eight bits of the colour values, so
                            // 256 becomes 0 in the default unchecked context.
                            oShape.ShapeFgColor = (byte)FGClr;
                            oShape.ShapeBgColor = (byte)BGClr;
                            oShape._shapeZLevel = ZLvl;
                            oShape.Draw(screenDispGraphics);
                            oShape.getDrawData();
                            
                        }
                        else if (ObjType == 45)
                        {
                            EditPassword oShape = new EditPassword();
                            _screenShapes.Add(oShape);
                            ((Shape)_screenShapes[_screenShapes.Count - 1])._shapeID = DrawingObjects.EDITPASSWORD;
                            oShape.SetBottomRight(Point1.X, Point1.Y);
                            oShape.SetTopLeft(Point2.X, Point2.Y);
                            oShape.ShapeFgColor = (byte)FGClr;
                            oShape.ShapeBgColor = (byte)BGClr;
                            oShape._shapeZLevel = ZLvl;
                            oShape.Draw(screenDispGraphics);
                            
                        }
                        else if (ObjType == 1)
                        {
                            TextObject oShape = new TextObject();
                            oShape.TextObjectText = Text;
                            _screenShapes.Add(oShape);
                            // For text rows the Thickness column supplies the font value, and only
                            // this branch uses the Text column.
                            oShape.ShapeFont = (byte)Thickness;
                            oShape.SetBottomRight(Point1.X, Point1.Y);
                            oShape.SetTopLeft(Point2.X, Point2.Y);
                            oShape.ShapeFgColor = (byte)FGClr;
                            oShape.ShapeBgColor = (byte)BGClr;
                            oShape._shapeZLevel = ZLvl;
                            oShape.Draw(screenDispGraphics);
                           
                        }
                    }
                    // Drops the reference to the DataSet. This line is not reached when a row
                    // throws.
                    dshapes = null;
                }
            
            catch (Exception exp)
            {
                // Any exception from reading the file, looking up the table, converting a row or
                // drawing is logged here and not rethrown, so the caller gets no sign that the
                // screen was built only in part.
                ExceptionLogger.Operationslog(exp);
            }
        }
    }
}
