/*
 * Routes each row of a factory tag table to the screens in _scrManagerScreens that use it.
 * SetFactoryScreenTaskList reads the address in column 0 of a row and picks a branch by exact
 * string match. It then walks the screen list and passes the row's tag id and address to each
 * screen whose ScreenName matches, through one of several setter methods on the screen object.
 * Rows whose address matches no branch are skipped. The SW0118 and SW0028 branches each take a
 * fixed run of rows as one block and move the loop index past it, so the order of rows in the
 * table matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClassList
{
    public partial class ScreenManager
    {
        #region Public Methods
        /// <summary>
        /// pTagAddress and pTagId are read as parallel two-column tables. Column 0 holds the
        /// address used for dispatch and its id. Column 1 is read only in the SW0028 block, for its
        /// text and for the alternate id. pTagId must have at least as many rows as pTagAddress,
        /// because every index used on one is also used on the other. pProductId is passed to most
        /// setters and also gates the brightness and contrast branches.
        /// </summary>
        public void SetFactoryScreenTaskList(int[,] pTagId, string[,] pTagAddress, int pProductId)
        {
            // The row count is taken as Length / 2, which equals the first dimension only when
            // pTagAddress has exactly two columns. For a 10 x 2 table, Length is 20 and the loop
            // visits rows 0 to 9. Loop is also advanced inside the SW0118 and SW0028 branches, so
            // one pass of this loop may cover several rows.
            for (int Loop = 0; Loop < pTagAddress.Length / 2; Loop++)
            {
                #region Mode Select Screen
                // SW0116, SW0117 and SW0125 share one scan over the screens. SW0116 reaches only
                // the Mode Selection Menu screen. SW0117 reaches every screen in the name list
                // below that has its own block. SW0125 passes the list check, but among the blocks
                // below only FHWT-1 acts on it.
                if (pTagAddress[Loop, 0] == "SW0116" || pTagAddress[Loop, 0] == "SW0117" || pTagAddress[Loop, 0] == "SW0125")
                {
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        // Only screens whose ScreenType converts to 4 are considered in this
                        // branch. Other screens are passed over even if their names match.
                        int ScreenTp = Convert.ToInt32(_scrManagerScreens[screenLoop].ScreenType);
                        if (ScreenTp == 4)
                        {
                            // The name is compared with its trailing space, so the screen must
                            // carry exactly that name. The break ends the screen scan at the first
                            // match, so if several screens share this name only the first in list
                            // order receives the SW0116 task.
                            if (_scrManagerScreens[screenLoop].ScreenName == "Mode Selection Menu " && pTagAddress[Loop, 0] == "SW0116")
                            {
                                // The address is already SW0116 at this point, so this guard
                                // always passes.
                                if (pTagAddress[Loop, 0] != "SW0125")
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                break;
                            }

                            // A screen is handled below only if its name is in this list and it
                            // also has its own block further down. Names are compared with ==, so
                            // case, spaces and spelling must match the screen names exactly. A new
                            // block added below without its name here is never reached. There is
                            // no break, so every type-4 screen with a listed name is served.
                            if ((_scrManagerScreens[screenLoop].ScreenName == "SystemSetupMenu-1" || _scrManagerScreens[screenLoop].ScreenName == "SystemSetupMenu-2" || _scrManagerScreens[screenLoop].ScreenName == "Screen Saver Time" || _scrManagerScreens[screenLoop].ScreenName == "FHWT-1" || _scrManagerScreens[screenLoop].ScreenName == "FHWT-2" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Info" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Info" || _scrManagerScreens[screenLoop].ScreenName == "USB_Test" || _scrManagerScreens[screenLoop].ScreenName == "Display Result" || _scrManagerScreens[screenLoop].ScreenName == "Display Result1" || _scrManagerScreens[screenLoop].ScreenName == "Display Result2" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Com1_Info" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Com1_Info" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Com2_Info" || _scrManagerScreens[screenLoop].ScreenName == "Appllication Erase" || _scrManagerScreens[screenLoop].ScreenName == "Firmware Erase" || _scrManagerScreens[screenLoop].ScreenName == "System Information" || _scrManagerScreens[screenLoop].ScreenName == "Retentive Erase" || _scrManagerScreens[screenLoop].ScreenName == "Serial Port 1" || _scrManagerScreens[screenLoop].ScreenName == "Serial Port 2" || _scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings" || _scrManagerScreens[screenLoop].ScreenName == "Ethernet_Test" || _scrManagerScreens[screenLoop].ScreenName == "System Information 2" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Com2_Info" || _scrManagerScreens[screenLoop].ScreenName == "Data Log Erase" || _scrManagerScreens[screenLoop].ScreenName == "Hist Alarm Erase") && (pTagAddress[Loop, 0] == "SW0117" || pTagAddress[Loop, 0] == "SW0125"))
                            {
                                #region SystemSetupMenu - 1 Screen
                                // Each block below repeats the != SW0125 guard, so an SW0125 row
                                // is dropped for this screen and only SW0117 reaches it.
                                if (_scrManagerScreens[screenLoop].ScreenName == "SystemSetupMenu-1")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }
                                #endregion
                                #region SystemSetupMenu - 2 Screen
                                if (_scrManagerScreens[screenLoop].ScreenName == "SystemSetupMenu-2")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                }
                                #endregion
                                #region Screen Saver Time Screen
                                if (_scrManagerScreens[screenLoop].ScreenName == "Screen Saver Time")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                }
                                #endregion
                                #region FHWT_232_Info & FHWT_232_Com1_Info
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Info" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Com1_Info")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                }
                                #endregion
                                #region FHWT_485_Info & FHWT_485_Com1_Info
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Info" || _scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Com1_Info")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                }
                                #endregion
                                #region FHWT_232_Com2_Info
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT_232_Com2_Info")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }
                                #endregion
                                #region FHWT_485_Com2_Info
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT_485_Com2_Info")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }
                                #endregion

                                #region FHWT-1 Screen
                                // FHWT-1 is the one screen that takes both tags. The first call
                                // runs for SW0117 and the second for SW0125. The two guards are
                                // complementary, so exactly one of them runs for each row that
                                // gets here.
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT-1")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                    if (pTagAddress[Loop, 0] == "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                }
                                #endregion
                                #region FHWT-2 Screen
                                if (_scrManagerScreens[screenLoop].ScreenName == "FHWT-2")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }
                                #endregion

                                #region USB_Test
                                if (_scrManagerScreens[screenLoop].ScreenName == "USB_Test")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }
                                #endregion
                                #region Display Result Screen
                                // The three Display Result screens are the only screens in this
                                // branch that receive the SW0117 row through both setters:
                                // SetTasksToDisplayResltScreen first, then SetFactoryScreenTasks.
                                if (_scrManagerScreens[screenLoop].ScreenName == "Display Result" || _scrManagerScreens[screenLoop].ScreenName == "Display Result1" || _scrManagerScreens[screenLoop].ScreenName == "Display Result2")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion

                                #region Application Erase Screen
                                // The erase screens use SetFactoryScreenTasks alone for SW0117.
                                // These are this one and Firmware Erase, Retentive Erase, Data Log
                                // Erase and Hist Alarm Erase below.
                                if (_scrManagerScreens[screenLoop].ScreenName == "Appllication Erase")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion

                                #region System Information & System Information 2 screen
                                // The System Information screens take the SW0117 row only as a
                                // display-result task. Their factory task comes instead from the
                                // row that follows an SW0118 block.
                                if (_scrManagerScreens[screenLoop].ScreenName == "System Information" || _scrManagerScreens[screenLoop].ScreenName == "System Information 2")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                }
                                #endregion

                                #region Firmware Erase Screen
                                if (_scrManagerScreens[screenLoop].ScreenName == "Firmware Erase")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion
                                #region Retenetive Erase Screen
                                if (_scrManagerScreens[screenLoop].ScreenName == "Retentive Erase")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion
                                #region Data Log Erase
                                if (_scrManagerScreens[screenLoop].ScreenName == "Data Log Erase")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion
                                #region Hist Alarm Erase
                                if (_scrManagerScreens[screenLoop].ScreenName == "Hist Alarm Erase")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion
                                #region Serial Port 1
                                // Serial Port 1 and Serial Port 2 get SW0117 here only as a
                                // display-result task. Their SW0118 to SW0124 tags arrive through
                                // the SW0118 block handled further down.
                                if (_scrManagerScreens[screenLoop].ScreenName == "Serial Port 1")
                                {

                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                }
                                #endregion
                                #region Serial Port 2
                                if (_scrManagerScreens[screenLoop].ScreenName == "Serial Port 2")
                                {

                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                }
                                #endregion
                                #region Ethernet Settings
                                // Ethernet Settings likewise takes SW0117 as a display-result
                                // task. It also receives rows from the SW0118, SW0028, S00042 and
                                // SW0008 branches.
                                if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                }
                                #endregion
                                #region Ethernet_Test
                                // Ethernet_Test takes SW0117 as a factory task. It receives the
                                // thirteen Ethernet rows from the SW0028 branch.
                                if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet_Test")
                                {
                                    if (pTagAddress[Loop, 0] != "SW0125")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                                #endregion



                            }
                        }
                    }
                }
                #endregion

                #region Screen Saver Time Screen
                else if (pTagAddress[Loop, 0] == "S00008")
                {

                    // S00008 goes to every screen named Screen Saver Time through the screen-saver
                    // setter. This scan has no ScreenType check and no break.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        if (_scrManagerScreens[screenLoop].ScreenName == "Screen Saver Time")
                        {

                            _scrManagerScreens[screenLoop].SetFactoryScreenTasksForScreenSaver(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                        }
                    }

                }
                #endregion

                #region BackLight Settings
                else if (pTagAddress[Loop, 0] == "SW0006")
                {

                    // SW0006 reaches the same screen through the same setter as S00008, so that
                    // screen receives both rows when both are present. The address passed in is
                    // the only thing that differs between the two calls.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        if (_scrManagerScreens[screenLoop].ScreenName == "Screen Saver Time")
                        {

                            _scrManagerScreens[screenLoop].SetFactoryScreenTasksForScreenSaver(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                        }
                    }

                }
                #endregion

                #region Brightness Control Screen
                else if (pTagAddress[Loop, 0] == "SW0122")
                {
                    //Common logic for brightness control screen 
                    if (CommonConstants.IsProductCompatibleWith4035(pProductId) || (CommonConstants.IsProductCompatibleWith4057(pProductId) && CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier)))
                    {
                        // This scan is reached for products compatible with 4035. It is also
                        // reached for products compatible with 4057 when
                        // CommonConstants.ProductIdentifier, not pProductId, reports Ethernet
                        // support. For a product compatible with 4057 but not 4035, this guard is
                        // the opposite of the contrast guard below. Exactly one of Brightness
                        // Control and Contrast Control then gets a task.
                        for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                        {
                            if (_scrManagerScreens[screenLoop].ScreenName == "Brightness Control" && pTagAddress[Loop, 0] == "SW0122")
                            {
                                _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                // Only the first Brightness Control screen in list order is
                                // served.
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region Contrast Control Screen
                else if (pTagAddress[Loop, 0] == "SW0121")
                {
                    //Common logic for contrast control screen 
                    if (CommonConstants.IsProductCompatibleWith4035(pProductId) || CommonConstants.IsProductCompatibleWith4057(pProductId))
                    {
                        // Contrast Control is served only when the Ethernet check on
                        // CommonConstants.ProductIdentifier fails. So a 4035-compatible product
                        // with Ethernet support gets only the brightness task. Without Ethernet
                        // support, both screens can be set.
                        if (!CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                        {
                            for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                            {
                                if (_scrManagerScreens[screenLoop].ScreenName == "Contrast Control" && pTagAddress[Loop, 0] == "SW0121")
                                {
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    // As with brightness, the scan stops at the first Contrast
                                    // Control screen.
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion

                else if (pTagAddress[Loop, 0] == "SW0118")
                {
                    // SW0118 starts a five-row block. This row and the next four are copied and
                    // then handled together, so those rows are not dispatched again by the outer
                    // chain. The table must hold at least five rows from here on, or the copy
                    // indexes past the end and throws.
                    int chklength = 5;
                    #region Set Screen Tasks into List
                    string[] _chktags = new string[chklength];
                    int[] _chktagId = new int[chklength];
                    // Each pass copies row Loop into slot chkLoop and then advances Loop. For a
                    // block starting at row 10, slots 0 to 4 hold rows 10 to 14.
                    for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                    {
                        _chktags[chkLoop] = pTagAddress[Loop, 0];
                        _chktagId[chkLoop] = pTagId[Loop, 0];
                        if (chkLoop == _chktags.Length)
                        {
                            break;
                        }
                        // After this loop, Loop sits five rows past the SW0118 row. The code below
                        // that reads pTagAddress[Loop, 0] sees that following row, not SW0118, and
                        // reads it only when the table has one.
                        Loop += 1;
                    }
                    #endregion
                    // When the outer loop increments Loop again, it resumes at the row two past
                    // the block, so the row right after the block is never dispatched on its own.
                    // That row reaches screens only through the handlers below, and each read of
                    // it is guarded by this flag. For example, in a 10-row table with SW0118 at
                    // row 5, Loop ends at 10 and the flag is false.
                    bool rowAfterBlock = Loop < pTagAddress.Length / 2;

                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        // Only type-4 screens are served in this scan.
                        byte ScreenTp = Convert.ToByte(_scrManagerScreens[screenLoop].ScreenType);
                        if (ScreenTp == 4)
                        {
                            #region Screen Saver Time Screen
                            // Block tags below are matched by content, not by slot position, so
                            // they may appear in any order inside the block. A tag the screen does
                            // not handle is ignored, and a tag that appears twice is set twice.
                            if (_scrManagerScreens[screenLoop].ScreenName == "Screen Saver Time")
                            {
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                            }
                            #endregion

                            #region Serial Port 1
                            // Serial Port 1 sends each known block tag to its own setter. SW0118
                            // goes to the general factory setter, SW0119 to parity, SW0120 to data
                            // bits, SW0123 to stop bits and SW0124 to the confirm object. Only the
                            // general and confirm setters take pProductId.
                            if (_scrManagerScreens[screenLoop].ScreenName == "Serial Port 1")
                            {
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0118")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                    else if (_chktags[chkLoop] == "SW0119")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForParity(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0120")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForDBits(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0123")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForSBits(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                            }
                            #endregion

                            #region Serial Port 2
                            // Serial Port 2 uses the same mapping over the same block, so both
                            // serial screens receive identical tag ids.
                            if (_scrManagerScreens[screenLoop].ScreenName == "Serial Port 2")
                            {
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0118")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasks(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                    else if (_chktags[chkLoop] == "SW0119")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForParity(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0120")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForDBits(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0123")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForSBits(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName);
                                    }
                                    else if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName,pProductId);
                                    }
                                }
                            }
                            #endregion

                            #region Set RTC
                            // Set RTC uses the overload that takes no tag. It is therefore called
                            // once per SW0118 block for each type-4 Set RTC screen, whatever the
                            // block holds.
                            if (_scrManagerScreens[screenLoop].ScreenName == "Set RTC")//when time zone enable one tag will come and write the default timezone value.
                            {
                                _scrManagerScreens[screenLoop].SetFactoryScreenTasks(_scrManagerScreens[screenLoop].ScreenName, pProductId);
                            }
                            #endregion

                            #region Beeper Settings
                            if (_scrManagerScreens[screenLoop].ScreenName == "Beeper Settings")
                            {
                                // Beeper Settings, Ethernet Settings and Configure EthSetting get
                                // the row that follows the block, if any. Because Loop was
                                // advanced, that row is not the SW0118 row. They also get the
                                // block's SW0124 confirm tag.
                                if (rowAfterBlock)
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                // The block's SW0124 confirm tag, if present, is added after the
                                // task for the row that follows the block.
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                            }
                            #endregion

                            #region Ethernet Settings
                            if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings")
                            {
                                if (rowAfterBlock)
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                            }
                            #endregion

                            #region Configure EthSetting
                            if (_scrManagerScreens[screenLoop].ScreenName == "Configure EthSetting")
                            {
                                if (rowAfterBlock)
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                for (int chkLoop = 0; chkLoop < _chktags.Length; chkLoop++)
                                {
                                    if (_chktags[chkLoop] == "SW0124")
                                    {
                                        _scrManagerScreens[screenLoop].SetFactoryScreenTasksForConfirmObj(_chktagId[chkLoop], _chktags[chkLoop], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                                    }
                                }
                            }
                            #endregion


                            #region System Information & System Information 2
                            //WHEN IN SYSTEM INFO SCREEN SENDING FACTORY SCRN PASSWORD IP & MAC VALUES WERE NOT SHOWING. SO ADDED THIS LOGIC

                            if (_scrManagerScreens[screenLoop].ScreenName == "System Information" || _scrManagerScreens[screenLoop].ScreenName == "System Information 2")
                            {
                                // System Information receives the row after the block (if any) as a
                                // factory task, so the values it shows are filled in when the factory
                                // screen is opened.
                                if (rowAfterBlock)
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);


                            }
                            #endregion
                        }
                    }

                    #region Beeper Address
                    // Only acts when there is a row right after the five-row block and it is
                    // S00009. That row then goes to Beeper Settings through the beeper setter, and
                    // to SystemSetupMenu-2 as a display-result task.
                    if (rowAfterBlock && pTagAddress[Loop, 0] == "S00009")
                    {
                        // This scan has no ScreenType check and no break. Every Beeper Settings
                        // and SystemSetupMenu-2 screen is served, whatever its type.
                        for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                        {
                            //for beeper setting screen
                            if (_scrManagerScreens[screenLoop].ScreenName == "Beeper Settings")
                            {
                                // When its ScreenType is 4, a Beeper Settings screen gets the
                                // S00009 row twice: once through SetFactoryScreenTasks in the scan
                                // above, and once here through the beeper setter.
                                _scrManagerScreens[screenLoop].SetFactoryScreenTasksForBeeper(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                            }
                            //for battery level screen
                            else if (_scrManagerScreens[screenLoop].ScreenName == "Battery Status")
                            {
                                
                            }
                            else if (_scrManagerScreens[screenLoop].ScreenName == "SystemSetupMenu-2")
                            {
                                // A Battery Status screen matches the empty branch above and gets
                                // nothing from S00009; its task comes from an S00010 row.
                                // SystemSetupMenu-2 takes S00009 as a display-result task.
                                _scrManagerScreens[screenLoop].SetTasksToDisplayResltScreen(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                            }
                        }
                    }
                    #endregion
                }
                #region Beeper Mute
                else if (pTagAddress[Loop, 0] == "S00016")
                {
                    // S00016, and S00017 below, each reach every Beeper Settings screen of any
                    // type through the beeper setter.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        //for Beeper Mute
                        if (_scrManagerScreens[screenLoop].ScreenName == "Beeper Settings")
                        {
                            _scrManagerScreens[screenLoop].SetFactoryScreenTasksForBeeper(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                        }
                    }
                }
                #endregion
                #region Beeper Delay
                else if (pTagAddress[Loop, 0] == "S00017")
                {
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        if (_scrManagerScreens[screenLoop].ScreenName == "Beeper Settings")
                        {
                            _scrManagerScreens[screenLoop].SetFactoryScreenTasksForBeeper(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                        }

                    }
                }
                #endregion
                #region Battery Level
                else if (pTagAddress[Loop, 0] == "S00010")
                {
                    // S00010 goes only to the first Battery Status screen in list order, through
                    // the general factory setter.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        if (_scrManagerScreens[screenLoop].ScreenName == "Battery Status")
                        {
                            _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                            break;
                            
                        }

                    }
                }
                #endregion
                #region Ethernet Tags
                else if (pTagAddress[Loop, 0] == "SW0028")
                {
                    // SW0028 starts a thirteen-row block, copied with both address columns. The
                    // table must hold thirteen rows from here on, or indexing throws.
                    string[,] _chktags = new string[13, 2];
                    int[] _chktagId = new int[13];
                    for (int chkLoop = 0; chkLoop < 13; chkLoop++)
                    {
                        _chktags[chkLoop, 0] = pTagAddress[Loop, 0];
                        _chktags[chkLoop, 1] = pTagAddress[Loop, 1];
                        // The id is chosen from the column-1 text. Text containing Low takes the
                        // column-0 id, text containing High takes the column-1 id, and anything
                        // else falls back to column 0. Low is tested first, so text holding both
                        // words takes column 0. String.Contains is case-sensitive, and a null in
                        // column 1 throws. For example, a row whose text is PortHigh gets
                        // pTagId[row, 1].
                        if (_chktags[chkLoop, 1].Contains("Low"))
                            _chktagId[chkLoop] = pTagId[Loop, 0];
                        else if (_chktags[chkLoop, 1].Contains("High"))
                            _chktagId[chkLoop] = pTagId[Loop, 1];
                        else
                            _chktagId[chkLoop] = pTagId[Loop, 0];
                        // The break comes before the last increment on the thirteenth pass. This
                        // keeps the row after this block in the outer chain, whereas after an
                        // SW0118 block that row is used up by the block.
                        if (chkLoop == _chktags.GetLength(0) - 1)
                        {
                            break;
                        }
                        // After the block, Loop sits on its last row, 12 rows past the SW0028
                        // row, so the outer loop goes on with the row that follows the block.
                        Loop += 1;
                    }

                    // Only type-4 screens named Ethernet Settings or Ethernet_Test receive the
                    // block. Every matching screen gets all thirteen entries, in block order.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        byte ScreenTp = Convert.ToByte(_scrManagerScreens[screenLoop].ScreenType);
                        if (ScreenTp == 4)
                        {
                            if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings")
                            {

                                for (int chkLoop = 0; chkLoop < 13; chkLoop++)
                                {
                                    // Each entry passes its chosen id, its address and its
                                    // column-1 text, so the screen receives the Low/High label
                                    // together with the tag.
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasksForEthernet(_chktagId[chkLoop], _chktags[chkLoop, 0], _chktags[chkLoop, 1], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }


                            }
                            else if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet_Test")
                            {
                                // Ethernet_Test receives the same thirteen entries as Ethernet
                                // Settings, in the same order.
                                for (int chkLoop = 0; chkLoop < 13; chkLoop++)
                                {
                                    _scrManagerScreens[screenLoop].SetFactoryScreenTasksForEthernet(_chktagId[chkLoop], _chktags[chkLoop, 0], _chktags[chkLoop, 1], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                                }

                            }
                        }
                    }
                }
                #endregion
                #region Ethernet conf setting automatic/manual
                else if (pTagAddress[Loop, 0] == "S00058")
                {
                    // S00058 goes through the general factory setter to every type-4 Configure
                    // EthSetting screen.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        byte ScreenTp = Convert.ToByte(_scrManagerScreens[screenLoop].ScreenType);
                        if (ScreenTp == 4)
                        {
                            if (_scrManagerScreens[screenLoop].ScreenName == "Configure EthSetting")
                            {
                                _scrManagerScreens[screenLoop].SetFactoryScreenTasks(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);

                            }
                        }
                    }
                }

                #endregion
                #region Ethernet conf setting automatic/manual
                else if (pTagAddress[Loop, 0] == "S00042")
                {
                    // S00042 reaches every type-4 Ethernet Settings screen through
                    // SetFactoryScreenTasksForBeeper, the same setter the beeper rows use.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {
                        byte ScreenTp = Convert.ToByte(_scrManagerScreens[screenLoop].ScreenType);
                        if (ScreenTp == 4)
                        {
                            if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings")
                            {
                                _scrManagerScreens[screenLoop].SetFactoryScreenTasksForBeeper(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName, pProductId);
                            }
                        }
                    }
                }

                #endregion
                #region To get Popup Message in Ethernet screen
                else if (pTagAddress[Loop, 0] == "SW0008")
                {
                    // SW0008 goes to every Ethernet Settings screen of any type through the
                    // conflict-message setter.
                    for (int screenLoop = 0; screenLoop < _scrManagerScreens.Count; screenLoop++)
                    {

                        if (_scrManagerScreens[screenLoop].ScreenName == "Ethernet Settings")
                        {
                            _scrManagerScreens[screenLoop].SetFactoryScreenTasksToDisplayConflictMsg(pTagId[Loop, 0], pTagAddress[Loop, 0], _scrManagerScreens[screenLoop].ScreenName);
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
    }
}
