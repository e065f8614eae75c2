using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace ClassList
{
    /// <summary>
    /// Built-in system/factory screens: the tasks ScreenManager.SetFactoryScreenTaskList hands
    /// to their objects (the per-caption work is BitWizard.SetTaskId in BitWizard.SystemMenuTasks.cs), the
    /// builders of the screens not built elsewhere, the default pop-up keypad screens and the
    /// Ethernet configuration screen.
    /// </summary>
    public partial class Screen
    {
        #region Fields

        /// <summary>
        /// Bit tags that drive an on/off button of a system screen, with the caption of that
        /// button (S00009 and S00010 are named in BitWizard.SystemMenuTasks.cs; the order S00009, S00016,
        /// S00017 against the three beeper buttons is a guess).
        /// </summary>
        private static readonly string[,] _factoryToggleButtons =
        {
            { "S00008", "Screen Saver On" },
            { "S00009", "Beeper is On" },
            { "S00016", "Valid Key Beeper On" },
            { "S00017", "InvalidKey Beeper On" },
            { "S00042", "DHCP Enable" },
            { "S00058", "DHCP Enable" }
        };

        #endregion

        #region Factory screen tasks

        /// <summary>
        /// Gives the buttons of a system screen the tasks of their caption for this tag, and binds
        /// the tag to the value objects that wait for it: the serial-number register of FHWT-1
        /// (SW0125), the baud-rate display of the serial screens (SW0118), the value objects of the
        /// brightness/contrast screens and the lamp of the battery screen. SW0125 only binds, so
        /// the FHWT-1 buttons keep the tasks of its command tag. Confirm and the on/off buttons
        /// are left to their own setters unless this tag is the one of the on/off button.
        /// </summary>
        public void SetFactoryScreenTasks(int pTagId, string pTagAddress, string pScreenName, int piProductId)
        {
            if (pTagAddress == "SW0125")
            {
                if (pScreenName == "FHWT-1")
                    BindFirstWaitingShape(pTagId, DrawingObjects.DATAENTRYREGISTER);
                return;
            }

            if ((pScreenName == "Serial Port 1" || pScreenName == "Serial Port 2") && pTagAddress == "SW0118")
                BindTextDisplay(pTagId, 10, true);
            else if (pScreenName == "Brightness Control" || pScreenName == "Contrast Control")
            {
                foreach (Shape objShape in _screenShapes.OfType<Shape>().Where(s => IsWaitingForTag(s) &&
                    (s._shapeID == DrawingObjects.DATAENTRYREGISTER || s._shapeID == DrawingObjects.SINGLEBARGRAPH || s._shapeID == DrawingObjects.ADVBARGRAPH)))
                    BindTag(objShape, pTagId);
            }
            else if (pScreenName == "Battery Status")
            {
                foreach (BitWizard objLamp in FactoryBitWizards().Where(b => b._shapeID == DrawingObjects.BITLAMP))
                    BindTag(objLamp, pTagId);
            }

            foreach (BitWizard objButton in FactoryBitWizards())
            {
                string strName = objButton.GetFactoryScreenObjectName();
                if (strName != "Confirm" && GetToggleTagAddresses(strName).Count == 0)
                    objButton.SetTaskId(pTagId, pTagAddress, (int)objButton._shapeID, strName, pScreenName, piProductId);
            }
            SetFactoryToggleTask(pTagId, pTagAddress, pScreenName, piProductId);
        }

        /// <summary>
        /// Set RTC: the "+"/"-" buttons step the clock field named by their label, and
        /// "System Setup Menu" returns to the menu (BitWizard.SetTaskId for the RTC screen).
        /// </summary>
        public void SetFactoryScreenTasks(string pScreenName, int piProductId)
        {
            foreach (BitWizard objButton in FactoryBitWizards())
                objButton.SetTaskId(objButton.GetFactoryScreenObjectName(), objButton.GetFactoryScreenObjectLabel(), pScreenName);
        }

        /// <summary>
        /// Beeper on/off, valid-key and invalid-key beeper (Beeper Settings) and DHCP (Ethernet
        /// Settings): the button of this bit tag toggles it and shows its state.
        /// </summary>
        public void SetFactoryScreenTasksForBeeper(int pTagId, string pTagAddress, string pScreenName, int piProductId)
        {
            SetFactoryToggleTask(pTagId, pTagAddress, pScreenName, piProductId);
        }

        /// <summary>
        /// The Confirm button writes the confirm code of its screen to the confirm tag (SW0124).
        /// </summary>
        public void SetFactoryScreenTasksForConfirmObj(int pTagId, string pTagAddress, string pScreenName, int piProductId)
        {
            foreach (BitWizard objButton in FactoryBitWizards().Where(b => b.GetFactoryScreenObjectName() == "Confirm"))
                objButton.SetTaskId(pTagId, pTagAddress, (int)objButton._shapeID, "Confirm", pScreenName, piProductId);
        }

        /// <summary>Parity buttons and the 4-entry parity display of a serial screen (SW0119).</summary>
        public void SetFactoryScreenTasksForParity(int pTagId, string pTagAddress, string pScreenName)
        {
            SetSerialPortTasks(pTagId, pTagAddress, pScreenName, "None", "Even", "Odd");
            BindTextDisplay(pTagId, 4, true);
        }

        /// <summary>Data-bit buttons and the first 3-entry display of a serial screen (SW0120).</summary>
        public void SetFactoryScreenTasksForDBits(int pTagId, string pTagAddress, string pScreenName)
        {
            SetSerialPortTasks(pTagId, pTagAddress, pScreenName, "DBit-7", "DBit-8");
            BindTextDisplay(pTagId, 3, true);
        }

        /// <summary>Stop-bit buttons and the last 3-entry display of a serial screen (SW0123).</summary>
        public void SetFactoryScreenTasksForSBits(int pTagId, string pTagAddress, string pScreenName)
        {
            SetSerialPortTasks(pTagId, pTagAddress, pScreenName, "SBit-1", "SBit-2");
            BindTextDisplay(pTagId, 3, false);
        }

        /// <summary>
        /// Screen Saver Time: a word tag (SW0006) is the time entered in the data entry register,
        /// a bit tag (S00008) is switched by the "Screen Saver On" button.
        /// </summary>
        public void SetFactoryScreenTasksForScreenSaver(int pTagId, string pTagAddress, string pScreenName, int piProductId)
        {
            if (pTagAddress.StartsWith("SW"))
                BindFirstWaitingShape(pTagId, DrawingObjects.DATAENTRYREGISTER);
            else
                SetFactoryToggleTask(pTagId, pTagAddress, pScreenName, piProductId);
        }

        /// <summary>
        /// One entry of the SW0028 block (IP address, subnet mask and gateway octets, then the
        /// download port): it goes to the next data entry register still waiting for a tag, so
        /// the block order follows the order the screen placed its registers in.
        /// </summary>
        public void SetFactoryScreenTasksForEthernet(int pTagId, string pTagAddress, string pTagLabel, string pScreenName, int piProductId)
        {
            BindFirstWaitingShape(pTagId, DrawingObjects.DATAENTRYREGISTER);
        }

        /// <summary>The "IP Conflict" text display of Ethernet Settings shows this tag (SW0008).</summary>
        public void SetFactoryScreenTasksToDisplayConflictMsg(int pTagId, string pTagAddress, string pScreenName)
        {
            BindTextDisplay(pTagId, 2, true);
        }

        /// <summary>
        /// Adds the before-showing task that makes the panel fill in a screen it draws itself:
        /// the result screens write BB (the "display result" code of the 4030/4020 result keys),
        /// the serial screens 44 (the code kept by the "Com Port Settings" button), the system
        /// information and Ethernet screens 99 (the code the "System Information" buttons write).
        /// A bit tag (S00009 on SystemSetupMenu-2) is turned on, as the battery screen's return
        /// button does (BitWizard.SetTaskIdForBatteryMenu).
        /// </summary>
        public void SetTasksToDisplayResltScreen(int pTagId, string pTagAddress, string pScreenName)
        {
            int iTaskId;
            if (!pTagAddress.StartsWith("SW"))
                iTaskId = TaskManager.AddTask(TaskCode.TurnBitOn, pTagId);
            else
            {
                string strCode = pScreenName.StartsWith("Display Result") ? "BB" : pScreenName.StartsWith("Serial Port") ? "44" : "99";
                iTaskId = TaskManager.AddTask(TaskCode.WriteValueToTag, pTagId, Convert.ToByte(NumberType.HEXADECIMAL), Convert.ToUInt32(strCode, 16));
            }
            _screenBSTaskIDList.Add(iTaskId);
            _screenPrizm3._ToalBSTasks = Convert.ToByte(_screenBSTaskIDList.Count);
        }

        private List<BitWizard> FactoryBitWizards()
        {
            return _screenShapes.OfType<BitWizard>().ToList();
        }

        /// <summary>Bit tag addresses (from _factoryToggleButtons) whose button has this caption.</summary>
        private static List<string> GetToggleTagAddresses(string pstrCaption)
        {
            List<string> lstAddresses = new List<string>();
            for (int i = 0; i < _factoryToggleButtons.GetLength(0); i++)
                if (_factoryToggleButtons[i, 1] == pstrCaption)
                    lstAddresses.Add(_factoryToggleButtons[i, 0]);
            return lstAddresses;
        }

        /// <summary>The on/off button of this bit tag toggles it and shows its state.</summary>
        private void SetFactoryToggleTask(int pTagId, string pTagAddress, string pScreenName, int piProductId)
        {
            foreach (BitWizard objButton in FactoryBitWizards())
            {
                string strName = objButton.GetFactoryScreenObjectName();
                if (GetToggleTagAddresses(strName).Contains(pTagAddress))
                {
                    objButton.SetTaskId(pTagId, pTagAddress, (int)objButton._shapeID, strName, pScreenName, piProductId);
                    BindTag(objButton, pTagId);
                }
            }
        }

        private void SetSerialPortTasks(int pTagId, string pTagAddress, string pScreenName, params string[] pstrCaptions)
        {
            foreach (BitWizard objButton in FactoryBitWizards())
            {
                string strName = objButton.GetFactoryScreenObjectName();
                if (pstrCaptions.Contains(strName))
                    objButton.SetTaskIdOfSerialPortObjects(pTagId, pTagAddress, (int)objButton._shapeID, strName, pScreenName);
            }
        }

        /// <summary>
        /// A value object still waits for its tag while it has none (-1, factory screens) or the
        /// default register tag that ordinary screens give a new object.
        /// </summary>
        private static bool IsWaitingForTag(Shape pShape)
        {
            return pShape.ShapeDirectAddressTagID == -1 || pShape.ShapeDirectAddressTagID == CommonConstants.DefaultRegTagId;
        }

        private static void BindTag(Shape pShape, int pTagId)
        {
            pShape.ShapeDirectAddressTagID = pTagId;
            pShape.ShapeIdirectAddressTagID = pTagId;
        }

        private void BindFirstWaitingShape(int pTagId, DrawingObjects pShapeID)
        {
            Shape objShape = _screenShapes.OfType<Shape>().FirstOrDefault(s => s._shapeID == pShapeID && IsWaitingForTag(s));
            if (objShape != null)
                BindTag(objShape, pTagId);
        }

        /// <summary>Binds the first (or last) text display with this many range/text pairs.</summary>
        private void BindTextDisplay(int pTagId, int piPairs, bool pblFirst)
        {
            List<RegisterTextDisplayData> lstDisplays = _screenShapes.OfType<RegisterTextDisplayData>()
                .Where(d => d.TotalNoOfPairsOfRangeAndTexts == piPairs).ToList();
            if (lstDisplays.Count > 0)
                BindTag(pblFirst ? lstDisplays[0] : lstDisplays[lstDisplays.Count - 1], pTagId);
        }

        #endregion

        #region Factory screen builders

        /// <summary>
        /// System Information (64920/0xFD59) and System Information 2 (64924/0xFD5D): the panel
        /// fills in the information itself (see SetTasksToDisplayResltScreen); the screen holds
        /// the title and the buttons BitWizard.SetTaskId knows for it: "Next" to the second page
        /// on Ethernet panels, "Prev" back from it, and "System Setup Menu".
        /// </summary>
        public void AddSystemInfoOnScreen(int piProductId, int piScreenNo)
        {
            bool blSecondPage = piScreenNo == 64924 || piScreenNo == 0xFD5D;
            _objZLevel = 1;
            SetPropertiesOfTextObject4030(26, 0, 2, 236, ScrX(0.9), ScrY(0.16), ScrX(0.1), ScrY(0.04),
                blSecondPage ? "SYSTEM INFORMATION 2" : "SYSTEM INFORMATION", _objZLevel++, false);
            if (blSecondPage)
                SetPropertiesOfBitButtonObject(240, 1, 2, ScrX(0.18), ScrY(0.97), ScrX(0.02), ScrY(0.84), "Prev", _objZLevel++, 0, 0, piProductId);
            else if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                SetPropertiesOfBitButtonObject(240, 1, 2, ScrX(0.18), ScrY(0.97), ScrX(0.02), ScrY(0.84), "Next", _objZLevel++, 0, 0, piProductId);
            SetPropertiesOfBitButtonObject(240, 1, 2, ScrX(0.98), ScrY(0.97), ScrX(0.62), ScrY(0.84), "System Setup Menu", _objZLevel++, 0, 0, piProductId);
        }

        /// <summary>Data Log Erase: OK writes F0 to the command tag, Prev returns to the menu.</summary>
        public void AddEraseDataLogOnScreen(int piProductId, int piScreenNo)
        {
            AddEraseConfirmationOnScreen(piProductId, "Do you want to erase Data Log?", "This will erase all the logged", "data in the unit");
        }

        /// <summary>Hist Alarm Erase: OK writes EF to the command tag, Prev returns to the menu.</summary>
        public void AddEraseHistAlarmOnScreen(int piProductId, int piScreenNo)
        {
            AddEraseConfirmationOnScreen(piProductId, "Do you want to erase Historical", "Alarms? This will erase all the", "historical alarms in the unit");
        }

        /// <summary>
        /// The question in a framed box, an OK button and a Prev button, as on the Retentive Erase
        /// screen, placed in proportion to the screen so one layout serves every panel size.
        /// </summary>
        private void AddEraseConfirmationOnScreen(int piProductId, params string[] pstrLines)
        {
            _objZLevel = 1;
            for (int i = 0; i < pstrLines.Length; i++)
                SetPropertiesOfTextObject4030(26, 0, (int)DisplayTextFont.Font912, 0, ScrX(0.88), ScrY(0.30 + 0.09 * i), ScrX(0.12), ScrY(0.24 + 0.09 * i), pstrLines[i], _objZLevel++, true);
            int iLeft = ScrX(0.1), iTop = ScrY(0.2), iRight = ScrX(0.9), iBottom = ScrY(0.6);
            SetPropertiesOfLineObject(iRight, iTop, iLeft, iTop, _objZLevel++, piProductId);
            SetPropertiesOfLineObject(iRight, iBottom, iLeft, iBottom, _objZLevel++, piProductId);
            SetPropertiesOfLineObject(iLeft, iBottom, iLeft, iTop, _objZLevel++, piProductId);
            SetPropertiesOfLineObject(iRight, iBottom, iRight, iTop, _objZLevel++, piProductId);
            SetPropertiesOfBitButtonObject(101, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, ScrX(0.59), ScrY(0.84), ScrX(0.41), ScrY(0.70), "OK", _objZLevel++, 0, 0, piProductId);
            SetPropertiesOfBitButtonObject(240, (int)RectBorderStyle.Raised, (int)SquareBtnStyle.Rectangle, ScrX(0.98), ScrY(0.97), ScrX(0.82), ScrY(0.84), "Prev", _objZLevel++, 0, 0, piProductId);
        }

        private int ScrX(double pdFraction)
        {
            return Prizm3ScreenStructure._TopLeftX + (int)((Prizm3ScreenStructure._BottomRightX - Prizm3ScreenStructure._TopLeftX) * pdFraction);
        }

        private int ScrY(double pdFraction)
        {
            return Prizm3ScreenStructure._TopLeftY + (int)((Prizm3ScreenStructure._BottomRightY - Prizm3ScreenStructure._TopLeftY) * pdFraction);
        }

        /// <summary>
        /// Mode selection menu (64901) of the 4030/4020 text panels: F1 enters the hardware test
        /// (writes AA and opens 64951), F3 exits (writes CC); the keys are bound by
        /// SetFHWTScreenKeyTasksFor4030/4020, this only places the labels.
        /// </summary>
        public void AddModeSelectionMenuOnScreenFP(int piProductId, int piScreenNo)
        {
            _objZLevel = 1;
            if (CommonConstants.IsProductCompatibleWith4030(piProductId))
            {
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 121, 10, 7, 2, "MODE SELECTION MENU", _objZLevel++, true);
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 73, 28, 1, 20, "F1:FHWT MODE", _objZLevel++, true);
                SetPropertiesOfTextObject4030(1, 0, 0, 0, 43, 44, 1, 36, "F3:EXIT", _objZLevel, true);
            }
            else if (CommonConstants.IsProductCompatibleWith4020(piProductId))
            {
                SetPropertiesOfTextObject4020(168, 16, 0, 0, "MODE SELECTION", _objZLevel++);
                SetPropertiesOfTextObject4020(84, 32, 0, 16, "F1:FHWT", _objZLevel++);
                SetPropertiesOfTextObject4020(192, 32, 108, 16, "F3:EXIT", _objZLevel);
            }
        }

        #endregion

        #region Pop-up keypad screens

        /// <summary>
        /// Every pop-up screen ends with its hide button ("X", task HidePopUpScreen), which
        /// BitWizard places at the top-right corner of the pop-up.
        /// </summary>
        public void AddPopUpScreenDefaultObjects()
        {
            BitWizard objHideButton = new BitWizard();
            objHideButton._shapeID = DrawingObjects.HIDEPOPUPSCREEN;
            objHideButton.PopupScreenTL = new Point(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY);
            objHideButton.PopupScreenBR = new Point(Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            objHideButton.PopUpScreenTop = Prizm3ScreenStructure._TopLeftY;
            objHideButton.PopUpScreenRight = Prizm3ScreenStructure._BottomRightX;
            objHideButton.SetDefaultProperties();
            objHideButton.IncrementObjectCount(Convert.ToByte(DrawingObjects.HIDEPOPUPSCREEN));
            AddKeypadScreenShape(objHideButton);
        }

        /// <summary>The ASCII keypad pop-up (65004): one ASCII keypad over the whole pop-up.</summary>
        public void AddAsciiKeypadScreen()
        {
            AddKeypadScreenShape(new AsciiKeypad(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                Prizm3ScreenStructure._BottomRightX - 1, Prizm3ScreenStructure._BottomRightY - 1));
        }

        /// <summary>
        /// The numeric, hex and bit keypad pop-ups (65001-65003): one keypad of the given
        /// KeypadStyles over the whole pop-up; its first Draw lays the keys out for the style.
        /// </summary>
        public void AddNumericKeypadScreen(byte pbtKeypadStyle)
        {
            Keypad objKeypad = new Keypad(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                Prizm3ScreenStructure._BottomRightX - 1, Prizm3ScreenStructure._BottomRightY - 1);
            objKeypad.KeypadStyle = pbtKeypadStyle;
            AddKeypadScreenShape(objKeypad);
        }

        private void AddKeypadScreenShape(Rectangular pShape)
        {
            Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            _screenShapes.Add(pShape);
            if (pShape._shapeID != DrawingObjects.HIDEPOPUPSCREEN)
                pShape._shapeZLevel = 1;
            pShape.Draw(g);
            pShape.SetTotalSize();
            pShape.getDrawData();
            g.Dispose();
        }

        #endregion

        #region Ethernet configuration screen

        /// <summary>
        /// Builds the Ethernet configuration screen (64979) from the product's table of
        /// ConfigureEthernetSetting(V).xml, in the row format of the access-level and screen-saver
        /// password screens: 14 rectangle, 19 text, 24 button, 3 data entry register (numeric
        /// keypad, Length digits, tag by TagAddress). Confirm, Exit and "DHCP Enable" get their
        /// tasks from SetFactoryScreenTasks/ForConfirmObj. A failure is logged; objects added
        /// before it stay.
        /// </summary>
        public void AddObjectsOn_ConfigureEthernetSetting(int iProductID, int iScreenNumber, TagManager objTagMgr)
        {
            Graphics g = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY,
                Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            _objZLevel = 1;
            try
            {
                DataSet dsLayout = new DataSet();
                dsLayout.ReadXml(CommonConstants._isProductVertical ? "ConfigureEthernetSettingV.xml" : "ConfigureEthernetSetting.xml");
                foreach (DataRow drObject in dsLayout.Tables[GetTableNameFHWT(iProductID)].Select())
                {
                    string strText = drObject["Text"].ToString();
                    int iFont = Convert.ToInt32(drObject["Font"].ToString());
                    int iIndexFill = Convert.ToInt32(drObject["IndexFill"].ToString());
                    int iIndexLine = Convert.ToInt32(drObject["Indexline"].ToString());
                    Point ptBottomRight = new Point(Convert.ToInt32(drObject["SetBottomRtx"].ToString()), Convert.ToInt32(drObject["SetBottomRty"].ToString()));
                    Point ptTopLeft = new Point(Convert.ToInt32(drObject["SetTopLeftx"].ToString()), Convert.ToInt32(drObject["SetTopLefty"].ToString()));
                    Rectangular objShape = null;
                    switch (Convert.ToInt32(drObject["ObjectId"].ToString()))
                    {
                        case (int)DrawingObjects.RECTANGLE:
                            RectangleShape objRect = new RectangleShape();
                            objRect._shapeID = DrawingObjects.RECTANGLE;
                            objRect.ShapeBgColor = Convert.ToByte(iIndexFill);
                            objRect.ShapeFgColor = Convert.ToByte(iIndexLine);
                            objShape = objRect;
                            break;
                        case (int)DrawingObjects.TEXTWIZARD:
                            TextWizard objText = new TextWizard();
                            objText.SetTextProperties(strText, iFont, Convert.ToInt32(drObject["Type"].ToString()), iIndexFill, iIndexLine);
                            objShape = objText;
                            break;
                        case (int)DrawingObjects.BITBUTTON:
                            BitWizard objButton = new BitWizard();
                            objButton._shapeID = DrawingObjects.BITBUTTON;
                            objButton.SetDefaultProperties();
                            objButton.ShapeName = "Bit Button";
                            if (strText == "DHCP Enable")
                                objButton.SetBitButtonValuesForBeeper(strText, iProductID);
                            else
                                objButton.SetBitButtonValues(strText, iProductID);
                            objShape = objButton;
                            break;
                        case (int)DrawingObjects.DATAENTRYREGISTER:
                            RegisterDataEntry objEntry = new RegisterDataEntry();
                            _screenIsDataEntryObjectPresent = true;
                            objEntry._shapeID = DrawingObjects.DATAENTRYREGISTER;
                            objEntry.ShapeBgColor = Convert.ToByte(iIndexFill);
                            objEntry.ShapeBorder = 0;
                            objEntry.ShapeFont = Convert.ToByte(iFont);
                            objEntry.DataType = 0;
                            objEntry.Keypad = true;
                            objEntry.NumberOfDigits = Convert.ToByte(drObject["Length"].ToString());
                            objEntry.ObjectNumber = 1;
                            objEntry.ScreenName = "Numeric Keypad";
                            objEntry.ScreenNumber = Convert.ToUInt16(iScreenNumber);
                            objEntry.PopUpScreenNumber = 65001;
                            BindTag(objEntry, objTagMgr.GetTagID(drObject["TagAddress"].ToString()));
                            objEntry.SetTextColor(Color.Black);
                            objEntry.SetTasksForFactoryScreenObject(objEntry.PopUpScreenNumber, objEntry.ScreenNumber, objEntry.ObjectNumber);
                            objShape = objEntry;
                            break;
                    }
                    if (objShape == null)
                        continue;
                    _screenShapes.Add(objShape);
                    objShape.SetBottomRight(ptBottomRight.X, ptBottomRight.Y);
                    objShape.SetTopLeft(ptTopLeft.X, ptTopLeft.Y);
                    objShape.SetTotalSize();
                    objShape._shapeZLevel = _objZLevel++;
                    objShape.Draw(g);
                    objShape.getDrawData();
                }
            }
            catch (Exception exp)
            {
                ExceptionLogger.Operationslog(exp);
            }
            g.Dispose();
        }

        #endregion
    }
}
