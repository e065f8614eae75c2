/*
 * Moves task definitions between the shared static list _taskManagerTasks and DataSet tables, and
 * reads array-index settings for a task's two tag operands, A and B, from a binary project stream.
 * The write path builds one DataRow per requested task ID, sets ObjId, StateNo, TskID and TskCode
 * where it can, and sets 27 listed columns to 0 wherever they are still empty. The read path turns
 * the rows that match TaskShapeObjectId into one new Task, which it appends with the next ID.
 * Array-index records are read one field at a time, so their layout depends on ProjectReadVersion
 * and on product flags, and the stream position after each call depends on the exact record
 * length. The lookup and assignment helpers act only on the first task whose TaskID matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using ExpansionConfiguration;

namespace ClassList
{
    public partial class TaskManager
    {
        /// <summary>
        /// Copies group and port numbers into drRow for the data-logger and printing key codes, and
        /// leaves the row untouched for every other code. Each enum member goes through
        /// Convert.ToByte before the comparison with NumericKeyCode, so only the low byte range can
        /// match.
        /// </summary>
        private static void WriteKeySpecificTaskXML(DataRow drRow, Task pTask)
        {
            #region Data Logger/Print

            // The six logger start/stop codes (internal, external and QT) carry only a group
            // number, so only GrpNo is written for them.
            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartLoggerOfGroupNo) ||
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopLoggerOfGroupNo) ||
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartExternalLoggerOfGroupNo) || 
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopExternalLoggerOfGroupNo) ||
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartQTLoggerOfGroupNo) ||
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopQTLoggerOfGroupNo))
            {
                drRow["GrpNo"] = pTask.GroupNumber;
            }

            // The printing codes also target a port, so GrpNo and PortNo are set together. For any
            // code outside both lists, neither column is written here.
            if (pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StartPrintingOfGroupNo) ||
                pTask.NumericKeyCode == Convert.ToByte(KeyTaskCode.StopPrintingOfGroupNo))
            {
                drRow["GrpNo"] = pTask.GroupNumber;
                drRow["PortNo"] = pTask.PortNumber;
            }

            #endregion
        }


        private static void WriteExecutePlcBlockXML(DataRow drRow, Task pTask)
        {
        }


        /// <summary>
        /// Fills the columns for a USB data-log upload task. The date/time tag, group tag and
        /// status register tag are always copied. FilenameOrTag then chooses between a literal file
        /// name and a tag that holds the file name.
        /// </summary>
        private static void WriteUSBDataLogUploadXML(DataRow drRow, Task pTask)
        {
            drRow["DateTimeTg"] = pTask.StartEndDateTimeTag;
            drRow["GrpTg"] = pTask.DataLoggerGroupTag;

            // The text choice becomes a numeric flag. Only the exact, case-sensitive string "Yes"
            // gives 1; any other value, including null, gives 0.
            if (pTask.FilenameOrTag == "Yes")
            {
                drRow["FilenmOrTg"] = 1;
            }
            else
            {
                drRow["FilenmOrTg"] = 0;
            }
            
            // This uses the same test as the flag above, so the flag and the column that gets
            // filled always agree. Flag 1 fills FileNm, flag 0 fills FileNmTg, and this method
            // never writes the other column.
            if (pTask.FilenameOrTag == "Yes")
            {
                drRow["FileNm"] = pTask.Filename;
            }
            else
            {
                drRow["FileNmTg"] = pTask.StartRegisterFilenameTag;
            }
            
            
            drRow["StatRegTg"] = pTask.StatusRegisterTag;
        }


        #region Write Task XML

        /// <summary>
        /// Appends one row to the table named TableName for each ID in TaskList. Rows go in in list
        /// order, so a duplicate ID gives a duplicate row. Each row gets its ID and code from the
        /// matching entry in _taskManagerTasks, then has its remaining empty columns set to 0. The
        /// column set FillEmptyColumns touches must exist in the table, or the DataRow indexer
        /// throws ArgumentException.
        /// </summary>
        public static void WriteNumericTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, List<int> TaskList, string TableName, string saveFilePath)
        {
            bool blnNumKeyOnlyPrj = false;
            string strPath = saveFilePath;
            bool containsObjId = false;
            int nTaskID = 0;

            #region TaskTable

            byte[] byteArr2Byte = new byte[2];

            int i;
            int iVar;
            int iIndex;

            Task Atask = new Task();

            DataTable dtTask = xmlTaskDataSet.Tables[TableName];

            // The table schema is checked once, before the loop. Tables without an ObjId column
            // get no ObjId or StateNo values, because writing to a missing column would throw.
            if (xmlTaskDataSet.Tables[TableName].Columns.Contains("ObjId"))
                containsObjId = true;

            for (i = 0; i < TaskList.Count; i++)
            {
                DataRow drRow = dtTask.NewRow();

                nTaskID = TaskList[i];

                // Every row from one call gets the same TaskShapeObjectId and TaskStateNumber.
                // These are static values, so they must be set to the owning shape and state
                // before this is called.
                if (containsObjId)
                {
                    drRow["ObjId"] = TaskShapeObjectId;
                    drRow["StateNo"] = TaskStateNumber;
                }

                // The assignment inside the test keeps the found position in iIndex. A result of
                // -1 means no task has this ID, and the row is still added with only ObjId/StateNo
                // (when present) and zero defaults.
                if ((iIndex = GetTaskIDIndex(nTaskID)) != -1)
                {
                    Atask = _taskManagerTasks[iIndex];

                    drRow["TskID"] = nTaskID;

                    drRow["TskCode"] = Atask.TaskCode;
                }

                // This runs after the task values are set, so it replaces only columns that are
                // still empty. TskID and TskCode are not in its list, so a row for an unknown ID
                // keeps DBNull there.
                FillEmptyColumns(drRow);

                xmlTaskDataSet.Tables[TableName].Rows.Add(drRow);
                // AcceptChanges on the whole DataSet marks this row and all earlier pending
                // changes as Unchanged. For example, after three IDs the table holds three rows
                // and the DataSet reports no pending additions.
                xmlTaskDataSet.AcceptChanges();
            }

            #endregion
        }

        #endregion

        #region Read Task XML

        /// <summary>
        /// Builds one Task from the rows whose ObjID matches TaskShapeObjectId, appends it to
        /// _taskManagerTasks and returns its new ID. Each matching row creates a fresh Task, and
        /// only the one from the last matching row is kept. If no row matches, the Task created at
        /// the declaration is appended with its default TaskCode. In every case, each call appends
        /// exactly one task.
        /// </summary>
        public static int ReadNumericTaskXML(FileStream pFileStream, DataSet xmlTaskDataSet, string TableName)
        {
            ushort usTaskCode = 0;
            // This instance is the one appended when the Select below finds no rows.
            Task pTask = new Task();

            short sBitPos;
            byte btChannelNum = 0;
            byte btModuleSlotNum = 0;
            byte btGreaterLower;
            byte btOnOffVal = 0;
            byte[] byteArr2Byte = new byte[2];
            int blockNumber = 0;

            int nTaskID;
            int numKeyCode = 0;
            bool isNumericKeyOnlyProject = false;

            #region Task Table

            DataTable dtTask1 = xmlTaskDataSet.Tables[TableName];

            // Only rows that belong to the current shape object are read. The value is placed in
            // quotes, so ObjID is compared as text.
            DataRow[] drTask1 = dtTask1.Select("ObjID='" + TaskShapeObjectId + "'");

            for (int j = 0; j < drTask1.Length; j++)
            {
                pTask = new Task();

                // Convert.ToInt32 throws InvalidCastException if TskID holds DBNull. The stored ID
                // is not carried over, because the new Task's ID is assigned after the loop.
                nTaskID = Convert.ToInt32(drTask1[j]["TskID"]);

                // Convert.ToInt16 throws OverflowException for a stored code outside
                // -32768..32767.
                pTask.TaskCode = Convert.ToInt16(drTask1[j]["TskCode"]);
            }

            // The new ID is one more than the TaskID of the last list entry, not of the largest
            // one. For example, IDs [0, 5, 3] give 4. An empty list starts at 0.
            if (_taskManagerTasks.Count != 0)
                pTask.TaskID = _taskManagerTasks[_taskManagerTasks.Count - 1].TaskID + 1;
            else
                pTask.TaskID = 0;

            // Appending keeps the new task last, so the next call computes its ID from this one.
            _taskManagerTasks.Add(pTask);

            return pTask.TaskID;

            #endregion
        }

        #endregion

        #region Fill Empty Columns

        /// <summary>
        /// Sets each of 27 fixed columns to 0 when its current value's text is empty. A fresh row's
        /// unset columns hold DBNull, whose ToString() is empty, so every column not written
        /// earlier ends up 0. Values with non-empty text are kept. Every listed column must exist
        /// in the row's table, or the indexer throws ArgumentException.
        /// </summary>
        private static void FillEmptyColumns(DataRow drRow)
        {
            if (drRow["ScrnNo"].ToString() == "")
                drRow["ScrnNo"] = 0;
            if (drRow["TgA"].ToString() == "")
                drRow["TgA"] = 0;
            if (drRow["TgB"].ToString() == "")
                drRow["TgB"] = 0;
            if (drRow["NoType"].ToString() == "")
                drRow["NoType"] = 0;
            if (drRow["No"].ToString() == "")
                drRow["No"] = 0;
            if (drRow["ScrnNoOfDEntry"].ToString() == "")
                drRow["ScrnNoOfDEntry"] = 0;
            if (drRow["ObjNoOfDEntry"].ToString() == "")
                drRow["ObjNoOfDEntry"] = 0;
            if (drRow["NoOfBlks"].ToString() == "")
                drRow["NoOfBlks"] = 0;
            
            // The second group follows the same rule; the order of the checks does not matter,
            // since each touches one column.
            if (drRow["EnblCtrl"].ToString() == "")
                drRow["EnblCtrl"] = 0;
            if (drRow["TypeOfDelay"].ToString() == "")
                drRow["TypeOfDelay"] = 0;
            if (drRow["RTCNo"].ToString() == "")
                drRow["RTCNo"] = 0;
            if (drRow["DelayVal"].ToString() == "")
                drRow["DelayVal"] = 0;
            if (drRow["OpertnType"].ToString() == "")
                drRow["OpertnType"] = 0;
            if (drRow["Opernd"].ToString() == "")
                drRow["Opernd"] = 0;
            if (drRow["DwnldTime"].ToString() == "")
                drRow["DwnldTime"] = 0;
            if (drRow["EnblTg"].ToString() == "")
                drRow["EnblTg"] = 0;
            if (drRow["DoneTg"].ToString() == "")
                drRow["DoneTg"] = 0;
            if (drRow["ErrTg"].ToString() == "")
                drRow["ErrTg"] = 0;
            if (drRow["DateTimeTg"].ToString() == "")
                drRow["DateTimeTg"] = 0;
            if (drRow["GrpTg"].ToString() == "")
                drRow["GrpTg"] = 0;
            // Defaulting to 0 matches the value WriteUSBDataLogUploadXML stores for any choice
            // other than "Yes".
            if (drRow["FilenmOrTg"].ToString() == "")
                drRow["FilenmOrTg"] = 0;
            // Because that writer fills only one of FileNmTg and FileNm, the unused one is set to
            // 0 here when this runs after it.
            if (drRow["FileNmTg"].ToString() == "")
                drRow["FileNmTg"] = 0;
            if (drRow["FileNm"].ToString() == "")
                drRow["FileNm"] = 0;
            if (drRow["StatRegTg"].ToString() == "")
                drRow["StatRegTg"] = 0;
            if (drRow["NumKeyCode"].ToString() == "")
                drRow["NumKeyCode"] = 0;
            if (drRow["GrpNo"].ToString() == "")
                drRow["GrpNo"] = 0;
            if (drRow["PortNo"].ToString() == "")
                drRow["PortNo"] = 0;
        }

        #endregion

        #region ArrayIndexTag

        /// <summary>
        /// Returns the tag IDs that serve as variable indices for operand A of the first task whose
        /// TaskID equals piTaskID. The list is empty when no task matches, when the operand is not
        /// an array, or when its indices are fixed. Otherwise it holds the 1D ID, then the 2D ID
        /// when ArrayDim2 is not 0, then the 3D ID when ArrayDim3 is not 0. For example, ArrayDim2
        /// = 4 and ArrayDim3 = 0 give [1D ID, 2D ID].
        /// </summary>
        public static List<int> GetArrayIndexTagIDsForTagA(int piTaskID)
        {
            var lstTagIDs = new List<int>();

            int iTagId = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                // Tasks with other IDs are skipped. Because of the break below, a later task with
                // the same ID is never examined.
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                // Any exception in the body is discarded, and entries added before it stay in the
                // list. For example, a failure converting the 2D tag returns just the 1D ID.
                try
                {
                    if (_taskManagerTasks[i].taskArrayIndexTagA.IsTagArray)
                    {
                        if (!_taskManagerTasks[i].taskArrayIndexTagA.FixedVariable)
                        {
                            // ArrayDim1 is not tested, so the 1D index tag is always included for
                            // a variable-index array.
                            iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag1D);

                            lstTagIDs.Add(iTagId);

                            iTagId = -1;

                            if (_taskManagerTasks[i].taskArrayIndexTagA.ArrayDim2 != 0)
                            {
                                iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag2D);
                                lstTagIDs.Add(iTagId);

                                iTagId = -1;
                            }

                            if (_taskManagerTasks[i].taskArrayIndexTagA.ArrayDim3 != 0)
                            {
                                iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagA.VariableTag3D);

                                lstTagIDs.Add(iTagId);

                                iTagId = -1;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // The break is outside the try, so the search ends after the first matching task
                // even when its body threw.
                break;
            }


            return (lstTagIDs);
        }

        /// <summary>
        /// Does the same as GetArrayIndexTagIDsForTagA but reads taskArrayIndexTagB. It returns an
        /// empty list, a partial list on exception, or up to three IDs ordered 1D, 2D, 3D, under
        /// the same dimension tests.
        /// </summary>
        public static List<int> GetArrayIndexTagIDsForTagB(int piTaskID)
        {
            var lstTagIDs = new List<int>();

            int iTagId = -1;

            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                try
                {
                    if (_taskManagerTasks[i].taskArrayIndexTagB.IsTagArray)
                    {
                        if (!_taskManagerTasks[i].taskArrayIndexTagB.FixedVariable)
                        {
                            iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag1D);

                            lstTagIDs.Add(iTagId);

                            iTagId = -1;

                            // The 2D ID is added only for a non-zero ArrayDim2. The 3D test below
                            // is independent of it, so ArrayDim2 = 0 with ArrayDim3 = 5 still
                            // yields a 3D ID.
                            if (_taskManagerTasks[i].taskArrayIndexTagB.ArrayDim2 != 0)
                            {
                                iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag2D);
                                lstTagIDs.Add(iTagId);

                                iTagId = -1;
                            }
                            if (_taskManagerTasks[i].taskArrayIndexTagB.ArrayDim3 != 0)
                            {
                                iTagId = Convert.ToInt32(_taskManagerTasks[i].taskArrayIndexTagB.VariableTag3D);
                                lstTagIDs.Add(iTagId);

                                iTagId = -1;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // This ends the loop after the first matching task, whether or not its body threw.
                break;
            }


            return (lstTagIDs);
        }

        /// <summary>
        /// Stores the 1D indirect address bytes on operand A of the first task with this ID. The 2D
        /// and 3D fields keep their values, and nothing happens when no task matches.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagA(int piTaskID, byte[] pbtTagAddressBytes1)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                break;
            }
        }

        /// <summary>
        /// The two-array overload sets the 1D and 2D address fields of operand A in argument order
        /// and leaves 3D unchanged.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagA(int piTaskID, byte[] pbtTagAddressBytes1, byte[] pbtTagAddressBytes2)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag2DIndeirectAddress = pbtTagAddressBytes2;
                break;
            }
        }

        /// <summary>
        /// Sets all three address fields of operand A. The first, second and third arrays map to
        /// the 1D, 2D and 3D fields.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagA(int piTaskID, byte[] pbtTagAddressBytes1, byte[] pbtTagAddressBytes2, byte[] pbtTagAddressBytes3)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag2DIndeirectAddress = pbtTagAddressBytes2;
                _taskManagerTasks[i].taskArrayIndexTagA.VariableTag3DIndeirectAddress = pbtTagAddressBytes3;
                break;
            }
        }

        /// <summary>
        /// Does the same as the one-array TagA overload but writes operand B's 1D field only.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagB(int piTaskID, byte[] pbtTagAddressBytes1)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                break;
            }
        }

        /// <summary>
        /// Sets the 1D and 2D address fields of operand B and leaves 3D as it was.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagB(int piTaskID, byte[] pbtTagAddressBytes1, byte[] pbtTagAddressBytes2)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag2DIndeirectAddress = pbtTagAddressBytes2;
                break;
            }
        }

        /// <summary>
        /// Sets the 1D, 2D and 3D address fields of operand B from the three arrays, in that order,
        /// on the first matching task only.
        /// </summary>
        public static void AssignArrayIndexTagInDirectAddressBytesTagB(int piTaskID, byte[] pbtTagAddressBytes1, byte[] pbtTagAddressBytes2, byte[] pbtTagAddressBytes3)
        {
            for (int i = 0; i < _taskManagerTasks.Count; i++)
            {
                if (_taskManagerTasks[i].TaskID != piTaskID) continue;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag1DIndeirectAddress = pbtTagAddressBytes1;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag2DIndeirectAddress = pbtTagAddressBytes2;
                _taskManagerTasks[i].taskArrayIndexTagB.VariableTag3DIndeirectAddress = pbtTagAddressBytes3;
                break;
            }
        }

        /// <summary>
        /// Reads operand A's array-index record from the current stream position. The record is one
        /// flag byte, then three dimensions, then a mode byte, then either three fixed indices or
        /// three 6-byte variable-tag blocks. From version 126 the record takes 1 byte (not an
        /// array), 14 bytes (fixed) or 26 bytes (variable); before 126 it takes 1, 8 or 23 bytes.
        /// Nothing is read, and no field changes, unless the version and both support checks pass.
        /// </summary>
        private static void ReadArrayIndexDataTagA(FileStream pFileStream, Task pTask)
        {
            // Returning before any read leaves the stream where it was, so in files below version
            // 123 the next field starts right here.
            if (CommonConstants.ProjectReadVersion < 123) return;

            if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
            {
                // ReadByte returns -1 at the end of the stream. Since only 1 marks an array, end
                // of data is treated as "not an array" and nothing more is read.
                int nTagArrayFlag = pFileStream.ReadByte();

                if (nTagArrayFlag == 1)
                {
                    pTask.taskArrayIndexTagA.IsTagArray = true;

                    // From version 126 each dimension takes two bytes and is decoded as a short.
                    // Older files store each one in a single byte, which limits it to 0..255.
                    if (CommonConstants.ProjectReadVersion >= 126)
                    {
                        short dimension1, dimension2, dimension3;
                        dimension1 = 0;
                        dimension2 = 0;
                        dimension3 = 0;

                        byte[] bytDim1 = new byte[2];
                        byte[] bytDim2 = new byte[2];
                        byte[] bytDim3 = new byte[2];

                        pFileStream.Read(bytDim1, 0, 2);
                        pFileStream.Read(bytDim2, 0, 2);
                        pFileStream.Read(bytDim3, 0, 2);


                        // RawDeserialize takes its target type from the local variable, here
                        // short, and its result is unboxed with the cast.
                        dimension1 = (short)(CommonConstants.RawDeserialize(bytDim1, dimension1.GetType()));
                        dimension2 = (short)(CommonConstants.RawDeserialize(bytDim2, dimension2.GetType()));
                        dimension3 = (short)(CommonConstants.RawDeserialize(bytDim3, dimension3.GetType()));

                        pTask.taskArrayIndexTagA.ArrayDim1 = dimension1;
                        pTask.taskArrayIndexTagA.ArrayDim2 = dimension2;
                        pTask.taskArrayIndexTagA.ArrayDim3 = dimension3;
                    }
                    else
                    {
                        // Each byte, or -1 at the end of the stream, fits in a short unchanged.
                        pTask.taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                        pTask.taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                        pTask.taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                    }

                    // A stored 0 means fixed indices follow. Any other value, including -1 at the
                    // end of the stream, selects the variable-tag layout.
                    int nFixedVariable = pFileStream.ReadByte();

                    if (nFixedVariable == 0)
                    {
                        // Note the inversion: a stored 0 sets FixedVariable to true. The Get...IDs
                        // methods return tag IDs only when it is false.
                        pTask.taskArrayIndexTagA.FixedVariable = true;

                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            short sFixedDim1, sFixedDim2, sFixedDim3;
                            sFixedDim1 = 0;
                            sFixedDim2 = 0;
                            sFixedDim3 = 0;

                            byte[] bytFixedDim1 = new byte[2];
                            byte[] bytFixedDim2 = new byte[2];
                            byte[] bytFixedDim3 = new byte[2];


                            pFileStream.Read(bytFixedDim1, 0, 2);
                            pFileStream.Read(bytFixedDim2, 0, 2);
                            pFileStream.Read(bytFixedDim3, 0, 2);


                            sFixedDim1 = (short)(CommonConstants.RawDeserialize(bytFixedDim1, sFixedDim1.GetType()));
                            sFixedDim2 = (short)(CommonConstants.RawDeserialize(bytFixedDim2, sFixedDim2.GetType()));
                            sFixedDim3 = (short)(CommonConstants.RawDeserialize(bytFixedDim3, sFixedDim3.GetType()));


                            // The fixed indices use the same width rule as the dimensions, two
                            // bytes each from version 126 and one byte each before.
                            pTask.taskArrayIndexTagA.Fixed1D = sFixedDim1;
                            pTask.taskArrayIndexTagA.Fixed2D = sFixedDim2;
                            pTask.taskArrayIndexTagA.Fixed3D = sFixedDim3;
                        }
                        else
                        {
                            pTask.taskArrayIndexTagA.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                        }
                    }
                    else
                    {
                        pTask.taskArrayIndexTagA.FixedVariable = false;

                        // Variable index tags always take three 6-byte blocks, whatever the
                        // version or the number of dimensions in use, so this branch consumes 18
                        // bytes.
                        byte[] tag1DBytes = new byte[6];
                        byte[] tag2DBytes = new byte[6];
                        byte[] tag3DBytes = new byte[6];

                        pFileStream.Read(tag1DBytes, 0, tag1DBytes.Length);
                        pFileStream.Read(tag2DBytes, 0, tag2DBytes.Length);
                        pFileStream.Read(tag3DBytes, 0, tag3DBytes.Length);

                        // These are the same fields that the
                        // AssignArrayIndexTagInDirectAddressBytes overloads replace later.
                        pTask.taskArrayIndexTagA.VariableTag1DIndeirectAddress = tag1DBytes;
                        pTask.taskArrayIndexTagA.VariableTag2DIndeirectAddress = tag2DBytes;
                        pTask.taskArrayIndexTagA.VariableTag3DIndeirectAddress = tag3DBytes;
                    }
                }
                else
                    pTask.taskArrayIndexTagA.IsTagArray = false;
            }
        }

        /// <summary>
        /// Reads operand A's record and then operand B's record back to back, each in the layout
        /// described for ReadArrayIndexDataTagA. FL005_V2 products read both records only from
        /// version 160, without the IEC ladder checks. Other products need both support checks.
        /// When the gate fails, nothing is read and no field changes. With both records present the
        /// pair takes between 2 and 52 bytes.
        /// </summary>
        private static void ReadArrayIndexDataTagAB(FileStream pFileStream, Task pTask)
        {
            if (CommonConstants.ProjectReadVersion < 123) return;

            if (CommonConstants.IsProduct_FL005_V2(CommonConstants.ProductIdentifier))
            {
                #region Flat40 V2 and Expansion V2
                // An FL005_V2 project with a version from 123 to 159 reads no array-index data at
                // all on this path.
                if (CommonConstants.ProjectReadVersion >= 160)
                {
                    int nTagArrayFlag = pFileStream.ReadByte();

                    if (nTagArrayFlag == 1)
                    {
                        pTask.taskArrayIndexTagA.IsTagArray = true;

                        // Within this branch the version is at least 160, so this test holds and
                        // the two-byte dimension form is read.
                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            short dimension1, dimension2, dimension3;
                            dimension1 = 0;
                            dimension2 = 0;
                            dimension3 = 0;

                            byte[] bytDim1 = new byte[2];
                            byte[] bytDim2 = new byte[2];
                            byte[] bytDim3 = new byte[2];

                            pFileStream.Read(bytDim1, 0, 2);
                            pFileStream.Read(bytDim2, 0, 2);
                            pFileStream.Read(bytDim3, 0, 2);


                            dimension1 = (short)(CommonConstants.RawDeserialize(bytDim1, dimension1.GetType()));
                            dimension2 = (short)(CommonConstants.RawDeserialize(bytDim2, dimension2.GetType()));
                            dimension3 = (short)(CommonConstants.RawDeserialize(bytDim3, dimension3.GetType()));

                            pTask.taskArrayIndexTagA.ArrayDim1 = dimension1;
                            pTask.taskArrayIndexTagA.ArrayDim2 = dimension2;
                            pTask.taskArrayIndexTagA.ArrayDim3 = dimension3;
                        }
                        else
                        {
                            pTask.taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                        }

                        int nFixedVariable = pFileStream.ReadByte();

                        // As for A, a stored 0 selects fixed indices and sets FixedVariable to
                        // true.
                        if (nFixedVariable == 0)
                        {
                            pTask.taskArrayIndexTagA.FixedVariable = true;

                            if (CommonConstants.ProjectReadVersion >= 126)
                            {
                                short sFixedDim1, sFixedDim2, sFixedDim3;
                                sFixedDim1 = 0;
                                sFixedDim2 = 0;
                                sFixedDim3 = 0;

                                byte[] bytFixedDim1 = new byte[2];
                                byte[] bytFixedDim2 = new byte[2];
                                byte[] bytFixedDim3 = new byte[2];


                                pFileStream.Read(bytFixedDim1, 0, 2);
                                pFileStream.Read(bytFixedDim2, 0, 2);
                                pFileStream.Read(bytFixedDim3, 0, 2);


                                sFixedDim1 = (short)(CommonConstants.RawDeserialize(bytFixedDim1, sFixedDim1.GetType()));
                                sFixedDim2 = (short)(CommonConstants.RawDeserialize(bytFixedDim2, sFixedDim2.GetType()));
                                sFixedDim3 = (short)(CommonConstants.RawDeserialize(bytFixedDim3, sFixedDim3.GetType()));


                                pTask.taskArrayIndexTagA.Fixed1D = sFixedDim1;
                                pTask.taskArrayIndexTagA.Fixed2D = sFixedDim2;
                                pTask.taskArrayIndexTagA.Fixed3D = sFixedDim3;
                            }
                            else
                            {
                                pTask.taskArrayIndexTagA.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagA.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagA.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                            }
                        }
                        else
                        {
                            pTask.taskArrayIndexTagA.FixedVariable = false;

                            // This consumes 18 bytes whether or not the dimensions are in use, so
                            // operand B's flag byte starts right after these blocks.
                            byte[] tag1DBytes = new byte[6];
                            byte[] tag2DBytes = new byte[6];
                            byte[] tag3DBytes = new byte[6];

                            pFileStream.Read(tag1DBytes, 0, tag1DBytes.Length);
                            pFileStream.Read(tag2DBytes, 0, tag2DBytes.Length);
                            pFileStream.Read(tag3DBytes, 0, tag3DBytes.Length);

                            pTask.taskArrayIndexTagA.VariableTag1DIndeirectAddress = tag1DBytes;
                            pTask.taskArrayIndexTagA.VariableTag2DIndeirectAddress = tag2DBytes;
                            pTask.taskArrayIndexTagA.VariableTag3DIndeirectAddress = tag3DBytes;
                        }
                    }
                    else
                        pTask.taskArrayIndexTagA.IsTagArray = false;

                    // B's record starts where A's ended, so A must be fully consumed first. A
                    // non-array A is a single byte, and B's flag follows it directly.
                    int nTagArrayFlagB = pFileStream.ReadByte();

                    if (nTagArrayFlagB == 1)
                    {
                        // Operand B's fields are filled by the same sequence as A's, so a change
                        // to one layout must be matched in the other.
                        pTask.taskArrayIndexTagB.IsTagArray = true;

                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            short dimension1, dimension2, dimension3;
                            dimension1 = 0;
                            dimension2 = 0;
                            dimension3 = 0;

                            byte[] bytDim1 = new byte[2];
                            byte[] bytDim2 = new byte[2];
                            byte[] bytDim3 = new byte[2];

                            pFileStream.Read(bytDim1, 0, 2);
                            pFileStream.Read(bytDim2, 0, 2);
                            pFileStream.Read(bytDim3, 0, 2);


                            dimension1 = (short)(CommonConstants.RawDeserialize(bytDim1, dimension1.GetType()));
                            dimension2 = (short)(CommonConstants.RawDeserialize(bytDim2, dimension2.GetType()));
                            dimension3 = (short)(CommonConstants.RawDeserialize(bytDim3, dimension3.GetType()));

                            pTask.taskArrayIndexTagB.ArrayDim1 = dimension1;
                            pTask.taskArrayIndexTagB.ArrayDim2 = dimension2;
                            pTask.taskArrayIndexTagB.ArrayDim3 = dimension3;
                        }
                        else
                        {
                            pTask.taskArrayIndexTagB.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagB.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagB.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                        }

                        // A separate mode byte follows B's dimensions, so A and B can differ: one
                        // fixed and the other variable.
                        int nFixedVariableB = pFileStream.ReadByte();

                        if (nFixedVariableB == 0)
                        {
                            pTask.taskArrayIndexTagB.FixedVariable = true;

                            if (CommonConstants.ProjectReadVersion >= 126)
                            {
                                short sFixedDim1, sFixedDim2, sFixedDim3;
                                sFixedDim1 = 0;
                                sFixedDim2 = 0;
                                sFixedDim3 = 0;

                                byte[] bytFixedDim1 = new byte[2];
                                byte[] bytFixedDim2 = new byte[2];
                                byte[] bytFixedDim3 = new byte[2];


                                pFileStream.Read(bytFixedDim1, 0, 2);
                                pFileStream.Read(bytFixedDim2, 0, 2);
                                pFileStream.Read(bytFixedDim3, 0, 2);


                                sFixedDim1 = (short)(CommonConstants.RawDeserialize(bytFixedDim1, sFixedDim1.GetType()));
                                sFixedDim2 = (short)(CommonConstants.RawDeserialize(bytFixedDim2, sFixedDim2.GetType()));
                                sFixedDim3 = (short)(CommonConstants.RawDeserialize(bytFixedDim3, sFixedDim3.GetType()));


                                pTask.taskArrayIndexTagB.Fixed1D = sFixedDim1;
                                pTask.taskArrayIndexTagB.Fixed2D = sFixedDim2;
                                pTask.taskArrayIndexTagB.Fixed3D = sFixedDim3;
                            }
                            else
                            {
                                pTask.taskArrayIndexTagB.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagB.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagB.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                            }
                        }
                        else
                        {
                            pTask.taskArrayIndexTagB.FixedVariable = false;

                            byte[] tag1DBytes = new byte[6];
                            byte[] tag2DBytes = new byte[6];
                            byte[] tag3DBytes = new byte[6];

                            pFileStream.Read(tag1DBytes, 0, tag1DBytes.Length);
                            pFileStream.Read(tag2DBytes, 0, tag2DBytes.Length);
                            pFileStream.Read(tag3DBytes, 0, tag3DBytes.Length);

                            pTask.taskArrayIndexTagB.VariableTag1DIndeirectAddress = tag1DBytes;
                            pTask.taskArrayIndexTagB.VariableTag2DIndeirectAddress = tag2DBytes;
                            pTask.taskArrayIndexTagB.VariableTag3DIndeirectAddress = tag3DBytes;
                        }
                    }
                    else
                        pTask.taskArrayIndexTagB.IsTagArray = false;
                }
                #endregion
            }
            else
            {
                #region OTHERS

                // This uses the same gate as ReadArrayIndexDataTagA, but here a passing gate reads
                // both records, A then B. The version-126 width rule applies to each field as
                // before.
                if (CommonConstants.g_Support_IEC_Ladder && CommonConstants.IsArrayIndexSupported(CommonConstants.ProductIdentifier))
                {
                    int nTagArrayFlag = pFileStream.ReadByte();

                    if (nTagArrayFlag == 1)
                    {
                        pTask.taskArrayIndexTagA.IsTagArray = true;

                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            short dimension1, dimension2, dimension3;
                            dimension1 = 0;
                            dimension2 = 0;
                            dimension3 = 0;

                            byte[] bytDim1 = new byte[2];
                            byte[] bytDim2 = new byte[2];
                            byte[] bytDim3 = new byte[2];

                            pFileStream.Read(bytDim1, 0, 2);
                            pFileStream.Read(bytDim2, 0, 2);
                            pFileStream.Read(bytDim3, 0, 2);


                            dimension1 = (short)(CommonConstants.RawDeserialize(bytDim1, dimension1.GetType()));
                            dimension2 = (short)(CommonConstants.RawDeserialize(bytDim2, dimension2.GetType()));
                            dimension3 = (short)(CommonConstants.RawDeserialize(bytDim3, dimension3.GetType()));

                            pTask.taskArrayIndexTagA.ArrayDim1 = dimension1;
                            pTask.taskArrayIndexTagA.ArrayDim2 = dimension2;
                            pTask.taskArrayIndexTagA.ArrayDim3 = dimension3;
                        }
                        else
                        {
                            // Before version 126 the dimensions are single bytes, giving 1 + 3 + 1
                            // + 3 = 8 bytes for a fixed record or 1 + 3 + 1 + 18 = 23 for a
                            // variable one.
                            pTask.taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                        }

                        int nFixedVariable = pFileStream.ReadByte();

                        if (nFixedVariable == 0)
                        {
                            pTask.taskArrayIndexTagA.FixedVariable = true;

                            if (CommonConstants.ProjectReadVersion >= 126)
                            {
                                short sFixedDim1, sFixedDim2, sFixedDim3;
                                sFixedDim1 = 0;
                                sFixedDim2 = 0;
                                sFixedDim3 = 0;

                                byte[] bytFixedDim1 = new byte[2];
                                byte[] bytFixedDim2 = new byte[2];
                                byte[] bytFixedDim3 = new byte[2];


                                pFileStream.Read(bytFixedDim1, 0, 2);
                                pFileStream.Read(bytFixedDim2, 0, 2);
                                pFileStream.Read(bytFixedDim3, 0, 2);


                                sFixedDim1 = (short)(CommonConstants.RawDeserialize(bytFixedDim1, sFixedDim1.GetType()));
                                sFixedDim2 = (short)(CommonConstants.RawDeserialize(bytFixedDim2, sFixedDim2.GetType()));
                                sFixedDim3 = (short)(CommonConstants.RawDeserialize(bytFixedDim3, sFixedDim3.GetType()));


                                pTask.taskArrayIndexTagA.Fixed1D = sFixedDim1;
                                pTask.taskArrayIndexTagA.Fixed2D = sFixedDim2;
                                pTask.taskArrayIndexTagA.Fixed3D = sFixedDim3;
                            }
                            else
                            {
                                pTask.taskArrayIndexTagA.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagA.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagA.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                            }
                        }
                        else
                        {
                            pTask.taskArrayIndexTagA.FixedVariable = false;

                            byte[] tag1DBytes = new byte[6];
                            byte[] tag2DBytes = new byte[6];
                            byte[] tag3DBytes = new byte[6];

                            pFileStream.Read(tag1DBytes, 0, tag1DBytes.Length);
                            pFileStream.Read(tag2DBytes, 0, tag2DBytes.Length);
                            pFileStream.Read(tag3DBytes, 0, tag3DBytes.Length);

                            pTask.taskArrayIndexTagA.VariableTag1DIndeirectAddress = tag1DBytes;
                            pTask.taskArrayIndexTagA.VariableTag2DIndeirectAddress = tag2DBytes;
                            pTask.taskArrayIndexTagA.VariableTag3DIndeirectAddress = tag3DBytes;
                        }
                    }
                    else
                        pTask.taskArrayIndexTagA.IsTagArray = false;

                    // B's flag is read even when A was not an array, because each operand always
                    // contributes at least its one flag byte.
                    int nTagArrayFlagB = pFileStream.ReadByte();

                    if (nTagArrayFlagB == 1)
                    {
                        pTask.taskArrayIndexTagB.IsTagArray = true;

                        if (CommonConstants.ProjectReadVersion >= 126)
                        {
                            short dimension1, dimension2, dimension3;
                            dimension1 = 0;
                            dimension2 = 0;
                            dimension3 = 0;

                            byte[] bytDim1 = new byte[2];
                            byte[] bytDim2 = new byte[2];
                            byte[] bytDim3 = new byte[2];

                            pFileStream.Read(bytDim1, 0, 2);
                            pFileStream.Read(bytDim2, 0, 2);
                            pFileStream.Read(bytDim3, 0, 2);


                            dimension1 = (short)(CommonConstants.RawDeserialize(bytDim1, dimension1.GetType()));
                            dimension2 = (short)(CommonConstants.RawDeserialize(bytDim2, dimension2.GetType()));
                            dimension3 = (short)(CommonConstants.RawDeserialize(bytDim3, dimension3.GetType()));

                            pTask.taskArrayIndexTagB.ArrayDim1 = dimension1;
                            pTask.taskArrayIndexTagB.ArrayDim2 = dimension2;
                            pTask.taskArrayIndexTagB.ArrayDim3 = dimension3;
                        }
                        else
                        {
                            pTask.taskArrayIndexTagB.ArrayDim1 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagB.ArrayDim2 = Convert.ToInt16(pFileStream.ReadByte());
                            pTask.taskArrayIndexTagB.ArrayDim3 = Convert.ToInt16(pFileStream.ReadByte());
                        }

                        int nFixedVariableB = pFileStream.ReadByte();

                        if (nFixedVariableB == 0)
                        {
                            // A stored 0 here marks operand B as fixed, independent of A's mode.
                            pTask.taskArrayIndexTagB.FixedVariable = true;

                            if (CommonConstants.ProjectReadVersion >= 126)
                            {
                                short sFixedDim1, sFixedDim2, sFixedDim3;
                                sFixedDim1 = 0;
                                sFixedDim2 = 0;
                                sFixedDim3 = 0;

                                byte[] bytFixedDim1 = new byte[2];
                                byte[] bytFixedDim2 = new byte[2];
                                byte[] bytFixedDim3 = new byte[2];


                                pFileStream.Read(bytFixedDim1, 0, 2);
                                pFileStream.Read(bytFixedDim2, 0, 2);
                                pFileStream.Read(bytFixedDim3, 0, 2);


                                sFixedDim1 = (short)(CommonConstants.RawDeserialize(bytFixedDim1, sFixedDim1.GetType()));
                                sFixedDim2 = (short)(CommonConstants.RawDeserialize(bytFixedDim2, sFixedDim2.GetType()));
                                sFixedDim3 = (short)(CommonConstants.RawDeserialize(bytFixedDim3, sFixedDim3.GetType()));


                                pTask.taskArrayIndexTagB.Fixed1D = sFixedDim1;
                                pTask.taskArrayIndexTagB.Fixed2D = sFixedDim2;
                                pTask.taskArrayIndexTagB.Fixed3D = sFixedDim3;
                            }
                            else
                            {
                                pTask.taskArrayIndexTagB.Fixed1D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagB.Fixed2D = Convert.ToInt16(pFileStream.ReadByte());
                                pTask.taskArrayIndexTagB.Fixed3D = Convert.ToInt16(pFileStream.ReadByte());
                            }
                        }
                        else
                        {
                            pTask.taskArrayIndexTagB.FixedVariable = false;

                            // Operand B's variable tags also take three 6-byte blocks, completing
                            // the pair. Each block is stored in B's indirect address fields.
                            byte[] tag1DBytes = new byte[6];
                            byte[] tag2DBytes = new byte[6];
                            byte[] tag3DBytes = new byte[6];

                            pFileStream.Read(tag1DBytes, 0, tag1DBytes.Length);
                            pFileStream.Read(tag2DBytes, 0, tag2DBytes.Length);
                            pFileStream.Read(tag3DBytes, 0, tag3DBytes.Length);

                            pTask.taskArrayIndexTagB.VariableTag1DIndeirectAddress = tag1DBytes;
                            pTask.taskArrayIndexTagB.VariableTag2DIndeirectAddress = tag2DBytes;
                            pTask.taskArrayIndexTagB.VariableTag3DIndeirectAddress = tag3DBytes;
                        }
                    }
                    else
                        pTask.taskArrayIndexTagB.IsTagArray = false;

                }
                #endregion
            }
        }
        #endregion
    }
}
