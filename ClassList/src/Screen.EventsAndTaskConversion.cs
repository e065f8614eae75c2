/*
 * Supports one screen when a project is converted to another product model. Delegate types give
 * the signatures for callbacks: reading screen blocks, tag and logger lookups, and export
 * progress. Prizm3ScreenHeader is a packed struct that mirrors a binary screen header field by
 * field. The conversion methods change shared state in place. They zero key task counters in
 * ScreenKeys, rewrite tag references on tasks held by TaskManager and decide whether each task is
 * kept. They also build a screen-saver password screen from an XML table by appending shapes to
 * _screenShapes and adding a background task to _screenBSTaskIDList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

#pragma warning disable CSE0003




namespace ClassList
{
    public partial class Screen
	{
        #region delegates
        /// <summary>
        /// The delegate types below only fix the shape of each callback: its parameter and return
        /// types.
        /// </summary>
        public delegate int ScreenReadBlocks(FileStream pFileStream);	
		public delegate bool IsScreenPresent(int piScreenNumber);
		public delegate bool IsDataLoggerHasAllPLCTags();
        public delegate int IsDataLoggerPresent();
		public delegate System.Collections.Generic.List<int> IsLoggedTagPresent();
		public delegate bool IsTagIDPresent(int piTagId);
        public delegate TagType GetTagTypefromTagId(int piTagId);
        public delegate DrawingObjects GetTagTypeForObjects(int piTagId);
		/// <summary>
		/// The callback gives the tag name and address back through the two ref strings instead of
		/// a return value.
		/// </summary>
		public delegate void GetTagAdderessandNameFromTagId(int piTagId, ref string pstrTagName, ref string pstrTagAdderess);
		/// <summary>
		/// The progress callback gets the current object count, the total count and the screen
		/// name, so the caller can show a ratio for each screen.
		/// </summary>
		public delegate void ExportObjectsProgressBar(int piObjectCount, int piTotalObjects, string pstrScreenName);
        #endregion

        #region Prizm3 Structure


        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields in declaration order with no padding, so
        /// the marshalled size is the plain sum of field sizes:
        /// 4+2+2+1+1+2+1+1+2+2+4+4+2+2+2+1+1+2+1+1+1+8+8+1+1+11 = 68 bytes. Reordering or retyping
        /// any field moves every offset after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Prizm3ScreenHeader
        {
            public int _ScreenBytes;                        //          Number of bytes in this screen
            public UInt16 usScreenNumber;                   //          Screen Number
            //
            public Int16 _Password;                         //          Screen Password
            public Byte _LBNoOfObjects;						//          Low byte of total number of objects on screen
            public Byte _HBNoOfObectAndScreenType;			//          High byte of above and type of screen is
            //								minimal, active, or popup
            public Int16 _TotalKeys;						//          Total keys for this screen
            public Byte _ToalBSTasks;                       //          Total BS tasks for this screen
            public Byte _ScreenBgColorIndex;                //          Background color of this screen
            public Int16 _TotalWSTasks;                     //          Total WS tasks for this screen
            public Int16 _TotalAHTasks;                     //          Total AH tasks for this screen
            public Int32 _AllObjectSize;                    //          byte size of all objects
            public Int32 _ScreenKeysSize;                   //          Number byte size of active screen keys for this screen
            public Int16 _BSTasksSize;                      //          Number byte size of background tasks for this screen
            public Int16 _WSTasksSize;                      //          Number byte size of screen save tasks for this screen
            public Int16 _AHTasksSize;                      //          byte size of all memory needed for active HMI tasks
            public byte _DataEntries;						// no of data entries
            public byte _FillerByte1;						// filler byte
            public Int16 _ScreenBlocksSize;
            public byte _TotalAssociatedScreens;
            public byte _FillerByte2;						// filler byte
            public byte _BasePopupType;
            public Int16  _TopLeftX;
            public Int16  _TopLeftY;
            public Int16  _BottomRightX;
            public Int16  _BottomRightY;
            public UInt16 _ScreenPrintColumns;
            public UInt16 _CharactersToPrint;
            public UInt16 _NoOfLocalFunctionKeys;
            public UInt16 _BytesForLocalFunctionKeys; 
            public byte _ReservedOne;
            public byte _BytesForWaitForPLCData;
            /// <summary>
            /// ByValArray with SizeConst 11 marshals the array inline as exactly 11 bytes, which
            /// makes up the last 11 of the 68.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Byte[] _Reserved;
        }


        #endregion 

        /// <summary>
        /// Returns GetDataLoggerSetting() unchanged. convertTasks reads the same setting and treats
        /// a value above zero as the logger being enabled.
        /// </summary>
        public int Screen__getHistoricaltagId()
        {
            return GetDataLoggerSetting();
        }
        #region Methods

        #region Task Removing Methods
        //Methods to Remove Tasks from respective Tasks List, Here we are passing the Taskno which is to be deleted along with the No Of tasks and TaskIdList from which the Task is to deleted"
        public void RemoveTask(List<int> TaskIdList, ref int task, UInt16 NoOfTask)
        {
            // List.Remove matches by value, so this removes the first element equal to task, not
            // the element at index task. If no element matches, the list is left as it was.
            TaskIdList.Remove(task);
            // Because task is passed by ref, the caller's variable also drops by one; for example,
            // 7 becomes 6.
            task = task - 1;
            NoOfTask--;
        }
        /// <summary>
        /// Clears the key tasks of every key on this screen by setting each key's press, pressed
        /// and released counts to zero. Each cleared kind gets one line in the conversion log. The
        /// blank line and the heading are written whenever at least one key exists, even if no key
        /// has tasks.
        /// </summary>
        public void deleteKeySpecificTask()
        {
            if (ScreenKeys.Count > 0)
            {
                CommonConstants.ConversionLog(string.Empty);
                CommonConstants.ConversionLog(ScreenName + " Keys Tasks");
                for (int i = 0; i < ScreenKeys.Count; i++)
                {
                    if (ScreenKeys[i].NoOfPressTasks > 0)
                    {
                        // A SecondKeyNumber of 0 marks a single key. Otherwise the key is a pair:
                        // FirstKeyNumber 3 with SecondKeyNumber 5 logs "Press tasks for
                        // simultaneous key F3 and F5 are deleted."
                        if (ScreenKeys[i].SecondKeyNumber == 0)
                            CommonConstants.ConversionLog("Press tasks for key F" + ScreenKeys[i].FirstKeyNumber + " are deleted.");
                        else
                            CommonConstants.ConversionLog("Press tasks for simultaneous key F" + ScreenKeys[i].FirstKeyNumber + " and F" + ScreenKeys[i].SecondKeyNumber + " are deleted.");
                        // Only the counter is zeroed. No task IDs or lists are touched here.
                        ScreenKeys[i].NoOfPressTasks = 0;
                    }
                    if (ScreenKeys[i].NoOfPressedTasks > 0)
                    {
                        if (ScreenKeys[i].SecondKeyNumber == 0)
                            CommonConstants.ConversionLog("Pressed tasks for key F" + ScreenKeys[i].FirstKeyNumber + " are deleted.");
                        else
                            CommonConstants.ConversionLog("Pressed tasks for simultaneous key F" + ScreenKeys[i].FirstKeyNumber + " and F" + ScreenKeys[i].SecondKeyNumber + " are deleted.");
                        ScreenKeys[i].NoOfPressedTasks = 0;
                    }
                    if (ScreenKeys[i].NoOfReleasedTasks > 0)
                    {
                        if (ScreenKeys[i].SecondKeyNumber == 0)
                            CommonConstants.ConversionLog("Released tasks for key F" + ScreenKeys[i].FirstKeyNumber + " are deleted.");
                        else
                            CommonConstants.ConversionLog("Released tasks for simultaneous key F" + ScreenKeys[i].FirstKeyNumber + " and F" + ScreenKeys[i].SecondKeyNumber + " are deleted.");
                        ScreenKeys[i].NoOfReleasedTasks = 0;
                    }                          
                }
            }
         
        }
        /// <summary>
        /// Comparer that gives descending, case-insensitive order for non-generic sorts. It swaps
        /// the arguments, so where "A" would sort before "b", this comparer puts "b" first.
        /// </summary>
        public class myDescendingClass : System.Collections.IComparer
        {
            // Calls CaseInsensitiveComparer.Compare with the parameters reversed.
            int System.Collections.IComparer.Compare(Object x, Object y)
            {
                // A new CaseInsensitiveComparer is built on each call, so the comparison follows
                // the current thread culture at the time of that call.
                return (new CaseInsensitiveComparer()).Compare(y, x);
            }
        }
        #endregion
        /// <summary>
        /// Writes one conversion log line for a tag swap on a task. The old name comes from
        /// CommonConstants.Conversion_GetTagNameFromTagID, and the new name comes from
        /// ProjectTagInformation.GetTagName for the selected project. The ScreenName parameter
        /// hides the property of the same name, so the text the caller passes is what gets logged.
        /// </summary>
        public void ConversionLogOfTasks(string ScreenName, string source, TaskCode objTaskCode, int prevTagId, int newTagId)
        {
            string prevTagName = CommonConstants.Conversion_GetTagNameFromTagID(prevTagId);
            string newTagName = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, newTagId);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The line reads like: On <screen>, <source> : <task name> 'old' is replaced by 'new'.
			// Here source is whatever label the caller passes.
			sb.Append("On " + ScreenName + ", " + source + " : " + CommonConstants.GetTaskName(objTaskCode));
			sb.Append(" '" + prevTagName + "'");
			sb.Append(" is replaced by '" + newTagName + "'");
			CommonConstants.ConversionLog(sb.ToString());
        }
        /// <summary>
        /// Checks one task against the destination model. Any tag field whose ID is in
        /// lstConvertAppTagId is rewritten on objTask to a replacement tag, and each swap is
        /// logged. The result is true to keep the task and false to tell the caller it can be
        /// dropped. Val starts at false, so a branch that never sets it returns false.
        /// </summary>
        public bool convertTasks(int pTaskID, CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId, string source)
        {
            bool Val = false;
            // Maps the task ID to its position in TaskManager.TaskManagerTasks. That position is
            // then used directly as the array index.
            int iTaskArrayIndex = TaskManager.GetTaskIDIndex(pTaskID);
            Task objTask = TaskManager.TaskManagerTasks[iTaskArrayIndex];
            TaskCode objTaskCode = (TaskCode)objTask.TaskCode;
            switch (objTaskCode)
            {
                case TaskCode.WriteValueToTag:
                case TaskCode.AddaConstValueToTag:
                case TaskCode.SubaConstValueFromTag:
                case TaskCode.CopyTagToSTR:
                case TaskCode.CopyTagToLED:
                case TaskCode.Wait:
                            // These tasks use only Tag1. A listed tag is replaced with the default
                            // register tag, and the task is kept whether or not a swap happened.
                            if ((lstConvertAppTagId.Contains(objTask.Tag1)))
                            {
                                ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag1, CommonConstants.DefaultRegTagId);
                                objTask.Tag1 = CommonConstants.DefaultRegTagId;
                            }
                            Val = true; 
                    break;

                // Bit tasks get DefaultBitTagId rather than the register default, so the
                // replacement stays a bit tag.
                case TaskCode.TurnBitOn:
                case TaskCode.TurnBitOff:
                case TaskCode.ToggleBit: if (lstConvertAppTagId.Contains(objTask.Tag1))
                            {
                                ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag1, CommonConstants.DefaultBitTagId);
                                objTask.Tag1 = CommonConstants.DefaultBitTagId;
                            }
                            Val = true; 
                    break;

                case TaskCode.AddTagBToTagA:
                case TaskCode.SubTagBFromTagA:
                case TaskCode.CopyTagBToTagA:
                // Tag1 and Tag2 are checked on their own. If both are listed, both are replaced
                // and two log lines are written.
                case TaskCode.SwapTagAandTagBBoth: if (lstConvertAppTagId.Contains(objTask.Tag1))
                            {
                                ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag1, CommonConstants.DefaultRegTagId);
                                objTask.Tag1 = CommonConstants.DefaultRegTagId;
                            }
                            if (lstConvertAppTagId.Contains(objTask.Tag2))
                            {
                                ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag2, CommonConstants.DefaultRegTagId);
                                objTask.Tag2 = CommonConstants.DefaultRegTagId;
                            }
                            Val = true; 
                    break;
                // Key-specific tasks are never rewritten. The inner switch on NumericKeyCode only
                // decides whether to keep the task, based on what the destination model supports.
                case TaskCode.KeySpecificTask:

                    KeyTaskCode iKeyTaskcode = (KeyTaskCode)objTask.NumericKeyCode;

                    switch (iKeyTaskcode)
                    {
                        case KeyTaskCode.StartLogger:
                        case KeyTaskCode.StopLogger:
                        case KeyTaskCode.StartLoggerOfGroupNo:
                        case KeyTaskCode.StopLoggerOfGroupNo:
                            // Logger tasks are kept only when the destination model supports a
                            // data logger and GetDataLoggerSetting() returns more than zero. Otherwise false is
                            // returned so the caller can drop the task.
                            if (CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo) && GetDataLoggerSetting() > 0)
                                Val = true;
                            else
                                Val = false;
                            break;

                        // Clearing log memory depends only on the model supporting a data logger,
                        // not on GetDataLoggerSetting().
                        case KeyTaskCode.ClearLogMemory:
                            // Example: a model without data logger support returns false here,
                            // even though GetDataLoggerSetting() is never consulted.
                            if(CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo))
                            Val = true;
                            else
                            Val = false;
                            break;
                        case KeyTaskCode.RefreshTrendWindow:
                            if (CommonConstants.IsProductSupportsTrend(prodConvrtPreferences.destination.ModelNo))
                                Val = true;
                            else
                                Val = false;
                            break;
                        // External logger tasks follow the same rule as internal logger tasks: the
                        // model must support a data logger and the logger setting must be above
                        // zero.
                        case KeyTaskCode.StartExternalLogger:
                        case KeyTaskCode.StopExternalLogger:
                        case KeyTaskCode.StartExternalLoggerOfGroupNo:
                        case KeyTaskCode.StopExternalLoggerOfGroupNo:
                            if (CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo) && GetDataLoggerSetting() > 0)
                                Val = true;
                            else
                                Val = false;
                            break;


                        // QT logger tasks are kept on the same two conditions as the other logger
                        // tasks.
                        case KeyTaskCode.StartQTLogger:
                        case KeyTaskCode.StopQTLogger:
                        case KeyTaskCode.StartQTLoggerOfGroupNo:
                        case KeyTaskCode.StopQTLoggerOfGroupNo:
                            if (CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo) && GetDataLoggerSetting() > 0)
                                Val = true;
                            else
                                Val = false;
                            break;
                        // Showing the Ethernet configuration screen is kept only when the
                        // destination model supports Ethernet.
                        case KeyTaskCode.ShowEthernetConfigurationScreen:
                            if (CommonConstants.IsProductSupportsEthernet(prodConvrtPreferences.destination.ModelNo))
                                Val = true;
                            else
                                Val = false;
                            break;
                        // Any other key task code is kept as it is.
                        default:
                            Val = true;
                            break;
                    }

                    break;
                case TaskCode.USBDataLogUpload:
                    // If the model lacks data logger support, the tags are left alone and Val
                    // keeps its initial false, so the task is reported as droppable.
                    if(CommonConstants.IsProductSupportsDataLogger(prodConvrtPreferences.destination.ModelNo)){
                        // Each of the four tag fields is checked on its own and swapped for the
                        // default register tag. For example, a listed StatusRegisterTag alone
                        // yields a single swap and one log line.
                        if ((lstConvertAppTagId.Contains(objTask.StartEndDateTimeTag)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode,objTask.StartEndDateTimeTag, CommonConstants.DefaultRegTagId);
                            objTask.StartEndDateTimeTag = CommonConstants.DefaultRegTagId;
                        }
                        if ((lstConvertAppTagId.Contains(objTask.DataLoggerGroupTag)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode,objTask.DataLoggerGroupTag, CommonConstants.DefaultRegTagId);
                            objTask.DataLoggerGroupTag = CommonConstants.DefaultRegTagId;
                        }
                        if ((lstConvertAppTagId.Contains(objTask.StartRegisterFilenameTag)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode,objTask.StartRegisterFilenameTag, CommonConstants.DefaultRegTagId);
                            objTask.StartRegisterFilenameTag = CommonConstants.DefaultRegTagId;
                        }
                        if ((lstConvertAppTagId.Contains(objTask.StatusRegisterTag)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode,objTask.StatusRegisterTag, CommonConstants.DefaultRegTagId);
                            objTask.StatusRegisterTag = CommonConstants.DefaultRegTagId;
                        }
                        Val = true;
                    }
                    break;
                case TaskCode.USBHostUpload:
                    // USB host upload tasks are always kept, and none of their tags are checked.
                    Val = true;
                    break;

                case TaskCode.CopyRecipeToPLCBlock :
                case TaskCode.CopyPLCBlockToRecipe :
                    // Recipe copy tasks take their replacement from the first user-defined tag
                    // that GetUserDefinedTagInformation returns for the selected project, not from
                    // a fixed default.
                    List<CommonConstants.Prizm3TagStructure> objTagInfo = ProjectTagInformation.GetUserDefinedTagInformation(CommonConstants.SelectedProjectID, true, false);
                    if (objTagInfo.Count > 0)
                    {
                        if ((lstConvertAppTagId.Contains(objTask.Tag1)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag1, objTagInfo[0]._TagTagID);
                            objTask.Tag1 = objTagInfo[0]._TagTagID; 
                        }
                        if ((lstConvertAppTagId.Contains(objTask.Tag2)))
                        {
                            ConversionLogOfTasks(ScreenName, source, objTaskCode, objTask.Tag2, objTagInfo[0]._TagTagID);
                            objTask.Tag2 = objTagInfo[0]._TagTagID;
                        }
                        Val = true;
                    }
                    else
                    {
                        // With no user-defined tags, the task is reported as droppable, even if
                        // neither of its tags was in the list.
                        Val = false;
                    }
                    break;

                default:
                    // Any task code not named above is kept with its tags unchanged.
                    Val = true;
                    break;
            }
            return Val;
        }
        /// <summary>
        /// Returns true as soon as any bit button, word button, goto or goto-popup shape reports
        /// that its tasks use the named email group. Other shape types are never asked. An empty
        /// shape list gives false.
        /// </summary>
        public bool IsEmailGroupUsedInTask_usage(string pgroupname)
        {
            DrawingObjects PObjId = DrawingObjects.NOOBJECT;


            for (int i = 0; i < _screenShapes.Count; i++)
            {
                PObjId = ((Shape)_screenShapes[i])._shapeID;

                int PObjNo = Convert.ToInt32(((Shape)_screenShapes[i]).ObjectID);

                if (PObjId == DrawingObjects.BITBUTTON || PObjId == DrawingObjects.WORDBUTTON ||
                    PObjId == DrawingObjects.GOTO || PObjId == DrawingObjects.GOTOPOPUPSCREEN)
                {
                    if (((Shape)_screenShapes[i]).IsEmailGroupUsedInTask(pgroupname))
                        return true;

                }
                
            }


            return false;
        }

 
        /// <summary>
        /// Fills this screen with the objects of the screen-saver password screen. It draws into a
        /// memory graphics sized by the header's corner coordinates and reads the object rows from
        /// an XML file. Each row becomes one shape, chosen by its ObjectId. After the rows, one
        /// background task is always added, even if loading the rows failed.
        /// </summary>
        public void AddObjectsOn_ScreenSaverPswScreen(int iProductID)
        {
            Graphics graphicsDraw = CommonConstants.CreateMemoryDC(Prizm3ScreenStructure._TopLeftX, Prizm3ScreenStructure._TopLeftY, Prizm3ScreenStructure._BottomRightX, Prizm3ScreenStructure._BottomRightY);
            try
            {
	            System.Data.DataSet dataSet = new System.Data.DataSet();
				// Vertical products read the V variant of the file. Both names are relative paths,
				// so they resolve against the process's current directory.
				if(CommonConstants._isProductVertical)
				{
					dataSet.ReadXml("FHWTScreenSaverV.xml");
				}
				else
				{
	            dataSet.ReadXml("FHWTScreenSaver.xml");
				}
	            String tableName = GetTableNameFHWT(iProductID);
	            // If the dataset has no table with this name, dt is null and Select throws. The
	            // catch below logs it, no shapes are added, and the background task is still
	            // added.
	            System.Data.DataTable dt = dataSet.Tables[tableName];
	            System.Data.DataRow[] dr = dt.Select();
	            // Every column is parsed before the ObjectId is tested. A row with a missing or
	            // non-numeric value throws and ends the loop, while shapes added from earlier rows
	            // stay on the screen.
	            foreach (System.Data.DataRow r in dr)
	            {

	                RectangleShape rtArea = new RectangleShape();
                    string str = r["Text"].ToString();
	                int font = Convert.ToInt32(r["Font"].ToString());
	                int type = Convert.ToInt32(r["Type"].ToString());
	                int indexFill = Convert.ToInt32(r["IndexFill"].ToString());
	                int indexLine = Convert.ToInt32(r["Indexline"].ToString());
	                int setBottomRtx = Convert.ToInt32(r["SetBottomRtx"].ToString());
	                int setBottomRty = Convert.ToInt32(r["SetBottomRty"].ToString());
	                int setTopleftx = Convert.ToInt32(r["SetTopLeftx"].ToString());
	                int settopLefty = Convert.ToInt32(r["SetTopLefty"].ToString());
					Point PointBottomRt = new Point(setBottomRtx, setBottomRty);
					Point pointTopLeft = new Point(setTopleftx, settopLefty);
	                byte length = Convert.ToByte(r["Length"].ToString());
	                UInt16 iUsScreenNumber = Convert.ToUInt16(r["ScreenNumber"].ToString());
	                String strTagName = r["TagAddress"].ToString();
                    // The row's tag address is resolved with the same getTagInfoDefaultTag call
                    // and arguments used for the language tag below.
                    int iTagid = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, strTagName, 50, 2, 0)._TagTagID;
	                String hidedata = r["HideData"].ToString();

	                // ObjectId chooses the shape: 14 rectangle, 19 text, 24 bit button, 5 register
	                // text, 3 data entry. The tests are separate ifs, so an ID matching none of
	                // them adds nothing for that row.
	                if (14 == Convert.ToInt32(r["ObjectId"].ToString()))
	                {
	                    _screenShapes.Add(rtArea);
	                    ((Shape)_screenShapes[(_screenShapes.Count - 1)])._shapeID = DrawingObjects.RECTANGLE;
					   	rtArea.SetBottomRight(PointBottomRt.X, PointBottomRt.Y);
						rtArea.SetTopLeft(pointTopLeft.X, pointTopLeft.Y);
						rtArea.SetColorValues(240, 0);
	                    rtArea._shapeZLevel = _objZLevel;
	                    // Every shape built here is drawn into the memory graphics first, and
	                    // getDrawData is called on it afterwards.
	                    rtArea.Draw(graphicsDraw);
	                    rtArea.getDrawData();
	                    
	                }
	                if (19 == Convert.ToInt32(r["ObjectId"].ToString()))
	                {
	                    TextWizard textWizard = new TextWizard();
	                    _screenShapes.Add(textWizard);
	                    textWizard.SetTextProperties(str, font, type, indexFill, indexLine);
						textWizard.SetBottomRight(PointBottomRt.X, PointBottomRt.Y);
						textWizard.SetTopLeft(pointTopLeft.X, pointTopLeft.Y);
	                    textWizard._shapeZLevel = _objZLevel;	                    
	                    textWizard.Draw(graphicsDraw);
	                    textWizard.getDrawData();
	                }

	                if (24 == Convert.ToInt32(r["ObjectId"].ToString()))
	                {
	                    // The bit button takes default properties and the password-screen task
	                    // first. Its position, label, fill colour and other properties are set
	                    // after that.
	                    BitWizard bitWizard = new BitWizard();
	                    _screenShapes.Add(bitWizard);
                        ((Shape)_screenShapes[(_screenShapes.Count - 1)])._shapeID = DrawingObjects.BITBUTTON;
	                    bitWizard.SetDefaultProperties();
	                    bitWizard.ShapeName = "Bit Button";
	                    bitWizard._shapeID = DrawingObjects.BITBUTTON;
	                    bitWizard.SetTaskForPWDScreen();
						
						bitWizard.SetBottomRight(PointBottomRt.X, PointBottomRt.Y);
						bitWizard.SetTopLeft(pointTopLeft.X, pointTopLeft.Y);
	                    bitWizard.ButtonStyle = 0;
                        bitWizard.SetMenuScreenBitButtonValues(str, 1254);
	                    bitWizard.SetFillColor(Color.Gray);
	                    bitWizard.LblPosition = 0;
	                    bitWizard.LanguageIndex = 0;
	                    bitWizard._shapeZLevel = _objZLevel;
	                    bitWizard.Draw(graphicsDraw);
	                    bitWizard.getDrawData();
	                }
	                if (5 == Convert.ToInt32(r["ObjectId"].ToString()))
	                {
	                    // The register text shape carries a fixed incorrect-login message and is
	                    // bound to the row's tag as its indirect address.
	                    RegisterTextDisplayData registerText = new RegisterTextDisplayData("Username/Password entered is incorrect");
	                    _screenShapes.Add(registerText);
                        ((Shape)_screenShapes[(_screenShapes.Count - 1)])._shapeID = DrawingObjects.DISPLAYDATAREGISTERTEXT;
	                    registerText.SetTotalSize();
						registerText.SetBottomRight(PointBottomRt.X, PointBottomRt.Y);
						registerText.SetTopLeft(pointTopLeft.X, pointTopLeft.Y);
						registerText._shapeZLevel = _objZLevel;
	                    registerText.ShapeFont = Convert.ToByte(font);
	                    registerText.ShapeIdirectAddressTagID = iTagid;
	                    registerText.Draw(graphicsDraw);
	                    registerText.getDrawData();
	                }
				    if (3 == Convert.ToInt32(r["ObjectId"].ToString()))
					{
						RegisterDataEntry dataEntry = new RegisterDataEntry();
						_screenShapes.Add(dataEntry);
						// Records that this screen now has a data entry object.
						_screenIsDataEntryObjectPresent = true;
						dataEntry.ShapeBgColor = 97;
						dataEntry.ShapeBorder = 0;
						dataEntry.ShapeTextColor = Color.Black;
						dataEntry.DataType = 6;
						dataEntry.Keypad = true;
						dataEntry.ObjectNumber = 1;
						dataEntry.ScreenName = "Ascii Keypad";
						dataEntry.Length = length;
						dataEntry.ScreenNumber = iUsScreenNumber;
						dataEntry.ClearAsciiBuff = false;
						// SetTasksForFactoryScreenObject further down reads PopUpScreenNumber,
						// ScreenNumber and ObjectNumber back from the shape. Those three
						// properties must be assigned before that call.
						dataEntry.PopUpScreenNumber = 65004;
						dataEntry._shapeID = DrawingObjects.DATAENTRYREGISTER;
						dataEntry.ShapeDirectAddressTagID = iTagid;
						dataEntry.ShapeIdirectAddressTagID = iTagid;
						dataEntry.ShapeFont = Convert.ToByte(font);
						dataEntry.SetBottomRight(PointBottomRt.X, PointBottomRt.Y);
						dataEntry.SetTopLeft(pointTopLeft.X, pointTopLeft.Y);
	                    // Convert.ToBoolean accepts "True" or "False" in any letter case. Any
	                    // other text throws FormatException, which the outer catch logs.
	                    dataEntry.Hidedataflag = Convert.ToBoolean(hidedata);
						dataEntry.SetTextColor(Color.Black);
						dataEntry.SetTasksForFactoryScreenObject(dataEntry.PopUpScreenNumber, dataEntry.ScreenNumber, dataEntry.ObjectNumber);
	                    // Called after the data properties are set, so the total size reflects
	                    // them.
	                    dataEntry.SetTotalSize();
	                    dataEntry._shapeZLevel = _objZLevel;
						dataEntry.Draw(graphicsDraw);
	                    dataEntry.getDrawData();
	                }

	            }
	            dataSet = null;
	        }
	        catch (Exception error)
	        {
	            ExceptionLogger.Operationslog(error);
	        }
            int RegTagId = 1;
            // This assigns the background task count rather than adding to it. Any earlier count
            // is overwritten with 1, which matches the single task added below.
            _screenPrizm3._ToalBSTasks = 1;
            int iResourceTagId = ProjectTagInformation.getTagInfoDefaultTag(CommonConstants.SelectedProjectID, CommonConstants.LanguageTagAddr, 50, 2, 0)._TagTagID;
            // Adds one WriteValueToTag background task aimed at the tag found for
            // CommonConstants.LanguageTagAddr. It passes 0 as a byte and RegTagId (1) as the last
            // argument, and records the returned task ID in the screen's background task list.
            _screenBSTaskIDList.Add(TaskManager.AddTask(TaskCode.WriteValueToTag, iResourceTagId, Convert.ToByte(0), Convert.ToUInt32(RegTagId)));     
        }


    }
			#endregion
    
}
#pragma warning restore
