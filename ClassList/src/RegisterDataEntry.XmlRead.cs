/*
 * Loads a register data-entry shape's settings from per-object XML tables and writes its
 * press-task records back. Both ReadXML overloads build a file path from the given directory,
 * continue only if that file exists, and pick the "Animation" and "ObjInfo" rows whose ObjID
 * matches pObjID. They copy those columns into the shape's properties, then compute the top-left
 * and bottom-right corners from the border and line thickness. The first overload loads the
 * DataSet from disk itself; the second takes a loaded DataSet and also reads array-index tags,
 * transparency, barcode options and float limit defaults. ReadTaskInfoXML and WriteTaskInfoXML
 * move press-task counts and IDs between a "Keys" table and the static TaskManager, indexing the
 * first press task ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Data;
namespace ClassList
{
	public partial class RegisterDataEntry : Rectangular
	{
		#region "Common variables"

		private static uint _rdeObjectID = 0;
			#endregion

		#region "Methods to read from XML"
		/// <summary>
		/// Loads the XML file into a new DataSet and copies this object's rows into the shape. If
		/// the file is absent, the method returns before anything, including ObjectID, is changed.
		/// </summary>
		public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
		{
			DataSet xmlDataSet = new DataSet();
			// For a directory "Screen1" the path becomes "Screen1\3" followed by
			// CommonConstants.objectXMLFileExtension, so the file name does not depend on pObjID.
			pFilePath = pFilePath + "\\" + System.Convert.ToString(3) + CommonConstants.objectXMLFileExtension;
			DataTable screenAnimationDetTable = new DataTable();
			DataTable screenObjectDetTable = new DataTable();

			if (File.Exists(pFilePath))
			{
				// ObjectID is set before the Select calls because their filter strings are built
				// from it.
				ObjectID = System.Convert.ToUInt32(pObjID);
				xmlDataSet.ReadXml(pFilePath);
				if (xmlDataSet.Tables.Contains("Animation")) {
					screenAnimationDetTable = xmlDataSet.Tables["Animation"];
					// For ObjectID 7 the filter is "ObjID = '7'"; only the first matching row is
					// used and any further matches are ignored.
					DataRow[] drArr = screenAnimationDetTable.Select("ObjID = '" + ObjectID + "'");

					if (drArr.Length > 0) this.ReadAnimationXML(pfilestream, drArr[0]);

				}

				if (xmlDataSet.Tables.Contains("ObjInfo")) {
					screenObjectDetTable = xmlDataSet.Tables["ObjInfo"];
					DataRow[] drArr = screenObjectDetTable.Select("ObjID = '" + ObjectID + "'");
					if (drArr.Length > 0) {
                        // IsDTP is optional and is read only if the column exists. The unguarded
                        // columns that follow must exist, because indexing a DataRow by a missing
                        // column name throws ArgumentException.
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("IsDTP")) _btDateTimePickerQT = System.Convert.ToByte(drArr[0]["IsDTP"]);
						ObjectID = System.Convert.ToUInt32(drArr[0]["ObjID"]);
						ShapeDirectAddressTagID = System.Convert.ToInt32(drArr[0]["DTgID"]);
						ShapeIdirectAddressTagID = System.Convert.ToInt32(drArr[0]["IDTgID"]);
						this.DataType = System.Convert.ToByte(drArr[0]["DType"]);
						this.Hidedataflag = System.Convert.ToBoolean(drArr[0]["HdDflg"]);
						this.Keypad = System.Convert.ToBoolean(drArr[0]["Kypd"]);
						this.NumberOfDigits = System.Convert.ToByte(drArr[0]["TlDgtsInNo"]);
						this.DecimalPoint = System.Convert.ToByte(drArr[0]["PtLocFrmRight"]);
						this.NumberOfCharDisplayed = System.Convert.ToByte(drArr[0]["TlChrDispd"]);
						this.Length = System.Convert.ToByte(drArr[0]["Len"]);
						this.LowLimit = System.Convert.ToDouble(drArr[0]["LoLmt"]);
						this.HighLimit = System.Convert.ToDouble(drArr[0]["HiLmt"]);
					    this.ByteOrder = System.Convert.ToBoolean(drArr[0]["ByteOrdr"]);
						this.FirstOperation = System.Convert.ToByte(drArr[0]["FrstOper"]);
						this.FirstOperand = System.Convert.ToDouble(drArr[0]["FrstOpernd"]);
                        this.ClearAsciiBuff = System.Convert.ToBoolean(drArr[0]["ClrAscii"]); 
						this.SecondOperation = System.Convert.ToByte(drArr[0]["ScndOper"]);
						this.SecondOperand = System.Convert.ToDouble(drArr[0]["ScndOpernd"]);
						ShowHideEnableTaskBit =System.Convert.ToBoolean(drArr[0]["ShwHdEnblTsk"]);
						ShapeTouchActionTagID = System.Convert.ToInt32(drArr[0]["EnblBitTgID"]);
						WidthOfChar = System.Convert.ToUInt16(drArr[0]["ChrWidth"]);
						HeightOfChar = System.Convert.ToUInt16(drArr[0]["ChrHght"]);
						_ttdeFontIndex = System.Convert.ToByte(drArr[0]["FntIndx"]);
						// Font fields default to an empty face, size 0 and style 0, so MappedFont
						// is replaced only when a non-empty face name is stored; otherwise the
						// current font is kept.
						string fontFamily = string.Empty;
						float emSize = 0;
						int fontStyle = 0;
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm")) fontFamily = drArr[0]["ChrOfFaceNm"].ToString();
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz")) emSize = CommonConstants.ConvertStringToFloat(drArr[0]["FntSz"].ToString());
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle")) fontStyle = System.Convert.ToInt32(drArr[0]["FntStyle"]);
						if (fontFamily != null && fontFamily != "") MappedFont = new Font(fontFamily, emSize, (FontStyle)fontStyle);
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign")) _rdeTextAlignment = System.Convert.ToByte(drArr[0]["TxtAlign"]);

						// Runs after _ttdeFontIndex has been read from the row, so the font type
						// follows the stored index.
						SetFontType(_ttdeFontIndex);



						// Operations and operands are cleared for every data type except signed
						// and unsigned, whatever values the file held.
						if (this._rdeDataType != System.Convert.ToByte((int)NumberType.SIGNED) && this._rdeDataType != System.Convert.ToByte((int)NumberType.UNSIGNED))
						{
							this._rdeFirstOperation = 0;
							this._rdeFirstOperand = 0;
							this._rdeSecondOperation = 0;
							this._rdeSecondOperand = 0;
						}
					}

					#region ***** Region Shape Initialisation *****

					//set border offset value
					if (ShapeBorder == 1)
					{
						// Border style 1 gives an offset of 2 and style 2 gives 4; any other style
						// gives 0. This block runs whenever an ObjInfo table exists, even if no
						// row matched this object.
						_shapetempborderdiff = 2;
					}
					else if (ShapeBorder == 2)
					{
						_shapetempborderdiff = 4;
					}
					else
						_shapetempborderdiff = 0;

					if (_rdeDataType == System.Convert.ToByte((int)NumberType.ASCII))
					{
						// For ASCII entries a second operand of 65535 takes the corner from the
						// shape's stored bottom-right. Any other value uses the first and second
						// operands as X and Y.
						if (SecondOperand == 65535)
						{
							_shapeBR.X = (int)_shapeEV3Shape._BottomRightX;
							_shapeBR.Y = (int)_shapeEV3Shape._BottomRightY;
						}
						else
						{
							_shapeBR.X =  System.Convert.ToInt32(FirstOperand);
							_shapeBR.Y =  System.Convert.ToInt32(SecondOperand);
						}

					}


					// Example: TopLeftX 10 with border style 2 (offset 4) gives 6. Convert.ToInt16
					// throws OverflowException if a result falls outside -32768 to 32767.
					_shapeTL.X = (int)System.Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
					_shapeTL.Y = (int)System.Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);
					// A thickness of 3 or less moves the bottom-right corner outward by the
					// offset; a thicker line moves it inward. With BottomRightX 50 and offset 4
					// these give 54 and 46.
					if (_shapeEV3Shape._Thickness <= 3)
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
					}
					else
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX - _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY - _shapetempborderdiff);
					}

					// ASCII-numeric entries, and DataType 6, always use the outward corner,
					// overriding the thickness-based choice above.
					if (this._rdeDataType == System.Convert.ToByte((int)NumberType.ASCII_NUMERIC) || DataType == 6)
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
					}

					#endregion

				}

			}
		}

		/// <summary>
		/// Works like the overload above, but reads from the DataSet the caller passes in; the file
		/// path is used only to check that the file exists. It also registers array-index data for
		/// both tag IDs and reads optional transparency and barcode columns, then disposes its
		/// table variables.
		/// </summary>
		public override void ReadXML(FileStream pfilestream,DataSet xmlDataSet, string pFilePath, int pObjID)
		{
			pFilePath = pFilePath + "\\" + System.Convert.ToString(3) + CommonConstants.objectXMLFileExtension;
		
			DataTable screenAnimationDetTable = new DataTable();
			DataTable screenObjectDetTable = new DataTable();

			if (File.Exists(pFilePath))
			{
				ObjectID = System.Convert.ToUInt32(pObjID);
				if (xmlDataSet.Tables.Contains("Animation")) {
					screenAnimationDetTable = xmlDataSet.Tables["Animation"];
					DataRow[] drArr = screenAnimationDetTable.Select("ObjID = '" + ObjectID + "'");

					if (drArr.Length > 0) this.ReadAnimationXML(pfilestream, drArr[0]);

				}

				if (xmlDataSet.Tables.Contains("ObjInfo")) {
					screenObjectDetTable = xmlDataSet.Tables["ObjInfo"];
					DataRow[] drArr = screenObjectDetTable.Select("ObjID = '" + ObjectID + "'");
					if (drArr.Length > 0) {
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("IsDTP")) _btDateTimePickerQT = System.Convert.ToByte(drArr[0]["IsDTP"]);
						ObjectID = System.Convert.ToUInt32(drArr[0]["ObjID"]);
						ShapeDirectAddressTagID = System.Convert.ToInt32(drArr[0]["DTgID"]);
						ShapeIdirectAddressTagID = System.Convert.ToInt32(drArr[0]["IDTgID"]);
						// Called right after both tag IDs are read, with true for the direct tag
						// and false for the indirect one.
						SetOldArrayIndexdata(ShapeDirectAddressTagID, true);
						SetOldArrayIndexdata(ShapeIdirectAddressTagID, false);
						this.DataType = System.Convert.ToByte(drArr[0]["DType"]);
						this.Hidedataflag = System.Convert.ToBoolean(drArr[0]["HdDflg"]);
						this.Keypad = System.Convert.ToBoolean(drArr[0]["Kypd"]);
						this.NumberOfDigits = System.Convert.ToByte(drArr[0]["TlDgtsInNo"]);
						this.DecimalPoint = System.Convert.ToByte(drArr[0]["PtLocFrmRight"]);
						this.NumberOfCharDisplayed = System.Convert.ToByte(drArr[0]["TlChrDispd"]);
						
						this.Length = System.Convert.ToByte(drArr[0]["Len"]);
						this.LowLimit = System.Convert.ToDouble(drArr[0]["LoLmt"]);
						this.HighLimit = System.Convert.ToDouble(drArr[0]["HiLmt"]);
						this.ByteOrder = System.Convert.ToBoolean(drArr[0]["ByteOrdr"]);
						this.FirstOperation = System.Convert.ToByte(drArr[0]["FrstOper"]);
						//Read as double to avoid data loss when exporting/importing
						this.FirstOperand = System.Convert.ToDouble(drArr[0]["FrstOpernd"]);
                        this.ClearAsciiBuff = System.Convert.ToBoolean(drArr[0]["ClrAscii"]); 
						this.SecondOperation = System.Convert.ToByte(drArr[0]["ScndOper"]);
						//Read as double to avoid data loss when exporting/importing
						this.SecondOperand = System.Convert.ToDouble(drArr[0]["ScndOpernd"]);
						ShowHideEnableTaskBit = System.Convert.ToBoolean(drArr[0]["ShwHdEnblTsk"]);
						ShapeTouchActionTagID = System.Convert.ToInt32(drArr[0]["EnblBitTgID"]);
						WidthOfChar = System.Convert.ToUInt16(drArr[0]["ChrWidth"]);
						HeightOfChar = System.Convert.ToUInt16(drArr[0]["ChrHght"]);
						_ttdeFontIndex = System.Convert.ToByte(drArr[0]["FntIndx"]);
						string fontFamily = string.Empty;
						float emSize = 0;
						int fontStyle = 0;
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("ChrOfFaceNm")) fontFamily = drArr[0]["ChrOfFaceNm"].ToString();
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntSz")) emSize = CommonConstants.ConvertStringToFloat(drArr[0]["FntSz"].ToString());
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("FntStyle")) fontStyle = System.Convert.ToInt32(drArr[0]["FntStyle"]);
						if (fontFamily != null && fontFamily != "") MappedFont = new Font(fontFamily, emSize, (FontStyle)fontStyle);
                        if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("TxtAlign")) _rdeTextAlignment = System.Convert.ToByte(drArr[0]["TxtAlign"]);
						// Transparency
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans")) _rdeTransparency = System.Convert.ToBoolean(drArr[0]["Trans"]);
						#region Barcode entry
						// Each barcode setting is optional and is read only when its column
						// exists, so files that lack these columns keep the current values.
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("BEntry")) m_barcodeEntry = System.Convert.ToBoolean(drArr[0]["BEntry"]);
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("BMode")) m_barcodeMode = System.Convert.ToInt32(drArr[0]["BMode"]);
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("BTgIDKeypad")) m_barcode_tagID_Keypad = System.Convert.ToInt32(drArr[0]["BTgIDKeypad"]);
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("BTgIDAuto")) m_barcode_tagID_AutoMode = System.Convert.ToInt32(drArr[0]["BTgIDAuto"]);
						if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("BTgIDTrigger")) m_barcode_tagID_Trigger = System.Convert.ToInt32(drArr[0]["BTgIDTrigger"]);
						#endregion

						// Receives the matched row together with the table name and DataSet so it
						// can read array-index tag columns from the same record.
						ReadArrayIndexTagAXML(drArr[0], "ObjInfo", xmlDataSet);
						SetFontType(_ttdeFontIndex);



						if (this._rdeDataType != System.Convert.ToByte((int)NumberType.SIGNED) && this._rdeDataType != System.Convert.ToByte((int)NumberType.UNSIGNED))
						{
							this._rdeFirstOperation = 0;
							this._rdeFirstOperand = 0;
							this._rdeSecondOperation = 0;
							this._rdeSecondOperand = 0;
						}
					}

					#region ***** Region Shape Initialisation *****

					//set border offset value
					if (ShapeBorder == 1)
					{
						_shapetempborderdiff = 2;
					}
					else if (ShapeBorder == 2)
					{
						_shapetempborderdiff = 4;
					}
					else
						_shapetempborderdiff = 0;

					if (_rdeDataType == System.Convert.ToByte((int)NumberType.ASCII))
					{
						if (SecondOperand == 65535)
						{
							_shapeBR.X = (int)_shapeEV3Shape._BottomRightX;
							_shapeBR.Y = (int)_shapeEV3Shape._BottomRightY;
						}
						else
						{
							_shapeBR.X =  System.Convert.ToInt32(FirstOperand);
							_shapeBR.Y =  System.Convert.ToInt32(SecondOperand);
						}

					}
					// Default limits for float types
					if (_rdeDataType == System.Convert.ToByte((int)NumberType.FLOAT)
						|| _rdeDataType == System.Convert.ToByte((int)NumberType.Long_FLOAT)) {
						// Uses exact double comparison. A low limit equal to 9.999999998E+9
						// becomes -0.999999999E+9, and a high limit of 0 becomes 0.999999999E+9,
						// for float and long-float types only.
						if (LowLimit == 9.999999998E+9) {
							LowLimit = -0.999999999E+9;
						}
						if (HighLimit == 0) {
							HighLimit = 0.999999999E+9;
						}
					}

					_shapeTL.X = (int)System.Convert.ToInt16(_shapeEV3Shape._TopLeftX - _shapetempborderdiff);
					_shapeTL.Y = (int)System.Convert.ToInt16(_shapeEV3Shape._TopLeftY - _shapetempborderdiff);
					if (_shapeEV3Shape._Thickness <= 3)
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
					}
					else
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX - _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY - _shapetempborderdiff);
					}

                    if (this._rdeDataType == System.Convert.ToByte((int)NumberType.ASCII_NUMERIC) || DataType == 6)
					{
						_shapeBR.X = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightX + _shapetempborderdiff);
						_shapeBR.Y = (int)Convert.ToInt16(_shapeEV3Shape._BottomRightY + _shapetempborderdiff);
					}

					#endregion

				}

			}
			// When the tables were found, these variables point to tables held in the caller's
			// xmlDataSet, not to the empty tables created at the start.
			if (screenAnimationDetTable != null) {
				screenAnimationDetTable.Dispose();
				screenAnimationDetTable = null;
			}
			if (screenObjectDetTable != null) {
				screenObjectDetTable.Dispose();
				screenObjectDetTable = null;
			}
		}

		#endregion

		#region "Methods to read from XML"
		static DataSet xmlWDataSet = new DataSet();
		static DataSet xmlWAnimDataSet = new DataSet();
		/// <summary>
		/// Reads press-task settings for one shape from a copy of the task DataSet. Each "Keys" row
		/// with a matching ObjId overwrites the counts and task IDs, so the last match wins; with
		/// no match nothing changes.
		/// </summary>
		public override void ReadTaskInfoXML(FileStream fp, DataSet pobjShapeTask,string screenSpecificDir,uint ShapeObjectId)
		{
			DataSet taskDataSet = new DataSet();
			DataTable tdttable;

			int taskListIndex = 0;

			// Copy duplicates both schema and rows, so the selects and TaskManager reads below do
			// not touch pobjShapeTask.
			taskDataSet = pobjShapeTask.Copy();
			tdttable = taskDataSet.Tables["Keys"];

			DataRow[] drArr = tdttable.Select("ObjId='"+ShapeObjectId+"'");

			string type = "";
			for (int i = 0; i < drArr.Length; i++)
			{
				_rdeNoOfPressTasks = System.Convert.ToInt16(drArr[i]["NoOfPrsTsk"]);
				_rdeNoOfPressedTasks = System.Convert.ToInt16(drArr[i]["NoOfPrsdTsk"]);
				_rdeNoOfReleaseTasks = System.Convert.ToInt16(drArr[i]["NoOfRelsdTsk"]);
				_rdeTotalPressTasks = System.Convert.ToInt16(drArr[i]["TlPrsTsks"]);
				_rdeTotalPressedTasks = System.Convert.ToInt16(drArr[i]["TlPrsdTsks"]);
				_rdeTotalReleaseTasks = System.Convert.ToInt16(drArr[i]["TlRelsdTsks"]);

				// The shared TaskManager fields are set immediately before ReadTaskXML is called
				// with the "Press" element name.
				TaskManager.TaskShapeObjectId = ShapeObjectId;
				TaskManager.TaskStateNumber = 0;
				type = "Press";
				_rdePressTaskID = TaskManager.ReadTaskXML(fp, taskDataSet,type).ToArray();
				// Needs at least one press task ID. The popup screen and data-entry screen numbers
				// are taken from the TaskManager task at that ID's index.
				taskListIndex = TaskManager.GetTaskIDIndex(_rdePressTaskID[0]);
				PopUpScreenNumber = TaskManager.TaskManagerTasks[taskListIndex].ScreenNumber;
				ScreenNumber = TaskManager.TaskManagerTasks[taskListIndex].ScreenNumberOfDataEntry;
			}
		}

		#endregion

		#region "Methods to Write to XML"
		/// <summary>
		/// Adds this object's task counts to the "Keys" table and updates the TaskManager entry for
		/// its first press task. It then writes the press tasks and saves the whole DataSet to the
		/// screen-specific task file.
		/// </summary>
		public override void WriteTaskInfoXML(FileStream fp,string screenSpecificDir, DataSet screenObjectTask)
		{
			DataTable tdttable;
			DataTable oTask;
			// The template path is relative to the process's current directory; the output path is
			// inside screenSpecificDir.
			string elementName = "Keys";
			string pFilePath = Directory.GetCurrentDirectory() 
				+ "\\" + CommonConstants.XMLTemplateFolder + "\\" 
				+ CommonConstants.objectTaskFile;
			string temppFilePath = screenSpecificDir + "\\" 
				+ CommonConstants.objectTaskFile;
			// If the screen file already exists, the caller's DataSet is expected to hold its
			// "Keys" table. Otherwise the template is read into it and the Keys, Press, Pressed
			// and Released rows are cleared.
			if (File.Exists(temppFilePath))
			{
				oTask = screenObjectTask.Tables[elementName];
			}
			else
			{
				screenObjectTask.ReadXml(pFilePath);
				oTask = screenObjectTask.Tables[elementName];
                // Task id cleared in other shape's tasks. 
				oTask.Rows.Clear();
				tdttable = screenObjectTask.Tables["Press"];
					tdttable.Rows.Clear();
					tdttable = screenObjectTask.Tables["Pressed"];
					tdttable.Rows.Clear();
					tdttable = screenObjectTask.Tables["Released"];
					tdttable.Rows.Clear();
			}

			// A new row is added on every call without checking for an existing row with the same
			// ObjId. Limits, state, touch-action tag and show/hide bit are written as 0.
			DataRow  drTask = oTask.NewRow();
			drTask["ObjId"] = ObjectID;
			drTask["NoOfPrsTsk"] = NoOfPressTasks;
			drTask["NoOfPrsdTsk"] = NoOfPressedTasks;
			drTask["NoOfRelsdTsk"] = NoOfReleaseTasks;
			drTask["TlPrsTsks"] = TotalPressTasks;
			drTask["TlPrsdTsks"] = TotalPressedTasks;
			drTask["TlRelsdTsks"] = TotalReleaseTasks;
			drTask["LoLmt"] = 0;
			drTask["HiLmt"] = 0;
			drTask["StateNo"] = 0;
			drTask["ShapeTchActnTg"] = 0;
			drTask["ShwHideEnblTskBit"] = 0;

			oTask.Rows.Add(drTask);

			// Needs _rdePressTaskID to hold at least one ID that TaskManager can find. That task
			// gets the popup screen, this object's number and the data-entry screen number.
			int indexNo = TaskManager.GetTaskIDIndex(_rdePressTaskID[0]);
			TaskManager.TaskManagerTasks[indexNo].ScreenNumber = PopUpScreenNumber;
			TaskManager.TaskManagerTasks[indexNo].ObjectNumberOfDataEntry = ev3ScreenObject._ObjectNumber;
			TaskManager.TaskManagerTasks[indexNo].ScreenNumberOfDataEntry = ScreenNumber;
			// TaskManager.WriteTaskXML takes a List, so the array is copied into one.
			List<int> id = new List<int>(_rdePressTaskID);
			//onDemand Task
			elementName = "Press";
			TaskManager.TaskShapeObjectId = ObjectID;
			TaskManager.TaskStateNumber = 0;
			TaskManager.WriteTaskXML(fp, screenObjectTask, id, elementName, screenSpecificDir);
			// Writes the whole DataSet, including other shapes' rows already in it, to the
			// screen-specific file.
			screenObjectTask.WriteXml(temppFilePath);
		}

		#endregion
	}
}
