/*
 * Turns a system-menu button into a list of runtime task IDs registered with TaskManager, based on
 * the button's caption, the screen it sits on and the product it targets. SetTaskId first folds
 * several product IDs onto 1230 or 1250. It then walks one long if/else-if chain on the caption,
 * and the matching branch sets the shared Number and ScreenNumber members, sizes
 * _bitwizardPressTaskID (or _bitwizardPressedTaskID for the held "--" and "++" buttons) and fills
 * it with AddTask results. The queued work is a value written to the button's tag, a jump to a
 * fixed screen number, a write followed by a jump, a bit toggle, or a constant added to or
 * subtracted from the tag. The Battery Failed caption only sets the _bwstrNewTag fields, and a
 * caption that matches no branch leaves every member untouched.
 */
using System;

namespace ClassList
{
    public partial class BitWizard : Rectangular 
    {
        /// <summary>
        /// piTagId is the tag that the write, toggle and add/subtract tasks act on. Most hex writes
        /// are queued only when piObjId equals BITBUTTON. pstrScreenName is the caption of the
        /// screen holding the button and selects the target for Exit, Next, Prev, OK, Confirm, the
        /// serial-port buttons and the loopback captions. ScreenNumber and Number are members
        /// rather than locals, so a branch whose product or screen tests all fail reuses whatever
        /// they held from an earlier call.
        /// </summary>
        public void SetTaskId(int piTagId, string pstrTagName, int piObjId, string piObjName,string pstrScreenName,int piProductId)
        {
            // The remapping changes only the local piProductId, which the screen-number chains
            // below test. For example, 1331 becomes 1230 and then takes every 1230 path, so on a
            // product without Ethernet it gets 64916 from RTC Settings.
            if (piProductId == 1330 || piProductId == 1331 || piProductId == 1333)
                piProductId = 1230;

            // Likewise 1350, 1351 and 1354 fold onto 1250, so they follow every 1250 arm below,
            // such as the 4070/4121 split in Com Port Settings and Display Result.
            if (piProductId == 1350 || piProductId == 1351 || piProductId == 1354)
                piProductId = 1250;

            // These two checks test the global CommonConstants.ProductIdentifier instead of the
            // argument, and they run after the explicit lists, so they override them. Because the
            // 4057 check comes last, a product that passes both ends up as 1250.
            if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                piProductId = 1230;

            if (CommonConstants.IsProductCompatibleWith4057(CommonConstants.ProductIdentifier))
                piProductId = 1250;

            // These locals are shared by all branches. StartingAddress stays 0 and is passed as
            // both trailing arguments of every GoToScreen task, and tempValue carries the number
            // that each write or add/subtract task uses.
            ushort StartingAddress, Registers;
            uint tempValue;

            // FHWT queues two tasks: slot 0 writes Number to the tag and slot 1 jumps to screen
            // 64951, so the write is listed before the screen change.
            if (piObjName == "FHWT")
            {
                Number = "AA";
                ScreenNumber = 64951;
                // The count must be set before the array is sized from it. A value of 2 leaves one
                // slot for the write and one for the jump.
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                // Convert.ToUInt32 with base 16 turns "AA" into 170, and the write is queued with
                // the HEXADECIMAL number type.
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                // The loop body runs only once. It fills slot 0 with the write task, but only when
                // piObjId is a bit button; otherwise slot 0 keeps the int default 0. It then
                // advances i to 1, stores the GoToScreen task in slot 1 and breaks. The array
                // therefore needs at least two slots, or the second store throws
                // IndexOutOfRangeException.
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To Select the system setup screen
            else if (piObjName == "System Setup")
            {
                // System Setup follows the same one-pass pattern as FHWT. Hex "BB" becomes 187 and
                // is written, for bit buttons only, before the jump to 64911.
                Number = "BB";
                ScreenNumber = 64911;
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId,Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To exit the current menu
            else if (piObjName == "Exit")
            {
                // tempValue is reset so it stays 0 unless one of the two screen pairs below
                // assigns it. Number is reassigned only for those pairs.
                tempValue = 0;
                // The name "Mode Selection Menu " must match exactly, including its trailing
                // space. Both screens in this pair write hex "CC", which parses to 204.
                if (pstrScreenName == "Mode Selection Menu " || pstrScreenName == "SystemSetupMenu-1")
                {
                    Number = "CC";
                    tempValue = Convert.ToUInt32(Number, 16);
                }
                else if (pstrScreenName == "FHWT-2" || pstrScreenName == "Display Result2")
                {
                    // Here "58" is parsed as decimal, giving 58. The loop below writes it with the
                    // UNSIGNED number type rather than HEXADECIMAL.
                    Number = "58";
                    tempValue = Convert.ToUInt32(Number);
                }
                _bitwizardNoOfPressTasks = 1;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                // There is a single slot, and the screen name is tested again to choose what fills
                // it. The two menu pairs get a write of the value chosen above. "Configure
                // EthSetting" gets a key-specific cancel task whose tag argument is 0. Any other
                // screen leaves the slot at 0. Unlike most writes here, none of these depend on
                // piObjId.
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if (pstrScreenName == "Mode Selection Menu " || pstrScreenName == "SystemSetupMenu-1")
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.HEXADECIMAL), tempValue);
                    }
                    else if (pstrScreenName == "FHWT-2" || pstrScreenName == "Display Result2")
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                    else if (pstrScreenName == "Configure EthSetting")
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.KeySpecificTask,
                            Convert.ToInt16(0),
                            Convert.ToByte(KeyTaskCode.CancelEthernetConfigurationScreenSetting));
                    }
                }
            }

            //To start the touch screen calibration
            else if (piObjName == "TouchScreen Calibrate")
            {
                // Hex "11" becomes 17. The single write is queued only for a bit button, and no
                // screen change follows.
                Number = "11";
                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                }
            }

            //To load the "Brightness Control" screen
            else if (piObjName == "Brightness Control")
            {
                Number = "22";
                // This 4070 test takes the remapped piProductId rather than the global identifier.
                // A pass targets 64912; otherwise the target is 64914, the same screen Contrast
                // Control jumps to.
                if (CommonConstants.IsProductCompatibleWith4070(piProductId))
                    ScreenNumber = 64912;
                else ScreenNumber = 64914; 
                // Besides the screen number, this branch also sets the ScreenName member, which no
                // other branch in this method assigns.
                ScreenName = "Brightness Control";
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                // Hex "22" gives 34, written for bit buttons before the jump in the same one-pass
                // pattern as FHWT.
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))
                        _bitwizardPressTaskID[i] = TaskManager.AddTask
                        (TaskCode.WriteValueToTag, piTagId,Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }
           
            //To load the "Contrast Control" screen
            else if (piObjName == "Contrast Control")
            {
                // Contrast Control writes hex "BB" (187), the same value System Setup writes, and
                // then jumps to the fixed screen 64914 for every product.
                Number = "BB";
                ScreenNumber = 64914;
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "RTC Settings" screen
            else if (piObjName == "RTC Settings")
            {
                Number = "33";
                // The targets for 3503/3801 (64916) and 5706/5708/5710/5712 (64917) are fixed. Any
                // other id on an Ethernet-capable current product is chosen by the 4035 test on
                // piProductId. The 1230/1250 arm is reached only without Ethernet. If nothing
                // matches, ScreenNumber keeps its earlier value.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64916;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5712 || piProductId == 5710)
                    ScreenNumber = 64917;
                else if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64916;
                    else ScreenNumber = 64917;
                }
                else if (piProductId == 1230 || piProductId == 1250)                 
                    ScreenNumber = 64916;
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                // Hex "33" becomes 51 and is written for bit buttons ahead of the jump.
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "COM Port Settings" screen
            else if (piObjName == "Com Port Settings")
            {
                Number = "44";
                // Almost every arm resolves to 64915. The exception is 1250 on a product
                // compatible with neither 4070 nor 4121, which gets 64914. The if after the 1250
                // test has no braces, so its else pairs with the 4070/4121 check, and ids that
                // match no arm keep ScreenNumber.
                if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                    ScreenNumber = 64915;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5712)
                    ScreenNumber = 64915;
                else if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64915;
                    else ScreenNumber = 64915;
                }
                else if (piProductId == 1250)                 
                    if (CommonConstants.IsProductCompatibleWith4070( CommonConstants.ProductIdentifier)||
                        CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        ScreenNumber = 64915;
                    }
                    else
                        ScreenNumber = 64914;

                // Number is set above, but no value write is queued. The single slot gets only the
                // GoToScreen task, and only for a bit button; the break ends the loop after its
                // first pass.
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON))
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "ScreenSaver Time" screen
            else if (piObjName == "ScreenSaver Time")
            {
                Number = "55";
                // Both product lists lead to 64913. A product in neither list, for example a
                // remapped id that is not 1230 or 1250, keeps the earlier ScreenNumber.
                if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                    ScreenNumber = 64913;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712 || piProductId == 1250)
                    ScreenNumber = 64913;
                _bitwizardNoOfPressTasks = 2;

                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;

                // Hex "55" is 85, written for bit buttons ahead of the jump in the one-pass
                // pattern.
                tempValue = Convert.ToUInt32(Number,16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "Ethernet Settings" screen
            else if (piObjName == "Ethernet Settings")
            {
                // Only an Ethernet-capable current product sets a target here: 64923 when
                // piProductId is 4035-compatible, 64924 otherwise. No value is written, and the
                // jump is queued only for a bit button.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64923;
                    else ScreenNumber = 64924;
                }

                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON))
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "System Information 2" screen
            else if (piObjName == "System Information 2")
            {
                Number = "99";
                // This uses the same targets as Ethernet Settings, 64923 or 64924, decided by the
                // same tests. Unlike Ethernet Settings, it precedes the jump with a write of hex
                // "99" (153) for bit buttons.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64923;
                    else ScreenNumber = 64924;
                }
               
                _bitwizardNoOfPressTasks = 2;

                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;

                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON))
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }
           

            //To load the next screen in the same group
            else if (piObjName == "Next")
            {
                // Next chooses its target from the current screen's name rather than from the
                // product. For "System Information", the nested ifs have no braces, so the else
                // belongs to the 4035 test. An Ethernet product gets 64924 when 4035-compatible
                // and 64925 otherwise, while a product without Ethernet keeps the previous
                // ScreenNumber.
                if (pstrScreenName == "SystemSetupMenu-1")
                    ScreenNumber = 64912;

                /* FHWT test: first screen to second screen */             
                else if (pstrScreenName == "FHWT-1")
                    ScreenNumber = 64952;

                else if (pstrScreenName == "Display Result1")
                    ScreenNumber = 64957;

                else if (pstrScreenName == "System Information")
                    if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                        if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64924;
                        else ScreenNumber = 64925;

                // Next queues its jump for any object kind, as do the erase, Battery Status, Prev
                // and System Setup Menu navigations. This differs from the bit-button-only jumps
                // of the settings screens above.
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }


            //To load the "Application Erase" screen
            else if (piObjName == "Application Erase")
            {
                // The product lists run first: 3503/3801 give 64919 and the 57xx ids give 64920.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64919;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712)
                    ScreenNumber = 64920;

                // This if is not chained to the lists above, so an Ethernet-capable current
                // product has its target overridden by the 4035 test. Without Ethernet, only 1230
                // and 1250 are reassigned, both to 64919, and other ids keep what the lists gave.
                // For example, 5708 without Ethernet stays at 64920.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64919;
                    else ScreenNumber = 64920;
                }
                else if (piProductId == 1230 || piProductId == 1250 )               
                    ScreenNumber = 64919;
                
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To load the "Firmware Erase" screen
            else if (piObjName == "Firmware Erase")
            {
                // Firmware Erase uses the same two-stage choice as Application Erase, one screen
                // higher. The lists give 64921 or 64922, the Ethernet test can override them, and
                // 1230/1250 without Ethernet get 64921.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64921;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712)
                    ScreenNumber = 64922;

                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64921;
                    else ScreenNumber = 64922;
                }
                else if (piProductId == 1230 || piProductId == 1250)
                    ScreenNumber = 64921;
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                        ScreenNumber, StartingAddress, StartingAddress);
                }
            }

            //To load the "Beeper Setting" screen
            else if (piObjName == "Beeper Setting")
            {
                Number = "88";
                // Beeper Setting uses the same two-stage product choice, giving 64917 or 64918. It
                // is followed by a write of hex "88" (136) for bit buttons and then the jump, in
                // the one-pass pattern.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64917;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712)
                    ScreenNumber = 64918;

                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64917;
                    else ScreenNumber = 64918;
                }
                else if (piProductId == 1230 || piProductId == 1250)                  
                    ScreenNumber = 64917;
                _bitwizardNoOfPressTasks = 2;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                        ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }
            }

            //To load the "Battery Status" screen
            else if (piObjName == "Battery Status")
            {
                // Battery Status uses the two-stage choice to yield 64918 or 64919. Only the jump
                // is queued, with no value write.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64918;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712)
                    ScreenNumber = 64919;

                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64918;
                    else ScreenNumber = 64919;
                }
                else if (piProductId == 1230 || piProductId == 1250)                
                    ScreenNumber = 64918;
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To load the "Retentive Erase" screen
            else if (piObjName == "Retentive Erase")
            {
                // Retentive Erase uses the same two-stage choice, giving 64922 for 3503/3801,
                // 1230/1250 and 4035-compatible Ethernet products, and 64923 for the 57xx ids and
                // other Ethernet products.
                if (piProductId == 3503 || piProductId == 3801)
                    ScreenNumber = 64922;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5712 || piProductId == 5710)
                    ScreenNumber = 64923;

                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64922;
                    else ScreenNumber = 64923;
                }
                else if (piProductId == 1230 || piProductId == 1250)                
                    ScreenNumber = 64922;

                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To load the "System Information" screen
            else if (piObjName == "System Information")
            {
                Number = "99";
                // Here 1230 and 1250 are already in the first list with 3503 and 3801, so they get
                // 64920 even on a product with Ethernet, unless the Ethernet test below replaces
                // it.
                if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230 || piProductId == 1250)
                    ScreenNumber = 64920;
                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712)
                    ScreenNumber = 64921;

                // Because this if is separate from the lists, an Ethernet-capable current product
                // always ends at 64920 or 64921 by the 4035 test. Hex "99" (153) is then written
                // for bit buttons before the jump.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64920;
                    else ScreenNumber = 64921;
                }
                _bitwizardNoOfPressTasks = 2;

                StartingAddress = 0;
                Registers = 0;
                tempValue = 0;

                tempValue = Convert.ToUInt32(Number, 16);
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId,Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    i++;
                    _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.GoToScreen, ScreenNumber, StartingAddress, StartingAddress);
                    break;
                }

            }

            //To load the "Data Log Erase" screen
            else if (piObjName == "Data Log Erase")
            {
                // An Ethernet product gets 64926 when piProductId passes the 4035 or the 4057
                // test, and otherwise keeps the earlier ScreenNumber. Without Ethernet, 1230 and
                // 1231 map to 64924. 1250 and 1251 map to 64924 on 4070- or 4121-compatible
                // products and to 64923 otherwise.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64926;
                    else if (CommonConstants.IsProductCompatibleWith4057(piProductId))
                        ScreenNumber = 64926;
                }
                else if (piProductId == 1231 || piProductId == 1230)
                {
                    ScreenNumber = 64924;
                }
                else if (piProductId == 1251 || piProductId == 1250)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        ScreenNumber = 64924;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        ScreenNumber = 64924;
                    }
                    else ScreenNumber = 64923;
                }
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To load the "Hist Alarm Erase" screen
            else if (piObjName == "Hist Alarm Erase")
            {
                // Hist Alarm Erase mirrors Data Log Erase one screen higher: 64927 for the
                // Ethernet arms, 64925 for 1230/1231 and for 1250/1251 on 4070/4121 products, and
                // 64924 for other 1250/1251 products.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64927;
                    else if (CommonConstants.IsProductCompatibleWith4057(piProductId))
                        ScreenNumber = 64927;
                }
                else if (piProductId == 1231 || piProductId == 1230)
                {
                    ScreenNumber = 64925;
                }
                else if (piProductId == 1251 || piProductId == 1250)
                {
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        ScreenNumber = 64925;
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        ScreenNumber = 64925;
                    }
                    else 
                        ScreenNumber = 64924;
                }
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber,
                        StartingAddress, StartingAddress);
                }
            }


            //To load the previous screen in the same group
            else if (piObjName == "Prev")
            {
                // For the 3503, 3801 and 1230 group, the second if chain runs after the first one,
                // so for a screen named in both, the second result wins. For example,
                // "SystemSetupMenu-2" ends at 64911 whether or not the product is 4035-compatible.
                // "Appllication Erase" is matched with that exact spelling.
                if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                {
                    // In this first chain, each FHWT info and test screen returns to 64952,
                    // including "Display Result2" and the Com2 info screens. Each erase screen
                    // returns to 64912. "System Information 2" picks 64920 or 64921 by the 4035
                    // test on the global product.
                    if (pstrScreenName == "SystemSetupMenu-2")
                        ScreenNumber = 64911;

                    else if (pstrScreenName == "FHWT-2")
                        ScreenNumber = 64951;

                    else if (pstrScreenName == "FHWT_232_Info" ||
                        pstrScreenName == "FHWT_485_Info" || pstrScreenName == "USB_Test" ||
                        pstrScreenName == "Display Result2" || pstrScreenName == "Ethernet_Test")
                        ScreenNumber = 64952;

                    else if (pstrScreenName == "FHWT_232_Com2_Info" || pstrScreenName == "FHWT_485_Com2_Info")
                        ScreenNumber = 64952;

                    else if (pstrScreenName == "System Information 2")
                    {
                        if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64920;
                        else ScreenNumber = 64921;

                    }

                    else if (pstrScreenName == "Appllication Erase" || pstrScreenName == "Firmware Erase" ||
                        pstrScreenName == "Retentive Erase")
                        ScreenNumber = 64912;

                    else if (pstrScreenName == "Data Log Erase" || pstrScreenName == "Hist Alarm Erase")

                    { ScreenNumber = 64912; }

                    // The second chain adds "Display Result1", which the first does not cover, and
                    // restates several targets with the same values. Screens it does not name keep
                    // the result of the first chain; for example, "Data Log Erase" stays at 64912.
                    if (pstrScreenName == "SystemSetupMenu-2")
                    {
                        if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64911;
                        else ScreenNumber = 64911;
                    }
                    else if (pstrScreenName == "FHWT-2")
                        ScreenNumber = 64951;
                    else if (pstrScreenName == "Display Result1")
                        ScreenNumber = 64952;
                    else if (pstrScreenName == "Display Result2")
                        ScreenNumber = 64952;
                    else if (pstrScreenName == "FHWT_232_Info" ||
                        pstrScreenName == "FHWT_485_Info" || 
                        pstrScreenName == "USB_Test" || pstrScreenName == "Ethernet_Test")
                        ScreenNumber = 64952;
                    else if (pstrScreenName == "Appllication Erase" || pstrScreenName == "Firmware Erase" ||
                        pstrScreenName == "Retentive Erase")
                        ScreenNumber = 64912;
                }

                else if (piProductId == 5708 || piProductId == 5706 || piProductId == 5710 || piProductId == 5712 || piProductId == 1250)
                {
                    // The 57xx and 1250 group uses a single chain, which also accepts the
                    // Com1-suffixed FHWT info names. It has no arm for "Display Result1", so that
                    // screen keeps the earlier ScreenNumber here, as do products in neither group.
                    if (pstrScreenName == "SystemSetupMenu-2")
                        ScreenNumber = 64911;
                    else if (pstrScreenName == "FHWT-2")
                        ScreenNumber = 64951;
                    else if ((pstrScreenName == "FHWT_232_Com1_Info")|| (pstrScreenName == "FHWT_485_Com1_Info") || (pstrScreenName == "FHWT_232_Com2_Info") || (pstrScreenName == "FHWT_485_Com2_Info") || pstrScreenName == "USB_Test" || pstrScreenName == "Display Result2" || pstrScreenName == "Ethernet_Test")
                        ScreenNumber = 64952;
                    else if (pstrScreenName == "FHWT_232_Info" || pstrScreenName == "FHWT_485_Info")
                        ScreenNumber = 64952;
                    else if (pstrScreenName == "System Information 2")
                    {
                        if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64920;
                        else ScreenNumber = 64921;

                    }
                    else if (pstrScreenName == "Appllication Erase" || pstrScreenName == "Firmware Erase" ||
                       pstrScreenName == "Retentive Erase")
                        ScreenNumber = 64912;

                    else if (pstrScreenName == "Data Log Erase" || 
                        pstrScreenName == "Hist Alarm Erase")
                    { ScreenNumber = 64912; }
                }

                // A single GoToScreen task is queued for any object kind, whether or not a screen
                // name matched above.
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To Write the Value for application and logged data erase
            else if (piObjName == "Appln + Logged Data")
            {
                // Hex "DD" (221) is written for any object kind, with no screen change afterwards.
                Number = "DD";
                _bitwizardNoOfPressTasks = 1;

                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {

                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                }
            }

            //To Write the Value for application and historical alarm erase
            else if (piObjName == "Appln + Hist Alarm")
            {
                // Hex "EE" (238) is likewise written without a bit-button check and without a
                // jump.
                Number = "EE";
                _bitwizardNoOfPressTasks = 1;

                tempValue = 0;
                tempValue = Convert.ToUInt32(Number, 16);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {

                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);

                }
            }

            //To Toggle the Screen Saver ON/OFF
            else if (piObjName == "Screen Saver On")
            {
                _bitwizardNoOfPressTasks = 1;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // AddTask receives only the task code and the tag here, with no value or
                    // number type, and each press flips the bit at piTagId.
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.ToggleBit, piTagId);

                }
            }

            //To Select the system setup menu
            else if (piObjName == "System Setup Menu")
            {
                // The settings screens in the first list return to 64911, and the information,
                // battery and beeper screens return to 64912. Any other screen keeps ScreenNumber
                // as it was before the call.
                if (pstrScreenName=="Screen Saver Time" || 
                    pstrScreenName=="Brightness Control" ||
                    pstrScreenName == "Contrast Control" || 
                    pstrScreenName == "Serial Port 1" || 
                    pstrScreenName == "Serial Port 2" || 
                    pstrScreenName == "Set RTC" || 
                    pstrScreenName == "Ethernet Settings")
                    ScreenNumber = 64911;

                else if (pstrScreenName == "System Information" || 
                    pstrScreenName == "Battery Status" || 
                    pstrScreenName == "Beeper Settings" ||
                    pstrScreenName == "System Information 2")
                    ScreenNumber = 64912;

                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To subtract or add a value of 1 while the button is held
            else if (piObjName == "--" || piObjName == "++")
            {
                // These captions fill the pressed-task fields, _bitwizardNoOfPressedTasks and
                // _bitwizardPressedTaskID, rather than the press-task ones, so the press tasks
                // from earlier calls stay as they were. "1" is parsed as decimal, giving a step of
                // 1.
                Number = "1";
                tempValue = 0;
                _bitwizardNoOfPressedTasks = 1;
                _bitwizardPressedTaskID = new int[_bitwizardNoOfPressedTasks];

                tempValue = Convert.ToUInt32(Number);

                for (int i = 0; i < _bitwizardPressedTaskID.Length; i++)
                {
                    // "--" queues a subtract and "++" an add of the step, both with the UNSIGNED
                    // number type and for any object kind.
                    if (piObjName == "--")
                        _bitwizardPressedTaskID[i] = TaskManager.AddTask(TaskCode.SubaConstValueFromTag,
                            piTagId, Convert.ToByte(NumberType.UNSIGNED), tempValue);

                    else if (piObjName == "++")
                        _bitwizardPressedTaskID[i] = TaskManager.AddTask(TaskCode.AddaConstValueToTag,
                            piTagId, Convert.ToByte(NumberType.UNSIGNED), tempValue);
                }
            }

            //To subtract or add a value of 1
            else if (piObjName == "-" || piObjName == "+")
            {
                // "-" and "+" use the press-task array instead, so each single press changes the
                // tag by exactly 1, as UNSIGNED. StringAddress is declared inside this branch
                // only.
                Number = "1";

                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number);
                ushort StringAddress = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    if (piObjName == "-")
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.SubaConstValueFromTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);

                    else if (piObjName == "+")
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.AddaConstValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }

            //To Write the Value for default brightness
            else if (piObjName == "Default Brightness")
            {
                // "100" is parsed as decimal, not hex, so the tag receives 100 with the UNSIGNED
                // number type.
                Number = "100";

                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }

            //To Write the Value for default contrast
            else if (piObjName == "Default Contrast")
            {
                // "30" is likewise decimal 30, written UNSIGNED for any object kind.
                Number = "30";

                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                tempValue = Convert.ToUInt32(Number);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }

            //To toggle the beeper On/Off
            else if (piObjName == "Beeper is On")
            {
                _bitwizardNoOfPressTasks = 1;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // Every press flips the bit at piTagId. The same toggle shape is used by the
                    // key beeper and DHCP buttons below.
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.ToggleBit, piTagId);
                }
            }

            //To toggle the valid key beeper
            else if (piObjName == "Valid Key Beeper On")
            {

                _bitwizardNoOfPressTasks = 1;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.ToggleBit, piTagId);
                }
            }

            //To toggle the invalid key beeper
            else if (piObjName == "InvalidKey Beeper On")
            {
                _bitwizardNoOfPressTasks = 1;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.ToggleBit, piTagId);
                }
            }

            else if (piObjName == "DHCP Enable")
            {
                // DHCP Enable flips the bit at piTagId in the same single-task way.
                _bitwizardNoOfPressTasks = 1;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.ToggleBit, piTagId);
                }
            }

            //To start the hardware test of the selected component
            else if (piObjName == "LCD" || piObjName == "TouchScreen" || 
                piObjName == "Flash" || piObjName == "SRAM" || 
                piObjName == "EEPROM" || piObjName == "Function Keys" ||
                piObjName == "RTC" || piObjName == "Brightness" || 
                piObjName == "Backlight" || piObjName == "Contrast" || 
                piObjName == "Function Key LED" ||
                piObjName == "Power LED" || piObjName == "Power Down" )
            {               
              // Each component gets its own code in Number. Most codes are decimal strings; "1D",
              // "1E" and "1F" are hex. "Brightness" and "Backlight" share the code "9".
              tempValue = 0;

                if (piObjName == "LCD")
                    Number = "1";
                else if (piObjName == "TouchScreen")
                    Number = "2";
                else if (piObjName == "Flash")
                    Number = "3";
                else if (piObjName == "SRAM")
                    Number = "4";
                else if (piObjName == "EEPROM")
                    Number = "5";
                else if (piObjName == "Function Keys")
                    Number = "7";
                else if (piObjName == "RTC")
                    Number = "8";
                else if (piObjName == "Brightness" || piObjName == "Backlight")
                    Number = "9";
                else if (piObjName == "Contrast")
                    Number = "10";
                else if (piObjName == "Function Key LED")
                    Number = "1D";
                else if (piObjName == "Power LED")
                    Number = "1E";
                else if (piObjName == "Power Down")
                    Number = "1F";


                // The set of names parsed as hex here must match the set given hex codes above,
                // because "1D" parsed as decimal would throw FormatException. For example,
                // "Contrast" gives "10", parsed as decimal 10, while "Power Down" gives "1F",
                // parsed as 31.
                _bitwizardNoOfPressTasks = 1;

                if (piObjName == "Function Key LED" || 
                    piObjName == "Power LED"  || piObjName == "Power Down")
                    tempValue = Convert.ToUInt32(Number, 16);
                else
                    tempValue = Convert.ToUInt32(Number);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                // The number type follows the same split: HEXADECIMAL for the three hex codes and
                // UNSIGNED for the rest. None of these writes depend on piObjId.
                if (piObjName == "Function Key LED" ||
                    piObjName == "Power LED" || piObjName == "Power Down")
                {
                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.HEXADECIMAL), tempValue);

                    }
                }
                else
                {
                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                }

            }

            //To handle the port tests and the test results
            else if (piObjName == "RS 232 Com1" || piObjName == "RS 485 Com1" || 
                piObjName == "USB" ||
                piObjName == "RS 232 Com2" || piObjName == "RS 485 Com2" || 
                piObjName == "Expansion Port" ||
                piObjName == "Buzzer"
    ||piObjName=="Send Result To PLC"||piObjName=="Result To USB Stick"||
    piObjName=="Save Result"||
            piObjName == "Erase Result"||piObjName=="Display Result"||
                piObjName=="Ethernet Port")
            {                
                // All these captions share one slot, allocated before the sub-branches. Each
                // sub-branch fills it with either a GoToScreen or a value write, with no
                // bit-button test.
                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                if (piObjName == "RS 232 Com1")
                {
                    // The Com1 test screens are fixed for every product: 64953 for RS 232 here and
                    // 64954 for RS 485 below.
                    ScreenNumber = 64953;

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }
                }

                else if (piObjName == "RS 485 Com1")
                {
                    ScreenNumber = 64954;

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }
                }

                else if (piObjName == "RS 232 Com2")
                {
                    // RS 232 Com2 picks by exact product identifier within the 4070 and 4121
                    // families: 1270/1271 and 1280 get 64958, while 1272/1273 and 1281 get 64959.
                    // Any other member of those families keeps the earlier ScreenNumber, and
                    // products outside both get 64955.
                    if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1271 || CommonConstants.ProductIdentifier == 1270)
                        {
                            ScreenNumber = 64958;
                        }
                        else if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
                        {
                            ScreenNumber = 64959;
                        }
                    }
                    else if (CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.ProductIdentifier == 1280)
                        {
                            ScreenNumber = 64958;
                        }
                        else if (CommonConstants.ProductIdentifier == 1281)
                        {
                            ScreenNumber = 64959;
                        }
                    }
                    else ScreenNumber = 64955;

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }
                }

                else if (piObjName == "RS 485 Com2")
                {
                    // RS 485 Com2 uses 64960 for the global ids 1272, 1273 and 1281, and 64959 for
                    // every other product.
                    if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273)
                    {
                        ScreenNumber = 64960;
                    }
                    else if (CommonConstants.ProductIdentifier == 1281)
                    {
                        ScreenNumber = 64960;
                    }
                    else ScreenNumber = 64959;
                        

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }
                }

                else if (piObjName == "USB")
                {
                    // The inner if has no braces, so its else pairs with the 4070/4121 test. The
                    // 57xx ids and 1250 get 64955 on those families and 64956 otherwise,
                    // 3503/3801/1230 get 64955, and any other id keeps ScreenNumber.
                    if (piProductId == 5708 || piProductId == 5706
                        || piProductId == 5710 || piProductId == 5712
                        || piProductId == 1250)
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) ||
                        CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            ScreenNumber = 64955;
                        }
                        else
                        ScreenNumber = 64956;
                    else if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                        ScreenNumber = 64955;

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                            StartingAddress, StartingAddress);
                    }
                }

                //To Write the Value for Expansion Port
                else if (piObjName == "Expansion Port")
                {
                    // "17" is decimal 17, written UNSIGNED to the tag with no screen change.
                    Number = "17";
                    tempValue = Convert.ToUInt32(Number);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                }

                //To go to the Ethernet Port screen
                else if (piObjName == "Ethernet Port")
                {
                    // Only an Ethernet-capable product sets a target: 64958 if the global product
                    // is 4035-compatible, 64960 otherwise. Products without Ethernet jump to the
                    // earlier ScreenNumber.
                    if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                    {
                        if (CommonConstants.IsProductCompatibleWith4035(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64958;
                        else ScreenNumber = 64960;
                    }

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }
                }

                //To Write the Value for Buzzer
                else if (piObjName == "Buzzer")
                {
                    // "16" is decimal 16, written UNSIGNED like the Expansion Port code.
                    Number = "16";
                    tempValue = Convert.ToUInt32(Number);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                }
                //To Write the Value to the tag to send result to PLC
                else if (piObjName == "Send Result To PLC")
                {
                    // "163" is parsed as decimal 163 and written UNSIGNED.
                    Number = "163";
                    tempValue = Convert.ToUInt32(Number);

                       for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                        {
                            _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                                piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                        }
                }
                //To Write the Value for Result To USB Stick
                else if (piObjName == "Result To USB Stick")
                {
                    // "B3" contains a hex digit, so it must be parsed with base 16, giving 179. It
                    // is written HEXADECIMAL.
                    Number = "B3";
                    tempValue = Convert.ToUInt32(Number,16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.HEXADECIMAL), tempValue);
                    }
                }
                //To Write the Value to the tag to save the result
                else if (piObjName == "Save Result")
                {
                    // "170" is decimal 170, written UNSIGNED.
                    Number = "170";
                    tempValue = Convert.ToUInt32(Number);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                }
                //To Write the Value to Tag to erase the result
                else if (piObjName == "Erase Result")
                {
                    // Hex "CC" gives 204, the same value Exit writes on the two menu screens.
                    Number = "CC";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.HEXADECIMAL), tempValue);
                    }
                }
                //To Go to the Display Result Screen
                else if (piObjName == "Display Result")
                {
                    // The 57xx ids get 64957, and 3503/3801/1230 get 64956. 1250 gets 64956 on
                    // 4070/4121 products and 64958 otherwise. Any other id keeps ScreenNumber.
                    if (piProductId == 5708 || piProductId == 5706
                        || piProductId == 5710 || piProductId == 5712)
                        ScreenNumber = 64957;
                    else if (piProductId == 3503 || piProductId == 3801 || piProductId == 1230)
                    {
                        ScreenNumber = 64956;
                    }
                    else if (piProductId == 1250)
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier) ||
                            CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                        {
                            ScreenNumber = 64956;
                        }
                        else
                        {
                            ScreenNumber = 64958;
                        }
                    }

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                            ScreenNumber, StartingAddress, StartingAddress);
                    }

                }

            }

            //To enter the Selected State
            else if (piObjName == "OK")
            {
                // OK chooses its write from the current screen. If the screen is none of those
                // listed, the slot stays 0 and nothing is queued.
                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                // USB_Test parses "11" as decimal 11 and writes it UNSIGNED for any object kind.
                // The erase and Ethernet screens below parse hex and write only for bit buttons.
                if (pstrScreenName == "USB_Test")
                {
                    Number = "11";
                    tempValue = Convert.ToUInt32(Number);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                    }
                }
                else if (pstrScreenName == "Appllication Erase")
                {
                    // "Appllication Erase" must match with this exact spelling, as in Prev. Hex
                    // "66" gives 102.
                    Number = "66";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if(piObjId==Convert.ToInt16(DrawingObjects.BITBUTTON))_bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }

                else if (pstrScreenName == "Firmware Erase")
                {
                    // Hex "77" gives 119, written HEXADECIMAL for bit buttons.
                    Number = "77";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON)) 
                            _bitwizardPressTaskID[i] = TaskManager.AddTask
                            (TaskCode.WriteValueToTag, piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }

                else if (pstrScreenName == "Retentive Erase")
                {
                    // Hex "DD" gives 221, the same value the "Appln + Logged Data" button writes.
                    Number = "DD";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON)) _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }

                else if (pstrScreenName == "Data Log Erase")
                {
                    // Hex "F0" gives 240.
                    Number = "F0";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON)) _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }

                else if (pstrScreenName == "Hist Alarm Erase")
                {
                    // Hex "EF" gives 239, one below the Data Log Erase value.
                    Number = "EF";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON)) _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }
                else if (pstrScreenName == "Ethernet_Test")
                {
                    // "20" is parsed as hex here, giving 32 rather than 20.
                    Number = "20";
                    tempValue = Convert.ToUInt32(Number, 16);

                    for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                    {
                        if (piObjId == Convert.ToInt16(DrawingObjects.BITBUTTON)) _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                            piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }
            }

            //To Write the value, for the Valid States 
            else if (piObjName == "Confirm")
            {
                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                // Number is set for three groups of screens. For any other screen, including
                // "Configure EthSetting", it keeps its previous value, which must still parse as
                // hex because the conversion below runs for every screen.
                if (pstrScreenName == "Screen Saver Time")
                    Number = "33";

                else if (pstrScreenName == "Serial Port 1" || pstrScreenName == "Serial Port 2" || 
                    pstrScreenName == "Ethernet Settings")
                    Number = "11";

                else if (pstrScreenName == "Beeper Settings")
                    Number = "44";

                // For example, on "Beeper Settings" the string "44" becomes 68, and on "Screen
                // Saver Time" the string "33" becomes 51.
                tempValue = Convert.ToUInt32(Number, 16);

                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // The Ethernet configuration screen queues a key-specific confirm task instead
                    // of a write, matching the cancel task that Exit queues on the same screen.
                    // Every other screen gets the hex write, for any object kind.
                    if (pstrScreenName == "Configure EthSetting")
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.KeySpecificTask,
                            Convert.ToInt16(0),
                            Convert.ToByte(KeyTaskCode.ConfirmEthernetConfigurationScreenSetting));
                    }
                    else
                    {
                        _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
piTagId, Convert.ToByte(NumberType.HEXADECIMAL), tempValue);
                    }
                }

            }

            //To Go to the Serial Port Setting Screen
            else if (piObjName == "Serial Port 2")
            {
                // An Ethernet product gets 64916 when piProductId is 4057-compatible. It gets
                // 64925 for the global ids 1272, 1273, 1281, 1242 and 1243, and otherwise keeps
                // the earlier value.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4057(piProductId))
                        ScreenNumber = 64916;
                    else if (CommonConstants.ProductIdentifier == 1272 || CommonConstants.ProductIdentifier == 1273
                        || CommonConstants.ProductIdentifier == 1281)
                        ScreenNumber = 64925;
                    else if (CommonConstants.ProductIdentifier == 1242 || CommonConstants.ProductIdentifier == 1243)
                        ScreenNumber = 64925;
                }
                else if (piProductId != 1250)
                {
                    // Without Ethernet, a target is set only when coming from "Serial Port 1":
                    // 64923 on 4043-compatible products and 64916 otherwise. From any other
                    // screen, ScreenNumber stays as it was.
                    if (pstrScreenName == "Serial Port 1")
                    {
                        if (CommonConstants.IsProductCompatibleWith4043(CommonConstants.ProductIdentifier))
                        {
                            ScreenNumber = 64923;
                        }
                        else
                        {
                            ScreenNumber = 64916;
                        }
                    }
                }
                else if (piProductId == 1250)
                {
                    // For 1250 coming from "Serial Port 1", the target is 64923 on 4070/4121
                    // products and 64915 otherwise.
                    if (pstrScreenName == "Serial Port 1")
                    {
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)
                            || CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64923;
                        else ScreenNumber = 64915;
                    }
                        
                }
               
                tempValue = 0;
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    // One GoToScreen task is queued for any object kind.
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen,
                        ScreenNumber, StartingAddress, StartingAddress);
                }


            }

            //To Go to the Serial Port Setting Screen
            else if (piObjName == "Serial Port 1")
            {
                // Ethernet products always go to 64915, because both arms of the 4035 test give
                // the same screen.
                if (CommonConstants.IsProductSupportsEthernet(CommonConstants.ProductIdentifier))
                {
                    if (CommonConstants.IsProductCompatibleWith4035(piProductId))
                        ScreenNumber = 64915;
                    else ScreenNumber = 64915;
                }
                else if (piProductId != 1250)
                {
                    // Without Ethernet, only coming from "Serial Port 2" sets a target: 64915 for
                    // ids other than 1250.
                    if (pstrScreenName == "Serial Port 2")
                    {
                        ScreenNumber = 64915;
                    }
                }
                else if (piProductId == 1250)
                {
                    // The braceless else pairs with the 4070/4121 test. 1250 from "Serial Port 2"
                    // gets 64915 on those products and 64914 otherwise.
                    if (pstrScreenName == "Serial Port 2")
                        if (CommonConstants.IsProductCompatibleWith4070(CommonConstants.ProductIdentifier)
                            || CommonConstants.IsProductCompatibleWith4121(CommonConstants.ProductIdentifier))
                            ScreenNumber = 64915;
                        else ScreenNumber = 64914;
                }
                
                tempValue = 0;
                _bitwizardNoOfPressTasks = 1;
                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.GoToScreen, ScreenNumber, 
                        StartingAddress, StartingAddress);
                }
            }

            //To on the beeper
            else if (piObjName == "Beeper is On")
            {
                _bwstrNewTagName = "Beeper On/Off";
                _bwstrNewTagAddress = "S00009";

            }

            //To go to the Battery Failed screen
            else if (piObjName == "Battery Failed")
            {
                // This sets only the tag name and address fields. No task array is rebuilt, so the
                // press tasks from the previous call remain in place.
                _bwstrNewTagName = "Battery Status";
                _bwstrNewTagAddress = "S00010";

            }

            //For Touch screen - To set FHWT_TCH value
            else if (piObjName == "Touch Screen")
            {
                _bitwizardNoOfPressTasks = 1;
                tempValue = 0;
                StartingAddress = 0;
                Registers = 0;
                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];

                // This writes decimal 2 as UNSIGNED, the same code that the "TouchScreen"
                // hardware-test caption writes.
                Number = "2";
                tempValue = Convert.ToUInt32(Number);

                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }

            //To set the baudrate
            else if (piObjName == "1200" || piObjName == "2400" || 
                piObjName == "4800" || piObjName == "9600" || 
                piObjName == "19200" || piObjName == "38400" ||
                piObjName == "57600" || piObjName == "115200" || 
                piObjName == "187500")
            {
                // Each rate maps to a doubled digit that is parsed with base 16. For example,
                // "9600" becomes "44" and then 68, and "187500" becomes "99" and then 153.
                if (piObjName == "1200")
                    Number = "11";

                else if (piObjName == "2400")
                    Number = "22";

                else if (piObjName == "4800")
                    Number = "33";

                else if (piObjName == "9600")
                    Number = "44";

                else if (piObjName == "19200")
                    Number = "55";

                else if (piObjName == "38400")
                    Number = "66";

                else if (piObjName == "57600")
                    Number = "77";

                else if (piObjName == "115200")
                    Number = "88";

                else if (piObjName == "187500")
                    Number = "99";

                _bitwizardNoOfPressTasks = 1;

                tempValue = 0;
                // The parse must stay hex, because the codes run from 17 for 1200 up to 153 for
                // 187500. The write is queued HEXADECIMAL for any object kind.
                tempValue = Convert.ToUInt32(Number, 16);

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.HEXADECIMAL), tempValue);
                }

            }

            //To set the value for local loop back
            else if (piObjName == "LoopBack")
            {
                _bitwizardNoOfPressTasks = 1;

                tempValue = 0;

                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                // Number depends on the port screen, and the plain FHWT_232_Info and FHWT_485_Info
                // names share codes with their Com1 forms. If the screen is none of these, Number
                // keeps its earlier value and must parse as decimal.
                if (pstrScreenName == "FHWT_232_Info" ||
                    pstrScreenName == "FHWT_232_Com1_Info")
                    Number = "21";
                else if (pstrScreenName == "FHWT_485_Info"
                    || pstrScreenName == "FHWT_485_Com1_Info")
                   Number = "23";
                else if (pstrScreenName == "FHWT_232_Com2_Info")
                    Number = "25";
                else if (pstrScreenName == "FHWT_485_Com2_Info")
                   Number = "27";

                // For example, "FHWT_485_Com2_Info" gives "27", parsed as decimal 27 and written
                // UNSIGNED.
                tempValue = Convert.ToUInt32(Number);

                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }

            //To set the value for the test without loop back
            else if (piObjName == "Without LoopBack")
            {
                _bitwizardNoOfPressTasks = 1;

                tempValue = 0;

                StartingAddress = 0;
                Registers = 0;

                _bitwizardPressTaskID = new int[_bitwizardNoOfPressTasks];
                // Without LoopBack uses the even code for each port: 22, 24, 26 and 28. Each is
                // one above the matching LoopBack code.
                if (pstrScreenName == "FHWT_232_Info" ||
                    pstrScreenName == "FHWT_232_Com1_Info")
                    Number = "22";
                else if (pstrScreenName == "FHWT_485_Info"
                    || pstrScreenName == "FHWT_485_Com1_Info")
                    Number = "24";
                else if (pstrScreenName == "FHWT_232_Com2_Info")
                    Number = "26";
                else if (pstrScreenName == "FHWT_485_Com2_Info")
                    Number = "28";

                // The parse is decimal, as for LoopBack, so "28" for the Com2 RS 485 screen is
                // written as 28.
                tempValue = Convert.ToUInt32(Number);

                for (int i = 0; i < _bitwizardPressTaskID.Length; i++)
                {
                    _bitwizardPressTaskID[i] = TaskManager.AddTask(TaskCode.WriteValueToTag,
                        piTagId, Convert.ToByte((int)NumberType.UNSIGNED), tempValue);
                }
            }
        }
    }
}
