namespace ClassList
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Linq;

    /// <summary>
    /// Class for managing all the Screen to be added/deleted
    /// </summary>
    public partial class ScreenManager
    {
        /// <summary>
        /// Wires the factory-test screens to system tags by matching each tag address against a
        /// fixed list and passing it to the screens that use it. Only screens of type 4 are
        /// touched. pTagId and pTagAddress are parallel arrays, so pTagId must be at least as long
        /// as pTagAddress. Products of neither family are left unchanged.
        /// </summary>
        public void SetFactoryScreenTaskFor4030(int[] pTagId, string[] pTagAddress, int pProductId)
        {
            // The 4030 family is checked first, so a product that passes both checks is handled as
            // 4030 only.
            if (CommonConstants.IsProductCompatibleWith4030(pProductId))
            {
                for (int iTagCount = 0; iTagCount < pTagAddress.Length; iTagCount++)
                {
                    // Any address outside this list is skipped before the screens are scanned. A
                    // new key tag must be added both here and in the branches below.
                    if (pTagAddress[iTagCount] == "SW0116" || pTagAddress[iTagCount] == "SW0117" || pTagAddress[iTagCount] == "SW0125" || pTagAddress[iTagCount] == "S00039" || pTagAddress[iTagCount] == "S00040" || pTagAddress[iTagCount] == "S00041")
                    {
                        // Every screen is checked for every matching tag, so the work grows with
                        // tags times screens. One tag can reach several screens, for example
                        // SW0116 reaches both the mode menu and FHWT-1.
                        for (int i = 0; i < this._scrManagerScreens.Count; i++)
                        {
                            // Convert.ToByte throws OverflowException if ScreenType is above 255.
                            byte btScreenType = Convert.ToByte(this._scrManagerScreens[i].ScreenType);
                            // Type 4 is the type given to factory screens through _BasePopupType
                            // in the Add methods below. User screens are never given these key
                            // tasks.
                            if (btScreenType == 4)
                            {
                                // The name "Mode Selection Menu " ends with a space, as set in
                                // AddNewCommnFactoryScreenFor4030. Trimming either string stops
                                // the match.
                                if ((this._scrManagerScreens[i].ScreenName == "Mode Selection Menu " || this._scrManagerScreens[i].ScreenName == "FHWT-1") && pTagAddress[iTagCount] == "SW0116")
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "Mode Selection Menu ")
                                    {                                         
                                        // The screen name and number are passed along with the tag
                                        // so the screen can choose which key to bind.
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT-1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if ((this._scrManagerScreens[i].ScreenName == "FHWT-2" || this._scrManagerScreens[i].ScreenName == "FHWT_232_Com1_Info" || this._scrManagerScreens[i].ScreenName == "FHWT_485_Com1_Info" || this._scrManagerScreens[i].ScreenName == "USB_Test" || this._scrManagerScreens[i].ScreenName == "PowerDown_Test" || this._scrManagerScreens[i].ScreenName == "Display Result1") && pTagAddress[iTagCount] == "SW0117")
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "FHWT-2")
                                    {                                         
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName,pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT_232_Com1_Info")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT_485_Com1_Info")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "USB_Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "PowerDown_Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "Display Result1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if ((this._scrManagerScreens[i].ScreenName == "Mode Selection Menu " || this._scrManagerScreens[i].ScreenName == "FHWT-1") && (pTagAddress[iTagCount] == "S00039" || pTagAddress[iTagCount] == "S00040" || pTagAddress[iTagCount] == "S00041"))
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "Mode Selection Menu ")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    if (this._scrManagerScreens[i].ScreenName == "FHWT-1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if (this._scrManagerScreens[i].ScreenName == "FHWT-1" && pTagAddress[iTagCount] == "SW0125")
                                {
                                    this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4030(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                }
                            }
                        }
                    }
                }
            }
            else if (CommonConstants.IsProductCompatibleWith4020(pProductId))
            {
                for (int iTagCount = 0; iTagCount < pTagAddress.Length; iTagCount++)
                {
                    // This list has one more address than the 4030 list, SW0112.
                    if (pTagAddress[iTagCount] == "SW0116" || pTagAddress[iTagCount] == "SW0117" || pTagAddress[iTagCount] == "SW0125" || pTagAddress[iTagCount] == "S00039" || pTagAddress[iTagCount] == "S00040" || pTagAddress[iTagCount] == "S00041" || pTagAddress[iTagCount] == "SW0112")
                    {
                        for (int i = 0; i < this._scrManagerScreens.Count; i++)
                        {
                            byte btScreenType = Convert.ToByte(this._scrManagerScreens[i].ScreenType);
                            if (btScreenType == 4)
                            {
                                if ((this._scrManagerScreens[i].ScreenName == "Mode Selection Menu " || this._scrManagerScreens[i].ScreenName == "FHWT-1") && pTagAddress[iTagCount] == "SW0116")
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "Mode Selection Menu ")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT-1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if ((this._scrManagerScreens[i].ScreenName == "FHWT-2" || this._scrManagerScreens[i].ScreenName == "FHWT_232_Com1_Info" || this._scrManagerScreens[i].ScreenName == "FHWT_485_Com1_Info" || this._scrManagerScreens[i].ScreenName == "USB_Test" || this._scrManagerScreens[i].ScreenName == "PowerDown_Test" || this._scrManagerScreens[i].ScreenName == "Display Result1" || this._scrManagerScreens[i].ScreenName == "LCD-Keypad Test" || this._scrManagerScreens[i].ScreenName == "RTC-EEPROM Test" || this._scrManagerScreens[i].ScreenName == "Key-Power LED Test") && pTagAddress[iTagCount] == "SW0117")
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "FHWT-2")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName,pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT_232_Com1_Info")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT_485_Com1_Info")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "USB_Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "PowerDown_Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "Display Result1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "LCD-Keypad Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "RTC-EEPROM Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "Key-Power LED Test")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if ((this._scrManagerScreens[i].ScreenName == "Mode Selection Menu " || this._scrManagerScreens[i].ScreenName == "FHWT-1" || this._scrManagerScreens[i].ScreenName == "FHWT-2") && (pTagAddress[iTagCount] == "S00039" || pTagAddress[iTagCount] == "S00040" || pTagAddress[iTagCount] == "S00041"))
                                {
                                    if (this._scrManagerScreens[i].ScreenName == "Mode Selection Menu ")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT-1")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                    else if (this._scrManagerScreens[i].ScreenName == "FHWT-2")
                                    {
                                        this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                    }
                                }
                                else if (this._scrManagerScreens[i].ScreenName == "FHWT-2" && pTagAddress[iTagCount] == "SW0125")
                                {
                                    this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName,pProductId, this._scrManagerScreens[i].ScreenNumber);
                                }
                                else if (this._scrManagerScreens[i].ScreenName == "Temp_Test" && pTagAddress[iTagCount] == "SW0112")
                                {
                                    this._scrManagerScreens[i].SetFHWTScreenKeyTasksFor4020(pTagId[iTagCount], pTagAddress[iTagCount], this._scrManagerScreens[i].ScreenName, pProductId, this._scrManagerScreens[i].ScreenNumber);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// This function is used to add Mode Selection Menu on screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddModeSelectionMenuOnScreen(int piProductId, int piScreenNo)
        {
            // This helper and the ones below it act on the last screen in the list. Call them only
            // right after a screen is added and before the list is sorted. Once sorted, the last
            // entry is the screen with the highest number, not the new one. An empty list throws
            // ArgumentOutOfRangeException.
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddModeSelectionMenuOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Mode Mode Diagonostics Section Setup Menu On Screen1
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddModeSystemSetupMenuOnScreen1(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddModeSystemSetupMenuOnScreen1(piProductId, piScreenNo);
        }

        /// This function is used to add Mode Mode Diagonostics Section Setup Menu On Screen2
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddModeSystemSetupMenuOnScreen2(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddModeSystemSetupMenuOnScreen2(piProductId, piScreenNo);
        }

        /// This function is used to add Screen Saver Time On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddScreenSaverTimeOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddScreenSaverTimeOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Brightness Control On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddBrightnessControlOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddBrightnessControlOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Serial Para1 On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddSerialPara1OnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddSerialPara1OnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Serial Para1 On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddSerialPara2OnScreen(int piProductId, int piScreenNo)
        {
            // This calls the same screen method as AddSerialPara1OnScreen.
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddSerialPara1OnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Set RTC On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddSetRTCOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddSetRTCOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Beeper On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddBeeperOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddBeeperOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Battery Status On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddBatteryStatusOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddBatteryStatusOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add System Info On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddSystemInfoOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddSystemInfoOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add FHWT 232 Info On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddFHWT232InfoOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWT232InfoOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add FHWT 485 Info On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddFHWT485InfoOnScreen(int piProductId, int piScreenNo)
        {
            // Need to call this function as in prize 485 conenciton is via same port
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWT232InfoOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add FHWT 232 Com 2 Info On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddFHWT232Com2InfoOnScreen(int piProductId, int piScreenNo)
        {
            // This also uses the 232 info method on the screen.
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWT232InfoOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add FHWT1 On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddFHWT1OnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWT1OnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add FHWT2 On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddFHWT2OnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWT2OnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add USB Test On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddUSBTestOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddUSBTestOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Display Result On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddDisplayResltOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddDisplayResltOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Ethernet Test On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEthernetTestOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEthernetTestOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add EraseAppln On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEraseApplnOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEraseApplnOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Erase Firmware On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEraseFirmwareOnScreen(int piProductId, int piScreenNo)
        {
            // This uses the same screen method as AddEraseApplnOnScreen.
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEraseApplnOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add EraseRetentiveMemory On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEraseRetentiveMemoryOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEraseRetentiveMemoryOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add EraseDataLog On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEraseDataLogOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEraseDataLogOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add EraseHistAlarm On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEraseHistAlarmOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEraseHistAlarmOnScreen(piProductId, piScreenNo);
        }

        /// This function is used to add Ethernet Settings On Screen
        ///<param name="piProductId">To Get the Product ID</param>
        ///<param name="piScreenNo">To Get the Screen no</param>
        private void AddEthernetSettingsOnScreen(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddEthernetSettingsOnScreen(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to get number by subtracting number of 
        /// block screens from total screens
        /// </summary>
        /// <returns>As it returns the Integer </returns>
        public int GetTotalScreens()
        {
            // Factory screens (type 4) are not counted. Block screens are then subtracted from the
            // rest. For example, 12 screens, 3 of them factory and 2 blocks, give 12 - 3 - 2 = 7.
            int iTotalScreens = 0;
            for (int iScrCount = 0; iScrCount < this._scrManagerScreens.Count; iScrCount++)
            {
                byte btScreenType = Convert.ToByte(this._scrManagerScreens[iScrCount].ScreenType);
                if (btScreenType != 4)
                {
                    // Both branches add one, so PasswordScreenDisplay does not change the total.
                    if (CommonConstants.PasswordScreenDisplay)
                    {
                        iTotalScreens++;
                    }
                    else
                    {
                        iTotalScreens++;
                    }
                }
            }

            // Remove Block Screen Count
            iTotalScreens -= this.GetTotalNumberOfBlocks();
            // The result can be negative if GetTotalNumberOfBlocks reports more blocks than there
            // are counted screens.
            return iTotalScreens;
        }

        /// <summary>
        /// This function is used to Add New Factory Screen
        /// </summary>
        /// <param name="piScreenNumber">Takes the Screen Number</param>
        /// <param name="iProductID"> Takes Product ID</param>
        public void AddNewCommnFactoryScreenFor4030(int piScreenNumber, int iProductID)
        {

            // The common factory screen is the mode selection menu. Its content is always built
            // for screen 64901, whatever number is passed in piScreenNumber.
            Screen.Prizm3ScreenHeader scrPrizm3ScreenHeader = new Screen.Prizm3ScreenHeader();
            // The header needs its 11 reserved bytes allocated before it is written out.
            scrPrizm3ScreenHeader._Reserved = new byte[11];

            Shape.EV3Shape scrShape = new Shape.EV3Shape();
            // Convert.ToUInt16 throws OverflowException for numbers outside 0 to 65535.
            scrPrizm3ScreenHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            scrPrizm3ScreenHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            scrPrizm3ScreenHeader._TopLeftX = 0;
            scrPrizm3ScreenHeader._TopLeftY = 0;
            // The screen covers the whole display, sized from the current product data.
            scrPrizm3ScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            scrPrizm3ScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

            scrPrizm3ScreenHeader._AllObjectSize = 0;
            // Type 4 marks a factory screen. SetFactoryScreenTaskFor4030 and GetTotalScreens both
            // test for this value.
            scrPrizm3ScreenHeader._BasePopupType = 4;
            Screen scrFactoryScreen = new Screen(scrPrizm3ScreenHeader, scrShape);
            scrFactoryScreen.ProductID = (ProductID)this.ProductID;
            // This field is set after the constructor call. The header is then assigned again on
            // the next line so the screen holds this value.
            scrPrizm3ScreenHeader._BytesForWaitForPLCData = 1;// For Line Animation Enabled screens
            scrFactoryScreen.Prizm3ScreenStructure = scrPrizm3ScreenHeader;
            scrFactoryScreen.NewlyCreatedScreen = Convert.ToByte(true);
            // The screen must be the last item in the list here, because the helper called below
            // fills the last item.
            this._scrManagerScreens.Add(scrFactoryScreen);

            this.ExportObjProgressEvent(scrFactoryScreen);
            // The name is set after the content is added. Key wiring later matches on this exact
            // string, including its trailing space.
            // Objects placed on a factory screen keep tag -1, which the key-task binding looks for.
            CommonConstants.blIsFactoryScreen = true;
            this.AddModeSelectionMenuOnScreenFP(iProductID, 64901);
            CommonConstants.blIsFactoryScreen = false;
            scrFactoryScreen.ScreenName = "Mode Selection Menu ";

            // The product data is read, changed and assigned back, so the stored product data
            // carries iProductID.
            CommonConstants.ProductData Productdata = new CommonConstants.ProductData();
            Productdata = CommonConstants.ProductDataInfo;
            Productdata.iProductID = iProductID;
            CommonConstants.ProductDataInfo = Productdata;

            // Sorting by screen number comes last, after the helpers that rely on the new screen
            // being last in the list.
            this._scrManagerScreens.Sort(CompareScreenNumber);
        }

        /// <summary>
        /// This function is used to Add New Factory Screen
        /// </summary>
        /// <param name="piScreenNumber">Takes the Screen Number</param>
        /// <param name="iProductID"> Takes Product ID</param>
        public void AddNewFHWTFactoryScreensFor4030(int piScreenNumber, int iProductID)
        {
            // This is built the same way as the common factory screen. Only the content and the
            // name depend on the screen number and the product family.
            Screen.Prizm3ScreenHeader scrPrizm3ScreenHeader = new Screen.Prizm3ScreenHeader();
            scrPrizm3ScreenHeader._Reserved = new byte[11];

            Shape.EV3Shape scrShape = new Shape.EV3Shape();
            scrPrizm3ScreenHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            scrPrizm3ScreenHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            scrPrizm3ScreenHeader._TopLeftX = 0;
            scrPrizm3ScreenHeader._TopLeftY = 0;
            scrPrizm3ScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            scrPrizm3ScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

            scrPrizm3ScreenHeader._AllObjectSize = 0;
            scrPrizm3ScreenHeader._BasePopupType = 4;
            Screen scrFactoryScreen = new Screen(scrPrizm3ScreenHeader, scrShape);
            scrFactoryScreen.ProductID = (ProductID)this.ProductID;
            scrPrizm3ScreenHeader._BytesForWaitForPLCData = 1;// For Line Animation Enabled screens
            scrFactoryScreen.Prizm3ScreenStructure = scrPrizm3ScreenHeader;

            // Used to store whether screen is new screen or not while saving project first time.
            // This is required for displaying proper warning message 
            scrFactoryScreen.NewlyCreatedScreen = Convert.ToByte(true);
            // This must stay the last item until the switch below has filled it.
            this._scrManagerScreens.Add(scrFactoryScreen);

            this.ExportObjProgressEvent(scrFactoryScreen);
            // Objects placed on a factory screen keep tag -1, which the key-task binding looks for.
            CommonConstants.blIsFactoryScreen = true;
            // The same screen numbers mean different screens in each family. For example, 64953 is
            // the 232 loopback screen in 4030 but the LCD-keypad screen in 4020.
            if (CommonConstants.IsProductCompatibleWith4030(iProductID))
            {
                // A number with no matching case still adds an empty type-4 screen with no name,
                // so no tag wiring will reach it.
                switch (piScreenNumber)
                {
                    case 64951:
                        this.AddFHWTModeOnScreenFP(iProductID, 64951);
                        scrFactoryScreen.ScreenName = "FHWT-1";
                        break;
                    case 64952:
                        this.AddFHWTTestsOnScreenFP(iProductID, 64952);
                        scrFactoryScreen.ScreenName = "FHWT-2";
                        break;
                    case 64953:
                        this.AddFHWTLoopBack232OnScreenFP(iProductID, 64953);
                        scrFactoryScreen.ScreenName = "FHWT_232_Com1_Info";
                        break;
                    case 64954:
                        this.AddFHWTLoopBack485OnScreenFP(iProductID, 64954);
                        scrFactoryScreen.ScreenName = "FHWT_485_Com1_Info";
                        break;
                    case 64955:
                        this.AddFHWTUSBOnScreenFP(iProductID, 64955);
                        scrFactoryScreen.ScreenName = "USB_Test";
                        break;
                    case 64956:
                        this.AddFHWTPowerDownOnScreenFP(iProductID, 64956);
                        scrFactoryScreen.ScreenName = "PowerDown_Test";
                        break;
                    case 64957:
                        this.AddFHWTResultOnScreenFP(iProductID, 64957);
                        scrFactoryScreen.ScreenName = "Display Result1";
                        break;
                }
            }
            else if (CommonConstants.IsProductCompatibleWith4020(iProductID))
            {
                // The 4020 layout runs from 64951 to 64961, with the 485, power-down and result
                // screens moved up to 64958 to 64960.
                switch (piScreenNumber)
                {
                    case 64951:
                        this.AddFHWTModeOnScreenFP(iProductID, 64951);
                        scrFactoryScreen.ScreenName = "FHWT-1";
                        break;
                    case 64952:
                        this.AddFHWTTestsOnScreenFP(iProductID, 64952);
                        scrFactoryScreen.ScreenName = "FHWT-2";
                        break;
                    case 64953:
                        this.AddFHWTLCD_KeypadOnScreenFP(iProductID, 64953);
                        scrFactoryScreen.ScreenName = "LCD-Keypad Test";
                        break;
                    case 64954:
                        this.AddFHWTRTC_EEPROMOnScreenFP(iProductID, 64954);
                        scrFactoryScreen.ScreenName = "RTC-EEPROM Test";
                        break;
                    case 64955:
                        this.AddFHWTLoopBack232OnScreenFP(iProductID, 64955);
                        scrFactoryScreen.ScreenName = "FHWT_232_Com1_Info";
                        break;
                     case 64956:
                        this.AddFHWTUSBOnScreenFP(iProductID, 64956);
                        scrFactoryScreen.ScreenName = "USB_Test";
                        break;
                     case 64957:
                        this.AddKeyLED_PowerLEDOnScreenFP(iProductID, 64957);
                        scrFactoryScreen.ScreenName = "Key-Power LED Test";
                        break;
                    case 64958:
                        this.AddFHWTLoopBack485OnScreenFP(iProductID, 64958);
                        scrFactoryScreen.ScreenName = "FHWT_485_Com1_Info";
                        break;
                    case 64959:
                        this.AddFHWTPowerDownOnScreenFP(iProductID, 64959);
                        scrFactoryScreen.ScreenName = "PowerDown_Test";
                        break;
                    case 64960:
                        this.AddFHWTResultOnScreenFP(iProductID, 64960);
                        scrFactoryScreen.ScreenName = "Display Result1";
                        break;
                    case 64961:
                        this.AddFHWTTempTestOnScreenFP(iProductID, 64961);
                        scrFactoryScreen.ScreenName = "Temp_Test";
                        break;
                }
            }
            CommonConstants.blIsFactoryScreen = false;

            // The product data is written back so the stored product data carries iProductID, as
            // in the common factory screen.
            CommonConstants.ProductData Productdata = new CommonConstants.ProductData();
            Productdata = CommonConstants.ProductDataInfo;
            Productdata.iProductID = iProductID;
            CommonConstants.ProductDataInfo = Productdata;

            // Sorting comes after the switch, because the switch fills the screen at the end of
            // the list.
            this._scrManagerScreens.Sort(CompareScreenNumber);
        }
       
        /// <summary>
        /// This function is used to Add Mode Selection Menu On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddModeSelectionMenuOnScreenFP(int piProductId, int piScreenNo)
        {
            // This acts on the last screen in the list, so call it only before the list is sorted.
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddModeSelectionMenuOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add FHWT Mode On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTModeOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTModeOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add Fhwt Tests On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTTestsOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTTestsOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add Fhwt LCD_Keypad On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTLCD_KeypadOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTLCD_KeypadOnScreenFP(piProductId, piScreenNo);
        }
        /// <summary>
        /// This function is used to Add FHWT RTC_EEPROM On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTRTC_EEPROMOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTRTC_EEPROMOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add Key_PowerLED On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddKeyLED_PowerLEDOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddKeyLED_PowerLEDOnScreenFP(piProductId, piScreenNo);
        }
        /// <summary>
        /// This function is used to Add FHWT LoopBack232 On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTLoopBack232OnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTLoopBack232OnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add FHWT LoopBack485 On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTLoopBack485OnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTLoopBack485OnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add FHWT USB On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTUSBOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTUSBOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add FHWT PowerDown On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTPowerDownOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTPowerDownOnScreenFP(piProductId, piScreenNo);
        }

        /// <summary>
        /// This function is used to Add FHWT Result On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTResultOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTResultOnScreenFP(piProductId, piScreenNo);
        }


        /// <summary>
        /// This function is used to Add FHWT Temp Test On Screen FP
        /// </summary>
        /// <param name="piProductId">Takes Product ID</param>
        /// <param name="piScreenNo">Takes the Screen Number</param>
        private void AddFHWTTempTestOnScreenFP(int piProductId, int piScreenNo)
        {
            this._scrManagerScreens[this._scrManagerScreens.Count - 1].AddFHWTTempTestOnScreenFP(piProductId, piScreenNo);
        }
                   
        /// <summary>
        /// This function is used to write the screen information of all non-block screens
        /// </summary>
        /// <param name="pFileStream">Stream to write to</param>
        /// <param name="pProductID">Takes Product ID</param>
        private void WriteScreenInfo(System.IO.FileStream pFileStream, short pProductID)
        {  
            // Writes each screen's info record. A cached ".obj" file is copied as it is when it
            // exists, the screen is not dirty and its number is not 0. Otherwise the screen writes
            // its record directly into the output.
            for (int i = 0; i < this._scrManagerScreens.Count; i++)
              {
                byte btScreenType = Convert.ToByte(this._scrManagerScreens[i].ScreenType);
                // Only the top two bits of the type are compared. For example, type 128 becomes 2
                // and is skipped, while type 4 becomes 0 and is written, so factory screens are
                // included.
                btScreenType >>= 6;
                if (btScreenType != 2)
                {
                    string scrinfofilename = CommonConstants._bitmapFileFolderPathNewProj;
                    scrinfofilename = "scrninfodatatoobj" + this._scrManagerScreens[i].ScreenNumber.ToString();
                    // Only this last assignment sets the path. It is the Screens folder under the
                    // project data folder, with the screen number appended.
                    scrinfofilename = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + "scrninfodatatoobj" + this._scrManagerScreens[i].ScreenNumber.ToString();
                    // Screen 0 never uses a cache file and is always written fresh. A dirty screen
                    // is also regenerated so that changes reach the output.
                    if (System.IO.File.Exists(scrinfofilename + ".obj") && !this._scrManagerScreens[i].DirtyFlag && this._scrManagerScreens[i].ScreenNumber != 0)
                    {
                        byte[] scrbt = System.IO.File.ReadAllBytes(scrinfofilename + ".obj");
                        pFileStream.Write(scrbt, 0, scrbt.Length);
                    }
                    else
                    {
                        this._scrManagerScreens[i].WriteScreenInfo(pFileStream, pProductID);
                    }
                }
            }

        }
        /// <summary>
        /// Writes each screen's object data, using "&lt;path&gt;temp.obj" as a per-screen cache. A
        /// clean cache file is copied into the output. Otherwise the screen writes a new cache
        /// file, which is reopened and copied.
        /// </summary>
        private void WriteScreenObjInfo(System.IO.FileStream pFileStream, short pProductID)
        {
            for (int i = 0; i < this._scrManagerScreens.Count; i++)
            {
                byte btScreenType = Convert.ToByte(this._scrManagerScreens[i].ScreenType);
                // Same two-bit type filter as in WriteScreenInfo. A shifted value of 2 is left
                // out.
                btScreenType >>= 6;
                if (btScreenType != 2)
                {
                    string scrinfofilename = CommonConstants._bitmapFileFolderPathNewProj;
                    scrinfofilename = "scrninfodatatoobj" + this._scrManagerScreens[i].ScreenNumber.ToString();
                    scrinfofilename = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + "scrninfodatatoobj" + this._scrManagerScreens[i].ScreenNumber.ToString();
                    // The cache is reused under the same rules as in WriteScreenInfo: the file
                    // exists, the screen is not dirty and its number is not 0.
                    if (System.IO.File.Exists(scrinfofilename + "temp.obj") && !this._scrManagerScreens[i].DirtyFlag && this._scrManagerScreens[i].ScreenNumber != 0)
                    {
                        System.IO.FileStream scrstream = new System.IO.FileStream(scrinfofilename + "temp.obj", System.IO.FileMode.Open);
                        byte[] scrbt = new byte[scrstream.Length];
                        scrstream.Read(scrbt, 0, (int)scrstream.Length);

                        pFileStream.Write(scrbt, 0, (int)scrstream.Length);
                        scrstream.Close();
                        
                    }
                    else
                    {
                        // FileMode.Create replaces any old cache file for this screen.
                        System.IO.FileStream scrstream = new System.IO.FileStream(scrinfofilename + "temp.obj", System.IO.FileMode.Create);


                        this._scrManagerScreens[i].WriteScreenObjInfo(scrstream, pProductID);

                        byte[] scrbt = new byte[scrstream.Length];
                        scrstream.Read(scrbt, 0, (int)scrstream.Length);


                        scrstream.Close();

                         // The file is reopened after it is written, so the bytes copied to the
                         // output are the ones saved to disk.
                         scrstream = new System.IO.FileStream(scrinfofilename + "temp.obj", System.IO.FileMode.Open);
                         scrbt = new byte[scrstream.Length];
                         scrstream.Read(scrbt, 0, (int)scrstream.Length);

                        pFileStream.Write(scrbt, 0, (int)scrstream.Length);
                        scrstream.Close();
                        // For screens where IsXYExist is set, the cache files are deleted and the
                        // screen is marked dirty. This makes the next export rebuild the data.
                        if (this._scrManagerScreens[i].IsXYExist)
                        {
                            // This path has no ".obj" or "temp.obj" ending. It is deleted only if
                            // a file with exactly that name exists.
                            if (System.IO.File.Exists(scrinfofilename))
                            {
                                System.IO.File.Delete(scrinfofilename);
                            }
                            scrinfofilename = scrinfofilename + "temp.obj";
                            if (System.IO.File.Exists(scrinfofilename))
                            {
                                System.IO.File.Delete(scrinfofilename);
                            }
                            // With DirtyFlag set, both cache checks fail for this screen on the
                            // next export.
                            this._scrManagerScreens[i].DirtyFlag = true;
                        }
                    }
                }
            }

        }
    }
}
