/*
 * Builds the default objects of two access-level screens (login and change-password) from XML
 * layout tables, and serializes the task records of the screen's shapes. Both builders read the
 * same column layout: each row becomes one shape, chosen by its ObjectId. Each shape is added to
 * the shared `_screenShapes` list, drawn into a memory graphics context and has its draw data
 * collected. After the rows, each builder registers one background task that writes to the
 * language tag. The two task writers walk `_screenShapes` and the members of groups, one for
 * data-entry shapes and one for the rest, and `AssignAnimation` copies a polyline's animation,
 * colours and bounds onto a group.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using ExpansionConfiguration;



namespace ClassList
{
    /// <summary>
    /// Screen Structure which is going to binary file.
    /// </summary>
    public partial class Screen
    {
        #region Default Screen Details

        /// <summary>
        /// Fills this screen with the login layout for the given product. The rows of the XML table
        /// are read in order; each row's ObjectId picks one of five object kinds, and the row's
        /// other columns give position, colours, font, tag address and text. Any failure inside the
        /// try stops the loop and is only logged, so shapes added before the failing row stay in
        /// `_screenShapes`. The language-tag task at the end is added even when loading fails.
        /// </summary>
        public void AddObjectsOn_AccessLevelLoginScreen(int iProductID)
        {
            // Tag values for the three message pairs of the status display; pair n is shown when
            // the tag holds exactly `valueToDisplayOnLogin[n]`, because its low and high limits
            // are both set from this array.
            uint[] valueToDisplayOnLogin = { 0, 1, 2 };

            Graphics g = null;

            try
            {
                // Memory drawing surface sized to this screen's rectangle; every shape below draws
                // into it before its draw data is collected.
                g = CommonConstants.CreateMemoryDC(this.Prizm3ScreenStructure._TopLeftX, this.Prizm3ScreenStructure._TopLeftY, this.Prizm3ScreenStructure._BottomRightX, this.Prizm3ScreenStructure._BottomRightY);
                DataSet ds = new DataSet();
                //Try to track the product is Horizontal/vertical then read the xml file.
                if (CommonConstants._isProductVertical)
                {
                    // Vertical products use their own layout file. Both files are opened by
                    // relative path, so they resolve against the process's current directory.
                    ds.ReadXml("AccessLevelLoginV.xml");
                }
                else
                {
                    ds.ReadXml("AccessLevelLogin.xml");
                }

                // Each product has its own table in the layout file, and the table name comes from
                // the product ID.
                string tableName = GetTableNameFHWT(iProductID);

                // If the file has no table with this name, `dt` is null and the `Select` call
                // below throws, which ends up in the catch with no shapes added.
                DataTable dt = ds.Tables[tableName];

                // `Select()` with no filter returns every row, in table order, so the row order in
                // the XML is the order shapes are added to the list.
                DataRow[] objectsToDraw = dt.Select();

                foreach (DataRow drObject in objectsToDraw)
                {
                    {
                        // A rectangle instance is created for every row, but it is only added to
                        // the screen when the row's ObjectId selects a rectangle.
                        RectangleShape i = new RectangleShape();
                        // Text Wizard.
                        string fsBuffer = drObject["Text"].ToString();
                        // All numeric columns must hold text that parses as an integer; an empty
                        // or non-numeric value throws a FormatException that aborts the remaining
                        // rows.
                        int fsFont = Convert.ToInt32(drObject["Font"].ToString());
                        int fsType = Convert.ToInt32(drObject["Type"].ToString());
                        int fsIndexFill = Convert.ToInt32(drObject["IndexFill"].ToString());
                        int fsIndexLine = Convert.ToInt32(drObject["Indexline"].ToString());
                        int bottomRX = Convert.ToInt32(drObject["SetBottomRtx"].ToString());
                        int bottomRY = Convert.ToInt32(drObject["SetBottomRty"].ToString());
                        int topLX = Convert.ToInt32(drObject["SetTopLeftx"].ToString());
                        int topLY = Convert.ToInt32(drObject["SetTopLefty"].ToString());
                        Point bottomRight = new Point(bottomRX, bottomRY);
                        Point topLeft = new Point(topLX, topLY);
                        // `Length` must fit in a byte (0 to 255) and `ScreenNumber` in a UInt16 (0
                        // to 65535); larger values throw OverflowException.
                        byte length = Convert.ToByte(drObject["Length"].ToString());
                        UInt16 screenNumber = Convert.ToUInt16(drObject["ScreenNumber"].ToString());
                        string tagAddress = drObject["TagAddress"].ToString();

                        // Every row resolves its TagAddress column to a tag ID, even rows whose
                        // object does not use a tag.
                        int tag = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, tagAddress, 50, 2, 0)._TagTagID;

                        // Kept as text here and parsed with Convert.ToBoolean only by the
                        // data-entry branch, so only that branch needs "True" or "False" in this
                        // column.
                        string hideDataFlag = drObject["HideData"].ToString();

                        // The ObjectId checks are separate ifs, not else-ifs, but a row has one
                        // ObjectId, so at most one branch builds an object for it.
                        if (14 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            //Rectangle
                            this._screenShapes.Add(i);
                            ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;

                            // Corners come straight from the row; no check is made that top-left
                            // is above and left of bottom-right.
                            i.SetBottomRight(bottomRight.X, bottomRight.Y);
                            i.SetTopLeft(topLeft.X, topLeft.Y);
                            // Fill and line indexes become the background and foreground colour
                            // bytes, so they must be between 0 and 255.
                            i.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            i.ShapeFgColor = Convert.ToByte(fsIndexLine);
                            i._shapeZLevel = this._objZLevel;
                            i.Draw(g);
                            i.getDrawData();
                        }

                        // Static text: text, font, type and both colour indexes are passed to the
                        // wizard in one call, before the bounds are set.
                        if (19 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            TextWizard TxtWizard = new TextWizard();
                            this._screenShapes.Add(TxtWizard);
                            // The text wizard takes its colours as ints here, unlike the
                            // rectangle, which stores them as bytes.
                            TxtWizard.SetTextProperties(fsBuffer, fsFont, fsType, fsIndexFill, fsIndexLine);
                            TxtWizard.SetBottomRight(bottomRight.X, bottomRight.Y);
                            TxtWizard.SetTopLeft(topLeft.X, topLeft.Y);
                            TxtWizard._shapeZLevel = this._objZLevel;
                            TxtWizard.Draw(g);
                            TxtWizard.getDrawData();
                        }

                        // Status-message display: it reads the row's tag and shows one of three
                        // fixed strings depending on the tag's value.
                        if (5 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            RegisterTextDisplayData rGTextDisplay = new RegisterTextDisplayData();
                            this._screenShapes.Add(rGTextDisplay);
                            rGTextDisplay.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            rGTextDisplay.ShapeFgColor = Convert.ToByte(fsIndexLine);

                            ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                            // `TotalNoOfPairsOfRangeAndTexts`, `Text`, `LenOfText`,
                            // `ValueOfBytesForEachPair`, `LowLimit` and `HighLimit` must all
                            // describe the same number of pairs; the later arrays are sized from
                            // `Text.Length` to keep them in step.
                            rGTextDisplay.TotalNoOfPairsOfRangeAndTexts = 3; //3 pairs of low and high limits and its associated strings
                            rGTextDisplay.Text = new byte[3][];

                            rGTextDisplay.ShapeIdirectAddressTagID = tag;

                            ASCIIEncoding encoding = new ASCIIEncoding();

                            // Entry 0 is a row of spaces, so tag value 0 shows a blank message
                            // area. Entries 1 and 2 are both 25 characters long.
                            rGTextDisplay.Text[0] = encoding.GetBytes("                         ");
                            rGTextDisplay.Text[1] = encoding.GetBytes("Invalid username/password");
                            rGTextDisplay.Text[2] = encoding.GetBytes("User is already logged-in");
                            // Each length is cast to a byte, so a text over 255 bytes would wrap
                            // to a wrong length.
                            rGTextDisplay.LenOfText = new byte[rGTextDisplay.Text.Length];
                            rGTextDisplay.LenOfText[0] = (byte)rGTextDisplay.Text[0].Length;
                            rGTextDisplay.LenOfText[1] = (byte)rGTextDisplay.Text[1].Length;
                            rGTextDisplay.LenOfText[2] = (byte)rGTextDisplay.Text[2].Length;

                            // Per-pair size: 8 bytes for the two limits plus the text. For entry
                            // 1, "Invalid username/password" is 25 bytes, so the pair size is 8 +
                            // 25 = 33.
                            rGTextDisplay.ValueOfBytesForEachPair = new byte[rGTextDisplay.Text.Length];
                            rGTextDisplay.LowLimit = new uint[rGTextDisplay.Text.Length];
                            rGTextDisplay.HighLimit = new uint[rGTextDisplay.Text.Length];

                            // Loop bound is the pair count (3), which is also the length of
                            // `valueToDisplayOnLogin`; adding a text without extending that array
                            // would throw IndexOutOfRangeException.
                            for (int count = 0; count < rGTextDisplay.ValueOfBytesForEachPair.Length; count++)
                            {
                                // Convert.ToByte throws OverflowException if a text is longer than
                                // 247 bytes, since the sum must stay at or below 255.
                                rGTextDisplay.ValueOfBytesForEachPair[count] = Convert.ToByte(8 + rGTextDisplay.LenOfText[count]); //4 for low limit, 4 for high limit
                                rGTextDisplay.LowLimit[count] = valueToDisplayOnLogin[count];
                                rGTextDisplay.HighLimit[count] = valueToDisplayOnLogin[count];
                            }
                            // Called only after every per-pair array is filled, because the total
                            // size is built from them.
                            rGTextDisplay.SetTotalSize();

                            rGTextDisplay.SetBottomRight(bottomRight.X, bottomRight.Y);
                            rGTextDisplay.SetTopLeft(topLeft.X, topLeft.Y);
                            rGTextDisplay._shapeZLevel = this._objZLevel;
                            rGTextDisplay.ShapeFont = Convert.ToByte(fsFont);

                            rGTextDisplay.Draw(g);
                            rGTextDisplay.getDrawData();
                        }

                        // ASCII data-entry field that opens a keypad pop-up screen and writes the
                        // entered text to the row's tag.
                        if (3 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            RegisterDataEntry reg = new RegisterDataEntry();
                            this._screenShapes.Add(reg);

                            // Marks that the screen holds a data-entry object.
                            this._screenIsDataEntryObjectPresent = true;

                            // Fixed background colour index; the row's fill and line indexes are
                            // not used by this branch.
                            reg.ShapeBgColor = 97; //97 is that color only for that keypad values BCD( need to enter -> ) hex(7e)
                            reg.ShapeBorder = 0;
                            reg.ShapeTextColor = Color.Black;
                            reg.DataType = 6; //6 for ASCII
                            reg.Keypad = true;
                            reg.ObjectNumber = 1; //convention.
                            reg.ScreenName = "Ascii Keypad";
                            reg.Length = length;
                            reg.ScreenNumber = screenNumber;
                            // Whether the ASCII buffer is cleared depends only on the product ID
                            // passed in. The branch for product 1282 sets it true, and every other
                            // product gets false.
                            if (1282 == iProductID) reg.ClearAsciiBuff = true;
                            else reg.ClearAsciiBuff = false;
                            reg.PopUpScreenNumber = 65004; //ASCII Keypad
                            reg._shapeID = DrawingObjects.DATAENTRYREGISTER;
                            // The same tag is used for both the direct and the indirect address.
                            reg.ShapeDirectAddressTagID = tag;
                            reg.ShapeIdirectAddressTagID = tag;
                            reg.ShapeFont = Convert.ToByte(fsFont);

                            reg.SetBottomRight(bottomRight.X, bottomRight.Y);
                            reg.SetTopLeft(topLeft.X, topLeft.Y);

                            // Throws FormatException unless the HideData column holds "True" or
                            // "False" (any case).
                            reg.Hidedataflag = Convert.ToBoolean(hideDataFlag);
                            reg.SetTextColor(Color.Black);

                            // Registers the pop-up tasks from the pop-up screen, the screen number
                            // and the object number. Those properties are all set above, so this
                            // call must stay after them.
                            reg.SetTasksForFactoryScreenObject(reg.PopUpScreenNumber, reg.ScreenNumber, reg.ObjectNumber);

                            // Size is computed after all properties, including the hide flag and
                            // tasks, are in place.
                            reg.SetTotalSize();

                            reg._shapeZLevel = this._objZLevel;
                            reg.Draw(g);
                            reg.getDrawData();
                        }

                        //Bit button to change current access level to locked level
                        if (CommonConstants.IsAccessLvlsupported(iProductID) && 1282 != CommonConstants.ProductDataInfo.iProductID)
                        {
                            // Bit buttons are only built when the product passed in supports
                            // access levels and the globally selected product ID (not the
                            // parameter) is not 1282; otherwise rows with this ObjectId add
                            // nothing.
                            if (24 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                            {
                                BitWizard bit = new BitWizard();
                                this._screenShapes.Add(bit);

                                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                                // Defaults are applied first, so every property set after this
                                // line overrides a default.
                                bit.SetDefaultProperties();
                                bit.ShapeName = "Bit Button";
                                bit._shapeID = DrawingObjects.BITBUTTON;
                                // Gives the button its password-screen access task before its
                                // geometry and label are set.
                                bit.SetTaskForPWDScreenAccess();

                                bit.SetBottomRight(bottomRight.X, bottomRight.Y);
                                bit.SetTopLeft(topLeft.X, topLeft.Y);
                                bit.ButtonStyle = 0;
                                // The row's Text column becomes the button label; 1254 is passed
                                // unchanged for every button.
                                bit.SetMenuScreenBitButtonValues(fsBuffer, 1254);
                                bit.SetFillColor(Color.Gray);
                                bit.LblPosition = 0;
                                bit.LanguageIndex = 0;

                                bit._shapeZLevel = this._objZLevel;
                                bit.Draw(g);
                                bit.getDrawData();
                            }
                        }
                    }
                }
                // Drops the reference to the loaded data set; the tables are no longer needed once
                // every shape holds its own values.
                ds = null;
            }
            catch (Exception ex)
            {
                // All failures in loading or building are swallowed after logging, so callers get
                // a screen that may be partly built or empty.
                ExceptionLogger.Operationslog(ex);
            }

            // This part runs whether or not loading succeeded.
            int screenNo = 1;
            // The background-task count is set to exactly 1, matching the single task added below;
            // any count set earlier is replaced.
            this._screenPrizm3._ToalBSTasks = 1;

            int iTagLang = -1;

            // Looks up the project's language tag with the same default parameters used for the
            // object tags.
            iTagLang = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, CommonConstants.LanguageTagAddr, 50, 2, 0)._TagTagID;

            // Adds one task that writes to the language tag, passing byte 0 and screen number 1,
            // and keeps its ID in `_screenBSTaskIDList`.
            this._screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.WriteValueToTag, iTagLang, Convert.ToByte(0), Convert.ToUInt32(screenNo)));
        }

        /// <summary>
        /// Fills this screen with the change-password layout. It follows the same row-by-row flow
        /// as the login builder, but shows six status messages and also handles display-only
        /// register fields (ObjectId 6). For product 1282 it takes the keypad's clear-buffer
        /// setting from the layout.
        /// </summary>
        public void AddObjectsOn_AccessLevelChangeLoginScreenPassword(int iProductID)
        {
            // One tag value per message pair, 0 to 5; pair n is shown when the tag holds exactly
            // n.
            uint[] valueToDisplayOnLogin = { 0, 1, 2, 3, 4, 5 };
            Graphics g = null;

            try
            {
                g = CommonConstants.CreateMemoryDC(this.Prizm3ScreenStructure._TopLeftX, this.Prizm3ScreenStructure._TopLeftY, this.Prizm3ScreenStructure._BottomRightX, this.Prizm3ScreenStructure._BottomRightY);
                DataSet ds = new DataSet();
                //Try to track the product is Horizontal/vertical then read the xml file.
                if (CommonConstants._isProductVertical)
                {
                    // The vertical layout file, loaded by relative path like the login layout.
                    ds.ReadXml("AccessLevelChangedPasswordV.xml");
                }
                else
                {
                    ds.ReadXml("AccessLevelChangedPassword.xml");
                }

                string tableName = GetTableNameFHWT(iProductID);

                DataTable dt = ds.Tables[tableName];

                DataRow[] objectsToDraw = dt.Select();

                foreach (DataRow drObject in objectsToDraw)
                {
                    {
                        RectangleShape i = new RectangleShape();
                        // Text Wizard.
                        string fsBuffer = drObject["Text"].ToString();
                        int fsFont = Convert.ToInt32(drObject["Font"].ToString());
                        int fsType = Convert.ToInt32(drObject["Type"].ToString());
                        int fsIndexFill = Convert.ToInt32(drObject["IndexFill"].ToString());
                        int fsIndexLine = Convert.ToInt32(drObject["Indexline"].ToString());
                        int bottomRX = Convert.ToInt32(drObject["SetBottomRtx"].ToString());
                        int bottomRY = Convert.ToInt32(drObject["SetBottomRty"].ToString());
                        int topLX = Convert.ToInt32(drObject["SetTopLeftx"].ToString());
                        int topLY = Convert.ToInt32(drObject["SetTopLefty"].ToString());
                        Point bottomRight = new Point(bottomRX, bottomRY);
                        Point topLeft = new Point(topLX, topLY);
                        byte length = Convert.ToByte(drObject["Length"].ToString());
                        UInt16 screenNumber = Convert.ToUInt16(drObject["ScreenNumber"].ToString());
                        string tagAddress = drObject["TagAddress"].ToString();

                        int tag = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, tagAddress, 50, 2, 0)._TagTagID;

                        string hideDataFlag = drObject["HideData"].ToString();
                        // Read for every row but used only by the data-entry branch; for product
                        // 1282 it must parse as a boolean there.
                        string editexistingData = drObject["EditExistData"].ToString();

                        if (14 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            //Rectangle
                            this._screenShapes.Add(i);
                            ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.RECTANGLE;

                            i.SetBottomRight(bottomRight.X, bottomRight.Y);
                            i.SetTopLeft(topLeft.X, topLeft.Y);
                            i.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            i.ShapeFgColor = Convert.ToByte(fsIndexLine);
                            i._shapeZLevel = this._objZLevel;
                            i.Draw(g);
                            i.getDrawData();
                        }

                        if (19 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            TextWizard TxtWizard = new TextWizard();
                            this._screenShapes.Add(TxtWizard);
                            TxtWizard.SetTextProperties(fsBuffer, fsFont, fsType, fsIndexFill, fsIndexLine);
                            TxtWizard.SetBottomRight(bottomRight.X, bottomRight.Y);
                            TxtWizard.SetTopLeft(topLeft.X, topLeft.Y);
                            TxtWizard._shapeZLevel = this._objZLevel;
                            TxtWizard.Draw(g);
                            TxtWizard.getDrawData();
                        }

                        if (5 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            RegisterTextDisplayData rGTextDisplay = new RegisterTextDisplayData();
                            this._screenShapes.Add(rGTextDisplay);
                            rGTextDisplay.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            rGTextDisplay.ShapeFgColor = Convert.ToByte(fsIndexLine);

                            ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
                            // Six pairs; all per-pair arrays below are sized from `Text.Length`,
                            // so they stay at six entries.
                            rGTextDisplay.TotalNoOfPairsOfRangeAndTexts = 6; //6 pairs of low and high limits and its associated strings
                            rGTextDisplay.Text = new byte[6][];
                            rGTextDisplay.ShapeIdirectAddressTagID = tag;

                            ASCIIEncoding encoding = new ASCIIEncoding();
                            // Pair sizes traced from the loop below: blank and "Invalid password"
                            // are 16 bytes each, so 24; "User not logged-in" 18 gives 26;
                            // "Password is incorrect" 21 gives 29; "Passwords do not match" 22
                            // gives 30; "No user is logged-in" 20 gives 28.
                            rGTextDisplay.Text[0] = encoding.GetBytes("                ");
                            rGTextDisplay.Text[1] = encoding.GetBytes("Invalid password");
                            rGTextDisplay.Text[2] = encoding.GetBytes("User not logged-in");
                            rGTextDisplay.Text[3] = encoding.GetBytes("Password is incorrect");
                            rGTextDisplay.Text[4] = encoding.GetBytes("Passwords do not match");
                            rGTextDisplay.Text[5] = encoding.GetBytes("No user is logged-in");
                            rGTextDisplay.LenOfText = new byte[rGTextDisplay.Text.Length];
                            rGTextDisplay.LenOfText[0] = (byte)rGTextDisplay.Text[0].Length;
                            rGTextDisplay.LenOfText[1] = (byte)rGTextDisplay.Text[1].Length;
                            rGTextDisplay.LenOfText[2] = (byte)rGTextDisplay.Text[2].Length;
                            rGTextDisplay.LenOfText[3] = (byte)rGTextDisplay.Text[3].Length;
                            rGTextDisplay.LenOfText[4] = (byte)rGTextDisplay.Text[4].Length;
                            rGTextDisplay.LenOfText[5] = (byte)rGTextDisplay.Text[5].Length;
                            rGTextDisplay.ValueOfBytesForEachPair = new byte[rGTextDisplay.Text.Length];
                            rGTextDisplay.LowLimit = new uint[rGTextDisplay.Text.Length];
                            rGTextDisplay.HighLimit = new uint[rGTextDisplay.Text.Length];

                            for (int count = 0; count < rGTextDisplay.ValueOfBytesForEachPair.Length; count++)
                            {
                                // Same rule as the login screen: 8 limit bytes plus the text
                                // length, and each sum must fit in a byte.
                                rGTextDisplay.ValueOfBytesForEachPair[count] = Convert.ToByte(8 + rGTextDisplay.LenOfText[count]); //4 for low limit, 4 for high limit
                                rGTextDisplay.LowLimit[count] = valueToDisplayOnLogin[count];
                                rGTextDisplay.HighLimit[count] = valueToDisplayOnLogin[count];
                            }
                            rGTextDisplay.SetTotalSize();

                            rGTextDisplay.SetBottomRight(bottomRight.X, bottomRight.Y);
                            rGTextDisplay.SetTopLeft(topLeft.X, topLeft.Y);
                            rGTextDisplay._shapeZLevel = this._objZLevel;
                            rGTextDisplay.ShapeFont = Convert.ToByte(fsFont);
                            rGTextDisplay.Draw(g);
                            rGTextDisplay.getDrawData();
                        }

                        if (3 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            RegisterDataEntry reg = new RegisterDataEntry();
                            this._screenShapes.Add(reg);

                            this._screenIsDataEntryObjectPresent = true;

                            reg.ShapeBorder = 0;

                            // Unlike the login keypad field, this one takes its colours from the
                            // row's fill and line indexes.
                            reg.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            reg.ShapeFgColor = Convert.ToByte(fsIndexLine);

                            reg.DataType = 6; //6 for ASCII
                            reg.Keypad = true;
                            reg.ObjectNumber = 1; //convention.
                            reg.ScreenName = "Ascii Keypad";
                            reg.Length = length;
                            reg.ScreenNumber = screenNumber;
                            // For product 1282 the EditExistData column decides whether the ASCII
                            // buffer is cleared; it must hold "True" or "False" or the whole load
                            // aborts.
                            if (iProductID == 1282)
                            {
                                reg.ClearAsciiBuff = Convert.ToBoolean(editexistingData);
                            }
                            else
                            {
                                reg.ClearAsciiBuff = false;
                                // For other products the column value is overwritten with "false",
                                // so the result is always false whatever the XML says.
                                editexistingData = "false";
                                reg.ClearAsciiBuff = Convert.ToBoolean(editexistingData);
                            }
                            reg.PopUpScreenNumber = 65004; //ASCII Keypad
                            reg._shapeID = DrawingObjects.DATAENTRYREGISTER;
                            reg.ShapeDirectAddressTagID = tag;
                            reg.ShapeIdirectAddressTagID = tag;
                            reg.ShapeFont = Convert.ToByte(fsFont);

                            reg.SetBottomRight(bottomRight.X, bottomRight.Y);
                            reg.SetTopLeft(topLeft.X, topLeft.Y);

                            reg.Hidedataflag = Convert.ToBoolean(hideDataFlag);
                            reg.SetTextColor(Color.Black);

                            reg.SetTasksForFactoryScreenObject(reg.PopUpScreenNumber, reg.ScreenNumber, reg.ObjectNumber);

                            reg.SetTotalSize();

                            reg._shapeZLevel = this._objZLevel;
                            reg.Draw(g);
                            reg.getDrawData();
                        }

                        // Display-only register field showing the tag's value as ASCII; it has no
                        // keypad or pop-up tasks.
                        if (6 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                        {
                            RegisterDisplayData reg = new RegisterDisplayData();
                            this._screenShapes.Add(reg);

                            // This branch also sets the data-entry flag, even though the object
                            // built here is a display field.
                            this._screenIsDataEntryObjectPresent = true;

                            reg.ShapeBorder = 0;

                            reg.ShapeBgColor = Convert.ToByte(fsIndexFill);
                            reg.ShapeFgColor = Convert.ToByte(fsIndexLine);

                            // Length and screen number come from the row, like the entry field;
                            // font and colours too.
                            reg.DataType = 6; //6 for ASCII
                            reg.Length = length;
                            reg.ScreenNumber = screenNumber;
                            reg._shapeID = DrawingObjects.DISPLAYDATAREGISTER;
                            reg.ShapeDirectAddressTagID = tag;
                            reg.ShapeIdirectAddressTagID = tag;
                            reg.ShapeFont = Convert.ToByte(fsFont);

                            reg.SetBottomRight(bottomRight.X, bottomRight.Y);
                            reg.SetTopLeft(topLeft.X, topLeft.Y);

                            reg.Hidedataflag = Convert.ToBoolean(hideDataFlag);
                            reg.SetTextColor(Color.Black);

                            reg.SetTotalSize();

                            reg._shapeZLevel = this._objZLevel;
                            reg.Draw(g);
                            reg.getDrawData();
                        }

                        //Bit button to change current access level to locked level
                        if (CommonConstants.IsAccessLvlsupported(iProductID) && 1282 != CommonConstants.ProductDataInfo.iProductID)
                        {
                            // Same gate as on the login screen: the parameter must support access
                            // levels, while the 1282 test reads the global product ID.
                            if (24 == Convert.ToInt32(drObject["ObjectId"].ToString()))
                            {
                                BitWizard bit = new BitWizard();
                                this._screenShapes.Add(bit);

                                ((Shape)this._screenShapes[this._screenShapes.Count - 1])._shapeID = DrawingObjects.BITBUTTON;
                                bit.SetDefaultProperties();
                                bit.ShapeName = "Bit Button";
                                bit._shapeID = DrawingObjects.BITBUTTON;
                                bit.SetTaskForPWDScreenAccess();

                                bit.SetBottomRight(bottomRight.X, bottomRight.Y);
                                bit.SetTopLeft(topLeft.X, topLeft.Y);
                                bit.ButtonStyle = 0;
                                bit.SetMenuScreenBitButtonValues(fsBuffer, 1254);
                                bit.SetFillColor(Color.Gray);
                                bit.LblPosition = 0;
                                bit.LanguageIndex = 0;

                                bit._shapeZLevel = this._objZLevel;
                                bit.Draw(g);
                                bit.getDrawData();
                            }
                        }
                    }
                }
                ds = null;
            }
            catch (Exception ex)
            {
                ExceptionLogger.Operationslog(ex);
            }

            int screenNo = 1;
            // As on the login screen, the task count and the language-tag task are reset and added
            // even after a failed load.
            this._screenPrizm3._ToalBSTasks = 1;

            int iTagLang = -1;

            iTagLang = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, CommonConstants.LanguageTagAddr, 50, 2, 0)._TagTagID;

            this._screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.WriteValueToTag, iTagLang, Convert.ToByte(0), Convert.ToUInt32(screenNo)));
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Writes the task records of every data-entry register and data-entry coil, top-level or
        /// inside a group, in list order. Only one level of grouping is searched: a group nested
        /// inside a group is not looked into. Every entry of `_screenShapes` must be a Shape or the
        /// cast throws.
        /// </summary>
        private void WriteDataEntryObjectTasks(FileStream pFileStream)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (DrawingObjects.GROUP == ((Shape)_screenShapes[i])._shapeID)
                {
                    // Members of a group are checked one by one; the group itself writes nothing.
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if ((DrawingObjects.DATAENTRYREGISTER == ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID) ||
                            (DrawingObjects.DATAENTRYCOIL == ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID))
                        {
                            ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).WriteTaskInfo(pFileStream);
                        }
                    }
                }
                else
                {
                    // Top-level shapes are written only if they are one of the two data-entry
                    // kinds.
                    if (DrawingObjects.DATAENTRYREGISTER == ((Shape)_screenShapes[i])._shapeID ||
                        DrawingObjects.DATAENTRYCOIL == ((Shape)_screenShapes[i])._shapeID)
                    {
                            ((Shape)_screenShapes[i]).WriteTaskInfo(pFileStream);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the task records of every shape except data-entry registers and coils, which
        /// `WriteDataEntryObjectTasks` covers. Group records are never written themselves; their
        /// members are written instead, except in polygon or polyline groups. Top-level word lamps
        /// are also skipped.
        /// </summary>
        private void WriteObjectTasks(FileStream pFileStream)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (DrawingObjects.GROUP == ((Shape)_screenShapes[i])._shapeID)
                {
                    // Polygon and polyline groups write nothing for any member; their parts are
                    // not written one by one.
                    if ((((Group)_screenShapes[i]).IsPolyGonGroup) || (((Group)_screenShapes[i]).IsPolyLineGroup))
                    {

                    }
                    else
                        for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                        {
                            // Inside ordinary groups only data-entry kinds are filtered out, so a
                            // word lamp inside a group still writes its record.
                            if((DrawingObjects.DATAENTRYREGISTER != ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID) && 
                                (DrawingObjects.DATAENTRYCOIL != ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j])._shapeID))
                            {
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).WriteTaskInfo(pFileStream);
                            }
                        }
                }


                // Runs for every non-group entry; it is the counterpart of the group branch above,
                // not an else branch, but the two conditions exclude each other.
                if (!(DrawingObjects.GROUP == ((Shape)_screenShapes[i])._shapeID))
                {
                    if ((DrawingObjects.DATAENTRYREGISTER != ((Shape)_screenShapes[i])._shapeID) && (DrawingObjects.DATAENTRYCOIL != ((Shape)_screenShapes[i])._shapeID))
                    {
                        // Word lamps at top level write no task record here.
                        if (!(DrawingObjects.WORDLAMP == ((Shape)_screenShapes[i])._shapeID))
                            ((Shape)_screenShapes[i]).WriteTaskInfo(pFileStream);
                    }   
                }
            }
        }

        /// <summary>
        /// Copies the animation, colour and bounds settings of the polyline at `iCount` onto
        /// `tempGroup` and returns that same group object. The entry at `iCount` must be a
        /// PolyLine, or the casts throw InvalidCastException.
        /// </summary>
        private Group AssignAnimation(Group tempGroup, int iCount)
        {
            // Each animation block is copied only when the polyline has it turned on; otherwise
            // the group keeps whatever values it already had for that animation.
            if (((PolyLine)_screenShapes[iCount]).ColorAnimation)
            {
                tempGroup.ColorAnimation = ((PolyLine)_screenShapes[iCount]).ColorAnimation;
                tempGroup.TagAddressFillColor = ((PolyLine)_screenShapes[iCount]).TagAddressFillColor;
                tempGroup.TagAddressPenColor = ((PolyLine)_screenShapes[iCount]).TagAddressPenColor;
            }

            if (((PolyLine)_screenShapes[iCount]).FlashAnimation)
            {
                tempGroup.FlashAnimation = ((PolyLine)_screenShapes[iCount]).FlashAnimation;
                tempGroup.FlashAnimationTagBytes = ((PolyLine)_screenShapes[iCount]).FlashAnimationTagBytes;
                tempGroup.FlashAnimationTagID = ((PolyLine)_screenShapes[iCount]).FlashAnimationTagID;
                tempGroup.FlashBitTag = ((PolyLine)_screenShapes[iCount]).FlashBitTag;
                tempGroup.FlashHighLimit = ((PolyLine)_screenShapes[iCount]).FlashHighLimit;
                tempGroup.FlashLowLimit = ((PolyLine)_screenShapes[iCount]).FlashLowLimit;
                tempGroup.FlashOnOff = ((PolyLine)_screenShapes[iCount]).FlashOnOff;
                tempGroup.FlashScrollSpeed = ((PolyLine)_screenShapes[iCount]).FlashScrollSpeed;
                tempGroup.FlashSpeed = ((PolyLine)_screenShapes[iCount]).FlashSpeed;
                tempGroup.FlashWithinOutside = ((PolyLine)_screenShapes[iCount]).FlashWithinOutside;
            }

            if (((PolyLine)_screenShapes[iCount]).ShowHideAnimation)
            {
                tempGroup.ShowHideAnimation = ((PolyLine)_screenShapes[iCount]).ShowHideAnimation;
                tempGroup.ShowHideAnimationTagBytes = ((PolyLine)_screenShapes[iCount]).ShowHideAnimationTagBytes;
                tempGroup.ShowHideAnimationTagID = ((PolyLine)_screenShapes[iCount]).ShowHideAnimationTagID;
                tempGroup.ShowHideBitTag = ((PolyLine)_screenShapes[iCount]).ShowHideBitTag;
                tempGroup.ShowHideHighLimit = ((PolyLine)_screenShapes[iCount]).ShowHideHighLimit;
                tempGroup.ShowHideLowLimit = ((PolyLine)_screenShapes[iCount]).ShowHideLowLimit;
                tempGroup.ShowHideOnOff = ((PolyLine)_screenShapes[iCount]).ShowHideOnOff;
                tempGroup.ShowHideWithinOutSide = ((PolyLine)_screenShapes[iCount]).ShowHideWithinOutSide;
            }
            
            // Flash speeds are copied unconditionally, so they replace the values set in the flash
            // block even when flash animation is off.
            tempGroup.FlashSpeed = ((Shape)_screenShapes[iCount]).FlashSpeed;
            tempGroup.FlashScrollSpeed = ((Shape)_screenShapes[iCount]).FlashScrollSpeed;
            tempGroup.ShapeFgColor = ((Shape)_screenShapes[iCount]).ShapeFgColor;
            tempGroup.ShapeBgColor = ((Shape)_screenShapes[iCount]).ShapeBgColor;
            tempGroup.ShapeFillColor = ((Shape)_screenShapes[iCount]).ShapeFillColor;
            tempGroup.ShapeBrushType = ((Shape)_screenShapes[iCount]).ShapeBrushType;
            tempGroup.ShapeBrushValue = ((Shape)_screenShapes[iCount]).ShapeBrushValue;
            tempGroup.ShapePatternColor = ((Shape)_screenShapes[iCount]).ShapePatternColor;

            // Builds a new EV3Shape that holds only the four corner coordinates of the polyline;
            // every other field of it keeps its default value.
            Shape.EV3Shape ev3 = new Shape.EV3Shape();
            ev3._BottomRightX = ((Shape)_screenShapes[iCount]).ev3ScreenObject._BottomRightX;
            ev3._BottomRightY = ((Shape)_screenShapes[iCount]).ev3ScreenObject._BottomRightY;
            ev3._TopLeftX = ((Shape)_screenShapes[iCount]).ev3ScreenObject._TopLeftX;
            ev3._TopLeftY = ((Shape)_screenShapes[iCount]).ev3ScreenObject._TopLeftY;

            // The group's screen object is replaced by this bounds-only object, so it carries no
            // other fields from the group's previous one.
            tempGroup.ev3ScreenObject = ev3;

            // Returns the same group that was passed in, now changed in place, so the caller's
            // reference sees these changes as well.
            return tempGroup;
        }

        #endregion
    }

}
