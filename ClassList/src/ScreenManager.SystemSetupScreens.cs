/*
 * Creates one system-setup screen for a product, fills it with the page that matches its screen
 * number, and keeps the screen list ordered by number. AddNewSystemFactoryScreensForNQ5 builds a
 * full-display, object-free header, wraps it in a Screen, appends it to _scrManagerScreens and
 * raises ExportObjProgressEvent before any page content or name exists. It then picks a table of
 * screen numbers. Ethernet-capable products use one table; the others are split into the GT
 * models, NQ5 and 4070-compatible products, and each case calls one page helper and names the
 * screen. Last, it writes iProductID into the shared ProductDataInfo and re-sorts the list.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using ExpansionConfiguration;
using System.Xml.Serialization;
using System.Management;



namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// piScreenNumber sets both the header's screen number and which page is built. iProductID
        /// drives the background colour, the product tests in the non-Ethernet path and what each
        /// page helper receives, while the screen's own ProductID comes from this.ProductID.
        /// Nothing here checks for an existing screen with the same number, so calling this twice
        /// with one number appends two screens that the final sort places side by side.
        /// </summary>
        public void AddNewSystemFactoryScreensForNQ5(int piScreenNumber, int iProductID)
        {

            Screen.Prizm3ScreenHeader pScreenHeader = new Screen.Prizm3ScreenHeader();
            // The reserved block gets its own 11-byte array instead of being left null.
            pScreenHeader._Reserved = new byte[11];
            // An empty shape goes to the Screen constructor with the header; this method adds
            // nothing to it directly.
            Shape.EV3Shape psScreenNewShape = new Shape.EV3Shape();

            // Convert.ToUInt16 throws OverflowException for a negative number or one above 65535;
            // every number handled below, 0xFD4F to 0xFD5F, fits.
            pScreenHeader.usScreenNumber = Convert.ToUInt16(piScreenNumber);
            // The default colour index depends on iProductID; Convert.ToByte throws
            // OverflowException if it returns a value outside 0 to 255.
            pScreenHeader._ScreenBgColorIndex = Convert.ToByte(CommonConstants.GetDefaultScreenColorIndex(iProductID));
            pScreenHeader._TopLeftX = 0;
            pScreenHeader._TopLeftY = 0;
            // The screen spans the whole display: top-left at (0,0) and bottom-right at the
            // configured size, so a width of 800 and a height of 480 give (800, 480).
            // Convert.ToInt16 throws OverflowException for a width or height above 32767.
            pScreenHeader._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
            pScreenHeader._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
            // The object size starts at 0 because the screen has no objects when the header is
            // built; pages are only added by the helpers called further down.
            pScreenHeader._AllObjectSize = 0;
            pScreenHeader._BasePopupType = 4;
            Screen newScreenData = new Screen(pScreenHeader, psScreenNewShape);
            // The screen's product comes from this manager's ProductID, not from the iProductID
            // argument, so the two can differ when the caller passes another product.
            newScreenData.ProductID = (ProductID)this.ProductID;
            // This field is set after the Screen was constructed from the header.
            pScreenHeader._BytesForWaitForPLCData = 1;
            // Reassigning the header makes the screen hold the version with
            // _BytesForWaitForPLCData set, whether the constructor kept a copy of the header or a
            // reference to it.
            newScreenData.Prizm3ScreenStructure = pScreenHeader;
            // Convert.ToByte(true) is 1, which marks the screen as newly created.
            newScreenData.NewlyCreatedScreen = Convert.ToByte(true);
            // The screen is in the list before any page helper runs with its number, and it stays
            // there even when no case below matches.
            _scrManagerScreens.Add(newScreenData);
            // Listeners receive the screen at this point, before the switch below sets ScreenName
            // and before any page objects are added.
            ExportObjProgressEvent(newScreenData);
            // The choice of table uses the global CommonConstants.ProductIdentifier rather than
            // iProductID; only the non-Ethernet path tests iProductID itself.
            if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
            {
                // Each case passes the helper the same number as its label, then names the screen.
                // Port 1 and port 2 share AddSerialPara1OnScreen and differ only in the number
                // passed. A number outside 0xFD4F to 0xFD5F leaves the screen in the list with no
                // page and no name set here.
                switch (piScreenNumber)
                {
                    case 0xFD4F:
                        AddModeSystemSetupMenuOnScreen1(iProductID, 0xFD4F);
                        newScreenData.ScreenName = "SystemSetupMenu-1";
                        break;
                    case 0xFD50:
                        AddModeSystemSetupMenuOnScreen2(iProductID, 0xFD50);
                        newScreenData.ScreenName = "SystemSetupMenu-2";
                        break;
                    case 0xFD51:
                        AddScreenSaverTimeOnScreen(iProductID, 0xFD51);
                        newScreenData.ScreenName = "Screen Saver Time";
                        break;
                    case 0xFD52:
                        AddBrightnessControlOnScreen(iProductID, 0xFD52);
                        // The name depends on the product. NQ810 and INFITOUCH8 get "Brightness
                        // Control"; the GT models and NQ5 get "Contrast Control"; any other
                        // product leaves ScreenName as it was, unless the test below renames it.
                        if (iProductID == (int)CommonConstants.Product_Identifier.iNQ810 || iProductID == (int)CommonConstants.Product_Identifier.iINFITOUCH8)
                            newScreenData.ScreenName = "Brightness Control";
                        else if (iProductID == (int)CommonConstants.Product_Identifier.iGT515 || iProductID == (int)CommonConstants.Product_Identifier.iGT510 || iProductID == (int)CommonConstants.Product_Identifier.iGT512 || iProductID == (int)CommonConstants.Product_Identifier.iGT175 || iProductID == (int)CommonConstants.Product_Identifier.iNQ5)
                            newScreenData.ScreenName = "Contrast Control";

                        // The name set just above is replaced for products compatible with 4057:
                        // their screen, whose brightness page is added above, is named
                        // "Brightness Control".
                        if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                        {
                            if (CommonConstants.IsProductCompatibleWith4057(CommonConstants.ProductIdentifier))
                            {
                                newScreenData.ScreenName = "Brightness Control";
                            }
                        }
                        break;
                    case 0xFD53:
                        AddSerialPara1OnScreen(iProductID, 0xFD53);
                        newScreenData.ScreenName = "Serial Port 1";
                        break;
                    case 0xFD54:
                        AddSerialPara1OnScreen(iProductID, 0xFD54);
                        newScreenData.ScreenName = "Serial Port 2";
                        break;
                    case 0xFD55:
                        AddSetRTCOnScreen(iProductID, 0xFD55);
                        newScreenData.ScreenName = "Set RTC";
                        break;
                    case 0xFD56:
                        AddBeeperOnScreen(iProductID, 0xFD56);
                        newScreenData.ScreenName = "Beeper Settings";
                        break;
                    case 0xFD57:
                        AddBatteryStatusOnScreen(iProductID, 0xFD57);
                        newScreenData.ScreenName = "Battery Status";
                        break;
                    case 0xFD58:
                        AddEraseApplnOnScreen(iProductID, 0xFD58);
                        newScreenData.ScreenName = "Appllication Erase";
                        break;
                    case 0xFD59:
                        AddSystemInfoOnScreen(iProductID, 0xFD59);
                        newScreenData.ScreenName = "System Information";
                        break;
                    case 0xFD5A:
                        AddEraseFirmwareOnScreen(iProductID, 0xFD5A);
                        newScreenData.ScreenName = "Firmware Erase";
                        break;
                    case 0xFD5B:
                        AddEraseRetentiveMemoryOnScreen(iProductID, 0xFD5B);
                        newScreenData.ScreenName = "Retentive Erase";
                        break;
                    // The numbers 0xFD5C to 0xFD5F exist only in this Ethernet table: Ethernet
                    // settings, a second system information page built by the same helper as
                    // 0xFD59, and the data log and historical alarm erase pages.
                    case 0xFD5C:
                        AddEthernetSettingsOnScreen(iProductID, 0xFD5C);
                        newScreenData.ScreenName = "Ethernet Settings";
                        break;
                    case 0xFD5D:
                        AddSystemInfoOnScreen(iProductID, 0xFD5D);
                        newScreenData.ScreenName = "System Information 2";
                        break;
                    case 0xFD5E:
                        AddEraseDataLogOnScreen(iProductID, 0xFD5E);
                        newScreenData.ScreenName = "Data Log Erase";
                        break;
                    case 0xFD5F:
                        AddEraseHistAlarmOnScreen(iProductID, 0xFD5F);
                        newScreenData.ScreenName = "Hist Alarm Erase";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // GT table: the same pages as the Ethernet table from 0xFD4F to 0xFD5B, with no
                // Ethernet, second information, data log or historical alarm pages.
                if (iProductID == (int)CommonConstants.Product_Identifier.iGT510 || iProductID == (int)CommonConstants.Product_Identifier.iGT515 || iProductID == (int)CommonConstants.Product_Identifier.iGT512 || iProductID == (int)CommonConstants.Product_Identifier.iGT175)
                {
                    switch (piScreenNumber)
                    {
                        case 0xFD4F:
                            AddModeSystemSetupMenuOnScreen1(iProductID, 0xFD4F);
                            newScreenData.ScreenName = "SystemSetupMenu-1";
                            break;
                        case 0xFD50:
                            AddModeSystemSetupMenuOnScreen2(iProductID, 0xFD50);
                            newScreenData.ScreenName = "SystemSetupMenu-2";
                            break;
                        case 0xFD51:
                            AddScreenSaverTimeOnScreen(iProductID, 0xFD51);
                            newScreenData.ScreenName = "Screen Saver Time";
                            break;
                        case 0xFD52:
                            AddBrightnessControlOnScreen(iProductID, 0xFD52);
                            // In this branch iProductID is one of the four GT models, so the name
                            // assigned here is "Contrast Control".
                            if (iProductID == (int)CommonConstants.Product_Identifier.iNQ810 || iProductID == (int)CommonConstants.Product_Identifier.iINFITOUCH8)
                                newScreenData.ScreenName = "Brightness Control";
                            else if (iProductID == (int)CommonConstants.Product_Identifier.iGT515 || iProductID == (int)CommonConstants.Product_Identifier.iGT510 || iProductID == (int)CommonConstants.Product_Identifier.iGT512 || iProductID == (int)CommonConstants.Product_Identifier.iGT175 || iProductID == (int)CommonConstants.Product_Identifier.iNQ5)
                                newScreenData.ScreenName = "Contrast Control";
                            break;
                        case 0xFD53:
                            AddSerialPara1OnScreen(iProductID, 0xFD53);
                            newScreenData.ScreenName = "Serial Port 1";
                            break;
                        case 0xFD54:
                            AddSerialPara1OnScreen(iProductID, 0xFD54);
                            newScreenData.ScreenName = "Serial Port 2";
                            break;
                        case 0xFD55:
                            AddSetRTCOnScreen(iProductID, 0xFD55);
                            newScreenData.ScreenName = "Set RTC";
                            break;
                        case 0xFD56:
                            AddBeeperOnScreen(iProductID, 0xFD56);
                            newScreenData.ScreenName = "Beeper Settings";
                            break;
                        case 0xFD57:
                            AddBatteryStatusOnScreen(iProductID, 0xFD57);
                            newScreenData.ScreenName = "Battery Status";
                            break;
                        case 0xFD58:
                            AddEraseApplnOnScreen(iProductID, 0xFD58);
                            newScreenData.ScreenName = "Appllication Erase";
                            break;
                        case 0xFD59:
                            AddSystemInfoOnScreen(iProductID, 0xFD59);
                            newScreenData.ScreenName = "System Information";
                            break;
                        case 0xFD5A:
                            AddEraseFirmwareOnScreen(iProductID, 0xFD5A);
                            newScreenData.ScreenName = "Firmware Erase";
                            break;
                        case 0xFD5B:
                            AddEraseRetentiveMemoryOnScreen(iProductID, 0xFD5B);
                            newScreenData.ScreenName = "Retentive Erase";
                            break;
                        default:
                            break;
                    }
                }
                else if (iProductID == (int)CommonConstants.Product_Identifier.iNQ5)
                {
                    switch (piScreenNumber)
                    {
                        case 0xFD4F:
                            AddModeSystemSetupMenuOnScreen1(iProductID, 0xFD4F);
                            newScreenData.ScreenName = "SystemSetupMenu-1";
                            break;
                        case 0xFD50:
                            AddModeSystemSetupMenuOnScreen2(iProductID, 0xFD50);
                            newScreenData.ScreenName = "SystemSetupMenu-2";
                            break;
                        case 0xFD51:
                            AddScreenSaverTimeOnScreen(iProductID, 0xFD51);
                            newScreenData.ScreenName = "Screen Saver Time";
                            break;
                        case 0xFD52:
                            AddSerialPara1OnScreen(iProductID, 0xFD53);
                            newScreenData.ScreenName = "Serial Port 1";
                            break;
                        case 0xFD53:
                            AddSerialPara1OnScreen(iProductID, 0xFD54);
                            newScreenData.ScreenName = "Serial Port 2";
                            break;
                        case 0xFD54:
                            AddSetRTCOnScreen(iProductID, 0xFD55);
                            newScreenData.ScreenName = "Set RTC";
                            break;
                        case 0xFD55:
                            AddBeeperOnScreen(iProductID, 0xFD56);
                            newScreenData.ScreenName = "Beeper Settings";
                            break;
                        case 0xFD56:
                            AddBatteryStatusOnScreen(iProductID, 0xFD57);
                            newScreenData.ScreenName = "Battery Status";
                            break;
                        case 0xFD57:
                            AddEraseApplnOnScreen(iProductID, 0xFD58);
                            newScreenData.ScreenName = "Appllication Erase";
                            break;
                        case 0xFD58:
                            AddSystemInfoOnScreen(iProductID, 0xFD59);
                            newScreenData.ScreenName = "System Information";
                            break;
                        case 0xFD59:
                            AddEraseFirmwareOnScreen(iProductID, 0xFD5A);
                            newScreenData.ScreenName = "Firmware Erase";
                            break;
                        case 0xFD5A:
                            AddEraseRetentiveMemoryOnScreen(iProductID, 0xFD5B);
                            newScreenData.ScreenName = "Retentive Erase";
                            break;
                        case 0xFD5B:
                            AddEraseDataLogOnScreen(iProductID, 0xFD5B);
                            newScreenData.ScreenName = "Data Log Erase";
                            break;
                        case 0xFD5C:
                            AddEraseHistAlarmOnScreen(iProductID, 0xFD5C);
                            newScreenData.ScreenName = "Hist Alarm Erase";
                            break;
                        default:
                            break;
                    }
                }
                else if (CommonConstants.IsProductCompatibleWith4070(iProductID))
                {
                    switch (piScreenNumber)
                    {
                        case 0xFD4F:
                            AddModeSystemSetupMenuOnScreen1(iProductID, 0xFD4F);
                            newScreenData.ScreenName = "SystemSetupMenu-1";
                            break;
                        case 0xFD50:
                            AddBrightnessControlOnScreen(iProductID, 0xFD50);
                            newScreenData.ScreenName = "Brightness Control";
                            break;
                        case 0xFD51:
                            AddScreenSaverTimeOnScreen(iProductID, 0xFD51);
                            newScreenData.ScreenName = "Screen Saver Time";
                            break;
                        case 0xFD52:
                            AddSerialPara1OnScreen(iProductID, 0xFD53);
                            newScreenData.ScreenName = "Serial Port 1";
                            break;
                        case 0xFD53:
                            AddSerialPara1OnScreen(iProductID, 0xFD54);
                            newScreenData.ScreenName = "Serial Port 2";
                            break;
                        case 0xFD54:
                            AddSetRTCOnScreen(iProductID, 0xFD55);
                            newScreenData.ScreenName = "Set RTC";
                            break;
                        case 0xFD55:
                            AddBeeperOnScreen(iProductID, 0xFD56);
                            newScreenData.ScreenName = "Beeper Settings";
                            break;
                        case 0xFD56:
                            AddBatteryStatusOnScreen(iProductID, 0xFD57);
                            newScreenData.ScreenName = "Battery Status";
                            break;
                        case 0xFD57:
                            AddEraseApplnOnScreen(iProductID, 0xFD58);
                            newScreenData.ScreenName = "Appllication Erase";
                            break;
                        case 0xFD58:
                            AddSystemInfoOnScreen(iProductID, 0xFD59);
                            newScreenData.ScreenName = "System Information";
                            break;
                        case 0xFD59:
                            AddEraseFirmwareOnScreen(iProductID, 0xFD5A);
                            newScreenData.ScreenName = "Firmware Erase";
                            break;
                        case 0xFD5A:
                            AddEraseRetentiveMemoryOnScreen(iProductID, 0xFD5B);
                            newScreenData.ScreenName = "Retentive Erase";
                            break;
                        default:
                            break;
                    }
                }
            }
            // The shared product data is read, given iProductID and stored back as a whole, so
            // later reads of ProductDataInfo report this product.
            CommonConstants.ProductData sProductData = new CommonConstants.ProductData();
            sProductData = CommonConstants.ProductDataInfo;
            sProductData.iProductID = iProductID;
            CommonConstants.ProductDataInfo = sProductData;


            // The new screen was appended at the end, so the list is re-sorted with
            // CompareScreenNumber. This runs after the page helpers, so they work on the list in
            // its unsorted order.
            _scrManagerScreens.Sort(new Comparison<Screen>(CompareScreenNumber));
        }
    }
}
