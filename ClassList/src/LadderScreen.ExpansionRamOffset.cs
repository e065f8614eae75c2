/*
 * Assigns RAM offsets to the XW input, YW output and MW memory register areas of a PLC header and
 * its expansion module slots, and writes the compiled ladder rungs to a tab-separated text file.
 * GetRAMOffset_Expansion runs the same layout pass once for each area. Each pass puts the header
 * first and then packs every configured module after the nearest earlier one that holds space in
 * that area. It uses GetConfigureSlotIndex and GetValidPreviousAddr to scan backwards through the
 * slots, and stores each module's result in _listOfSlotsIoAllocation at that module's slot index.
 * GenerateLadderFile is separate and only reads m_listCompilationRungInfo and objRungManager.
 */
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace ClassList
{
    public partial class LadderScreen : Screen
    {
        /// <summary>
        /// Sets the header's XW, YW and MW offsets through the ref parameter and writes one entry
        /// per configured slot into _listOfSlotsIoAllocation. Both _objListModuleInfo and
        /// _listOfSlotsIoAllocation must be indexable up to _objHeaderInfo.intNoModules - 1. The
        /// value 255 marks an area that holds no registers, and the lookups skip it. Each register
        /// takes two offset units.
        /// </summary>
        public void GetRAMOffset_Expansion(ref ArrayList _objListModuleInfo, ref CommonConstants.PlcModuleHeaderInfo _objHeaderInfo)
        {
            CommonConstants.PlcModuleInfo objModInfo;
            // Holds the offset computed for the current slot. It is reset before each area's pass.
            int intRamW = 0;
            // Holds the 1-based result of GetConfigureSlotIndex, where 0 means no configured slot
            // comes before the current one.
            int intIndex = 0;
            //INPUT AREA
            if (_objHeaderInfo.intNumRegisterXW == 0)
                _objHeaderInfo.intRAM_OffsetXW = 255;
            else
                _objHeaderInfo.intRAM_OffsetXW = 0;

            // At this point the header's XW offset is 255 if it has no XW registers and 0
            // otherwise. Each module is then placed relative to the header or to an earlier
            // module.
            for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
            {
                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                // Slots whose module type is zero or negative count as unconfigured. They get no
                // entry written, and the backward scans skip them.
                if (objModInfo.intModuleType <= 0)
                    continue;
                if (i == 0)
                {
                    // First slot: with no XW registers it gets 255. If the header has no XW area,
                    // it starts at 0. Otherwise it follows the header, e.g. a header with 4
                    // registers gives 0 + 2 * 4 = 8.
                    if (objModInfo.intNumRegisterXW == 0)
                        intRamW = 255;
                    else if (_objHeaderInfo.intRAM_OffsetXW == 255 && objModInfo.intNumRegisterXW != 0)
                        intRamW = 0;
                    else 
                        intRamW = _objHeaderInfo.intRAM_OffsetXW + 2 * _objHeaderInfo.intNumRegisterXW;

                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetXW = intRamW;
                    
                    // The result goes to _listOfSlotsIoAllocation, not back into
                    // _objListModuleInfo, at the same slot index.
                    _listOfSlotsIoAllocation[i] = objModInfo;
                }
                else
                {
                    // Finds the nearest configured slot before i.
                    intIndex = GetConfigureSlotIndex(_objListModuleInfo, i);
                    if (intIndex == 0)
                    {
                        // With no configured predecessor, the module is placed as if it were first
                        // after the header. This branch does not test the module's own register
                        // count for zero.
                        if (_objHeaderInfo.intRAM_OffsetXW == 255 && objModInfo.intNumRegisterXW != 0)
                            intRamW = 0;
                        else
                            intRamW = _objHeaderInfo.intRAM_OffsetXW + 2 * _objHeaderInfo.intNumRegisterXW;
                    }
                    else
                    {
                        // A configured predecessor exists, so a module with no XW registers gets
                        // the 255 marker instead of an address.
                        if (objModInfo.intNumRegisterXW == 0)
                            intRamW = 255;
                        else
                        {
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            int RegCount = objModInfo.intNumRegisterXW;
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[intIndex - 1];
                            // Looks for the nearest configured earlier slot whose XW offset, as
                            // read from _objListModuleInfo, is not 255. Predecessors without an XW
                            // area are passed over.
                            int index = GetValidPreviousAddr(_objListModuleInfo, i, 0);
                            // No earlier module holds XW space, so placement falls back to the
                            // header rule.
                            if (index == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetXW == 255 && RegCount != 0)
                                    intRamW = 0;
                                else
                                    intRamW = _objHeaderInfo.intRAM_OffsetXW + 2 * _objHeaderInfo.intNumRegisterXW;
                            }
                            else
                            {
                                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[index - 1];
                                // Packs directly after that predecessor, e.g. a predecessor at
                                // offset 8 with 3 registers gives 8 + 2 * 3 = 14.
                                intRamW = objModInfo.intRAM_OffsetXW + 2 * objModInfo.intNumRegisterXW;
                            }
                        }
                    }
                    // Reloads the current slot, because objModInfo may still hold a predecessor's
                    // data at this point.
                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetXW = intRamW;

                    
                    _listOfSlotsIoAllocation[i] = objModInfo;
                }
            }
            //OUTPUT AREA
            intRamW = 0;
            // The output pass repeats the input algorithm on the YW fields, and
            // GetValidPreviousAddr is called with status 1 so it reads YW offsets.
            intIndex = 0;
            if (_objHeaderInfo.intNumRegisterYW == 0)
                _objHeaderInfo.intRAM_OffsetYW = 255;
            else
                _objHeaderInfo.intRAM_OffsetYW = 0;			

            for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
            {
                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                if (objModInfo.intModuleType <= 0)
                    continue;
                if (i == 0)
                {
                    if (objModInfo.intNumRegisterYW == 0)
                        intRamW = 255;
                    else if (_objHeaderInfo.intRAM_OffsetYW == 255 && objModInfo.intNumRegisterYW != 0)
                        intRamW = 0;
                    else
                        intRamW = _objHeaderInfo.intRAM_OffsetYW + 2 * _objHeaderInfo.intNumRegisterYW;

                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetYW = intRamW;
                    
                    _listOfSlotsIoAllocation[i] = objModInfo;                    
                }
                else
                {
                    intIndex = GetConfigureSlotIndex(_objListModuleInfo, i);
                    if (intIndex == 0)
                    {
                        if (_objHeaderInfo.intRAM_OffsetYW == 255 && objModInfo.intNumRegisterYW != 0)
                            intRamW = 0;
                        else
                            intRamW = _objHeaderInfo.intRAM_OffsetYW + 2 * _objHeaderInfo.intNumRegisterYW;

                    }
                    else
                    {
                        if (objModInfo.intNumRegisterYW == 0)
                            intRamW = 255;
                        else
                        {
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            int RegCount = objModInfo.intNumRegisterYW;
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[intIndex - 1];
                            // Status 1 makes the backward scan test intRAM_OffsetYW.
                            int index = GetValidPreviousAddr(_objListModuleInfo, i, 1);
                            if (index == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetYW == 255 && RegCount != 0)
                                    intRamW = 0;
                                else
                                    intRamW = _objHeaderInfo.intRAM_OffsetYW + 2 * _objHeaderInfo.intNumRegisterYW;
                            }
                            else
                            {
                                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[index - 1];
                                // E.g. a predecessor at YW offset 0 with 5 registers puts this
                                // module at 10.
                                intRamW = objModInfo.intRAM_OffsetYW + 2 * objModInfo.intNumRegisterYW;
                            }
                        }
                    }
                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetYW = intRamW;

                    
                    _listOfSlotsIoAllocation[i] = objModInfo;
                }
            }
            //MEMORY AREA
            intRamW = 0;
            // The memory pass repeats the same algorithm on the MW fields, with status 2 passed to
            // GetValidPreviousAddr.
            intIndex = 0;
            if (_objHeaderInfo.intNumRegisterMW == 0)
                _objHeaderInfo.intRAM_OffsetMW = 255;
            else
                _objHeaderInfo.intRAM_OffsetMW = 0;			

            for (int i = 0; i < _objHeaderInfo.intNoModules; i++)
            {
                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                if (objModInfo.intModuleType <= 0)
                    continue;
                if (i == 0)
                {
                    if (objModInfo.intNumRegisterMW == 0)
                        intRamW = 255;
                    else if (_objHeaderInfo.intRAM_OffsetMW == 255 && objModInfo.intNumRegisterMW != 0)
                        intRamW = 0;
                    else
                        intRamW = _objHeaderInfo.intRAM_OffsetMW + 2 * _objHeaderInfo.intNumRegisterMW;

                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetMW = intRamW;
                    
                    _listOfSlotsIoAllocation[i] = objModInfo;
                }
                else
                {
                    intIndex = GetConfigureSlotIndex(_objListModuleInfo, i);
                    if (intIndex == 0)
                    {
                        if (_objHeaderInfo.intRAM_OffsetMW == 255 && objModInfo.intNumRegisterMW != 0)
                            intRamW = 0;
                        else
                            intRamW = _objHeaderInfo.intRAM_OffsetMW + 2 * _objHeaderInfo.intNumRegisterMW;

                    }
                    else
                    {
                        if (objModInfo.intNumRegisterMW == 0)
                            intRamW = 255;
                        else
                        {
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                            int RegCount = objModInfo.intNumRegisterMW;
                            objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[intIndex - 1];
                            // Status 2 makes the backward scan test intRAM_OffsetMW.
                            int index = GetValidPreviousAddr(_objListModuleInfo, i, 2);
                            if (index == 0)
                            {
                                if (_objHeaderInfo.intRAM_OffsetMW == 255 && RegCount != 0)
                                    intRamW = 0;
                                else
                                    intRamW = _objHeaderInfo.intRAM_OffsetMW + 2 * _objHeaderInfo.intNumRegisterMW;
                            }
                            else
                            {
                                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[index - 1];
                                intRamW = objModInfo.intRAM_OffsetMW + 2 * objModInfo.intNumRegisterMW;
                            }
                        }
                    }
                    objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i];
                    objModInfo.intRAM_OffsetMW = intRamW;

                    
                    _listOfSlotsIoAllocation[i] = objModInfo;
                }
            }
        }
        /// <summary>
        /// Scans slots pIndex - 1 down to 0 and returns the position plus one of the first slot
        /// with a positive module type, or 0 if none is found. E.g. for pIndex 3, with slot 2
        /// unconfigured and slot 1 configured, it returns 2, which is why callers subtract 1.
        /// </summary>
        public int GetConfigureSlotIndex(ArrayList _objListModuleInfo, int pIndex)
        {
            int intRetIndex = 0;
            CommonConstants.PlcModuleInfo objModInfo;
            for (int i = pIndex; i > 0; i--)
            {
                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i - 1];
                if (objModInfo.intModuleType > 0)
                {
                    intRetIndex = i;
                    break;
                }
            }
            return intRetIndex;
        }

        /// <summary>
        /// Same backward scan as GetConfigureSlotIndex, but a configured slot only counts if its
        /// offset for the chosen area is not 255. A pStatus other than 0, 1 or 2 leaves intAddr at
        /// 0, so the first configured slot is accepted.
        /// </summary>
        public int GetValidPreviousAddr(ArrayList _objListModuleInfo, int pIndex, int pStatus)
        {
            //pStatus 0 for input 1 for outut , 2 for memory
            int intRetValue = 0;
            CommonConstants.PlcModuleInfo objModInfo;
            int intAddr =0;

            for (int i = pIndex; i > 0; i--)
            {
                objModInfo = (CommonConstants.PlcModuleInfo)_objListModuleInfo[i - 1];
                if (objModInfo.intModuleType > 0)
                {
                    if (pStatus == 0)
                    {
                        intAddr = objModInfo.intRAM_OffsetXW;
                    }
                    else if (pStatus == 1)
                    {
                        intAddr = objModInfo.intRAM_OffsetYW;
                    }
                    else if (pStatus == 2)
                    {
                        intAddr = objModInfo.intRAM_OffsetMW;
                    }
                    // Slots marked 255 occupy no space, so the search continues past them to the
                    // last module that does.
                    if ((intAddr == 255) == false)
                    {
                        intRetValue = i;
                        break;
                    }
                }
            } 
            return intRetValue;
        }
        
         /// <summary>
         /// Creates or overwrites Data.txt in the current working directory. It writes a header row
         /// of ten tab-separated column names, then one row per occupied ladder cell with values in
         /// the same order.
         /// </summary>
         public  void GenerateLadderFile()
        {
            CompilationRungInfo objRungInfo=null ;
            System.IO.StreamWriter fLadderInfo = new System.IO.StreamWriter("Data.txt");
       
            fLadderInfo.Write("Rung");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("Line");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("Column");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("InstrID");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("Operand");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("VLink");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("FW_Link");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("BK_Link");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("FW_EPOS");
            fLadderInfo.Write("\t");
            fLadderInfo.Write("BK_EPOS");
            fLadderInfo.WriteLine();
            
            

            // Goes through every compiled rung in list order. The column bound comes from
            // objRungManager.TotalColumns and is the same for every rung, so each
            // ObjLAdderCompilationRungInfo grid must be at least RungLineCount by TotalColumns.
            for(int intRungIndex =0;intRungIndex <m_listCompilationRungInfo.Count;intRungIndex++ )
            {
                objRungInfo= (CompilationRungInfo)m_listCompilationRungInfo[intRungIndex];
                for (int intLineNo = 0; intLineNo < objRungInfo.RungLineCount; intLineNo++)
                {
                    for(int intColNo=0;intColNo <  objRungManager.TotalColumns; intColNo++)
                    {
                        // An instruction type of -1 marks an empty cell, which produces no row.
                        if(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].InstructuonType==-1)
                            continue;

                         // Each field is written as its text form, with a tab between fields, so a
                         // row lines up with the header columns.
                         fLadderInfo.Write(objRungInfo.RungNumber);    
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(intLineNo.ToString());
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(intColNo.ToString());
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].InstructuonType);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].Operand);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].VLinkVariable);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].FW_Link);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].BK_Link);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].FW_End_Position);
                         fLadderInfo.Write("\t");
                         fLadderInfo.Write(objRungInfo.ObjLAdderCompilationRungInfo[intLineNo,intColNo].BK_End_Position);

                         fLadderInfo.WriteLine();


                    }
               }
            
            }
            // Closing flushes the writer's buffer to disk and releases the file. Without it,
            // trailing rows may never be written.
            fLadderInfo.Close();
        }
        
    }
}
