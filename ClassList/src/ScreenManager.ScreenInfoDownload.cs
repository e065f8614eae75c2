/*
 * Creates the default keypad popup screens and SMS screens for the screen list, totals the bytes
 * each screen contributes to a download, and writes screen names, template names, picture bytes
 * and alarm text bitmaps into a download FileStream. Every method works on the shared
 * _scrManagerScreens list, and many also read or write static CommonConstants state such as
 * ProductDataInfo, AlarmFontIndex and the bitmap address lists. The popup builder appends a
 * screen, configures it through helpers that act on the last list element, and only then re-sorts
 * the list. Most loops skip cover pages, found by shifting ScreenType right by 6 and comparing
 * with eCOVER_PAGE. Each Fill method has the screen fill itself first and only then reads its
 * ScreenBytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace ClassList {
    public partial class ScreenManager {
        #region Methods
        /// <summary>
        /// Builds one keypad popup for screen numbers 65001 to 65004, which the second switch names
        /// Numeric, Hex, Bit and Ascii Keypad. The size comes from the first switch, and the keypad
        /// objects come from a helper chosen by the second switch. Any other number matches neither
        /// switch: the bottom-right corner keeps its default, no name or keypad is set, but the
        /// screen is still added, given its default popup objects and sorted in.
        /// </summary>
        public void AddNewPopupDefaultScreen(int piScreenNumber, int iProductID) {

            // The header starts at position 0,0 and gets an 11-byte reserved block. Only the
            // bottom-right corner differs between keypad types.
            Screen.Prizm3ScreenHeader newScreenHeader = new Screen.Prizm3ScreenHeader();
            newScreenHeader._Reserved = new byte[11];
            Shape.EV3Shape eShape = new Shape.EV3Shape();
            // Convert.ToUInt16 throws OverflowException for a negative screen number or one above
            // 65535, before anything has been added to the list.
            newScreenHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            newScreenHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            newScreenHeader._TopLeftX = 0;
            newScreenHeader._TopLeftY = 0;
            // Popup screens use base popup type 1. AddNewProjectGsmScreen uses 5 for its screens.
            newScreenHeader._BasePopupType = 1;

            // Because the top-left corner is 0,0, each BottomRightX/Y pair below is the popup's
            // width and height. Convert.ToInt16 throws if a constant is above 32767.
            switch (piScreenNumber) {
                case 65001:
                    {
                        // The 646/647 test uses the iProductID argument. The FP family tests
                        // further down use CommonConstants.ProductIdentifier, so both values shape
                        // the choice.
                        if (iProductID == 647
                            || iProductID == 646) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT290);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT290);
                        } else if (CommonConstants.Is4030MTVerticalProduct(iProductID) && CommonConstants._isProductVertical) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT_4030MT);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT_4030MT);
                        } else if (CommonConstants.IsProductCompatibleWith4030MT(iProductID)) {
                            // A product compatible with 4030MT takes the 4030MT numeric-keypad
                            // size only when the global _isProductVertical is set. Otherwise it
                            // takes the 230 size.
                            if (CommonConstants._isProductVertical) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT_4030MT);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT_4030MT);
                            } else {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT230);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT230);
                            }
                        } else {
                            // Tests run in order, and the first match wins. FP5070 or FP5121 takes
                            // the 5XXX size, FP4035, FP4057, FP5043 or FP3035 takes the 5X43 size,
                            // and any other product takes the all-products size.
                            if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT5XXX);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT5XXX);
                            } else if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) ||
                            CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_PRODUCT5X43);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_PRODUCT5X43);
                            } else {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENWIDTH_ALLPRODUCTS);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_NUMKEYPAD_SCREENHEIGHT_ALLPRODUCTS);
                            }
                        }
                        break;
                    }
                case 65002:
                    {
                        // Same cascade as the numeric keypad without a vertical branch. 646/647
                        // comes first, then 4030MT compatibility, then the FP family tests.
                        if (iProductID == 647
                            || iProductID == 646) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT290);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT290);
                        } else if (CommonConstants.IsProductCompatibleWith4030MT(iProductID)) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT230);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT230);
                        } else {
                            if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT5XXX);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT5XXX);
                            } else if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) ||
                            CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENWIDTH_PRODUCT5X43);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENHEIGHT_PRODUCT5X43);
                            } else {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENWIDTH_ALLPRODUCTS);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_HEXKEYPAD_SCREENHEIGHT_ALLPRODUCTS);
                            }
                        }
                        break;
                    }
                case 65003:
                    {
                        if (iProductID == 647
                            || iProductID == 646) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT290);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT290);
                        } else if (CommonConstants.Is4030MTVerticalProduct(iProductID) || (CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductDataInfo.iProductID) && CommonConstants._isProductVertical)) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT_4030MT);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT_4030MT);
                        } else if (CommonConstants.IsProductCompatibleWith4030MT(iProductID)) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT230);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT230);
                        } else {
                            if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT5XXX);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT5XXX);
                            } else if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) ||
                            CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT5X43);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT5X43);
                            } else {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_ALLPRODUCTS);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_ALLPRODUCTS);
                            }
                        }
                        break;
                    }
                case 65004:
                    {
                        // For 646, 647 or any product whose ProductDataInfo.Orientation is above
                        // zero, the ASCII popup takes its size straight from
                        // ProductDataInfo.iPopUpScreenWidth and iPopUpScreenHeight instead of a
                        // constant.
                        if (iProductID == 647
                            || iProductID == 646
                            || CommonConstants.ProductDataInfo.Orientation > 0) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.iPopUpScreenWidth);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.iPopUpScreenHeight);
                        } else if (CommonConstants.IsProductCompatibleWith4030MT(iProductID)) {
                            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENWIDTH_PRODUCT230);
                            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_BITKEYPAD_SCREENHEIGHT_PRODUCT230);
                        } else if (CommonConstants.ProductDataInfo.iProductID == 5710 ||
                                   CommonConstants.ProductDataInfo.iProductID == 5711 ||
                                   CommonConstants.ProductDataInfo.iProductID == 5712 ||
                                   CommonConstants.ProductDataInfo.iProductID == 5713) {
                            // Product IDs 5710 to 5713, read from ProductDataInfo rather than the
                            // argument, get a fixed 227 by 243 popup.
                            newScreenHeader._BottomRightX = Convert.ToInt16(227);
                            newScreenHeader._BottomRightY = Convert.ToInt16(243);
                        } else {
                            if (CommonConstants.IsProductSupportedFP5070(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP5121(CommonConstants.ProductIdentifier)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENWIDTH_PRODUCT5XXX);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_PRODUCT5XXX);
                            } else if (CommonConstants.IsProductSupportedFP4035(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) ||
                            CommonConstants.IsProductSupportedFP5043(CommonConstants.ProductIdentifier) || CommonConstants.IsProductSupportedFP3035(CommonConstants.ProductDataInfo.iProductID)) {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENWIDTH_PRODUCT5X43);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_PRODUCT5X43);
                                // The 5X43 size is set first and may then be overwritten by 227 by
                                // 243 when the product is FP4057 and vertical.
                                if (CommonConstants.IsProductSupportedFP4057(CommonConstants.ProductIdentifier) && CommonConstants.IsVerticalProduct(CommonConstants.ProductIdentifier)) {
                                    newScreenHeader._BottomRightX = Convert.ToInt16(227);
                                    newScreenHeader._BottomRightY = Convert.ToInt16(243);
                                }

                                // This check runs after the FP4057 one. Whenever
                                // _isProductVertical is set, the popup ends up 227 by 243 whatever
                                // the previous test decided.
                                if (CommonConstants._isProductVertical) {
                                    newScreenHeader._BottomRightX = Convert.ToInt16(227);
                                    newScreenHeader._BottomRightY = Convert.ToInt16(243);
                                }

                            } else {
                                newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENWIDTH_ALLPRODUCTS);
                                newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.DEFAULT_ASCIIKEYPAD_SCREENHEIGHT_ALLPRODUCTS);
                            }
                        }
                        break;
                    }
            }
            // Print settings are copied from the current ProductDataInfo. _AllObjectSize starts at
            // 0 because the screen has no objects yet.
            newScreenHeader._CharactersToPrint = Convert.ToUInt16(CommonConstants.ProductDataInfo.NoOfCharactersToPrint);
            newScreenHeader._ScreenPrintColumns = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenColumns);
            newScreenHeader._AllObjectSize = 0;
            // The screen takes this product's ID, no gradient (false becomes 0) and white
            // backgrounds. Color.FromArgb(255,255,255,255).ToArgb() is -1, which the uint cast
            // turns into 0xFFFFFFFF, or 4294967295.
            Screen newScreenObj = new Screen(newScreenHeader, eShape);
            newScreenObj.ProductID = (ProductID)this.ProductID;
            newScreenObj.Prizm3ScreenStructure = newScreenHeader;
            newScreenObj.Gradient = Convert.ToByte(false);
            newScreenObj.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            newScreenObj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
            // Flags the screen as newly created. The value is true converted to the byte 1.
            newScreenObj.NewlyCreatedScreen = Convert.ToByte(true);
            // Add appends, so the new screen is now the last element. The Add*KeypadOnScreen
            // helpers depend on that when they index Count - 1.
            _scrManagerScreens.Add(newScreenObj);
            ExportObjProgressEvent(newScreenObj);

            // ProductDataInfo is read, its iProductID replaced with the argument, and the result
            // written back. This happens before the helpers run because AddNumericKeypadOnScreen
            // reads CommonConstants.ProductDataInfo.iProductID. The change stays in the global
            // after this method returns.
            CommonConstants.ProductData ProductDataInfo = new CommonConstants.ProductData();
            ProductDataInfo = CommonConstants.ProductDataInfo;
            ProductDataInfo.iProductID = iProductID;
            CommonConstants.ProductDataInfo = ProductDataInfo;

            // Uses the same four screen numbers as the size switch to give the popup its display
            // name and keypad layout.
            switch (piScreenNumber) {
                case 65001:
                    newScreenObj.ScreenName = "Numeric Keypad";
                    AddNumericKeypadOnScreen();
                    break;
                case 65002:
                    newScreenObj.ScreenName = "Hex Keypad";
                    AddHexKeypadOnScreen();
                    break;
                case 65003:
                    newScreenObj.ScreenName = "Bit Keypad";
                    AddBitKeypadOnScreen();
                    break;
                case 65004:
                    newScreenObj.ScreenName = "Ascii Keypad";
                    AddAsciikeypadOnScreen();
                    break;
            }
            // Default popup objects are added to every new popup, including numbers that matched
            // no keypad case.
            newScreenObj.AddPopUpScreenDefaultObjects();
            // Sorting must stay last. If it ran earlier, the new screen might no longer sit at
            // Count - 1 when the keypad helpers run.
            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        /// <summary>
        /// Acts on the last screen in the list, which AddNewPopupDefaultScreen has just appended.
        /// </summary>
        private void AddAsciikeypadOnScreen() {
            _scrManagerScreens[_scrManagerScreens.Count - 1].AddAsciiKeypadScreen();
        }

        /// <summary>
        /// The bit keypad reuses the numeric keypad builder with the 3-key style.
        /// </summary>
        private void AddBitKeypadOnScreen() {
            _scrManagerScreens[_scrManagerScreens.Count - 1].AddNumericKeypadScreen(Convert.ToByte(KeypadStyles.KEYPAD_3_KEYS_STYLE));
        }

        /// <summary>
        /// The hex keypad reuses the numeric keypad builder with the 20-key style.
        /// </summary>
        private void AddHexKeypadOnScreen() {
            _scrManagerScreens[_scrManagerScreens.Count - 1].AddNumericKeypadScreen(Convert.ToByte(KeypadStyles.KEYPAD_20_KEYS_STYLE));
        }

        private void AddNumericKeypadOnScreen() {
            // Chooses the 12-key style when ProductDataInfo.iProductID is a vertical 4030MT,
            // supports FP4030MT, or _isProductVertical is set. Any other case gets the 16-key
            // style.
            if ((CommonConstants.Is4030MTVerticalProduct(CommonConstants.ProductDataInfo.iProductID)) || (CommonConstants.IsProductSupportedFP4030MT(CommonConstants.ProductDataInfo.iProductID) || CommonConstants._isProductVertical))
                _scrManagerScreens[_scrManagerScreens.Count - 1].AddNumericKeypadScreen(Convert.ToByte(KeypadStyles.KEYPAD_12_KEYS_STYLE));
            else
                _scrManagerScreens[_scrManagerScreens.Count - 1].AddNumericKeypadScreen(Convert.ToByte(KeypadStyles.KEYPAD_16_KEYS_STYLE));

        }

        /// <summary>
        /// Adds a full-screen SMS screen for piScreenNumber, sized to ProductDataInfo.ScreenWidth
        /// by ScreenHeight. Unlike popups it gets no default objects. For example, piScreenNumber
        /// 12 is named "Sms12", appended, announced through ExportObjProgressEvent and then sorted
        /// into place.
        /// </summary>
        public void AddNewProjectGsmScreen(int piScreenNumber, int iProductID)
        {

            Screen.Prizm3ScreenHeader newScreenHeader = new Screen.Prizm3ScreenHeader();
            newScreenHeader._Reserved = new byte[11];
            Shape.EV3Shape eShape = new Shape.EV3Shape();
            newScreenHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            newScreenHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            newScreenHeader._TopLeftX = 0;
            newScreenHeader._TopLeftY = 0;
            newScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            newScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            newScreenHeader._AllObjectSize = 0;
            // Base popup type 5 and the high byte 128 (only bit 7 set) mark this header apart from
            // the keypad popups, which use type 1.
            newScreenHeader._BasePopupType = 5;
            newScreenHeader._CharactersToPrint = Convert.ToUInt16(CommonConstants.ProductDataInfo.NoOfCharactersToPrint);
            newScreenHeader._ScreenPrintColumns = Convert.ToUInt16(CommonConstants.ProductDataInfo.ScreenColumns);
            newScreenHeader._HBNoOfObectAndScreenType = Convert.ToByte(128);
            Screen newScreenObj = new Screen(newScreenHeader, eShape);
            newScreenObj.ProductID = (ProductID)this.ProductID;
            // This is set after the Screen constructor has received the header. The value 1
            // reaches the screen through the Prizm3ScreenStructure assignment on the next line,
            // whatever the constructor kept.
            newScreenHeader._BytesForWaitForPLCData = Convert.ToByte(1);
            newScreenObj.Prizm3ScreenStructure = newScreenHeader;
            newScreenObj.ScreenName = "Sms" + piScreenNumber;
            newScreenObj.NewlyCreatedScreen = Convert.ToByte(true);
            _scrManagerScreens.Add(newScreenObj);
            ExportObjProgressEvent(newScreenObj);
            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }

        /// <summary>
        /// Refills only screens whose ScreenFlag is set, skipping cover pages, and returns their
        /// byte total. Each counted screen adds ScreenBytes plus 4, so flagged screens of 100 and
        /// 50 bytes give 158. Unflagged screens add nothing.
        /// </summary>
        public int FillUpdatedScreenInformation(short pProductID) {
            int iScrnsBytes = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++) {
                byte scrType;
                // Converting to a byte and then shifting right by 6 leaves only the top two bits,
                // 0 to 3. For example, 197 (0xC5) gives 3, which is compared with eCOVER_PAGE.
                scrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
                scrType = Convert.ToByte(scrType >> 6);
                if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
                    continue;
                }
                if (_scrManagerScreens[i].ScreenFlag) {
                    // FillScreenInformation must run before ScreenBytes is read, because the total
                    // uses the freshly filled size.
                    _scrManagerScreens[i].FillScreenInformation(pProductID, true);
                    iScrnsBytes = iScrnsBytes + Convert.ToInt32(_scrManagerScreens[i].ScreenBytes) + 4;
                }
            }
            return iScrnsBytes;
        }
        /// <summary>
        /// Returns false for web, popup and template screens and for numbers 1 to 48999. Every
        /// other number, including 0, negatives and unmatched numbers from 49000 up, counts as
        /// hidden and returns true.
        /// </summary>
        private bool ifScreenHidden(int pScreenNumber) {
            if (CommonConstants.IsWebScreen(pScreenNumber) || CommonConstants.IsPopUpScreen(pScreenNumber) || CommonConstants.IsTemplateScreen(pScreenNumber) ||
            (pScreenNumber > 0 && pScreenNumber < 49000))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Totals ScreenBytes plus 4 for every non-cover screen. Unlike
        /// FillUpdatedScreenInformation, this ignores ScreenFlag. Each screen is either fully
        /// refilled or has only its font information refreshed, depending on its cached object
        /// files.
        /// </summary>
        public int FillScreenInformation(short pProductID) {
            int iScrnsBytes = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++) {
                int scrType;
                scrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                scrType = scrType >> 6;
                if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
                    continue;
                }
                // Builds the cache base path
                // ApplicationPath\XProjectData\Screens\scrninfodatatoobj plus the screen number.
                // The check then looks for both "temp.obj" and ".obj" appended to it.
                string tempFilePath = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\scrninfodatatoobj" + _scrManagerScreens[i].ScreenNumber.ToString();
                // A full refill happens if the screen is dirty, either cache file is missing, the
                // screen number is 0, or ifScreenHidden says so. Only when all five conditions are
                // false does the cheaper font-only fill run.
                if (_scrManagerScreens[i].DirtyFlag ||
                    !File.Exists(tempFilePath + "temp.obj") ||
                    !File.Exists(tempFilePath + ".obj") ||
                    _scrManagerScreens[i].ScreenNumber == 0 ||
                    ifScreenHidden(_scrManagerScreens[i].ScreenNumber))
                    _scrManagerScreens[i].FillScreenInformation(pProductID, true);
                else
                    _scrManagerScreens[i].FillScreenFontInformation(pProductID);
                // ScreenBytes is added in both branches, so a font-only fill relies on the size
                // left by an earlier full fill.
                iScrnsBytes = iScrnsBytes + Convert.ToInt32(_scrManagerScreens[i].ScreenBytes) + 4;
            }
            return iScrnsBytes;
        }

        /// <summary>
        /// XML variant: every non-cover screen is filled through FillScreenInformationXML with no
        /// dirty or cache checks, and adds ScreenBytes plus 4 to the total.
        /// </summary>
        public int FillScreenInformationXML(short pProductID) {
            int iScrnsBytes = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++) {
                int scrType;
                scrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                scrType = scrType >> 6;
                if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
                    continue;
                }
                _scrManagerScreens[i].FillScreenInformationXML(pProductID);
                iScrnsBytes = iScrnsBytes + Convert.ToInt32(_scrManagerScreens[i].ScreenBytes) + 4;
            }
            return iScrnsBytes;
        }

        /// <summary>
        /// Fills one screen by list index and returns its ScreenBytes plus 4, or 0 for a cover
        /// page. pScrnIndex must be a valid index, otherwise the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int FillSingleScreenInformation(short pProductID, int pScrnIndex) {
            int iScrnsBytes = 0;
            byte scrType = Convert.ToByte(_scrManagerScreens[pScrnIndex].ScreenType);
            scrType = Convert.ToByte(scrType >> 6);
            if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
            } else {
                _scrManagerScreens[pScrnIndex].FillScreenInformationXML(pProductID);
                iScrnsBytes = iScrnsBytes + Convert.ToInt32(_scrManagerScreens[pScrnIndex].ScreenBytes) + 4;
            }
            return iScrnsBytes;
        }

        /// <summary>
        /// For each non-cover screen, writes the name and then the description. Each is written as
        /// one length byte followed by the ASCII bytes. ASCIIEncoding gives one byte per character,
        /// so the byte count equals the string length. Non-ASCII characters become '?'.
        /// </summary>
        public void WriteScreenNames(FileStream pFileStream) {
            ASCIIEncoding ascii = new ASCIIEncoding();
            for (int i = 0; i < _scrManagerScreens.Count; i++) {
                int scrType;
                scrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                scrType = scrType >> 6;
                if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
                    continue;
                }
                // Convert.ToByte throws OverflowException for strings longer than 255 characters.
                // The name and description must also be non-null, because Length is read.
                pFileStream.WriteByte(Convert.ToByte(_scrManagerScreens[i].ScreenName.Length));
                pFileStream.Write(ascii.GetBytes(_scrManagerScreens[i].ScreenName), 0, _scrManagerScreens[i].ScreenName.Length);

                pFileStream.WriteByte(Convert.ToByte(_scrManagerScreens[i].ScreenDescription.Length));
                pFileStream.Write(ascii.GetBytes(_scrManagerScreens[i].ScreenDescription), 0, _scrManagerScreens[i].ScreenDescription.Length);
            }
            ascii = null;
        }

        /// <summary>
        /// For each non-cover screen, writes exactly 10 template names, each as a length byte plus
        /// ASCII bytes. Templates must hold at least 10 non-null entries of at most 255 characters
        /// each.
        /// </summary>
        public void WriteTemplateNames(FileStream pFileStream) {
            ASCIIEncoding ascii = new ASCIIEncoding();
            for (int i = 0; i < _scrManagerScreens.Count; i++) {
                int scrType;
                scrType = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
                scrType = scrType >> 6;
                if (scrType == (int)CommonConstants.Hmi_Screen_Types.eCOVER_PAGE) {
                    continue;
                }
                for (int j = 0; j < 10; j++) {
                    pFileStream.WriteByte(Convert.ToByte(_scrManagerScreens[i].Templates[j].Length));
                    pFileStream.Write(ascii.GetBytes(_scrManagerScreens[i].Templates[j]), 0, _scrManagerScreens[i].Templates[j].Length);
                }
            }
            ascii = null;
        }

        /// <summary>
        /// Sums picture bytes over all screens. Screen 0 counts only when
        /// CommonConstants.PasswordScreenDisplay is set, and otherwise every other screen is
        /// included. Cover pages are not skipped here.
        /// </summary>
        public int GetTotalPictureBytes() {
            int returnBytes = 0;
            for (int j = 0; j < _scrManagerScreens.Count; j++) {
                if (CommonConstants.PasswordScreenDisplay) {
                    returnBytes += _scrManagerScreens[j].GetTotalPictureBytes();
                } else {
                    if (_scrManagerScreens[j].ScreenNumber != 0)
                        returnBytes += _scrManagerScreens[j].GetTotalPictureBytes();
                }
            }
            return returnBytes;
        }
        /// <summary>
        /// Writes every screen's picture bytes in list order, with no screen-number or cover-page
        /// filter. An exception from one screen is caught and ignored, so the loop continues with
        /// the next screen.
        /// </summary>
        public void WritePictureBytes(FileStream pFileStream) {
            int i = 0;
            while (i < _scrManagerScreens.Count) {
                try {

                    _scrManagerScreens[i].WritePictureBytes(pFileStream);

                } catch (Exception) {

                }
                i++;
            }
        }
        #region ALARM_DOWNLOADABLE

        /// <summary>
        /// Writes alarm data into the stream after clearing the three rde bitmap address tables.
        /// Products compatible with neither 4020 nor 4030 get an alarm parameter block and then
        /// per-language alarm text rendered in several fonts, or have the stream position recorded.
        /// 4020/4030 products get each text rendered once in Arial 6.5.
        /// </summary>
        public void WritePictureBytes(FileStream pFileStream, List<Alarm> AlarmList) {
            #region PICTURE
            CommonConstants.rdeHtBitMapAddressDataTT.Clear();
            CommonConstants.rdeASCIIHtBitMapAddressDataTT.Clear();
            CommonConstants.rdeHEXHtBitMapAddressDataTT.Clear();

            TextWizard alarmTextWizard;
            // The alarm parameter block is written only when at least one alarm exists.
            // IsAlarmParameters is set only while SetDownloadableAlarmParameters runs.
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier)) {
                #region Alarm Parameter
                //For Alarm Parameter
                if (AlarmList.Count > 0) {
                    List<CommonConstants.AlarmParameters> eventAlarmACKDelay = new List<CommonConstants.AlarmParameters>();
                    eventAlarmACKDelay = GetAlarmParameters();
                    alarmTextWizard = new TextWizard();
                    alarmTextWizard.IsAlarmParameters = true;
                    alarmTextWizard.SetDownloadableAlarmParameters(pFileStream, eventAlarmACKDelay);
                    alarmTextWizard.IsAlarmParameters = false;
                }
                #endregion
            }
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier)) {
                #region Alarm Text
                for (int index = 0; index < AlarmList.Count; index++) {
                    // Every element of AlarmList must be a BitAlarm, otherwise the cast throws
                    // InvalidCastException. Each alarm yields one pass per language from 0 to
                    // NoOfLanguage - 1.
                    for (int iChildIndex = 0; iChildIndex < ((BitAlarm)AlarmList[index]).NoOfLanguage; iChildIndex++) {
                        #region  For 6 Number of Fonts
                        // MX257-based products render six font indices (0 to 5). Other products
                        // render three (0 to 2).
                        if (CommonConstants.IsProductMX257_Based(CommonConstants.ProductIdentifier)) {
                            for (int i = 0; i < 6; i++) {
                                // The global AlarmFontIndex is set before the wizard is built.
                                // Both the size choice and the font-flag switch below read it, not
                                // the loop variable.
                                CommonConstants.AlarmFontIndex = i;
                                alarmTextWizard = new TextWizard();
                                alarmTextWizard.IsAlarmText = true;
                                alarmTextWizard.SetDefaultProperties();
                                alarmTextWizard.ComProp_Border = 0;
                                alarmTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                alarmTextWizard.ShapeTL = new System.Drawing.Point(0, 0);
                                // TextChar gets one slot per language, but only the current
                                // language's slot is filled. LanguageIndex and GetDownloadable
                                // both use iChildIndex to pick it.
                                alarmTextWizard.TextChar = new int[((BitAlarm)AlarmList[index]).NoOfLanguage][];
                                if (CommonConstants.AlarmFontIndex == 2) {
                                    {
                                        // The width is a per-character advance times the text
                                        // length, plus 1, and the height is fixed per font. A
                                        // 10-character text at index 2 gives 24*10+1 = 241 by 21.
                                        alarmTextWizard.ShapeBR = new System.Drawing.Point(24 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 21);
                                    }
                                } else if (CommonConstants.AlarmFontIndex == 1) {
                                    {
                                        alarmTextWizard.ShapeBR = new System.Drawing.Point(18 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 16);
                                    }
                                } else {
                                    switch (CommonConstants.AlarmFontIndex) {
                                        case 0:
                                            {
                                                // Index 0 uses 13 per character with height 11, so
                                                // 10 characters give 131 by 11. Indices 3, 4 and 5
                                                // use 31/26, 36/31 and 48/42.
                                                alarmTextWizard.ShapeBR = new System.Drawing.Point(13 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 11);
                                                break;
                                            }
                                        case 3:
                                            {
                                                alarmTextWizard.ShapeBR = new System.Drawing.Point(31 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 26);
                                                break;
                                            }
                                        case 4:
                                            {
                                                alarmTextWizard.ShapeBR = new System.Drawing.Point(36 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 31);
                                                break;
                                            }
                                        case 5:
                                            {
                                                alarmTextWizard.ShapeBR = new System.Drawing.Point(48 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 42);
                                                break;
                                            }
                                    }
                                }
                                alarmTextWizard.TextChar[iChildIndex] = new int[AlarmList[index].AlarmText[iChildIndex].Length];
                                // The alarm text is copied into the int array sized to its length
                                // just above.
                                CommonConstants.StringToIntArray(AlarmList[index].AlarmText[iChildIndex], alarmTextWizard.TextChar[iChildIndex]);
                                alarmTextWizard._bwFlag = true;
                                alarmTextWizard.LanguageIndex = iChildIndex;
                                alarmTextWizard.PicturByteFlag = false;
                                // For each font index, the bitmap is written only when the
                                // matching global font flag is set. When the flag is clear, the
                                // current stream position is added to BitMapAddressData instead,
                                // so that list gets one entry per skipped font per language.
                                switch (CommonConstants.AlarmFontIndex) {
                                    case 0:
                                        {
                                            if (CommonConstants.blFiveBySeven)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                            break;
                                        }
                                    case 1:
                                        {
                                            if (CommonConstants.blSevenByFourteen)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));

                                            break;
                                        }
                                    case 2:
                                        {
                                            if (CommonConstants.blTenByFourteen)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));

                                            break;
                                        }
                                    case 3:
                                        {
                                            if (CommonConstants.blXLarge)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                            break;
                                        }
                                    case 4:
                                        {
                                            if (CommonConstants.blXXLarge)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                            break;
                                        }
                                    case 5:
                                        {
                                            if (CommonConstants.blXXXLarge)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                            break;
                                        }
                                }
                                alarmTextWizard.IsAlarmText = false;
                            }
                        } else {
                            // The three-font path repeats the MX257 logic for indices 0 to 2. The
                            // ifs cover indices 1 and 2, and the switch covers index 0, so every
                            // index gets a size.
                            for (int i = 0; i < 3; i++) {
                                CommonConstants.AlarmFontIndex = i;
                                alarmTextWizard = new TextWizard();
                                alarmTextWizard.IsAlarmText = true;
                                alarmTextWizard.SetDefaultProperties();
                                alarmTextWizard.ComProp_Border = 0;
                                alarmTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                alarmTextWizard.ShapeTL = new System.Drawing.Point(0, 0);
                                alarmTextWizard.TextChar = new int[((BitAlarm)AlarmList[index]).NoOfLanguage][];
                                if (CommonConstants.AlarmFontIndex == 2) {
                                    {
                                        alarmTextWizard.ShapeBR = new System.Drawing.Point(24 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 21);
                                    }
                                } else if (CommonConstants.AlarmFontIndex == 1) {
                                    {
                                        alarmTextWizard.ShapeBR = new System.Drawing.Point(18 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 16);
                                    }
                                } else {
                                    switch (CommonConstants.AlarmFontIndex) {
                                        case 0:
                                            {
                                                alarmTextWizard.ShapeBR = new System.Drawing.Point(13 * AlarmList[index].AlarmText[iChildIndex].Length + 1, 11);
                                                break;
                                            }
                                    }
                                }
                                alarmTextWizard.TextChar[iChildIndex] = new int[AlarmList[index].AlarmText[iChildIndex].Length];
                                CommonConstants.StringToIntArray(AlarmList[index].AlarmText[iChildIndex], alarmTextWizard.TextChar[iChildIndex]);
                                alarmTextWizard._bwFlag = true;
                                alarmTextWizard.LanguageIndex = iChildIndex;
                                alarmTextWizard.PicturByteFlag = false;
                                // The same flag rule applies to the three small fonts: write the
                                // bitmap, or record the stream position when the font is disabled.
                                switch (CommonConstants.AlarmFontIndex) {
                                    case 0:
                                        {
                                            if (CommonConstants.blFiveBySeven)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
                                            break;
                                        }
                                    case 1:
                                        {
                                            if (CommonConstants.blSevenByFourteen)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));

                                            break;
                                        }
                                    case 2:
                                        {
                                            if (CommonConstants.blTenByFourteen)
                                                alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                                            else
                                                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));

                                            break;
                                        }

                                }
                                alarmTextWizard.IsAlarmText = false;
                            }
                        }
                        #endregion For 6 Number of Fonts
                    }
                }
                #endregion
            } else {
                // For 4020/4030 products, every alarm language is always written with
                // GetDownloadable. No font flags are checked and no positions are recorded.
                for (int index = 0; index < AlarmList.Count; index++) {
                    for (int iChildIndex = 0; iChildIndex < ((BitAlarm)AlarmList[index]).NoOfLanguage; iChildIndex++) {
                        alarmTextWizard = new TextWizard();
                        alarmTextWizard.SetDefaultProperties();
                        // Uses a fixed Arial 6.5 point font. The box is 6 pixels per character by
                        // 8 high, with no +1, so 10 characters give 60 by 8.
                        alarmTextWizard.MappedFont = new System.Drawing.Font("Arial", 6.5f, FontStyle.Regular);
                        alarmTextWizard.ComProp_Border = 0;
                        alarmTextWizard.TextAlignment = Convert.ToByte(TextAlignment.Left);
                        alarmTextWizard.ShapeTL = new System.Drawing.Point(0, 0);
                        alarmTextWizard.TextChar = new int[((BitAlarm)AlarmList[index]).NoOfLanguage][];
                        alarmTextWizard.ShapeBR = new System.Drawing.Point(6 * AlarmList[index].AlarmText[iChildIndex].Length, 8);
                        alarmTextWizard.TextChar[iChildIndex] = new int[AlarmList[index].AlarmText[iChildIndex].Length];
                        CommonConstants.StringToIntArray(AlarmList[index].AlarmText[iChildIndex], alarmTextWizard.TextChar[iChildIndex]);
                        alarmTextWizard._bwFlag = true;
                        alarmTextWizard.LanguageIndex = iChildIndex;
                        alarmTextWizard.PicturByteFlag = false;
                        alarmTextWizard.GetDownloadable(pFileStream, iChildIndex);
                    }
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
