/*
 * Manages the shared screen list _scrManagerScreens for ladder logic blocks, breakpoints and
 * built-in screens. Most methods walk that list, pick screens by type or number and forward the
 * call to each matching Screen or LadderScreen, so the screens do the real work. Ladder screens
 * are found by parsing the ScreenType string as a byte and keeping its top two bits. The
 * Add...Screen methods build a fixed-number screen header from the current product size, append
 * the screen, fill it with default objects, store the product ID in
 * CommonConstants.ProductDataInfo and re-sort the list by screen number. Delete methods collect
 * screen numbers first and remove them afterwards.
 */
using System;
using System.Collections;
using System.Drawing;

using System.IO;
using System.Windows.Forms;


namespace ClassList
{
	//All color parameter in this class contains color index
	public partial class ScreenManager
	{
		/// <summary>
		/// Finds the first name of the form "Block N", with N counting up from 1, that no screen in
		/// the list already has as its ScreenName. For example, if screens are named "Block 1" and
		/// "Block 2", the tries are "Block 1" (taken), "Block 2" (taken) and "Block 3", which is
		/// returned. Each try scans the whole list, so the cost grows with the number of screens
		/// times the number of taken names.
		/// </summary>
		public string ChangeBlockName()
		{
			bool shFlag = false;
			bool shNoConflict;
			int inSrnNo = 1;
			string strBlockName = "";

			//start scanning the arraylist and identify the conflicts between the block names
			while (!shFlag)
			{
				// The base text is reset on every pass so that only one number is appended to it.
				strBlockName = "Block";
				shNoConflict = false;

				//append the current number to the block name
				strBlockName = strBlockName + " " + inSrnNo;

				for (int i = 0; i < _scrManagerScreens.Count; i++)
				{
					//if block name is the same then set the shNoConflict  to true
					if (strBlockName == _scrManagerScreens[i].ScreenName)
					{
						// Despite its name, this flag is true when a conflict was found.
						shNoConflict = true;
						break;
					}
				}

				//if no conflicts then exit and return the block name
				if (!shNoConflict)
				{
					shFlag = true;

					break;
				}
				else
				{
					inSrnNo++;
				}
			}
			return strBlockName;
		}

		/// <summary>
		/// Returns the first screen number at or above ScreenNumber that no screen in the list
		/// uses, counting up by one. For example, a request for 5 when 5 and 6 are taken returns 7.
		/// The count runs in an int, so the result can go past the ushort range the input came
		/// from.
		/// </summary>
		public int ChangeScreenNumber(ushort ScreenNumber)
		{
			int inSrnNo = ScreenNumber;
			bool shNoConflict;

			bool shFlag = false;

			while (!shFlag)
			{
				shNoConflict = false;

				for (int i = 0; i < _scrManagerScreens.Count; i++)
				{
					//if screen number is the same then set the shNoConflict  to true
					if (inSrnNo == _scrManagerScreens[i].ScreenNumber)
					{
						shNoConflict = true;
						break;
					}
				}

				//if no conflicts then exit and return the screen number
				if (!shNoConflict)
				{
					shFlag = true;
					break;
				}
				else
				{
					inSrnNo++;
				}
			}

			return inSrnNo;
		}

		/// <summary>
		/// Only reports whether name equals the ToString() text of an entry in BlockNameList; the
		/// list itself is left unchanged. The comparison is exact and case-sensitive, and a null
		/// entry would make ToString() throw.
		/// </summary>
		public bool AddBlockToProject(string name, ArrayList BlockNameList)
		{
			bool IsPresent = false;

			for (int i = 0; i < BlockNameList.Count; i++)
			{
				if (name == BlockNameList[i].ToString())
				{
					IsPresent = true;
					break;
				}
			}



			return IsPresent;
		}

		/// <summary>
		/// Fills objList through the ladder screen with the given number. GetScreenIndex gives -1
		/// when there is no match, and then objList is left unchanged. The screen found must be a
		/// LadderScreen, or the cast throws.
		/// </summary>
		public void GetInstructionList(ref ArrayList objList, int pScreenNumber)
		{
			int index = -1;
			index = GetScreenIndex(pScreenNumber);
			if (index != -1)
			{
				((LadderScreen)_scrManagerScreens[index]).GetInstructionList(ref objList);
			}
		}

		/// <summary>
		/// Looks up the screen by number and forwards the address search to it. Nothing happens
		/// when no screen has that number.
		/// </summary>
		public void GetAddressList(ref ArrayList objList, string InstructionName, int Add, int pScreenNumber, ref ArrayList objFindList)
		{
			int index = -1;
			index = GetScreenIndex(pScreenNumber);
			if (index != -1)
			{
				((LadderScreen)_scrManagerScreens[index]).GetAddressList(ref objList, InstructionName, Add, ref objFindList);
			}
		}

		/// <summary>
		/// Adds the default block END instruction to the ladder screen with that number. Nothing
		/// happens when no screen matches.
		/// </summary>
		public void AddEndInstruction(int pScreenNumber)
		{
			int index = -1;
			index = GetScreenIndex(pScreenNumber);
			if (index != -1)
			{
				((LadderScreen)_scrManagerScreens[index]).AddEndInstruction_ForDefaultBlock();
			}
		}

		/// <summary>
		/// Runs in two passes. First every ladder screen adds its timer addresses to arrTimerList.
		/// Then, for each collected address, every ladder screen is asked to check it, sharing one
		/// count per address. The search stops as soon as arrErrorList holds any entry, so at most
		/// the first problem found is reported. If arrErrorList already has entries on entry, the
		/// search ends after the first ladder screen is checked.
		/// </summary>
		public void CheckForDuplicateTimerAddress(ref ArrayList arrErrorList)
		{
			ArrayList arrTimerList = new ArrayList();
			Byte ScrType;
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				// The ScreenType string is parsed as a byte, and the shift keeps only its top two
				// bits. For example, the text "192" becomes 192 and then 3. Text that is not a
				// number from 0 to 255 makes Convert.ToByte throw.
				ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).checkForUniqueTimerAddress(ref arrTimerList);
				}

			}
			if (arrTimerList.Count > 0)
			{
				bool boolErrorFound = false;
				CommonConstants.TimerAddressListInfo info;
				for (int i = 0; i < arrTimerList.Count; i++)
				{
					// The count starts at zero for each address, so checks for one address do not
					// add to the count for the next.
					int count = 0;
					info = (CommonConstants.TimerAddressListInfo)arrTimerList[i];
					for (int j = 0; j < _scrManagerScreens.Count; j++)
					{
						ScrType = Convert.ToByte(_scrManagerScreens[j].ScreenType);
						ScrType >>= 6;
						if (ScrType == (Byte)ScreenType.LadderScreen)
						{
							((LadderScreen)_scrManagerScreens[j]).checkErrorTimerAddress(ref arrErrorList, info.TagAddress, info.Prefix, ref count);
							if (arrErrorList.Count > 0)
							{
								boolErrorFound = true;
								break;
							}
						}

					}
					if (boolErrorFound)
					{
						break;
					}
				}

			}
		}
		/// <summary>
		/// Works the same way as the timer check, but for counter addresses. Pass one collects the
		/// addresses from every ladder screen. Pass two checks each address against all ladder
		/// screens and stops at the first reported error.
		/// </summary>
		public void CheckForDuplicateCounterAddress(ref ArrayList arrErrorList)
		{
			ArrayList arrCounterList = new ArrayList();
			Byte ScrType;
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).checkForUniqueCounterAddress(ref arrCounterList);
				}

			}
			if (arrCounterList.Count > 0)
			{
				bool boolErrorFound = false;
				CommonConstants.CounterAddressListInfo info;
				for (int i = 0; i < arrCounterList.Count; i++)
				{
					int count = 0;
					info = (CommonConstants.CounterAddressListInfo)arrCounterList[i];
					for (int j = 0; j < _scrManagerScreens.Count; j++)
					{
						ScrType = Convert.ToByte(_scrManagerScreens[j].ScreenType);
						ScrType >>= 6;
						if (ScrType == (Byte)ScreenType.LadderScreen)
						{
							((LadderScreen)_scrManagerScreens[j]).checkErrorCounterAddress(ref arrErrorList, info.TagAddress, info.Prefix, ref count);
							if (arrErrorList.Count > 0)
							{
								boolErrorFound = true;
								break;
							}
						}

					}
					if (boolErrorFound)
					{
						break;
					}
				}

			}
		}
		/// <summary>
		/// Returns false and writes the ScreenName of the first ladder screen that has no END
		/// instruction into BlockName. Otherwise it returns true and leaves BlockName unchanged.
		/// When there are no ladder screens, the result is true.
		/// </summary>
		public bool IsEndInstructionDefined(ref string BlockName)
		{
			bool retValue = true;
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{

					if (((LadderScreen)_scrManagerScreens[i]).IsEndInstructionDefined() == false)
					{
						BlockName = _scrManagerScreens[i].ScreenName;
						retValue = false;
						break;
					}
				}

			}
			return retValue;
		}
		/// <summary>
		/// Appends one entry to objList for each ladder screen, in list order, holding its block
		/// name, block type and screen number. Non-ladder screens are skipped, and existing entries
		/// in objList are kept.
		/// </summary>
		public void GetLogicBlockInfo(ref ArrayList objList)
		{
			CommonConstants.LadderBlockListInfo objInfo;
			// A single info object is filled again for each screen before it is added.
			objInfo = new CommonConstants.LadderBlockListInfo();
			int count = 0;
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{

					objInfo.BlockName = ((LadderScreen)_scrManagerScreens[i]).BlockName;
					objInfo.BlockType = ((LadderScreen)_scrManagerScreens[i]).BlockType;
					objInfo.ScreenNumber = _scrManagerScreens[i].ScreenNumber;
					objList.Add(objInfo);
				}
			}
		}
		/// <summary>
		/// Builds the same list as GetLogicBlockInfo: block name, block type and screen number for
		/// each ladder screen, appended in list order.
		/// </summary>
		public void GetScreenDetails(ref ArrayList objList)
		{
			CommonConstants.LadderBlockListInfo objInfo;
			objInfo = new CommonConstants.LadderBlockListInfo();
			int count = 0;
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{

					objInfo.BlockName = ((LadderScreen)_scrManagerScreens[i]).BlockName;
					objInfo.BlockType = ((LadderScreen)_scrManagerScreens[i]).BlockType;
					objInfo.ScreenNumber = _scrManagerScreens[i].ScreenNumber;
					objList.Add(objInfo);
				}
			}
		}
		/// <summary>
		/// Asks every ladder screen to rename strBlkName to strNewName inside its own call
		/// instructions, so that callers keep pointing at a renamed block.
		/// </summary>
		public void UpdateBlockName_InCallInstruction(string strBlkName, string strNewName)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).UpdateBlockName_InCallInstruction(strBlkName, strNewName);
				}
			}
		}
		/// <summary>
		/// Every screen is checked, whatever its type, and each one gets its own name and number so
		/// that its findings can be matched back to it.
		/// </summary>
		public void CheckWhileShowingScreenTaskTags(TagManager objTagMnger, NodeManager objNodeMnger, ArrayList objArrList, ArrayList objScreenList)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				_scrManagerScreens[i].CheckWhileShowingScreenTaskTags(objTagMnger, objNodeMnger, objArrList,
					objScreenList, _scrManagerScreens[i].ScreenName, _scrManagerScreens[i].ScreenNumber);
			}
		}

		/// <summary>
		/// Passes the new size, zoom, graphics and color indexes only to Base screens with a screen
		/// number above zero. Here the type is matched by comparing the ScreenType text with the
		/// byte value of ScreenType.Base, not by shifting bits.
		/// </summary>
		public void SetScreenWidthHeight(int Width, int height, float zoomH, float zoomY, Graphics g, int colorSource, int colorDest)
		{
			int actualItems = 0;

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (_scrManagerScreens[TI].ScreenType == Convert.ToByte(ScreenType.Base).ToString())
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].SetScreenWidthHeight(Width, height, zoomH, zoomY, g, colorSource, colorDest);
				}
			}
		}

		/// <summary>
		/// Creates touch keys only on Base screens numbered above zero, using the same text match
		/// on the type as SetScreenWidthHeight.
		/// </summary>
		public void CreateTouchKeysForLocalKeys(int Width, int height, Graphics g)
		{
			int actualItems = 0;

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (_scrManagerScreens[TI].ScreenType == Convert.ToByte(ScreenType.Base).ToString())
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].CreateTouchKeysForLocalKeys(Width, height, g);
				}
			}
		}

		/// <summary>
		/// Replaces tag ID OldID with NewID on every screen numbered above zero, except factory
		/// screens.
		/// </summary>
		public void RepalceTagID(int OldID, int NewID)
		{
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (!CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].RepalceTagID(OldID, NewID);

				}
			}
		}
		/// <summary>
		/// Applies the keypad settings for data entry objects to every screen numbered above zero,
		/// except factory screens.
		/// </summary>
		public void SetDataEntryObjectKeypadSettings()
		{
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (!CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].SetDataEntryObjectKeypadSettings();

				}
			}
		}
		/// <summary>
		/// Deletes screen keys on every screen numbered above zero, except factory screens.
		/// </summary>
		public void DeleteScreenKeys()
		{
			int actualItems = 0;
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (!CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].DeleteScreenKeys();
				}
			}
		}

		/// <summary>
		/// Removes every factory screen. Their numbers are collected first and deleted in a second
		/// loop. Deleting inside the first loop would shift the list under the index and skip
		/// screens.
		/// </summary>
		public void DeleteFactoryScreens()
		{
			int actualItems = 0;

			ArrayList objArrScreenNumbers = new ArrayList();

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{
					objArrScreenNumbers.Add((int)_scrManagerScreens[TI].ScreenNumber);
				}
			}
			for (int i = 0; i < objArrScreenNumbers.Count; i++)
			{
				DeleteScreenNumber((int)objArrScreenNumbers[i]);
			}
		}

		/// <summary>
		/// Removes every Popup screen. The two-step pattern from DeleteFactoryScreens is used here
		/// to keep the list stable while scanning.
		/// </summary>
		public void DeletePopupScreens()
		{
			int actualItems = 0;

			ArrayList objArrScreenNumbers = new ArrayList();
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (_scrManagerScreens[TI].ScreenType == Convert.ToByte(ScreenType.Popup).ToString())
				{
					objArrScreenNumbers.Add((int)_scrManagerScreens[TI].ScreenNumber);
				}
			}
			for (int i = 0; i < objArrScreenNumbers.Count; i++)
			{
				DeleteScreenNumber((int)objArrScreenNumbers[i]);
			}
		}



		/// <summary>
		/// Calls RemoveUnSupportedObjects on a screen only when it is not a factory screen, not a
		/// ladder screen by its number, and numbered above zero.
		/// </summary>
		public void RemoveUnSupportedObjects()
		{
			int actualItems = 0;

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (!CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{

					if (!CommonConstants.IsLadderScreen(_scrManagerScreens[TI].ScreenNumber))
					{
						if (_scrManagerScreens[TI].ScreenNumber > 0)
							_scrManagerScreens[TI].RemoveUnSupportedObjects();
					}

				}
			}
		}

		/// <summary>
		/// Converts color indexes from Source to Dest on every screen numbered above zero, except
		/// factory screens.
		/// </summary>
		public void ConvertColorValues(int Source, int Dest)
		{
			int actualItems = 0;

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				if (!CommonConstants.IsFactoryScreen(_scrManagerScreens[TI].ScreenNumber))
				{
					if (_scrManagerScreens[TI].ScreenNumber > 0)
						_scrManagerScreens[TI].ConvertColorValues(Source, Dest);
				}
			}

		}
		/// <summary>
		/// Does nothing when the current product ID is 1282. Otherwise it adds a popup screen
		/// numbered 64980 that covers the full product screen. It then adds its default objects and
		/// names it. Last, it stores iProductID into ProductDataInfo and sorts the list.
		/// </summary>
		public void AddScreenSavePassScreen(int iProductID, TagManager objTagMgr)
		{
			// The check reads the product ID already in ProductDataInfo, not the iProductID
			// argument.
			if (CommonConstants.ProductDataInfo.iProductID == 1282)
				return;
			Int32 inScreenNumber = 64980; //screensaver screen number

			Screen.Prizm3ScreenHeader objScrHdr = new Screen.Prizm3ScreenHeader();
			// The reserved area is given a fresh array of 11 bytes.
			objScrHdr._Reserved = new Byte[11];
			Shape.EV3Shape objBaseShape = new Shape.EV3Shape();


			objScrHdr.usScreenNumber = Convert.ToUInt16(inScreenNumber);
			objScrHdr._ScreenBgColorIndex = 97;

			objScrHdr._TopLeftX = 0;
			objScrHdr._TopLeftY = 0;

			switch (iProductID)
			{
				// For product IDs 1301 to 1303, the width goes into the bottom-right Y and the
				// height into the bottom-right X, the reverse of the default case.
				case 1301:
				case 1302:
				case 1303:

					objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
					objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
					break;
				default:
					objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
					objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);
					break;
			}

			objScrHdr._AllObjectSize = 0;

			objScrHdr._BasePopupType = 4;//popup screen is chosen

			Screen obj = new Screen(objScrHdr, objBaseShape);
			obj.ProductID = (ProductID)this.ProductID;
			//Write Screen on PLC 
			objScrHdr._BytesForWaitForPLCData = 1;

			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				obj.Gradient = Convert.ToByte(false);
				obj.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
				obj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			}

			obj.Prizm3ScreenStructure = objScrHdr;
			obj.NewlyCreatedScreen = Convert.ToByte(true); //inform this is a newly created screen object
			// The screen is added before its default objects are created, and the progress event
			// is raised with it right away.
			_scrManagerScreens.Add(obj);
			ExportObjProgressEvent(obj);
			//create all the default objects on this screen
			obj.AddObjectsOn_ScreenSaverPswScreen(iProductID, objTagMgr);
			obj.ScreenName = "Screen saver screen";

			// ProductDataInfo is read out, given iProductID and assigned back, so code that runs
			// later sees this product ID.
			CommonConstants.ProductData strtPdetails = new CommonConstants.ProductData();
			strtPdetails = CommonConstants.ProductDataInfo;
			strtPdetails.iProductID = iProductID;
			CommonConstants.ProductDataInfo = strtPdetails;
			//Sort on screen number
			_scrManagerScreens.Sort(CompareScreenNumber);
		}

		/// <summary>
		/// Does nothing when the current product ID is 1282. Otherwise it adds a popup screen
		/// numbered 64979 with background color index 26. The screen always uses the product width
		/// and height, with no swap by product. It then adds the ethernet setting objects, names
		/// the screen, stores iProductID and sorts the list.
		/// </summary>
		public void AddConfigureEthernetSettingScreen(int iProductID, TagManager objTagMgr)
		{
			if (CommonConstants.ProductDataInfo.iProductID == 1282)
				return;
			Int32 inScreenNumber = 64979; //ethernet setting screen number

			Screen.Prizm3ScreenHeader objScrHdr = new Screen.Prizm3ScreenHeader();
			objScrHdr._Reserved = new Byte[11];
			Shape.EV3Shape objBaseShape = new Shape.EV3Shape();


			objScrHdr.usScreenNumber = Convert.ToUInt16(inScreenNumber);
			objScrHdr._ScreenBgColorIndex = 26;

			objScrHdr._TopLeftX = 0;
			objScrHdr._TopLeftY = 0;
			objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
			objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

			objScrHdr._AllObjectSize = 0;

			objScrHdr._BasePopupType = 4;//popup screen is chosen

			Screen obj = new Screen(objScrHdr, objBaseShape);
			obj.ProductID = (ProductID)this.ProductID;
			//Write Screen on PLC 
			objScrHdr._BytesForWaitForPLCData = 1;

			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				obj.Gradient = Convert.ToByte(false);
				obj.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
				obj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			}

			obj.Prizm3ScreenStructure = objScrHdr;
			obj.NewlyCreatedScreen = Convert.ToByte(true); //inform this is a newly created screen object
			_scrManagerScreens.Add(obj);
			ExportObjProgressEvent(obj);
			//create all the default objects on this screen
			obj.AddObjectsOn_ConfigureEthernetSetting(iProductID, inScreenNumber, objTagMgr);
			obj.ScreenName = "Configure EthSetting";

			CommonConstants.ProductData strtPdetails = new CommonConstants.ProductData();
			strtPdetails = CommonConstants.ProductDataInfo;
			strtPdetails.iProductID = iProductID;
			CommonConstants.ProductDataInfo = strtPdetails;
			//Sort on screen number
			_scrManagerScreens.Sort(CompareScreenNumber);
		}

		/// <summary>
		/// Adds a factory-type screen numbered 64978 that covers the full product screen. It has no
		/// product 1282 check. After the default login objects are created, a default screen key
		/// task is added, then iProductID is stored and the list is sorted.
		/// </summary>
		public void AddAccessLevelLoginScreen(int iProductID)
		{
			Int32 inScreenNumber = 64978; //Access login screen number

			Screen.Prizm3ScreenHeader objScrHdr = new Screen.Prizm3ScreenHeader();
			objScrHdr._Reserved = new Byte[11];
			Shape.EV3Shape objBaseShape = new Shape.EV3Shape();


			objScrHdr.usScreenNumber = Convert.ToUInt16(inScreenNumber);
			objScrHdr._ScreenBgColorIndex = 97;

			objScrHdr._TopLeftX = 0;
			objScrHdr._TopLeftY = 0;

			objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
			objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

			objScrHdr._AllObjectSize = 0;

			objScrHdr._BasePopupType = Convert.ToByte(ScreenType.Factory);

			Screen obj = new Screen(objScrHdr, objBaseShape);
			obj.ProductID = (ProductID)this.ProductID;
			//Write Screen on PLC 
			objScrHdr._BytesForWaitForPLCData = 1;

			// For this screen only the background true color is set; gradient settings are left as
			// they were built.
			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				obj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			}

			obj.Prizm3ScreenStructure = objScrHdr;
			obj.NewlyCreatedScreen = Convert.ToByte(true); //inform this is a newly created screen object
			_scrManagerScreens.Add(obj);
			ExportObjProgressEvent(obj);
			//create all the default objects on this login screen
			obj.AddObjectsOn_AccessLevelLoginScreen(iProductID);
			obj.ScreenName = "Access Level Screen";

			//Create Screen Key Task
			obj.CreateDefaultScreenKeyTaskForAccessLevelLoginScreen();

			CommonConstants.ProductData strtPdetails = new CommonConstants.ProductData();
			strtPdetails = CommonConstants.ProductDataInfo;
			strtPdetails.iProductID = iProductID;
			CommonConstants.ProductDataInfo = strtPdetails;
			//Sort on screen number
			_scrManagerScreens.Sort(CompareScreenNumber);
		}

		/// <summary>
		/// Adds a factory-type screen numbered 64977 for changing the password. The steps match
		/// AddAccessLevelLoginScreen, but the gradient is also turned off for these products.
		/// </summary>
		public void AddAccessLevelChangeLoginScreenPassword(int iProductID)
		{
			Int32 inScreenNumber = 64977; //Access pswd change screen number

			Screen.Prizm3ScreenHeader objScrHdr = new Screen.Prizm3ScreenHeader();
			objScrHdr._Reserved = new Byte[11];
			Shape.EV3Shape objBaseShape = new Shape.EV3Shape();


			objScrHdr.usScreenNumber = Convert.ToUInt16(inScreenNumber);
			objScrHdr._ScreenBgColorIndex = 97;

			objScrHdr._TopLeftX = 0;
			objScrHdr._TopLeftY = 0;
			objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
			objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

			objScrHdr._AllObjectSize = 0;

			objScrHdr._BasePopupType = Convert.ToByte(ScreenType.Factory);

			Screen obj = new Screen(objScrHdr, objBaseShape);
			obj.ProductID = (ProductID)this.ProductID;
			//Write Screen on PLC 
			objScrHdr._BytesForWaitForPLCData = 1;

			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				obj.Gradient = Convert.ToByte(false);
				obj.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
				obj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			}

			obj.Prizm3ScreenStructure = objScrHdr;
			obj.NewlyCreatedScreen = Convert.ToByte(true); //inform this is a newly created screen object
			_scrManagerScreens.Add(obj);
			ExportObjProgressEvent(obj);
			//create all the default objects on this login screen
			obj.AddObjectsOn_AccessLevelChangeLoginScreenPassword(iProductID);
			obj.ScreenName = "Change your Password";

			obj.CreateDefaultScreenKeyTaskForAccessLevelLoginScreen();

			CommonConstants.ProductData strtPdetails = new CommonConstants.ProductData();
			strtPdetails = CommonConstants.ProductDataInfo;
			strtPdetails.iProductID = iProductID;
			CommonConstants.ProductDataInfo = strtPdetails;
			//Sort on screen number
			_scrManagerScreens.Sort(CompareScreenNumber);
		}

		/// <summary>
		/// Adds a Base screen numbered 49000 with background color index 26. No default objects are
		/// created, but it gets the same default screen key task as the login screens. iProductID
		/// is stored and the list is sorted.
		/// </summary>
		public void AddBatchEntryScreen(int iProductID)
		{
			Int32 inScreenNumber = 49000; //Access batch screen number

			Screen.Prizm3ScreenHeader objScrHdr = new Screen.Prizm3ScreenHeader();
			objScrHdr._Reserved = new Byte[11];
			Shape.EV3Shape objBaseShape = new Shape.EV3Shape();


			objScrHdr.usScreenNumber = Convert.ToUInt16(inScreenNumber);
			objScrHdr._ScreenBgColorIndex = 26;

			objScrHdr._TopLeftX = 0;
			objScrHdr._TopLeftY = 0;
			objScrHdr._BottomRightX = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenWidth);
			objScrHdr._BottomRightY = Convert.ToInt16(CommonConstants.ProductDataInfo.ScreenHeight);

			objScrHdr._AllObjectSize = 0;

			objScrHdr._BasePopupType = Convert.ToByte(ScreenType.Base);

			Screen obj = new Screen(objScrHdr, objBaseShape);
			obj.ProductID = (ProductID)this.ProductID;
			//Write Screen on PLC 
			objScrHdr._BytesForWaitForPLCData = 1;

			if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
			{
				obj.Gradient = Convert.ToByte(false);
				obj.GradientTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
				obj.uiScreenBgTrueColor = (uint)Color.FromArgb(255, 255, 255, 255).ToArgb();
			}

			obj.Prizm3ScreenStructure = objScrHdr;
			obj.NewlyCreatedScreen = Convert.ToByte(true); //inform this is a newly created screen object
			_scrManagerScreens.Add(obj);
			ExportObjProgressEvent(obj);
			obj.ScreenName = "Batch Entry Screen";


			obj.CreateDefaultScreenKeyTaskForAccessLevelLoginScreen();
			CommonConstants.ProductData strtPdetails = new CommonConstants.ProductData();
			strtPdetails = CommonConstants.ProductDataInfo;
			strtPdetails.iProductID = iProductID;
			CommonConstants.ProductDataInfo = strtPdetails;
			//Sort on screen number
			_scrManagerScreens.Sort(CompareScreenNumber);
		}


		/// <summary>
		/// Appends "_1", "_2" and so on to strBlockName until IsBlockNamePresent no longer finds
		/// the name. For example, "Main" returns "Main_1", or "Main_2" when "Main_1" exists. The
		/// type argument is not read.
		/// </summary>
		public string GetNewBlockName(string strBlockName, int type)
		{
			int cnt = 1;
			string strtmp = "";

			strtmp = strBlockName + "_" + cnt.ToString();
			while (IsBlockNamePresent(strtmp) == true)
			{
				cnt++;
				strtmp = strBlockName + "_" + cnt.ToString();
			}
			return strtmp;
		}
		//If the new string name already exists, then get new string
		public string GetBlockName(string strName)
		{
			// If strName is free, it is returned as is; otherwise a numbered name is made from it,
			// such as "Main_1".
			string strtmp = "";
			if (IsBlockNamePresent(strName) == true)
			{
				strtmp = GetNewBlockName(strName, 1);
			}
			else
				strtmp = strName;
			return strtmp;
		}
		/// <summary>
		/// For type 0 or 1 only, this returns the block names of ladder screens whose BlockType
		/// equals type and whose IEC block type is SFC or MN_SFC. Any other type gives an empty
		/// list.
		/// </summary>
		public ArrayList GetSFCBlockList(int type)
		{
			ArrayList objList = new ArrayList();
			int count = 0;
			if (type == 0 || type == 1)
			{
				for (int i = 0; i < _scrManagerScreens.Count; i++)
				{
					Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
					ScrType >>= 6;
					if (ScrType == (Byte)ScreenType.LadderScreen)
					{
						if (type == ((LadderScreen)_scrManagerScreens[i]).BlockType)
						{
							if (((LadderScreen)_scrManagerScreens[i]).IECBlockType == (Byte)CommonConstants.IECBlockType.IEC_SFC ||
								((LadderScreen)_scrManagerScreens[i]).IECBlockType == (Byte)CommonConstants.IECBlockType.IEC_MN_SFC)
								objList.Add(((LadderScreen)_scrManagerScreens[i]).BlockName);
						}
					}
				}
			}
			return objList;
		}
		/// <summary>
		/// Reads debug step data from the first screen with that number and returns its result, or
		/// false when no screen matches. The matching screen must be a LadderScreen, or the cast
		/// throws.
		/// </summary>
		public bool GetDedugStepInfo(int screenNumber, ref CommonConstants.DebugStepInfo objInfo)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					return ((LadderScreen)_scrManagerScreens[i]).GetDedugStepInfo(ref objInfo);
				}
			}
			return false;
		}

		/// <summary>
		/// Runs the find on each ladder screen in list order, so all matches are added to objList
		/// in that order.
		/// </summary>
		public void FindIn_Instruction(string strFind, uint flags, ref ArrayList objList)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).FindIn_Instruction(strFind, flags, ref objList);
				}
			}
		}

		/// <summary>
		/// Resets breakpoint data of the given type on every ladder screen.
		/// </summary>
		public void ResetBreakPointInfo(int type)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).ResetBreakPointInfo(type);
				}
			}
		}
		/// <summary>
		/// Unlike the getters, this does not stop at the first match: every screen with that number
		/// gets the breakpoint data, and each one must be a LadderScreen.
		/// </summary>
		public void SetBreakPointInfo(int screenNumber, uint ID, int type, bool b1, bool b2, long address)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					((LadderScreen)_scrManagerScreens[i]).SetBreakPointInfo(ID, type, b1, b2, address);
				}
			}
		}
		/// <summary>
		/// Returns the breakpoint result and address from the first screen with that number, or
		/// false with address unchanged when none matches.
		/// </summary>
		public bool GetBreakPointInfo(int screenNumber, ref long address)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					return ((LadderScreen)_scrManagerScreens[i]).GetBreakPointInfo(ref address);
				}
			}
			return false;
		}

		/// <summary>
		/// Only ladder screens are checked for the number, so a non-ladder screen with the same
		/// number is skipped rather than cast. The loop stops after the first match.
		/// </summary>
		public void Refresh_LadderInstruction_Step(int pScreenNumber, int Type, string TagAddress, double TagValue, Rectangle objClientRect)
		{
			for (int k = 0; k < _scrManagerScreens.Count; k++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[k].ScreenType);
				ScrType >>= 6;

				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					if (_scrManagerScreens[k].ScreenNumber == pScreenNumber)
					{
						((LadderScreen)_scrManagerScreens[k]).Refresh_LadderInstruction_Step(Type, TagAddress, TagValue, objClientRect);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Adds up the breakpoint counts of all ladder screens, giving 0 when there are none.
		/// </summary>
		public int GetBreakPointCount()
		{
			int count = 0;

			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					count = count + ((LadderScreen)_scrManagerScreens[i]).GetBreakPointCount();
				}
			}
			return count;
		}
		/// <summary>
		/// Changes the break and step flags for object ID on the first screen with that number;
		/// nothing happens when none matches.
		/// </summary>
		public void ModifyBreakPoint(int screenNumber, int ID, bool shBreak, bool shStep)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					((LadderScreen)_scrManagerScreens[i]).ModifyBreakPoint(ID, shBreak, shStep);
					break;
				}
			}
		}
		/// <summary>
		/// Clears breakpoints on every ladder screen.
		/// </summary>
		public void RemoveAllBreakPoints()
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).RemoveAllBreakPoints();
				}
			}
		}
		/// <summary>
		/// Returns false when no screen has that number. Otherwise it returns the answer from the
		/// first match, which must be a LadderScreen.
		/// </summary>
		public bool IsBreakPointDefined(int screenNumber)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					return ((LadderScreen)_scrManagerScreens[i]).IsBreakPointDefined();
				}
			}
			return false;
		}
		/// <summary>
		/// Forwards StepAddress to the first screen with that number and returns its result. ID and
		/// NextStepAddr are set only by that screen; when none matches, the result is false and
		/// both stay unchanged.
		/// </summary>
		public bool GetNextStepObjectID(int screenNumber, long StepAddress, ref int ID, ref long NextStepAddr)
		{
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == screenNumber)
				{
					return ((LadderScreen)_scrManagerScreens[i]).GetNextStepObjectID(StepAddress, ref ID, ref NextStepAddr);
				}
			}
			return false;
		}

		/// <summary>
		/// Appends the breakpoints of every ladder screen to objList in list order.
		/// </summary>
		public void GetBreakPointList(ref ArrayList objList)
		{
			int count = 0;

			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[i].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					((LadderScreen)_scrManagerScreens[i]).GetBreakPointList(ref objList);
				}
			}
		}



		/// <summary>
		/// Returns the first screen with that number. When none matches, it returns a new empty
		/// Screen, so the result is never null; the caller has to tell the two apart by the
		/// screen's contents.
		/// </summary>
		public Screen GetScreenDataForHistorical(int ScreenNumber)
		{
			Screen objInfo = new Screen();
			for (int i = 0; i < _scrManagerScreens.Count; i++)
			{
				if (_scrManagerScreens[i].ScreenNumber == ScreenNumber)
				{
					objInfo = _scrManagerScreens[i];
					break;
				}
			}
			return objInfo;
		}

		//Subroutine block on 'Initialisation' as well as 'Repeat' block is not allowed 
		public void CheckForMultiple_SubroutineCalls(ref ArrayList arrErrorList)
		{
			// The flags are kept across the whole scan. The error is raised on the screen where
			// both become true, and that is the only error added.
			bool boolSetInit = false;
			bool boolSetRepeat = false;

			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[TI].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					// A block is counted only when it is an Initialization or Repeat block that
					// holds a call instruction.
					if (((LadderScreen)_scrManagerScreens[TI]).BlockType ==
						(int)CommonConstants.BlockType.INITIALIZATION)
					{
						if (((LadderScreen)_scrManagerScreens[TI]).IsCall_InstructionDefined())
							boolSetInit = true;
					}
					else if (((LadderScreen)_scrManagerScreens[TI]).BlockType ==
						(int)CommonConstants.BlockType.REPEAT)
					{
						if (((LadderScreen)_scrManagerScreens[TI]).IsCall_InstructionDefined())
							boolSetRepeat = true;
					}
					if (boolSetInit && boolSetRepeat)
					{
						((LadderScreen)_scrManagerScreens[TI]).AddError_SubroutineCall(ref arrErrorList);
						return;
					}
				}
			}
		}

		//Based on 'HW_Interrupt' funcction call, checking for which HW interrupt Channels are used in which interrupt block.
		public void GetHWIntr_UsedChannelList(int screenNumber, ref ArrayList objList)
		{
			// Adds the channel number of every channel entry in each ladder screen except the one
			// numbered screenNumber. The same channel can be added more than once when several
			// blocks use it.
			int index = 0;
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[TI].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					if (_scrManagerScreens[TI].ScreenNumber != screenNumber)
					{
						ArrayList arrList = ((LadderScreen)_scrManagerScreens[TI]).m_ListChannelInfo;
						for (int i = 0; i < arrList.Count; i++)
						{
							Byte btChannel = ((CommonConstants.HWChannel_ConfigInfo)arrList[i]).btChannelNumber;
							objList.Add(btChannel);
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks each hardware interrupt ladder block, in list order, to write its data to
		/// objFileStream. Each block gets a number counted from 1, so the first such block writes
		/// with index 1, the next with 2, and so on.
		/// </summary>
		public void WriteHWIntr_BlockInfo_IEC(System.IO.FileStream objFileStream)
		{
			int index = 0;
			for (int TI = 0; TI < _scrManagerScreens.Count; ++TI)
			{
				Byte ScrType = Convert.ToByte(_scrManagerScreens[TI].ScreenType);
				ScrType >>= 6;
				if (ScrType == (Byte)ScreenType.LadderScreen)
				{
					if (((LadderScreen)_scrManagerScreens[TI]).BlockType ==
						(int)CommonConstants.BlockType.HARDWARE_INTERRUPT)
					{
						index++;
						((LadderScreen)_scrManagerScreens[TI]).WriteHWIntr_BlockInfo_IEC(objFileStream, index);
					}
				}
			}
		}
	}
}
