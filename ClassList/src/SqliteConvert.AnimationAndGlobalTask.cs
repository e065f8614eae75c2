/*
 * Turns per-object animation rows and global task rows into quoted value tuples. The tuples are
 * appended to the shared builders flashval, VisbAnimation, clrAnimation and Prjtskval, and every
 * tag ID they reference is registered along the way through Write_ScreenTag, LogicTagEntry or the
 * RetentiveTagEntryInLogic helpers. Animation_Table and MultiLingalAnimation pick, from an
 * object's animation code, which of the visibility, flash, static-speed and colour builders run.
 * Each builder filters the DataSet's "Animation" table by object ID and opens a transaction on
 * m_dbConnection, committing it once its loop has finished. ExecuteGlobalTask walks every global
 * task row, resolves its tag, count and screen fields and packs both tags' type codes into one
 * reference word. Check_GlobalAndPowerTask returns the first header row read from the project
 * header XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using ExpansionConfiguration;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Chooses the animation builders from _Animation alone. A show/hide code adds visibility
    /// tuples, a flash/scroll code adds only a static speed entry, and the combined code adds both.
    /// Flash tuples and colour tuples come only from Animation_Table. Any other code adds nothing.
    /// </summary>
    private void MultiLingalAnimation(DataSet MultiAnimation, ushort _Animation, ushort _ColrAnimation, ushort _flashscrollspd,  uint _ObjID, uint _scrno)
    {
        // The ushort code is compared with the enum values cast to byte, so the match depends only
        // on the numeric value.
        if (_Animation == (byte)Animation.Show_or_Hide)          // show/hide
            Visibility_Animation(MultiAnimation, _ObjID, _scrno);

        else if (_Animation == (byte)Animation.Flash_or_Scroll) // flash 
        {
            // A speed of 0 means no static flash/scroll entry is written for the object.
            if (_flashscrollspd != 0)
                Write_Static_Animation(_ObjID, _flashscrollspd, _scrno);
        }
        else if (_Animation == (byte)Animation.Show_and_Flash_or_Scroll)
        {
            Visibility_Animation(MultiAnimation, _ObjID, _scrno);

            if (_flashscrollspd != 0)
                Write_Static_Animation(_ObjID, _flashscrollspd, _scrno);
        }
    }

    /// <summary>
    /// To organise the animation in the object
    /// </summary>
    /// <param name="dsAnimation"></param>
    /// <param name="_Animation"></param>
    /// <param name="_ColrAnimation"></param>
    /// <param name="_flashscrollspd"></param>
    /// <param name="_ObjID"></param>
    private void Animation_Table(DataSet dsAnimation, ushort _Animation, ushort _ColrAnimation, ushort _flashscrollspd, uint _ObjID, uint _scrno)
    {
        // Codes that match no case skip this switch but still reach the speed and colour steps
        // below.
        switch (_Animation)
        {
            case (ushort)AnimationType.No_Animation: break;

            case (ushort)AnimationType.Visibility_Animation: 
                Visibility_Animation(dsAnimation, _ObjID, _scrno);
            break;
            case (ushort)AnimationType.Flash_Animation: 
                Flash_Animation(dsAnimation, _flashscrollspd, _ObjID, _scrno);
                break;
            case (ushort)AnimationType.Visibility_And_Flash_Animation:
                Visibility_Animation(dsAnimation, _ObjID, _scrno);
                // In the combined case the visibility tuples are appended before the flash tuples.
                Flash_Animation(dsAnimation, _flashscrollspd, _ObjID, _scrno);
                break;
         }

        // This step is independent of the switch above. A nonzero speed writes a static entry even
        // for No_Animation, and for the flash cases it comes in addition to the flash tuples.
        if (_flashscrollspd != 0)
        {
            Write_Static_Animation(_ObjID, _flashscrollspd, _scrno);
        }

        // Colour tuples are built only when the flag is exactly 1. Any other value, including 2,
        // skips them.
        if (_ColrAnimation == 1)
        {
            Color_Animation(dsAnimation, _ObjID, _scrno);
        }
    }

    /// <summary>
    /// To organise the flash animation
    /// </summary>
    /// <param name="Animation_Data"></param>
    /// <param name="_flashscrollspd"></param>
    /// <param name="_ObjID"></param>
    private void Flash_Animation(DataSet Animation_Data, ushort _flashscrollspd, uint _ObjID, uint _scrno)
    {
         SQLiteTransaction SQLTransaction;
         DataTable animation = Animation_Data.Tables["Animation"];
         // The filter compares ObjID as quoted text, so _ObjID 12 gives "ObjID='12'". Each
         // matching row adds one tuple, and no match adds nothing.
         DataRow[] _AnimationRow = animation.Select(("ObjID='" + (_ObjID + ("'"))));
        SQLTransaction = this.m_dbConnection.BeginTransaction();

        foreach (System.Data.DataRow row in _AnimationRow)
        {
            uint ObjID = System.Convert.ToUInt32(row["ObjID"]);
            ushort FlshLoLmt = System.Convert.ToUInt16(row["FlshLoLmt"]);
            ushort FlshHiLmt = System.Convert.ToUInt16( row["FlshHiLmt"]);
            ushort FlshWthnOrOut = System.Convert.ToUInt16(row["FlshWthnOrOut"]);
            ushort FlshRate = System.Convert.ToUInt16(row["FlshRate"]);
            int FlshIDTg = System.Convert.ToInt32(row["FlshIDTg"]);
            // A tag ID of -1 or 0 marks "no tag". Only positive IDs are registered for the screen,
            // but the raw value is still written into the tuple.
            if (FlshIDTg != -1)
            {
                if (FlshIDTg > 0)
                {
                    Write_ScreenTag(_scrno, FlshIDTg);                        
                }
            }            
            // Appends ('ObjID','FlshLoLmt','FlshHiLmt','FlshWthnOrOut','FlshRate','FlshIDTg'). For
            // example, the values 5, 0, 100, 1, 2, 7 give "('5','0','100','1','2','7'),". Every
            // tuple ends with a comma, so the accumulated text ends with one too.
            flashval.Append("('" + (ObjID + (("'" + ("," + ("'" + (FlshLoLmt + (("'" + ("," + ("'" + (FlshHiLmt + (("'" + ("," + ("'" + (FlshWthnOrOut + (("'" + ("," + ("'" + (FlshRate + (("'" + ("," + ("'" + (FlshIDTg + ("'),"))))))))))))))))))))))))))));            
        }
        SQLTransaction.Commit();
    }

    /// <summary>
    /// To oraganise Visibility_Animation
    /// </summary>
    /// <param name="Animation_Data"></param>
    /// <param name="_ObjID"></param>
    private void Visibility_Animation(DataSet Animation_Data, uint _ObjID, uint _scrno)
    {       
        
        SQLiteTransaction SQLTransaction;
        DataTable animation = Animation_Data.Tables["Animation"];
        DataRow[] _AnimationRow = animation.Select(("ObjID='" + (_ObjID + ("'"))));
        SQLTransaction = this.m_dbConnection.BeginTransaction();
        foreach (System.Data.DataRow row in _AnimationRow)
        {
            uint ObjID = System.Convert.ToUInt32(row["ObjID"]);
            ushort ShwLoLmt = System.Convert.ToUInt16(row["ShwLoLmt"]);
            ushort ShwHiLmt = System.Convert.ToUInt16(row["ShwHiLmt"]);
            ushort ShwWthnOrOut = System.Convert.ToUInt16(row["ShwWthnOrOut"]);
            int ShwIDTg = System.Convert.ToInt32(row["ShwIDTg"]);
            // FlashTagid is overwritten for each matching row, so after the loop it holds the show
            // tag ID of the last row.
            FlashTagid = ShwIDTg;
            // Any failure in the tag lookup or its conversions is swallowed. The limits read from
            // the animation row are then kept unchanged.
            try{
            if (ShwIDTg != -1)
            {
                if (ShwIDTg > 0)
                {
                    
                    DataRow[] _RowtagID = TagDataTable.Select("TagID = '" + ShwIDTg + "'");
                    if (_RowtagID.Length != 0)
                    {
                        // The columns are read by position, so this depends on the column order of
                        // TagDataTable. A DBNull or non-numeric cell throws here and ends up in
                        // the empty catch.
                        int Dimension = Convert.ToInt32(_RowtagID[0][6]); // 6 column for Dimension
                        int PLCCode = Convert.ToInt32(_RowtagID[0][8]);// 8 column for PLCCode (plc tagType)
                        // When both conditions hold, the limits written to the tuple become 1 and
                        // 1, whatever the animation row held.
                        if (Dimension.Equals(51) && !PLCCode.Equals(0)) //For Timer PV Direct Allow only once
                        {
                            ShwLoLmt = 1;
                            ShwHiLmt = 1;
                        }
                    }
                }
            }
            }
            catch (Exception) { }
            // Registration sits outside the try, so a positive tag is still written for the screen
            // even if the lookup above threw.
            if (ShwIDTg != -1)
            {
                if (ShwIDTg > 0)
                {
                    Write_ScreenTag(_scrno, ShwIDTg);                   
                }
            }  
            // Appends ('ObjID','ShwLoLmt','ShwHiLmt','ShwWthnOrOut','ShwIDTg') with a trailing
            // comma, using the possibly overridden limits.
            VisbAnimation.Append("('" + (ObjID + (("'" + ("," + ("'" + (ShwLoLmt + (("'" + ("," + ("'" + (ShwHiLmt + (("'" + ("," + ("'" + (ShwWthnOrOut + (("'" + ("," + ("'" + (ShwIDTg + ("'),")))))))))))))))))))))));
         }
        SQLTransaction.Commit();
    }

    /// <summary>
    /// To oraganize Colour Animation
    /// </summary>
    /// <param name="Animation_Data"></param>
    /// <param name="_ObjID"></param>
    private void Color_Animation(DataSet Animation_Data, uint _ObjID, uint _scrno)
    {
         SQLiteTransaction SQLTransaction;
        DataTable animation = Animation_Data.Tables["Animation"];
         DataRow[] _AnimationRow = animation.Select(("ObjID='" + (_ObjID + ("'"))));

        List<SQLiteParameter> Parameter = new List<SQLiteParameter>();

        SQLTransaction = this.m_dbConnection.BeginTransaction();

        // These six values are reassigned for every row, so nothing carries over from one row to
        // the next.
        int FillColor_Red = 0, FillColor_Green = 0, FillColor_Blue = 0, PenColor_Red = 0, PenColor_Green = 0, PenColor_Blue = 0;

        foreach (System.Data.DataRow row in _AnimationRow)
        {
            uint ObjID = System.Convert.ToUInt32(row["ObjID"]);

            // Each colour column is optional. A missing column yields 0, which is neither
            // registered nor treated as -1, and is written as 0.
            if (Animation_Data.Tables["Animation"].Columns.Contains("FillColr_r"))
                FillColor_Red = System.Convert.ToInt32(row["FillColr_r"]);
            else
                FillColor_Red = 0;

            if (Animation_Data.Tables["Animation"].Columns.Contains("FillColr_g"))
                FillColor_Green = System.Convert.ToInt32(row["FillColr_g"]);
            else
                FillColor_Green = 0;

            if (Animation_Data.Tables["Animation"].Columns.Contains("FillColr_b"))
                FillColor_Blue = System.Convert.ToInt32(row["FillColr_b"]);
            else
                FillColor_Blue = 0;

            if (Animation_Data.Tables["Animation"].Columns.Contains("PenColr_r"))
                PenColor_Red = System.Convert.ToInt32(row["PenColr_r"]);
            else
                PenColor_Red = 0;

            if (Animation_Data.Tables["Animation"].Columns.Contains("PenColr_g"))
                PenColor_Green = System.Convert.ToInt32(row["PenColr_g"]);
            else
                PenColor_Green = 0;

            if (Animation_Data.Tables["Animation"].Columns.Contains("PenColr_b"))
                PenColor_Blue = System.Convert.ToInt32(row["PenColr_b"]);
            else
                PenColor_Blue = 0;

            // Each of the six colour values is treated as a tag ID. As with the other animations,
            // -1 and 0 are skipped and only positive IDs are registered for the screen.
            if (FillColor_Red != -1)
            {
                if (FillColor_Red > 0)
                {
                    Write_ScreenTag(_scrno, FillColor_Red);                   
                }
            }
            if (FillColor_Green != -1)
            {
                if (FillColor_Green > 0)
                {
                    Write_ScreenTag(_scrno, FillColor_Green);                   
                }
            }
            if (FillColor_Blue != -1)
            {
                if (FillColor_Blue > 0)
                {                    
                    Write_ScreenTag(_scrno, FillColor_Blue);                   
                }
            }
            if (PenColor_Red != -1)
            {
                if (PenColor_Red > 0)
                {
                    Write_ScreenTag(_scrno, PenColor_Red);                    
                }
            }
            if (PenColor_Green != -1)
            {
                if (PenColor_Green > 0)
                {
                    Write_ScreenTag(_scrno, PenColor_Green);                   
                }
            }
            if (PenColor_Blue != -1)
            {
                if (PenColor_Blue > 0)
                {
                    Write_ScreenTag(_scrno, PenColor_Blue);                   
                }
            }
            // Appends ('ObjID','FillR','FillG','FillB','PenR','PenG','PenB') with a trailing
            // comma.
            clrAnimation.Append("(" + ("'" + (ObjID + ("','" + (FillColor_Red + ("','" + (FillColor_Green + ("','" + (FillColor_Blue + ("','" + (PenColor_Red + ("','" + (PenColor_Green + ("','" + (PenColor_Blue + ("'),"))))))))))))))));            
        }
        SQLTransaction.Commit();
    }

   

    /// <summary>
    /// To chek whether Power task or Global Task is executed
    /// </summary>
    /// <returns></returns>
    private DataRow Check_GlobalAndPowerTask()
    {
        DataSet hdrData = new DataSet();

        #region read PRJHDRIN
        // The path is built with backslash separators under DEFAULT_PATH.
        string fileNamePrjHdr = DEFAULT_PATH + "\\XProjectData\\" + CommonConstants.HeaderXMLFile;

        // Any read error is swallowed, so the lookup below depends on a "Headers" table having
        // been loaded.
        try
        {
            foreach (System.Data.DataTable table in hdrData.Tables)
                table.BeginLoadData();
            hdrData.ReadXml(fileNamePrjHdr);
            foreach (System.Data.DataTable table in hdrData.Tables)
                table.EndLoadData();
        }
        catch
        {

        }
        DataTable dtbl = hdrData.Tables["Headers"];
        // Only the first header row is returned. An empty Headers table makes this indexer throw.
        DataRow HdrDataRow = dtbl.Rows[0];
       
        #endregion
        return HdrDataRow;
    }
    /// <summary>
    /// To organise the Global TASK
    /// </summary>
    /// <param name="Global_Task_info"></param>
    private void ExecuteGlobalTask(DataTable Global_Task_info)
    {
        StringBuilder TagValue = new StringBuilder();
        SQLiteTransaction SQLTransaction = m_dbConnection.BeginTransaction();
        // This 65535 value is passed as the colour argument to every LogicTagEntry and
        // RetentiveTagEntryInLogic call in the method.
        uint FillColor = 65535;//white
        // The values n = 1, _DataSeriesRowColor = 0 and BlockCnt = 0 never change, so every task
        // tuple carries these same three fields.
        int n = 1;
        uint _DataSeriesRowColor = 0;
        // Each task row produces exactly one tuple in Prjtskval, in row order.
        for (int i = 0; i < Global_Task_info.Rows.Count; i++)
        {
            DataRow D_row = Global_Task_info.Rows[i];
            ushort _TskID = Convert.ToUInt16(D_row["TskID"]);
            // _No starts as the row's "No" value but may be replaced below by ScrnNo, by NoOfBlks
            // or by a neighbouring screen number.
            double _No = Convert.ToDouble(D_row["No"]);//screen number
            ushort _TskCode = Convert.ToUInt16(D_row["TskCode"]);
            double _ScrnNo = Convert.ToDouble(D_row["ScrnNo"]);
            // The tags are read as int first because Convert.ToUInt32 throws on -1. A -1 leaves
            // the tag at 0.
            int _TgA_int = Convert.ToInt32(D_row["TgA"]);
            int _TgB_int = Convert.ToInt32(D_row["TgB"]);

            uint _TgA = uint.MinValue;
            uint _TgB = uint.MinValue;

            if (_TgA_int != -1)
            {
                _TgA = Convert.ToUInt32(D_row["TgA"]);
            }
            if (_TgB_int != -1)
            {
                _TgB = Convert.ToUInt32(D_row["TgB"]);
            }

            ushort _NoType = Convert.ToUInt16(D_row["NoType"]);
            ushort _EnblCtrl = Convert.ToUInt16(D_row["EnblCtrl"]);

            uint _EnblTg = Convert.ToUInt32(D_row["EnblTg"]);
            uint _DoneTg = Convert.ToUInt32(D_row["DoneTg"]);
            uint _ErrTg = Convert.ToUInt32(D_row["ErrTg"]);

            byte OpertnType = Convert.ToByte(D_row["OpertnType"]);

            bool IsFloatATgData = false;
            bool IsFloatBTgData = false;
            uint _ArrayFloatTgA = 0;
            uint _ArrayFloatTgB = 0;
            double BlockCnt = 0;
            // With EnblCtrl 0, the enable, done and error tags are stored as 0 and are not
            // registered. Otherwise each of them is looked up and registered with the 65535
            // colour.
            if (_EnblCtrl == 0)//if not muliple screen
            {
                _EnblTg = 0;
                _DoneTg = 0;
                _ErrTg = 0;
            }
            else
            {//multiple screen
                DataRow[] DrEnableTag = TagDataTable.Select("TagID='" + _EnblTg + "'");
                LogicTagEntry(DrEnableTag, 65535);
                DataRow[] DrDoneTag = TagDataTable.Select("TagID='" + _DoneTg + "'");
                LogicTagEntry(DrDoneTag, 65535);
                DataRow[] DrErrTag = TagDataTable.Select("TagID='" + _ErrTg + "'");
                LogicTagEntry(DrErrTag, 65535);                
            }            
            // Screen-change and trigger tasks always store TriggerTagID as their A tag, whatever
            // the row holds; trigger_alarm always stores 40. The task codes are those Screen_Press
            // tests as numbers: 256, 257, 258 and 3584 (trigger task), 5120 (trigger alarm), 4096
            // and 4352 (block and text data transfer).
            switch (_TskCode)
            {
                case (ushort)TaskCode.GoToNextScreen:
                case (ushort)TaskCode.GoToPreviousScreen:
                case (ushort)TaskCode.GoToScreen:
                case (ushort)TaskCode.KeySpecificTask: _TgA = Convert.ToUInt32(TriggerTagID); break;
                case (ushort)TaskCode.GoToPopUpScreen: _TgA = Convert.ToUInt32(40); break;
            }

            // Decides what _No means for the task: a screen number for screen, popup and key
            // tasks, or a block count for the two recipe copy tasks.
            switch (_TskCode)
            {
                case (ushort)TaskCode.GoToScreen:
                case (ushort)TaskCode.GoToPopUpScreen:
                case (ushort)TaskCode.KeySpecificTask:
                    _No = _ScrnNo;
                    break;
                case (ushort)TaskCode.CopyPLCBlockToRecipe:
                case (ushort)TaskCode.CopyRecipeToPLCBlock:
                    // The block count limits how many array elements or consecutive tags are
                    // registered for tag A and for tag B below.
                    _No = Convert.ToDouble(D_row["NoOfBlks"]);
                    //assert - whether the _TgA tag is a blood ARRAY tag(SC020)
                    DataRow[] Drw_int = TagDataTable.Select("TagID = '" + _TgA + "'");
                    if (Drw_int.Length > 0)
                    {
                        int ivalue = Convert.ToInt32(Drw_int[0]["PLCCode"]);// apply tag input for Macro's
                        // Tags with a non-"0" Dimen and PLCCode 0 take the array path. Every other
                        // tag, including those with a nonzero PLCCode, takes the consecutive-ID
                        // loop in the else branch.
                        if (Drw_int[0]["Dimen"].ToString() != "0" && ivalue == 0)
                        {

                            int dimensionsizeinteger = 0;

                            int A = 0;
                            int B = 0;
                            int C = 0;
                            int Sum = 0;
                            int Array_Length = Convert.ToInt32(D_row["AtgF1"]);
                            int Array_Begin = Convert.ToInt32(D_row["AtgF2"]);
                            int ArrayIndecie = Convert.ToInt32(D_row["AtgF3"]);
                            // Dimen is parsed into A, B and C. For example, "3,4" gives A=3, B=4,
                            // C=0; "2,3,4" gives A=2, B=3, C=4; and "10" gives A=10 with B and C
                            // left at 0. A list of four or more parts leaves all three at 0.
                            if (Drw_int[0]["Dimen"].ToString().Contains(","))
                            {
                                string[] values = Drw_int[0]["Dimen"].ToString().Split(',');
                                if (values.Length == 2)
                                {
                                    A = Convert.ToInt32(values[0]);
                                    B = Convert.ToInt32(values[1]);
                                    Sum = A * B;
                                    dimensionsizeinteger = Sum;
                                   
                                }
                                else if (values.Length == 3)
                                {
                                    A = Convert.ToInt32(values[0]);
                                    B = Convert.ToInt32(values[1]);
                                    C = Convert.ToInt32(values[2]);
                                    Sum = A * B * C;
                                    dimensionsizeinteger = Sum;                                    
                                }
                            }
                            else
                            {
                                A = Convert.ToInt32(Drw_int[0]["Dimen"]);
                            }

                            int ArrayIndex = 0;
                            string ArrayIndice = "";
                            ArrayList ARR_INDEX = new ArrayList();
                            uint _fillcolor = Convert.ToUInt32(FillColor);
                            // If _TgA has no entry in ArrayTagStructure, no element of tag A is
                            // registered on this path.
                            if (ArrayTagStructure.TryGetValue(_TgA, out ARR_INDEX))
                            {
                                // GetArrayVirtualTagID also sets ArrayIndex by ref. When it
                                // returns the base tag ID itself, the base tag is registered and
                                // then elements are registered from the start of the list.
                                int Virtual_Begin = GetArrayVirtualTagID((int)_TgA, Array_Length, Array_Begin, ArrayIndecie, A, B, C, ref ArrayIndex, ref ArrayIndice);
                                if (Virtual_Begin == _TgA)
                                {
                                    RetentiveTagEntryInLogic(Drw_int[0], Convert.ToUInt32(_fillcolor));
                                    // Registers the first _No elements, but never more than the
                                    // list holds. For example, _No 4 with 3 elements registers 3.
                                    for (int j = 0; j < _No && j < ARR_INDEX.Count; j++)
                                    {
                                        ArrayStructForFP4 ArrayTag4 = (ArrayStructForFP4)ARR_INDEX[j];
                                        int VirtualTagID = Convert.ToInt32(ArrayTag4.virtualAddress);
                                        DataRow D_row1 = Drw_int[0];
                                        RetentiveTagEntryInLogic_Array(VirtualTagID, D_row1, _fillcolor, ArrayTag4.SToffset);
                                    }
                                }
                                else
                                {
                                    // Otherwise the walk starts at the first element whose
                                    // arrayIndex equals ArrayIndex. After that, done lets each
                                    // following element in list order count too, until _No have
                                    // been written. For example, with ArrayIndex 3, _No 2 and list
                                    // positions whose arrayIndex equals the position, the elements
                                    // at positions 3 and 4 are registered.
                                    bool done = false;
                                    int written = 0;
                                    for (int j = 0; j < ARR_INDEX.Count && written < _No; j++)
                                    {
                                        ArrayStructForFP4 ArrayTag3 = (ArrayStructForFP4)ARR_INDEX[j];
                                        if ((ArrayIndex == ArrayTag3.arrayIndex) || done)
                                        {
                                            int VirtualTagID = Convert.ToInt32(ArrayTag3.virtualAddress);
                                            DataRow D_row1 = Drw_int[0];
                                            RetentiveTagEntryInLogic_Array(VirtualTagID, D_row1, _fillcolor, ArrayTag3.SToffset);
                                            done = true;
                                            written++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Registers _No consecutive tag IDs starting at _TgA, and only rows
                            // with PLCCode 0. For example, _TgA 100 with _No 3 checks IDs 100, 101
                            // and 102, and any ID not found in TagDataTable is skipped.
                            for (int j = 0; j < _No; j++)
                            {
                                int Tag_ID = Convert.ToInt32(_TgA + j);
                                DataRow[] Dr3 = TagDataTable.Select("TagID = '" + Tag_ID + "'");
                                foreach (DataRow D_row1 in Dr3)
                                {
                                    int PlcCode = Convert.ToInt32(D_row1["PLCCode"]);
                                    if (PlcCode == 0)//0 -_Z2 free variables
                                    {
                                        uint _FillColor = Convert.ToUInt32(FillColor);
                                        RetentiveTagEntryInLogic(D_row1, _FillColor);
                                    }
                                }
                            }
                        }
                    }
                    //assert - whether the _TgB tag is a blood ARRAY tag(SC020)
                    DataRow[] Drw_int2 = TagDataTable.Select("TagID = '" + _TgB + "'");
                    // Tag B goes through the same array and consecutive-ID handling as tag A,
                    // using the BtgF1 to BtgF3 fields instead of AtgF1 to AtgF3.
                    if (Drw_int2.Length > 0)
                    {

                        int ivalue2 = Convert.ToInt32(Drw_int2[0]["PLCCode"]);// apply tag input for Macro's
                        if (Drw_int2[0]["Dimen"].ToString() != "0" && ivalue2 == 0)
                        {

                            int dimensionsizeinteger = 0;


                            int A1 = 0;
                            int B1 = 0;
                            int C1 = 0;
                            int Sum1 = 0;
                            int Array_Length = Convert.ToInt32(D_row["BtgF1"]);
                            int Array_Begin = Convert.ToInt32(D_row["BtgF2"]);
                            int ArrayIndecie = Convert.ToInt32(D_row["BtgF3"]);
                            if (Drw_int2[0]["Dimen"].ToString().Contains(","))
                            {
                                string[] values = Drw_int2[0]["Dimen"].ToString().Split(',');
                                if (values.Length == 2)
                                {
                                    A1 = Convert.ToInt32(values[0]);
                                    B1 = Convert.ToInt32(values[1]);
                                    Sum1 = A1 * B1;
                                    dimensionsizeinteger = Sum1;                                    
                                }
                                else if (values.Length == 3)
                                {
                                    A1 = Convert.ToInt32(values[0]);
                                    B1 = Convert.ToInt32(values[1]);
                                    C1 = Convert.ToInt32(values[2]);
                                    Sum1 = A1 * B1 * C1;
                                    dimensionsizeinteger = Sum1;                                    
                                }
                            }
                            else
                            {
                                A1 = Convert.ToInt32(Drw_int2[0]["Dimen"]);
                            }

                            int ArrayIndex = 0;
                            string ArrayIndice = "";
                            ArrayList ARR_INDEX = new ArrayList();
                            uint _fillcolor = Convert.ToUInt32(FillColor);
                            if (ArrayTagStructure.TryGetValue(_TgB, out ARR_INDEX))
                            {
                                int Virtual_Begin = GetArrayVirtualTagID((int)_TgB, Array_Length, Array_Begin, ArrayIndecie, A1, B1, C1, ref ArrayIndex, ref ArrayIndice);
                                if (Virtual_Begin == _TgB)
                                {
                                    RetentiveTagEntryInLogic(Drw_int2[0], Convert.ToUInt32(_fillcolor));
                                    for (int j = 0; j < _No && j < ARR_INDEX.Count; j++)
                                    {
                                        ArrayStructForFP4 ArrayTag4 = (ArrayStructForFP4)ARR_INDEX[j];
                                        int VirtualTagID = Convert.ToInt32(ArrayTag4.virtualAddress);
                                        DataRow D_row1 = Drw_int2[0];
                                        RetentiveTagEntryInLogic_Array(VirtualTagID, D_row1, _fillcolor, ArrayTag4.SToffset);
                                    }
                                }
                                else
                                {
                                    bool done = false;
                                    int written = 0;
                                    for (int j = 0; j < ARR_INDEX.Count && written < _No; j++)
                                    {
                                        ArrayStructForFP4 ArrayTag3 = (ArrayStructForFP4)ARR_INDEX[j];
                                        if ((ArrayIndex == ArrayTag3.arrayIndex) || done)
                                        {

                                            int VirtualTagID = Convert.ToInt32(ArrayTag3.virtualAddress);
                                            DataRow D_row1 = Drw_int2[0];
                                            RetentiveTagEntryInLogic_Array(VirtualTagID, D_row1, _fillcolor, ArrayTag3.SToffset);
                                            done = true;
                                            written++;

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < _No; j++)
                            {
                                int Tag_ID = Convert.ToInt32(_TgB + j);
                                DataRow[] Dr3 = TagDataTable.Select("TagID = '" + Tag_ID + "'");
                                foreach (DataRow D_row1 in Dr3)
                                {
                                    int PlcCode = Convert.ToInt32(D_row1["PLCCode"]);
                                    if (PlcCode == 0)//0 -_Z2 free variables
                                    {
                                        uint _FillColor = Convert.ToUInt32(FillColor);
                                        RetentiveTagEntryInLogic(D_row1, _FillColor);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // For next-screen tasks, _No becomes the entry after ScrnNo in _ScrnnoList. With the
            // list [1, 5, 9], ScrnNo 5 gives 9. ScrnNo 9, which is last, or a number not in the
            // list keeps the row's "No".
            if (_TskCode == (ushort)TaskCode.GoToNextScreen)
            {
                int indexValue = _ScrnnoList.IndexOf(Convert.ToInt32(_ScrnNo));
                if (indexValue != -1)
                {
                    if (indexValue < _ScrnnoList.Count - 1)
                    {
                        _No = _ScrnnoList[indexValue + 1];
                    }
                }
            }
            // For previous-screen tasks, with the list [1, 5, 9], ScrnNo 5 gives 1. ScrnNo 1,
            // which is first, or a number not in the list keeps the row's "No".
            if (_TskCode == (ushort)TaskCode.GoToPreviousScreen)
            {
                int indexValue = _ScrnnoList.IndexOf(Convert.ToInt32(_ScrnNo));
                if (indexValue != -1)
                {
                    if (indexValue > 0)
                    {
                        _No = _ScrnnoList[indexValue - 1];                        
                    }
                }
            }
            // The original tag IDs are kept here because GetArrayTagData may replace _TgA and
            // _TgB. The type-code lookups below still need the original tag rows.
            uint ATgIntOut = _TgA;
            uint BTgIntOut = _TgB;
            // A single select returns the rows of both tags for registration. It returns one row
            // when A and B are the same ID, and none when neither exists.
            DataRow[] Drw6 = TagDataTable.Select("TagID = '" + _TgA + "' OR TagID = '" + _TgB + "'");
            // Array resolution runs only when the task table has an ATgIsTA column. A nonzero
            // result replaces that tag ID in the tuple. The plain LogicTagEntry registration runs
            // only when neither result is nonzero.
            if (Global_Task_info.Columns.Contains("ATgIsTA"))
            {

                int[] arrayValue = GetArrayTagData(Drw6, FillColor, Convert.ToInt32(_TgA), Convert.ToInt32(_TgB), D_row);
                if (arrayValue[0] != 0)
                {
                    _TgA = (uint)arrayValue[0];
                    IsFloatATgData = true;
                }
                if (arrayValue[1] != 0)
                {
                    _TgB = (uint)arrayValue[1];
                    IsFloatBTgData = true;
                }
                if (arrayValue[0] == 0 && arrayValue[1] == 0)
                    LogicTagEntry(Drw6, FillColor);
            }
            else
            {
                LogicTagEntry(Drw6, FillColor);
            }
            #region Multiple_Screen
            uint FArrayTg_Value = 0;
            uint BArrayTg_Value = 0;
            uint RefTagAValue = 0;
            uint RefTagBValue = 0;
            // Tag A gets no type code when it is NONE or the 40 set for GoToPopUpScreen, so
            // FArrayTg_Value stays 0.
            if (_TgA != (uint)VariableNo.NONE && _TgA != 40)
            {
                DataRow[] _RefTagARow;
                if (IsFloatATgData)
                {
                    // When tag A was replaced by an array result, the type is still taken from the
                    // original tag row through ATgIntOut.
                    _RefTagARow = TagDataTable.Select("TagID = '" + ATgIntOut + "'");
                    
                }
                else
                {
                    _RefTagARow = TagDataTable.Select("TagID = '" + _TgA + "'");
                }
                if (_RefTagARow.Length != 0)
                {
                    RefTagAValue = Convert.ToUInt32(_RefTagARow[0]["NoOfBytes"]);// NoOfBytes



                    ushort PlcCode = Convert.ToUInt16(_RefTagARow[0]["PLCCode"]);

                  
                    // For the listed PLC codes, the byte width chooses the code: 4 bytes give 18,
                    // 1 byte gives 16, and any other width uses TagDataType. Every other PLC code
                    // always uses TagDataType.
                    switch (PlcCode)
                    {
                        case (byte)PLCCode.MODBUS_UNIT_AS_MASTER:
                        case (byte)PLCCode.MODBUS_T1H:
                        case (byte)PLCCode.MODBUS_TCP_CLIENT:
                        case (byte)PLCCode.ML1400T:
                        case (byte)PLCCode.ML1400B:
                            {
                                if (RefTagAValue == 4)
                                {
                                    FArrayTg_Value = 18;
                                }
                                else if (RefTagAValue == 1)
                                {
                                    FArrayTg_Value = 16;
                                }
                                else
                                {
                                    string dType = Convert.ToString(_RefTagARow[0]["DType"]);
                                    ushort ATgType = Convert.ToUInt16(_RefTagARow[0]["TgType"]);                                    
                                    FArrayTg_Value = Convert.ToUInt32(TagDataType(dType, ATgType, PlcCode));
                                }
                                break;
                            }
                        default:
                            {
                                string dType = Convert.ToString(_RefTagARow[0]["DType"]);
                                ushort ATgType = Convert.ToUInt16(_RefTagARow[0]["TgType"]);                               
                                FArrayTg_Value = Convert.ToUInt32(TagDataType(dType, ATgType, PlcCode));
                                break;
                            }
                    }
                }
            }
            // Unlike tag A, tag B has no exclusion for 40. Only NONE skips its type code.
            if (_TgB != (uint)VariableNo.NONE)
            {
                DataRow[] _RefTagBRow;
                if (IsFloatBTgData)
                {
                    _RefTagBRow = TagDataTable.Select("TagID = '" + BTgIntOut + "'");
                   
                }
                else
                {
                    _RefTagBRow = TagDataTable.Select("TagID = '" + _TgB + "'");
                }

                // If the tag is not found in TagDataTable, BArrayTg_Value stays 0 and so
                // contributes nothing to the reference word.
                if (_RefTagBRow.Length != 0)
                {
                    RefTagBValue = Convert.ToUInt32(_RefTagBRow[0]["NoOfBytes"]);// NoOfBytes
                    ushort PlcCode = Convert.ToUInt16( _RefTagBRow[0]["PLCCode"]);

                   
                    switch (PlcCode)
                    {
                        case (byte)PLCCode.MODBUS_UNIT_AS_MASTER:
                        case (byte)PLCCode.MODBUS_T1H:
                        case (byte)PLCCode.MODBUS_TCP_CLIENT:
                        case (byte)PLCCode.ML1400T:
                        case (byte)PLCCode.ML1400B:
                            {
                                if (RefTagBValue == 4)
                                {
                                    BArrayTg_Value = 18;
                                }
                                else if (RefTagBValue == 1)
                                {
                                    BArrayTg_Value = 16;
                                }
                                else
                                {
                                    string dType = Convert.ToString(_RefTagBRow[0]["DType"]);
                                    ushort BTgType = Convert.ToUInt16(_RefTagBRow[0]["TgType"]);                                    
                                    BArrayTg_Value = Convert.ToUInt32(TagDataType(dType, BTgType, PlcCode));
                                }
                                break;
                            }
                        default:
                            {
                                string dType = Convert.ToString(_RefTagBRow[0]["DType"]);
                                ushort BTgType = Convert.ToUInt16(_RefTagBRow[0]["TgType"]);                                
                                BArrayTg_Value = Convert.ToUInt32(TagDataType(dType, BTgType, PlcCode));
                                break;
                            }
                    }

                }
            }
            // Packs tag A's type into bits 0 to 7, tag B's type into bits 8 to 15 and NoType from
            // bit 16 up. For example, 18 | (16 << 8) | (1 << 16) = 18 + 4096 + 65536 = 69650.
            // Because the fields are combined with OR, a value above 255 overlaps the next field.
            uint RefTag = FArrayTg_Value;
            RefTag = RefTag | (BArrayTg_Value << 8);
            uint NotypeValue = Convert.ToUInt32(_NoType);
            RefTag = RefTag | (NotypeValue << 16);
            // The tuple fields are, in order: TskID, TskCode, tag A, tag B, No, RefTag, DoneTg,
            // EnblTg, ErrTg, the row colour 0, n = 1 and BlockCnt = 0, with a trailing comma. Tags
            // A and B are the possibly replaced IDs.
            Prjtskval.Append("('" + (_TskID + ("','" + (_TskCode + ("','" + (_TgA + ("','" + (_TgB + ("','" + (_No + ("','" + (RefTag + ("','" + (_DoneTg + ("','" + (_EnblTg + ("','" + (_ErrTg + ("','" + (_DataSeriesRowColor + ("','" + (n + ("','" + (BlockCnt + ("')," )))))))))))))))))))))))));
            #endregion
        }

        // The transaction opened before the loop is committed only after every task row has been
        // appended.
        SQLTransaction.Commit();
    }
}
