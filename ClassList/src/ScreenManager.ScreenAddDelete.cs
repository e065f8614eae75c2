#region NameSpaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Data;
namespace ClassList {
	#endregion	
	#region ScreenManager Class
	public partial class ScreenManager {

        /// <summary>
		/// This method is used to update template screen info to import screen .When Import screen is Deleted 
		/// from EV.
		/// </summary>
        /// <param name="objScreen">Screen obj  which has its associated screen numbers to be renamed</param>
        /// <remarks></remarks>
          public void updateTemplateScreenInfoImportScreen(Screen OldScreen, ushort ScreenNumber, string screenName)
        {
            for (int i = 0; i < _scrManagerScreens.Count; ++i)
            {
                int iCount = _scrManagerScreens[i].AsscoiatedScreenNumberList.Count;

                for (int j = 0; j < iCount; ++j)
                {

                    // AsscoiatedScreenNumberList and Templates are parallel by index; an entry is
                    // renamed only when both the number and the name at the same position match
                    // the old screen.
                    if (Convert.ToInt32(_scrManagerScreens[i].AsscoiatedScreenNumberList[j]) == OldScreen.ScreenNumber && Convert.ToString(_scrManagerScreens[i].Templates[j]) == OldScreen.ScreenName)
                    {
                        _scrManagerScreens[i].AsscoiatedScreenNumberList[j] = ScreenNumber;
                        _scrManagerScreens[i].Templates[j] = screenName;

                    }
                }
            }
        }

        /// <summary>
        /// This method is used to remove reference of Template Screen to import screens list
        /// </summary>
        /// <param name="objScreen">Screen object whose reference to be removed</param>
        public void RemoveRefrenceofTemplateScreenFromImportScreenList(Screen objScreen)
        {
            //Find the Screen from screen list.
            for (int i = 0; i < _scrManagerScreens.Count; ++i)
            {
                int iCount = _scrManagerScreens[i].AsscoiatedScreenNumberList.Count;
                for (int j = 0; j < _scrManagerScreens[i].AsscoiatedScreenNumberList.Count; ++j)
                {
                    //Remove model number of the template screen from the template screen list of the Import screen
                    if (Convert.ToInt32(_scrManagerScreens[i].AsscoiatedScreenNumberList[j]) == objScreen.ScreenNumber)
                    {
                        // The later template slots move down one place and the last slot is set to
                        // "None", so the Templates array keeps its fixed length and stays parallel
                        // to the number list as it shrinks.
                        _scrManagerScreens[i].AsscoiatedScreenNumberList.RemoveAt(j);
                        //Remove name of the template screen from the template screen list of the import screen.
                        for (int k = 0; k < _scrManagerScreens[i].Templates.Length; k++)
                        {
                            if (Convert.ToString(_scrManagerScreens[i].Templates[k]) == objScreen.ScreenName)
                            {
                                for (int m = k; m < _scrManagerScreens[i].Templates.Length - 1; m++)
                                    _scrManagerScreens[i].Templates[m] = _scrManagerScreens[i].Templates[m + 1];
                                _scrManagerScreens[i].Templates[_scrManagerScreens[i].Templates.Length - 1] = "None";
                                // NoOfTemplates counts the named template slots; when it reaches
                                // 0, UseTemplate is cleared below.
                                --_scrManagerScreens[i].NoOfTemplates;
                                break;
                            }
                        }
                        --j;
                    }
                }
                // If template screen list is empty set the use template to false.
                if (_scrManagerScreens[i].NoOfTemplates == 0)
                    _scrManagerScreens[i].UseTemplate = false;
            }
        }

		/// <summary>
		/// This method is used to check whether screen name is already exist or not.
		/// </summary>
		/// <param name="pScreenName">Screen Name</param>
		/// <returns>True if Screen Name already exists.False is Screen name does not exist</returns>
		/// <remarks></remarks>
		public bool IsScreenNamePresent(String pScreenName) {
			// Linear search; the first screen with an equal name, compared case-sensitively, gives
			// true.
			for(int i = 0; i < _scrManagerScreens.Count; ++i) {
				if(_scrManagerScreens[i].ScreenName == pScreenName) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method is used to check whether screen Number is already exist or not.
		/// </summary>
		/// <param name="pintScreenNumber">Screen Number</param>
		/// <returns>True if Screen Number already exists.False is Screen name does not exist</returns>
		/// <remarks></remarks>
		public bool IsScreenNumberPresent(int pintScreenNumber) {
			for(int i = 0; i < _scrManagerScreens.Count; ++i) {
				if(_scrManagerScreens[i].ScreenNumber == pintScreenNumber) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method returns base screen  number of the screens in the screens Manager
		/// </summary>
		/// <returns>Base screen number</returns>
		/// <remarks></remarks>
		public List<int> GetBaseScreenNumbersList() {
			List<int> oArrayList = new List<int>();
			for(int i = 0; i < _scrManagerScreens.Count; i++) {
				// Only type "0" (base) screens are collected, and screen number 0 is always
				// excluded.
				if(_scrManagerScreens[i].ScreenType == "0") {
					if(_scrManagerScreens[i].ScreenNumber != 0)
						oArrayList.Add(_scrManagerScreens[i].ScreenNumber);
				}
			}
			return oArrayList;
		}

		/// <summary>
		/// This method is used to Assign default task to new task
		/// </summary>
		/// <param name="pTaskID">ID of the task for which default task to be assigned</param>
		/// <remarks></remarks>
		public bool AssignDefaultTask(int pTaskID) {
			// pTaskID must exist in TaskManager; the result index is used without a check.
			int i = TaskManager.GetTaskIDIndex(pTaskID);
			 Task task= (Task)TaskManager.TaskManagerTasks[ i];
			TaskCode code = (TaskCode)(task.TaskCode);
			bool Flg = false;

			switch(code) {
				case TaskCode.CopyRecipeToPLCBlock:
				case TaskCode.CopyPLCBlockToRecipe:
					Flg = false;
					break;
				case TaskCode.KeySpecificTask:
					Flg = true;
					break;
				case TaskCode.GoToScreen:
					List<int> oArrayList = GetBaseScreenNumbersList();
					if(oArrayList.Count > 0) {
						 // GoToScreen defaults to the first base screen in list order, which is
						 // the lowest number while the list is kept sorted. With no base screen,
						 // the task cannot be assigned and false is returned.
						 task.ScreenNumber = (ushort)oArrayList[0];
						Flg = true;
					} else {
						Flg = false;
					}
					break;
				case TaskCode.GoToPopUpScreen:
					// A popup target that already exists is kept; otherwise the first popup screen
					// is used, and false is returned when there is none.
					if(IsScreenNumberPresent(task.ScreenNumber) == false) {
						List<int> oPopUpArrayList = GetPopUpScreenNumbersList();
						if(oPopUpArrayList.Count > 0) {
							task.ScreenNumber = (ushort)oPopUpArrayList[0];
							Flg = true;
						} else {
							Flg = false;
						}
					} else {
						Flg = true;
					}
					break;
				case TaskCode.WriteValueToTag:
				case TaskCode.AddaConstValueToTag:
				case TaskCode.SubaConstValueFromTag:
				case TaskCode.SubTagBFromTagA:
				case TaskCode.AddTagBToTagA:
				case TaskCode.SwapTagAandTagBBoth:
				case TaskCode.TurnBitOn:
				case TaskCode.TurnBitOff:
				case TaskCode.ToggleBit:
				case TaskCode.CopyTagBToTagA:
				case TaskCode.CopyTagToSTR:
				case TaskCode.CopyTagToLED:
				case TaskCode.Wait:
					Flg = true;
					break;
				default:
					Flg = true;
					break;
			}
			return Flg;
		}

		/// <summary>
		/// This method is used to change screen texts for each and every
		/// screen according to the language change.
		/// </summary>
		/// <remarks></remarks>
		public void UpdateTextForLanguge() {
			for (int i = 0; i < _scrManagerScreens.Count; ++i) {
				// Screen number 0 and factory screens keep their text, but every screen is still
				// marked dirty.
				if (_scrManagerScreens[i].ScreenNumber != 0 && _scrManagerScreens[i].ScreenType != Convert.ToInt32(ScreenType.Factory).ToString()) {
					_scrManagerScreens[i].UpdateTextForLanguage();
				}
				_scrManagerScreens[i].DirtyFlag = true;
			}
		}
        /// <summary>
        /// This method is used to set language id for all the objects in screen
        /// this method is applicable for prizm products only
        /// </summary>
        public void SetLangaugeID(List<CommonConstants.LanguageInformation> pLanguageInfoList)
        {
            for (int i = 0; i < _scrManagerScreens.Count; ++i)
            {
                // The same screens as in the language text update are skipped here.
                if (_scrManagerScreens[i].ScreenNumber != 0 && _scrManagerScreens[i].ScreenType != Convert.ToInt32(ScreenType.Factory).ToString())
                {
                    _scrManagerScreens[i].SetLanguageID(pLanguageInfoList);
                }
            }
        }


		/// <summary>
		/// This method is called from sort method to compare the screen numbers
		/// </summary>
		/// <param name="pScreen1">First Screen obj </param>
		/// <param name="pScreen2">Second Screen obj</param>
		/// <returns>integer depending upon the result</returns>
		/// <remarks></remarks>
		private static int CompareScreenNumber(Screen pScreen1, Screen pScreen2) {
			// This gives ascending screen-number order for List.Sort. Sort is not stable, so
			// screens with equal numbers may swap.
			if (pScreen1.ScreenNumber == pScreen2.ScreenNumber) {
				return 0;
			} else if (pScreen1.ScreenNumber > pScreen2.ScreenNumber) {
				return 1;
			} else {
				return -1;
			}
		}

		/// <summary>
		/// This method is used dump all screens information to the given file stream
		/// </summary>
		/// <param name="fileStream">File STream to which ScrMgr information to be dumped</param>
		/// <remarks></remarks>
		public void WriteScreenDownloadableInfo(FileStream pFileStream, short pProductID) {
			WriteScreenObjInfo(pFileStream, pProductID);
		}

		/// <summary>
		/// This method is used dump all screens information to the given file stream
		/// </summary>
		/// <param name="fileStream">File STream to which ScrMgr information to be dumped</param>
		/// <remarks></remarks>
		public void WriteScreenDownloadableInfoXML(FileStream pFileStream, short pProductID) {
			WriteScreenInfoXML(pFileStream, pProductID);
		}

		/// <summary>
		/// This method is used to read screen names and descriptions for non downloadable
		/// screens for the given file
		/// </summary>
		/// <param name="fileStream">File from which to be read</param>
		/// <remarks></remarks>
		public void ReadPrizm3NonDownloadableScrInfo(FileStream pFileStream, Int32 pTotalScreens) {
            System.Text.ASCIIEncoding oEncoding = new System.Text.ASCIIEncoding();
			int i;
			byte[] btReadTempArray1 = new byte[1];
			byte[] btReadTempArray2 = new byte[21];
			byte[] btReadTempArray3 = new byte[101];
			string strScreenInfo = "";
			int iIndexOfNull = 0;
			for (i = 0; i < pTotalScreens; i++) {
				//reading screen name
				pFileStream.Read(btReadTempArray1, 0, 1);
				// The length byte says how many name bytes follow; it must be at most 21, since
				// Stream.Read throws when the count runs past the 21-byte buffer.
				pFileStream.Read(btReadTempArray2, 0, Convert.ToInt32(btReadTempArray1.GetValue(0)));
				//reading screen description
				pFileStream.Read(btReadTempArray1, 0, 1);
				pFileStream.Read(btReadTempArray3, 0, Convert.ToInt32(btReadTempArray1.GetValue(0)));
				strScreenInfo = oEncoding.GetString(btReadTempArray2);
                // GetString on the 21-byte buffer always gives 21 characters, so the name ends at
                // the first null. For example, a null at index 7 removes 21 - 7 = 14 characters
                // and leaves a 7-character name.
                iIndexOfNull = strScreenInfo.IndexOf('\0');

                // Extract screen name only upto length valid till null character
                if (iIndexOfNull != -1) 
                    strScreenInfo = strScreenInfo.Remove(iIndexOfNull, 21 - iIndexOfNull);
                
                // Previously screen name/desc with blank values were over-writing screen counter value name/desc - check screen name not blank
                if (strScreenInfo.Trim() != "")
                    if (i < this._scrManagerScreens.Count)
                        this._scrManagerScreens[i].ScreenName = strScreenInfo;
				
                // The description is cut at its first null in the same way, over the 101-byte
                // buffer.
                strScreenInfo = oEncoding.GetString(btReadTempArray3);
				iIndexOfNull = strScreenInfo.IndexOf('\0');
                if (iIndexOfNull != -1)
                    strScreenInfo = strScreenInfo.Remove(iIndexOfNull, 101 - iIndexOfNull);

                if (i < this._scrManagerScreens.Count)
					this._scrManagerScreens[i].ScreenDescription = strScreenInfo;

				// The buffers are zeroed between records so that a shorter record does not keep
				// the tail bytes of the previous one. The null search above depends on those
				// trailing zeros.
				Array.Clear(btReadTempArray1, 0, btReadTempArray1.Length);
				Array.Clear(btReadTempArray2, 0, btReadTempArray2.Length);
				Array.Clear(btReadTempArray3, 0, btReadTempArray3.Length);
			}

			btReadTempArray1 = null;
			btReadTempArray2 = null;
			btReadTempArray3 = null;

			FileInfo fileInfo = new FileInfo(pFileStream.Name);
			// This strips the extension from the project path; for example "D:\p\proj.ext" gives
			// "D:\p\proj", and the screen files are looked for in "D:\p\proj\Screens".
			string FileNamWoutExt = pFileStream.Name.Remove(pFileStream.Name.LastIndexOf(fileInfo.Extension));
			string ScrPath = FileNamWoutExt + "\\Screens";
			// Both lists come from the same folder and are paired by index: entry i of the number
			// list names the .obj file for entry i of the name list.
			ArrayList arRetrUnsortedScrnNoList = ScreenNames(ScrPath, 0);
			ArrayList arRetrUnsortedScreenNameList = ScreenNames(ScrPath, 1);
			if (Directory.Exists(ScrPath)) {
				for (int i1 = 0; i1 < arRetrUnsortedScreenNameList.Count; i1++) {
					// The name is applied to the screen at the same list position, so this relies
					// on the screen list and the folder lists being in the same order.
					string ScreenPath = ScrPath + "\\" + arRetrUnsortedScrnNoList[i1].ToString() + ".obj";
					if (File.Exists(ScreenPath)) {
						_scrManagerScreens[i1].ScreenName = arRetrUnsortedScreenNameList[i1].ToString();
					} else {
						arRetrUnsortedScreenNameList.RemoveAt(i1);
						arRetrUnsortedScrnNoList.RemoveAt(i1);
					}
				}
			}
		}

		#region "Floating Objects Support"
		//Added to support floating objects
		/// <summary>
		/// We are adding this method to support Floating Objects, In this method we passing screen number of 
		/// whose associated screen number list if it is there, then we are draw the associated screens
		/// and then after that we are drawing the passed screen number.
		/// </summary>
		/// <param name="pG">Graphics Object</param>
		/// <param name="pScreenNumber">Screen Number</param>
		/// <param name="pFormObject">Devide contex here it is a form object</param>
		/// <remarks></remarks>
		public void DrawShapes(Graphics pG, int pScreenNumber, Form pFormObject) {
			int iIndex = -1;
			int iIndex2 = -1;
			iIndex = GetScreenIndex(pScreenNumber);
			if (iIndex != -1) {
				if (_scrManagerScreens[iIndex].AsscoiatedScreenNumberList.Count > 0) {
					for (int i = 0; i < _scrManagerScreens[iIndex].AsscoiatedScreenNumberList.Count; i++) {
						iIndex2 = GetAssociatedScreenIndex(Convert.ToInt32(_scrManagerScreens[iIndex].AsscoiatedScreenNumberList[i]));
						if (iIndex2 != -1)
							_scrManagerScreens[iIndex2].DrawShapes(pG, pFormObject, false);
					}

				}
				iIndex = GetScreenIndex(pScreenNumber);
				_scrManagerScreens[iIndex].DrawShapes(pG, pFormObject, true);
			}
		}
		/// <summary>
		///  This function is used to get the updated analog objects
		/// </summary>
		/// <param name="pG">Graphics Object</param>
		/// <param name="pScreenNumber">Screen Number</param>
		/// <param name="pPreviewAssociatedList">Shape Objects</param>
		/// <param name="pFormObject">Devide contex here it is a form object</param>
		/// <remarks></remarks>
		public void DrawShapes(Graphics pG, int pScreenNumber, List<uint> pPreviewAssociatedList, Form pFormObject) {
			int iIndex = -1;
			int iIndex2 = -1;
			iIndex = GetScreenIndex(pScreenNumber);
			if (iIndex != -1) {
				if (pPreviewAssociatedList.Count > 0) {
					for (int i = 0; i < pPreviewAssociatedList.Count; i++) {
						iIndex2 = GetAssociatedScreenIndex(Convert.ToInt32(pPreviewAssociatedList[i]));
						if (iIndex2 != -1)
							_scrManagerScreens[iIndex2].DrawShapes(pG, pFormObject, false);
					}

				}
				iIndex = GetScreenIndex(pScreenNumber);
				_scrManagerScreens[iIndex].DrawShapes(pG, pFormObject, true);
			}
		}
		#endregion
		/// <summary>
		/// This method is used to get the total number of screens
		/// </summary>
		/// <returns>Integer the number of screens in the screen manager</returns>
		/// <remarks></remarks>
		public int GetTotalNumberOfScreens() {
			int iTotalScreens = 0;
			for (int i = 0; i < _scrManagerScreens.Count; ++i) {
				int tempSTyp = Convert.ToInt32(_scrManagerScreens[i].ScreenType);
				// The screen type keeps its kind in the top two bits, so shifting by 6 isolates
				// it. GSM and SMS screens are created with 0x80, and 0x80 >> 6 = 2, so they are
				// left out of the total.
				tempSTyp >>= 6;
				if (tempSTyp != 2) {
					if (CommonConstants.PasswordScreenDisplay)
						++iTotalScreens;
					else
						++iTotalScreens;

				}
			}
			return iTotalScreens;
		}

		/// <summary>
		/// This method is used to handle mouse moves on the toplevel form
		/// </summary>
		/// <param name="sender">Form object</param>
		/// <param name="e">Mouse Event Args</param>
		/// <remarks></remarks>
		public void OnMouseMove(object sender, MouseEventArgs e, int pScreenNumber, Form f) {
			int i;
			int iIndex = -1;
			// The first screen with a matching number gets the event; an unknown number ignores
			// it.
			for (i = 0; i < _scrManagerScreens.Count; ++i) {
				if (_scrManagerScreens[i].ScreenNumber == pScreenNumber) {
					iIndex = i;
					break;
				}
			}
			if (iIndex != -1) {
				_scrManagerScreens[iIndex].OnMouseMove(sender, e, f);
			}
		}
		/// <summary>
		/// This method is used to handle mouse down on the toplevel form
		/// </summary>
		/// <param name="sender">Form object</param>
		/// <param name="e">Mouse Event Args</param>
		/// <remarks></remarks>
		public void OnMouseDown(object sender, MouseEventArgs e, int pScreenNumber, Form f) {
			int i;
			int iIndex = -1;
			for (i = 0; i < _scrManagerScreens.Count; ++i) {
				if (_scrManagerScreens[i].ScreenNumber == pScreenNumber) {
					iIndex = i;
					break;
				}
			}
			if (iIndex != -1) {
				//Not allowing user to drop lable objects on data entry register screens as we should be able to draw only user lables on data entry
				//registers.
                if (((CommonConstants.DRAWOBJECT == DrawingObjects.DATAENTRYREGISTER) || (CommonConstants.DRAWOBJECT == DrawingObjects.DATAENTRYCOIL)) && (pScreenNumber > 65001 && pScreenNumber <= 65534)) {
                //Keypad check is included to avoid having keypad in popup screens since keypad works for only 16bit values. INTOUCH-7127
				} else if ((CommonConstants.DRAWOBJECT == DrawingObjects.KEYPAD || CommonConstants.DRAWOBJECT == DrawingObjects.ASCIIKEYPAD || CommonConstants.DRAWOBJECT == DrawingObjects.CUSTOMKEYPAD || CommonConstants.DRAWOBJECT == DrawingObjects.KEYPADWITHTAG) && CommonConstants.IsPopUpScreen(pScreenNumber) && _scrManagerScreens[iIndex].IsScreenContainsKeypadObject()) {
					// Clearing the drawing tool and operation drops the pending keypad placement,
					// so the click places nothing on a popup that already holds a keypad.
					CommonConstants.DRAWOBJECT = DrawingObjects.NOOBJECT;
					CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
				} else {
					_scrManagerScreens[iIndex].OnMouseDown(sender, e, f);
				}
			}
		}
		/// <summary>
		/// This method is used to handle mouse up on the toplevel form
		/// </summary>
		/// <param name="sender">Form object</param>
		/// <param name="e">Mouse Event Args</param>
		/// <remarks></remarks>
		public void OnMouseUp(object sender, MouseEventArgs e, int pScreenNumber) {
			int i;
			int iIndex = -1;
			for (i = 0; i < _scrManagerScreens.Count; ++i) {
				if (_scrManagerScreens[i].ScreenNumber == pScreenNumber) {
					iIndex = i;
					break;
				}
			}
			if (iIndex != -1) {
				_scrManagerScreens[iIndex].OnMouseUp(sender, e);
			}
		}

		/// <summary>
		/// 03/21/2006
		/// This method is used to add new screen. In this method we are passing the
		/// values in an array, which we are getting it by calling the
		/// GetNewScreenDetails() method in frmMenu.cs file
		/// </summary>
		/// <param name="screenName">Screen Info</param>
		/// <remarks></remarks>
		public void AddNewScreen(CommonConstants.ScreenInfo pScreenInfo) {
			//Create the new screen and add it to the screen manager
			Screen.Prizm3ScreenHeader tempScreenHdr = new Screen.Prizm3ScreenHeader();
			tempScreenHdr._Reserved = new byte[11];
			Shape.EV3Shape tempShape = new Shape.EV3Shape();

			tempScreenHdr.usScreenNumber = pScreenInfo.usScrNumber;
			tempScreenHdr._ScreenBgColorIndex = pScreenInfo.btBGColor;
			tempScreenHdr._Password = pScreenInfo.sPassword;
			tempScreenHdr._BasePopupType = pScreenInfo.btScrType;
			tempScreenHdr._TopLeftX = pScreenInfo.sTopLeftX;
			tempScreenHdr._TopLeftY = pScreenInfo.sTopLeftY;
			// The bottom-right corner is the top-left corner plus the size; for example, 10 + 320
			// gives 330. Convert.ToInt16 throws OverflowException above 32767.
			tempScreenHdr._BottomRightX = Convert.ToInt16(pScreenInfo.sWidth + pScreenInfo.sTopLeftX);
			tempScreenHdr._BottomRightY = Convert.ToInt16(pScreenInfo.sHeight + pScreenInfo.sTopLeftY);
			// Convert.ToUInt16 throws OverflowException for negative values.
			tempScreenHdr._CharactersToPrint = Convert.ToUInt16(pScreenInfo.sCharactersToPrint);
			tempScreenHdr._ScreenPrintColumns = Convert.ToUInt16(pScreenInfo.sScreenPrintColumns);
			tempScreenHdr._BytesForWaitForPLCData = 1;

			Screen scr = new Screen(tempScreenHdr, tempShape);
			scr.Prizm3ScreenStructure = tempScreenHdr;

            scr.ProductID = (ProductID)this.ProductID;

            if (CommonConstants.IsAccessLvlsupported(CommonConstants.ProductDataInfo.iProductID))
            {
                // The access level is stored only for products that support access levels.
                scr._accessLevelScreen = Convert.ToUInt16(pScreenInfo.accessLevelScr);
            }
           

            scr.Gradient = pScreenInfo.btGradient;
            //Added to support true color changes.
            scr.GradientTrueColor = pScreenInfo.uiGradientTrueColor;
            scr.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;

			scr.ScreenName = pScreenInfo.strScrName;
			scr.ScreenDescription = pScreenInfo.strDescription;
			scr.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;
			//Setting dummy intial value licence, serial number
			scr.setTempData(30);
			_scrManagerScreens.Add(scr);
			// Sorting after each add keeps the list in ascending screen-number order, which
			// GoToScreen defaults and template lookups rely on for their order.
			_scrManagerScreens.Sort(CompareScreenNumber);
			ExportObjProgressEvent(scr);
			DirtyFlag = true;
		}
		/// <summary>
		/// 03/21/2006
		/// This method is used to Update screen.In this method arrayOfValues contains old
		/// value of selected screen, it will pass to frmModifyScreen and gets the updated
		/// values and removes the old screen and enters a new screen based on that new value.
		/// </summary>
		/// <param name="arrayOfValues">Array containing old values</param>
		/// <param name="index">Index Of Screen To Be Updated</param>
		/// <remarks></remarks>
		public void UpdateScreen(CommonConstants.ScreenInfo pScreenInfo, int pIndex) {

			Screen.Prizm3ScreenHeader tempScreenHdr = new Screen.Prizm3ScreenHeader();
			tempScreenHdr._Reserved = new byte[11];
			Shape.EV3Shape tempShape = new Shape.EV3Shape();

			tempScreenHdr.usScreenNumber = pScreenInfo.usScrNumber;
			tempScreenHdr._ScreenBgColorIndex = pScreenInfo.btBGColor;
			tempScreenHdr._Password = pScreenInfo.sPassword;
			tempScreenHdr._BasePopupType = pScreenInfo.btScrType;
			tempScreenHdr._TopLeftX = pScreenInfo.sTopLeftX;
			tempScreenHdr._TopLeftY = pScreenInfo.sTopLeftY;
			tempScreenHdr._BottomRightX = Convert.ToInt16(pScreenInfo.sWidth + pScreenInfo.sTopLeftX);
            tempScreenHdr._BottomRightY = Convert.ToInt16(pScreenInfo.sHeight + pScreenInfo.sTopLeftY);
            // The screen properties go into the top two bits of the byte. A value of 2 gives 2 <<
            // 6 = 128; a value of 4 or more gives 256 or more, and Convert.ToByte then throws
            // OverflowException, so only 0 to 3 fit.
            tempScreenHdr._HBNoOfObectAndScreenType = Convert.ToByte(pScreenInfo.btScrProperties << 6);
            tempScreenHdr._ScreenPrintColumns = pScreenInfo.sScreenPrintColumns;
            tempScreenHdr._CharactersToPrint = pScreenInfo.sCharactersToPrint;
            // Convert.ToByte throws OverflowException when there are more than 255 associated
            // screens.
            tempScreenHdr._TotalAssociatedScreens = Convert.ToByte(pScreenInfo.lstAssociatedScreenList.Count);
			// The key count is taken from the screen still at pIndex before it is replaced, so
			// pIndex must point to the screen being updated.
			tempScreenHdr._NoOfLocalFunctionKeys = Convert.ToUInt16(_scrManagerScreens[pIndex].ScreenKeys.Count);
			tempScreenHdr._BytesForWaitForPLCData = pScreenInfo.btWaitForPLC;
			Screen scr = null;
            if (pScreenInfo.btScrType == 2)
            {
				// Screen type 2 is built as a LadderScreen; every other type is built as a plain
				// Screen.
				scr = new LadderScreen(tempScreenHdr, tempShape, 0, 0, "");
                scr.ScreenType = pScreenInfo.btScrType.ToString();
			} else {
				scr = new Screen(tempScreenHdr, tempShape);
			}


            scr.Gradient = pScreenInfo.btGradient;
			//Added to support true color changes.
			scr.GradientTrueColor =pScreenInfo.uiGradientTrueColor;
			scr.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;


            // We need to give facility to attach the screens to email forwarding tasks 
            scr.ScreenAttachment = pScreenInfo.scrnAttach;
            scr.ScreenSubjectPro = pScreenInfo.strScrSubject;
            scr.ScreenCSVAttach = pScreenInfo.scrnCsvComm;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                scr.FP4Password = CommonConstants.fp4Password;
            
            if (CommonConstants.IsAccessLvlsupported(CommonConstants.ProductDataInfo.iProductID))
            {
                scr._accessLevelScreen = Convert.ToUInt32(pScreenInfo.accessLevelScr);
                //If new Home Screen is assigned and current screen previously assigned as home screen then AccessLevelscreen must be zero 

                if (CommonConstants._AccLvlHomScrNum == scr.ScreenNumber && pScreenInfo.accessLevelScr != 0)
                {
                    scr.AccessLevelscreen = 0;
                    MessageBox.Show("Screen is defined as home screen,You can not change access level.", "Error",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    if (CommonConstants._AccLvlGoToPwrONScrNum == scr.ScreenNumber && pScreenInfo.accessLevelScr != 0)
                    {
                        scr.AccessLevelscreen = 0;
                        MessageBox.Show("Screen is defined in GoTo screen Task in Power on,You can not change access level.", "Error",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                        scr.AccessLevelscreen = pScreenInfo.accessLevelScr;
                }
            }
           
            
			scr.Prizm3ScreenStructure = tempScreenHdr;
			for (int i = 0; i < pScreenInfo.lstAssociatedScreenList.Count; ++i) {
				scr.AsscoiatedScreenNumberList.Add(pScreenInfo.lstAssociatedScreenList[i]);
			}
			scr.ProductID = (ProductID)this.ProductID;

			scr.Bookmark = pScreenInfo.btBookmarks;
			scr.ScreenName = pScreenInfo.strScrName;
			scr.ScreenDescription = pScreenInfo.strDescription;
			scr.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;

            //For template
            scr.UseTemplate = pScreenInfo.useTemplate;
            scr.NoOfTemplates = pScreenInfo.NoofTemplates;

            scr.ScreenFlag = true;

            // TemplatesList must not be longer than the screen's Templates array, or the indexed
            // write throws.
            for (int i = 0; i < pScreenInfo.TemplatesList.Length; ++i)
            {
                scr.Templates[i] = pScreenInfo.TemplatesList[i];
            }
			scr.setTempData(30);

			//Fix for INTOUCH-4371 - replace user labels
			for (int i = 0; i < _scrManagerScreens[pIndex].ScreenShapes.Count; i++) {
				scr.ScreenShapes.Add(_scrManagerScreens[pIndex].ScreenShapes[i]);

			}
			

			for (int i = 0; i < _scrManagerScreens[pIndex].ScreenKeys.Count; ++i) {
				scr.ScreenKeys.Add(_scrManagerScreens[pIndex].ScreenKeys[i]);
			}
			scr.IsDataEntryObjectPresent = _scrManagerScreens[pIndex].IsDataEntryObjectPresent;
			// The new screen takes the old one's slot, and the sort that follows moves it if its
			// number changed.
			_scrManagerScreens.RemoveAt(pIndex);
			_scrManagerScreens.Insert(pIndex, scr);
			//Sort screens appropriately in screen manager
			_scrManagerScreens.Sort(CompareScreenNumber);
			ExportObjProgressEvent(scr);
			DirtyFlag = true;
		}
		/// <summary>
		/// This method is used to Add new GSM screen
		/// </summary>
		/// <param name="screenName">Screen Info like  screen number , screen size etc . </param>
		/// <remarks>
		/// </remarks>
		public void AddNewGSMScreen(CommonConstants.ScreenInfo pScreenInfo) {
			//Create the new screen and add it to the screen manager
			Screen.Prizm3ScreenHeader tempScreenHdr = new Screen.Prizm3ScreenHeader();
			tempScreenHdr._Reserved = new byte[11];
			Shape.EV3Shape tempShape = new Shape.EV3Shape();

			tempScreenHdr.usScreenNumber = pScreenInfo.usScrNumber;
			tempScreenHdr._ScreenBgColorIndex = pScreenInfo.btBGColor;
			tempScreenHdr._Password = pScreenInfo.sPassword;
			tempScreenHdr._BasePopupType = pScreenInfo.btScrType;
			tempScreenHdr._TopLeftX = pScreenInfo.sTopLeftX;
			tempScreenHdr._TopLeftY = pScreenInfo.sTopLeftY;
			tempScreenHdr._BottomRightX = Convert.ToInt16(pScreenInfo.sWidth + pScreenInfo.sTopLeftX);
			tempScreenHdr._BottomRightY = Convert.ToInt16(pScreenInfo.sHeight + pScreenInfo.sTopLeftY);
			tempScreenHdr._CharactersToPrint = Convert.ToUInt16(pScreenInfo.sCharactersToPrint);
			tempScreenHdr._ScreenPrintColumns = Convert.ToUInt16(pScreenInfo.sScreenPrintColumns);
			tempScreenHdr._BytesForWaitForPLCData = 1;
            // 0x80 puts 2 in the top two type bits, which marks the screen as one that
            // GetTotalNumberOfScreens does not count.
            tempScreenHdr._HBNoOfObectAndScreenType = 0x80;

            Screen scr = new Screen(tempScreenHdr, tempShape);
			scr.Prizm3ScreenStructure = tempScreenHdr;

            scr.ProductID = (ProductID)this.ProductID;

			//Check product id here
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                scr.Gradient = pScreenInfo.btGradient;
                //Added to support true color changes.
                scr.GradientTrueColor = pScreenInfo.uiGradientTrueColor;
                scr.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;
            }

            scr.ScreenName = pScreenInfo.strScrName;
            scr.ScreenDescription = pScreenInfo.strDescription;

            scr.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;
			//Setting dummy intial value licence, serial number
			scr.setTempData(30);
			_scrManagerScreens.Add(scr);
			_scrManagerScreens.Sort(CompareScreenNumber);
			ExportObjProgressEvent(scr);
			DirtyFlag = true;
		}
		/// <summary>
		/// This method is used to Add new SMS screen
		/// </summary>
		/// <param name="screenName">Screen Type</param>
		/// <remarks>
		/// </remarks>
		public void AddNewSMSScreen(CommonConstants.ScreenInfo pScreenInfo) {
			//Create the new screen and add it to the screen manager
			Screen.Prizm3ScreenHeader tempScreenHdr = new Screen.Prizm3ScreenHeader();
			tempScreenHdr._Reserved = new byte[11];
			Shape.EV3Shape tempShape = new Shape.EV3Shape();

			tempScreenHdr.usScreenNumber = pScreenInfo.usScrNumber;          
			tempScreenHdr._ScreenBgColorIndex = pScreenInfo.btBGColor;
			tempScreenHdr._Password = pScreenInfo.sPassword;
			tempScreenHdr._BasePopupType = pScreenInfo.btScrType;
			tempScreenHdr._TopLeftX = pScreenInfo.sTopLeftX;
			tempScreenHdr._TopLeftY = pScreenInfo.sTopLeftY;
			tempScreenHdr._BottomRightX = Convert.ToInt16(pScreenInfo.sWidth + pScreenInfo.sTopLeftX);
			tempScreenHdr._BottomRightY = Convert.ToInt16(pScreenInfo.sHeight + pScreenInfo.sTopLeftY);
			tempScreenHdr._CharactersToPrint = Convert.ToUInt16(pScreenInfo.sCharactersToPrint);
			tempScreenHdr._ScreenPrintColumns = Convert.ToUInt16(pScreenInfo.sScreenPrintColumns);
			tempScreenHdr._BytesForWaitForPLCData = 1;
            // The same 0x80 type bits as GSM screens, so SMS screens are also left out of the
            // screen total.
            tempScreenHdr._HBNoOfObectAndScreenType = 0x80;

            Screen scr = new Screen(tempScreenHdr, tempShape);
			scr.Prizm3ScreenStructure = tempScreenHdr;
            scr.ProductID = (ProductID)this.ProductID;
                        
            //Check product id here
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
              scr.Gradient = pScreenInfo.btGradient;
              scr.GradientTrueColor = pScreenInfo.uiGradientTrueColor;
              scr.uiScreenBgTrueColor = pScreenInfo.uiScreenBgTrueColor;
           }

            scr.ScreenName = pScreenInfo.strScrName;
            scr.ScreenDescription = pScreenInfo.strDescription;

            scr.NewlyCreatedScreen = pScreenInfo.btNewlyCreatedScreen;
			//Setting dummy intial value licence, serial number
			scr.setTempData(30);
			_scrManagerScreens.Add(scr);
			_scrManagerScreens.Sort(CompareScreenNumber);
			ExportObjProgressEvent(scr);
			DirtyFlag = true;
		}

		/// <summary>
		/// This method is used to update all data entry register, where user has selected / entered old screen number
		/// with new screen number and on Click of apply , it will call this method to update the data entry object if existing
		/// </summary>
		/// <param name="pOldScreenNumber">Old Screen Number</param>
		/// <param name="pNewScreenNumber">New Screen Number</param>
		public void UpdateAllDataEntryScreenNumber(ushort pOldScreenNumber, ushort pNewScreenNumber) {
			for (int i = 0; i < _scrManagerScreens.Count; i++) {
                for (int k = 0; k < _scrManagerScreens[i].ScreenShapes.Count; k++)
                {
                    // Data entry registers and coils point at a popup screen number, so
                    // renumbering a popup must rewrite every one of them.
                    if (((Shape)_scrManagerScreens[i].ScreenShapes[k])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    {
					if (((RegisterDataEntry)_scrManagerScreens[i].ScreenShapes[k]).PopUpScreenNumber == pOldScreenNumber) {
						((RegisterDataEntry)_scrManagerScreens[i].ScreenShapes[k]).PopUpScreenNumber = pNewScreenNumber;
					}
				}
                    else if (((Shape)_scrManagerScreens[i].ScreenShapes[k])._shapeID == DrawingObjects.DATAENTRYCOIL)
                    {
                        if (((CoilDataEntry)_scrManagerScreens[i].ScreenShapes[k]).PopUpScreenNumber == pOldScreenNumber)
                        {
                            ((CoilDataEntry)_scrManagerScreens[i].ScreenShapes[k]).PopUpScreenNumber = pNewScreenNumber;
                        }
                    }
                }
			}
		}

		/// <summary>
		/// This method is used to Add Clear BookMark
		/// </summary>
		/// <param name="piScreenNumber">Screen Number</param>
		/// <param name="blAddOrClearBookmark">false is ClearBookmark and true if AddBookmark</param>
		/// <param name="blClearAllBookmarkFlag">true if clear all bookmark else false</param>
		/// <remarks> </remarks>
		public void AddClearBookmark(int piScreenNumber, bool blAddOrClearBookmark, bool blClearAllBookmarkFlag) {
			int piScreenIndex = -1;
			// Clear-all ignores piScreenNumber. Otherwise an unknown screen number changes
			// nothing, but the manager is still marked dirty.
			if (!blClearAllBookmarkFlag) {
				for (int i = 0; i < _scrManagerScreens.Count; i++) {
					if (_scrManagerScreens[i].ScreenNumber == piScreenNumber) {
						piScreenIndex = i;
						break;
					}
				}
				if (piScreenIndex != -1) {
					if (blAddOrClearBookmark)
						_scrManagerScreens[piScreenIndex].Bookmark = 0x1;
					else
						_scrManagerScreens[piScreenIndex].Bookmark = 0x0;
				}
			} else {
				for (int i = 0; i < _scrManagerScreens.Count; i++) {
					if (_scrManagerScreens[i].Bookmark == 0x1)
						_scrManagerScreens[i].Bookmark = 0x0;
				}
			}
			DirtyFlag = true;
		}

		/// <summary>
		/// 03/21/2006
		/// This method is used to delete screen.In this method pass screen number of
		/// the selected screen, first we will find the index of that screen (pass it to
		/// removeAt() method.If a particular screen is used as an associated screen then
		/// it can not be deleted.
		/// </summary>
		/// <param name="screenNumber">Screen Number To Be Deleted</param>
		/// <returns>Return Delete Screen Status</returns>
		/// <remarks></remarks>
        /// 
        public DeleteScreenMessage DeleteScreen(int pScreenNumber, ref System.Text.StringBuilder pListOfAssociatedScreens)
        {
            int iIndex = GetScreenIndex(pScreenNumber);
         
            //If Screen number is greater than "65000",then screen is data entry register popup screen 
            //(1,65001-65002....... popup register for L1,2,3.....).
            //Delete all Data Entry Register where PopUpScreenNumber = pScreenNumber

            if(pScreenNumber > 65000)
            {
                if (IsDataEntryObjectIsAssigned(pScreenNumber) == true)
                    return DeleteScreenMessage.DataEntryObjectAssigned;
            }
            

			// The checks run in order: global tasks, then associations, then the screen's own
			// tasks. The first one that fails decides the returned message.
			if (IsScreenUsedInAnyTask(pScreenNumber) == false) {
                if (IsAssociatedWithAnyScreen(pScreenNumber, ref pListOfAssociatedScreens) == false)
                {
                    int iIndex1 = GetScreenIndex(pScreenNumber);
                    if (iIndex1 != -1)
                    {
                        if (!_scrManagerScreens[iIndex1].IsScreenUsedInAnyTask(pScreenNumber))
                        {
                            _scrManagerScreens.RemoveAt(iIndex1);
                            DirtyFlag = true;
                            return DeleteScreenMessage.None;
                        }
                        else
                        {
                            return DeleteScreenMessage.UsedInGotoScreenTask;
                        }
                    }
                }
                else
                {
                    return DeleteScreenMessage.UsedInAssociatedScreen;
                }
			} else {   //If Screen is used in task shows the message
				return DeleteScreenMessage.UsedInGotoScreenTask;
			}
			// This is reached when the screen number is not in the list; nothing is removed, and
			// None is returned.
			return DeleteScreenMessage.None;
		}

        /// <summary>
        /// This method is used to delete screen. This will throw the screen usage information if found 
        /// Usage : In Server
        /// </summary>
        /// <param name="screenNumber">Screen Number To Be Deleted</param>
        /// <returns>Return Delete Screen Status</returns>
        /// <remarks></remarks>
        /// 
        public void DeleteScreen_Usage(int pScreenNumber, ref System.Text.StringBuilder pListOfAssociatedScreens, ref ArrayList scrObjListVarInfo)
        {
            int iIndex = GetScreenIndex(pScreenNumber);
            
            //If Screen number is greater than "65000",then screen is data entry register popup screen 
            //(1,65001-65002....... popup register for L1,2,3.....).
            //Delete all Data Entry Register where PopUpScreenNumber = pScreenNumber

            if (pScreenNumber > 65000)
            {
                // Unlike DeleteScreen, this variant only gathers usage and never removes the
                // screen.
                IsDataEntryObjectIsAssigned_usage(pScreenNumber);
            }

			IsScreenUsedInAnyTask_usage(pScreenNumber, ref scrObjListVarInfo);
          
        }

        /// <summary>
		/// This method is used to check the passed screen number is used by any screens.
		/// </summary>
		/// <param name="pScreenNumber">Screen Number To Be Deleted</param>
		/// <returns>True if screen is used in any screen object</returns>
		/// <remarks></remarks>
		public bool IsScreenUsedInAnyTasks(int pScreenNumber) {
			int iIndex = GetScreenIndex(pScreenNumber);

            //If Screen number is greater than "65000",then screen is data entry register popup screen 
            //(1,65001-65002....... popup register for L1,2,3.....).

            if (pScreenNumber > 65000)
            {
                if (IsDataEntryObjectIsAssigned(pScreenNumber) == true)
                    return true;
            }

			if (IsScreenUsedInAnyTask(pScreenNumber) == true) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// This method is used to check pScreenNumber is used as an associated screen for any other screen
		/// </summary>
		/// <param name="pScreenNumber">Screen Number</param>
		/// <param name="pListOfAssociatedScreens">Screen Names</param>
		/// <returns>True if found else false</returns>
		/// <remarks></remarks>
		public bool IsAssociatedWithAnyScreen(int pScreenNumber, ref System.Text.StringBuilder pListOfAssociatedScreens) {
			bool isAssociated = false;
		    for (int i = 0; i < _scrManagerScreens.Count; ++i) {
		        if (_scrManagerScreens[i].AsscoiatedScreenNumberList.Count > 0) {
		            for (int j = 0; j < _scrManagerScreens[i].AsscoiatedScreenNumberList.Count; j++) {
                        // Every screen that uses pScreenNumber is appended, each followed by ", ",
                        // so the text ends with a trailing separator.
                        if (Convert.ToInt32(_scrManagerScreens[i].AsscoiatedScreenNumberList[j]) == pScreenNumber)
		                {
		                    pListOfAssociatedScreens.Append(_scrManagerScreens[i].ScreenName);
                            pListOfAssociatedScreens.Append(", ");
		                    isAssociated = true;
		                }
		            }

		        }
		    }
	        return isAssociated;
		}
		/// <summary>
		/// This method is called when Delete message is OKAY, to delete the screen
		/// </summary>
		/// <param name="piScreenNumber">Screen Number</param>
		/// <remarks></remarks>
		public void DeleteScreenNumber(int piScreenNumber) {
			// The screen number must exist; an index of -1 makes RemoveAt throw
			// ArgumentOutOfRangeException.
			int ScreenToBeDeletedIndex = GetScreenIndex(piScreenNumber);
			_scrManagerScreens.RemoveAt(ScreenToBeDeletedIndex);
			DirtyFlag = true;
		}

		/// <summary>
		/// This method is used to generate the error for the given index object
		/// </summary>
		/// <param name="pErrorSourceID">Error soure id for the which the error to be generated</param>
		/// <param name="pScreenNumber">Screen number for which the error to be generated</param>
		/// <remarks></remarks>
		public void SelectErrorObject(uint pErrorSourceID, int pScreenNumber) {
			int iIndex = GetScreenIndex(pScreenNumber);
			// An unknown screen number selects nothing.
			if (iIndex != -1)
				_scrManagerScreens[iIndex].SelectErrorObject(pErrorSourceID);
		}
	}
	#endregion
}
