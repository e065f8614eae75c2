/*
 * Copies the counter settings held in IOWiz_HSCFLBase into the form's own fields and fills the
 * form's drop-down lists. LoadStructuredItems reads eight parallel sets of seventeen settings, one
 * set per channel group with suffix none, 1 to 7, and it also writes the product code back into
 * the structure. FillData fills the configuration-mode combos from the ConfigurationMode table of
 * dsDigitalBaseInputInfo, filtered by ProductID. It then rebuilds the eight execute-logic-block
 * combos from HW_IntrptBlockList, with a placeholder entry first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Resources;


namespace ExpansionConfiguration
{
	/// <summary>
	/// Summary description for FrmHSC_FLBase.
	/// </summary>
	public partial class FrmHSC_FLBase : System.Windows.Forms.Form
	{
        #region Import value
        //<summary>
        //copy copies the structure values to local variables.
        //</summary>
        private void LoadStructuredItems()
        {
            // The confirm flag is taken along with the settings so the form starts from the
            // structure's current state; every other assignment in this method reads from the
            // structure except the next one.
            blConfirmFlag = IOWiz_HSCFLBase.ConfirmFlag;
            // This is the one write into the structure. The explicit byte cast keeps only the low
            // eight bits in the default unchecked context, so a ProductID of 300 would be stored
            // as 44.
            IOWiz_HSCFLBase.btProdCode = (byte)ProductID;

			// The unsuffixed set comes first. Each later block repeats these seventeen assignments
			// with a numeric suffix, so a field added to one set has to be added to all eight
			// blocks to keep them parallel.
			iHSC_EnableContrl			= IOWiz_HSCFLBase.usHSC_EnableContrl;
			iHSC_ConfigratnMode				= IOWiz_HSCFLBase.usHSC_ConfigratnMode;
			iUpDown_Mode				= IOWiz_HSCFLBase.usUpDown_Mode;
			iEdge						= IOWiz_HSCFLBase.usEdge;
			iCounting_Direction			= IOWiz_HSCFLBase.usCounting_Direction;
			iResetSelection				= IOWiz_HSCFLBase.usResetSelection;
			// The rate-calculation, rate-span and action-on-preset values keep the same prefix on
			// both sides, unlike the us-prefixed sources above that land in i-prefixed fields.
			btRateCalculation			= IOWiz_HSCFLBase.btRateCalculation;
			uiRateSpanRegister			= IOWiz_HSCFLBase.uiRateSpanRegister;
			btActionOnPreset			= IOWiz_HSCFLBase.btActionOnPreset;
			iPreset_Value				= IOWiz_HSCFLBase.usPreset_Value;
			// Both preset text values are copied even though only one may apply for a given preset
			// choice. The choice between them is not made here, so both stay available to whatever
			// reads them later.
			uiKPreset_TxtValue			= IOWiz_HSCFLBase.uiKPreset_TxtValue;
			uiRegPreset_TxtValue		= IOWiz_HSCFLBase.uiRegPreset_TxtValue;
			btForceOutpt_Control		= IOWiz_HSCFLBase.btForceOutpt_Control;
			btTurnOn_PresetReach		= IOWiz_HSCFLBase.btTurnOn_PresetReach;
			btTurnOff_PresetReach		= IOWiz_HSCFLBase.btTurnOff_PresetReach;
			btExecuteInterruptLogic		= IOWiz_HSCFLBase.btExecuteInterruptLogic;
			iExecuteInterruptLogic		= IOWiz_HSCFLBase.usExecuteInterruptLogic;


            // Set 1 mirrors the unsuffixed set field for field, in the same order.
            iHSC_EnableContrl1 = IOWiz_HSCFLBase.usHSC_EnableContrl1;
            iHSC_ConfigratnMode1 = IOWiz_HSCFLBase.usHSC_ConfigratnMode1;
            iUpDown_Mode1 = IOWiz_HSCFLBase.usUpDown_Mode1;
            iEdge1 = IOWiz_HSCFLBase.usEdge1;
            iCounting_Direction1 = IOWiz_HSCFLBase.usCounting_Direction1;
            iResetSelection1 = IOWiz_HSCFLBase.usResetSelection1;
            btRateCalculation1 = IOWiz_HSCFLBase.btRateCalculation1;
            uiRateSpanRegister1 = IOWiz_HSCFLBase.uiRateSpanRegister1;
            btActionOnPreset1 = IOWiz_HSCFLBase.btActionOnPreset1;
            iPreset_Value1 = IOWiz_HSCFLBase.usPreset_Value1;
            uiKPreset_TxtValue1 = IOWiz_HSCFLBase.uiKPreset_TxtValue1;
            uiRegPreset_TxtValue1 = IOWiz_HSCFLBase.uiRegPreset_TxtValue1;
            btForceOutpt_Control1 = IOWiz_HSCFLBase.btForceOutpt_Control1;
            btTurnOn_PresetReach1 = IOWiz_HSCFLBase.btTurnOn_PresetReach1;
            btTurnOff_PresetReach1 = IOWiz_HSCFLBase.btTurnOff_PresetReach1;
            btExecuteInterruptLogic1 = IOWiz_HSCFLBase.btExecuteInterruptLogic1;
            iExecuteInterruptLogic1 = IOWiz_HSCFLBase.usExecuteInterruptLogic1;

            // In set 2 the register preset value is copied last rather than after the K preset
            // value. Each assignment is independent, so the order has no effect on the result.
            iHSC_EnableContrl2 = IOWiz_HSCFLBase.usHSC_EnableContrl2;
            iHSC_ConfigratnMode2 = IOWiz_HSCFLBase.usHSC_ConfigratnMode2;
            iUpDown_Mode2 = IOWiz_HSCFLBase.usUpDown_Mode2;
            iEdge2 = IOWiz_HSCFLBase.usEdge2;
            iCounting_Direction2 = IOWiz_HSCFLBase.usCounting_Direction2;
            iResetSelection2 = IOWiz_HSCFLBase.usResetSelection2;
            btRateCalculation2 = IOWiz_HSCFLBase.btRateCalculation2;
            uiRateSpanRegister2 = IOWiz_HSCFLBase.uiRateSpanRegister2;
            btActionOnPreset2 = IOWiz_HSCFLBase.btActionOnPreset2;
            iPreset_Value2 = IOWiz_HSCFLBase.usPreset_Value2;
            uiKPreset_TxtValue2 = IOWiz_HSCFLBase.uiKPreset_TxtValue2;
            btForceOutpt_Control2 = IOWiz_HSCFLBase.btForceOutpt_Control2;
            btTurnOn_PresetReach2 = IOWiz_HSCFLBase.btTurnOn_PresetReach2;
            btTurnOff_PresetReach2 = IOWiz_HSCFLBase.btTurnOff_PresetReach2;
            btExecuteInterruptLogic2 = IOWiz_HSCFLBase.btExecuteInterruptLogic2;
            iExecuteInterruptLogic2 = IOWiz_HSCFLBase.usExecuteInterruptLogic2;
            uiRegPreset_TxtValue2 = IOWiz_HSCFLBase.uiRegPreset_TxtValue2;


            // Set 3 keeps the standard order of the seventeen fields.
            iHSC_EnableContrl3 = IOWiz_HSCFLBase.usHSC_EnableContrl3;
            iHSC_ConfigratnMode3 = IOWiz_HSCFLBase.usHSC_ConfigratnMode3;
            iUpDown_Mode3 = IOWiz_HSCFLBase.usUpDown_Mode3;
            iEdge3 = IOWiz_HSCFLBase.usEdge3;
            iCounting_Direction3 = IOWiz_HSCFLBase.usCounting_Direction3;
            iResetSelection3 = IOWiz_HSCFLBase.usResetSelection3;
            btRateCalculation3 = IOWiz_HSCFLBase.btRateCalculation3;
            uiRateSpanRegister3 = IOWiz_HSCFLBase.uiRateSpanRegister3;
            btActionOnPreset3 = IOWiz_HSCFLBase.btActionOnPreset3;
            iPreset_Value3 = IOWiz_HSCFLBase.usPreset_Value3;
            uiKPreset_TxtValue3 = IOWiz_HSCFLBase.uiKPreset_TxtValue3;
            uiRegPreset_TxtValue3 = IOWiz_HSCFLBase.uiRegPreset_TxtValue3;
            btForceOutpt_Control3 = IOWiz_HSCFLBase.btForceOutpt_Control3;
            btTurnOn_PresetReach3 = IOWiz_HSCFLBase.btTurnOn_PresetReach3;
            btTurnOff_PresetReach3 = IOWiz_HSCFLBase.btTurnOff_PresetReach3;
            btExecuteInterruptLogic3 = IOWiz_HSCFLBase.btExecuteInterruptLogic3;
            iExecuteInterruptLogic3 = IOWiz_HSCFLBase.usExecuteInterruptLogic3;


            // Set 4 follows the same field layout as set 3.
            iHSC_EnableContrl4 = IOWiz_HSCFLBase.usHSC_EnableContrl4;
            iHSC_ConfigratnMode4 = IOWiz_HSCFLBase.usHSC_ConfigratnMode4;
            iUpDown_Mode4 = IOWiz_HSCFLBase.usUpDown_Mode4;
            iEdge4 = IOWiz_HSCFLBase.usEdge4;
            iCounting_Direction4 = IOWiz_HSCFLBase.usCounting_Direction4;
            iResetSelection4 = IOWiz_HSCFLBase.usResetSelection4;
            btRateCalculation4 = IOWiz_HSCFLBase.btRateCalculation4;
            uiRateSpanRegister4 = IOWiz_HSCFLBase.uiRateSpanRegister4;
            btActionOnPreset4 = IOWiz_HSCFLBase.btActionOnPreset4;
            iPreset_Value4 = IOWiz_HSCFLBase.usPreset_Value4;
            uiKPreset_TxtValue4 = IOWiz_HSCFLBase.uiKPreset_TxtValue4;
            uiRegPreset_TxtValue4 = IOWiz_HSCFLBase.uiRegPreset_TxtValue4;
            btForceOutpt_Control4 = IOWiz_HSCFLBase.btForceOutpt_Control4;
            btTurnOn_PresetReach4 = IOWiz_HSCFLBase.btTurnOn_PresetReach4;
            btTurnOff_PresetReach4 = IOWiz_HSCFLBase.btTurnOff_PresetReach4;
            btExecuteInterruptLogic4 = IOWiz_HSCFLBase.btExecuteInterruptLogic4;
            iExecuteInterruptLogic4 = IOWiz_HSCFLBase.usExecuteInterruptLogic4;


            // Set 5 is copied the same way.
            iHSC_EnableContrl5 = IOWiz_HSCFLBase.usHSC_EnableContrl5;
            iHSC_ConfigratnMode5 = IOWiz_HSCFLBase.usHSC_ConfigratnMode5;
            iUpDown_Mode5 = IOWiz_HSCFLBase.usUpDown_Mode5;
            iEdge5 = IOWiz_HSCFLBase.usEdge5;
            iCounting_Direction5 = IOWiz_HSCFLBase.usCounting_Direction5;
            iResetSelection5 = IOWiz_HSCFLBase.usResetSelection5;
            btRateCalculation5 = IOWiz_HSCFLBase.btRateCalculation5;
            uiRateSpanRegister5 = IOWiz_HSCFLBase.uiRateSpanRegister5;
            btActionOnPreset5 = IOWiz_HSCFLBase.btActionOnPreset5;
            iPreset_Value5 = IOWiz_HSCFLBase.usPreset_Value5;
            uiKPreset_TxtValue5 = IOWiz_HSCFLBase.uiKPreset_TxtValue5;
            uiRegPreset_TxtValue5 = IOWiz_HSCFLBase.uiRegPreset_TxtValue5;
            btForceOutpt_Control5 = IOWiz_HSCFLBase.btForceOutpt_Control5;
            btTurnOn_PresetReach5 = IOWiz_HSCFLBase.btTurnOn_PresetReach5;
            btTurnOff_PresetReach5 = IOWiz_HSCFLBase.btTurnOff_PresetReach5;
            btExecuteInterruptLogic5 = IOWiz_HSCFLBase.btExecuteInterruptLogic5;
            iExecuteInterruptLogic5 = IOWiz_HSCFLBase.usExecuteInterruptLogic5;

            // Set 6 is copied the same way.
            iHSC_EnableContrl6 = IOWiz_HSCFLBase.usHSC_EnableContrl6;
            iHSC_ConfigratnMode6 = IOWiz_HSCFLBase.usHSC_ConfigratnMode6;
            iUpDown_Mode6 = IOWiz_HSCFLBase.usUpDown_Mode6;
            iEdge6 = IOWiz_HSCFLBase.usEdge6;
            iCounting_Direction6 = IOWiz_HSCFLBase.usCounting_Direction6;
            iResetSelection6 = IOWiz_HSCFLBase.usResetSelection6;
            btRateCalculation6 = IOWiz_HSCFLBase.btRateCalculation6;
            uiRateSpanRegister6 = IOWiz_HSCFLBase.uiRateSpanRegister6;
            btActionOnPreset6 = IOWiz_HSCFLBase.btActionOnPreset6;
            iPreset_Value6 = IOWiz_HSCFLBase.usPreset_Value6;
            uiKPreset_TxtValue6 = IOWiz_HSCFLBase.uiKPreset_TxtValue6;
            uiRegPreset_TxtValue6 = IOWiz_HSCFLBase.uiRegPreset_TxtValue6;
            btForceOutpt_Control6 = IOWiz_HSCFLBase.btForceOutpt_Control6;
            btTurnOn_PresetReach6 = IOWiz_HSCFLBase.btTurnOn_PresetReach6;
            btTurnOff_PresetReach6 = IOWiz_HSCFLBase.btTurnOff_PresetReach6;
            btExecuteInterruptLogic6 = IOWiz_HSCFLBase.btExecuteInterruptLogic6;
            iExecuteInterruptLogic6 = IOWiz_HSCFLBase.usExecuteInterruptLogic6;



            // Set 7 is the last group. There are eight groups in all, matching the eight
            // execute-logic combos filled in FillData.
            iHSC_EnableContrl7 = IOWiz_HSCFLBase.usHSC_EnableContrl7;
            iHSC_ConfigratnMode7 = IOWiz_HSCFLBase.usHSC_ConfigratnMode7;
            iUpDown_Mode7 = IOWiz_HSCFLBase.usUpDown_Mode7;
            iEdge7 = IOWiz_HSCFLBase.usEdge7;
            iCounting_Direction7 = IOWiz_HSCFLBase.usCounting_Direction7;
            iResetSelection7 = IOWiz_HSCFLBase.usResetSelection7;
            btRateCalculation7 = IOWiz_HSCFLBase.btRateCalculation7;
            uiRateSpanRegister7 = IOWiz_HSCFLBase.uiRateSpanRegister7;
            btActionOnPreset7 = IOWiz_HSCFLBase.btActionOnPreset7;
            iPreset_Value7 = IOWiz_HSCFLBase.usPreset_Value7;
            uiKPreset_TxtValue7 = IOWiz_HSCFLBase.uiKPreset_TxtValue7;
            uiRegPreset_TxtValue7 = IOWiz_HSCFLBase.uiRegPreset_TxtValue7;
            btForceOutpt_Control7 = IOWiz_HSCFLBase.btForceOutpt_Control7;
            btTurnOn_PresetReach7 = IOWiz_HSCFLBase.btTurnOn_PresetReach7;
            btTurnOff_PresetReach7 = IOWiz_HSCFLBase.btTurnOff_PresetReach7;
            btExecuteInterruptLogic7 = IOWiz_HSCFLBase.btExecuteInterruptLogic7;
            iExecuteInterruptLogic7 = IOWiz_HSCFLBase.usExecuteInterruptLogic7;
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Fills the mode combos from the product's configuration rows and resets the logic-block
        /// combos. The mode combos are never cleared, so a second call appends every mode entry
        /// again.
        /// </summary>
        private void FillData()
        {
            // Looking up a DataTable by name returns null when no table of that name exists. In
            // that case the Select call below throws a NullReferenceException.
            DataTable confInfo = dsDigitalBaseInputInfo.Tables["ConfigurationMode"];
            // The filter is built as text with the id in quotes; for ProductID 5 it reads
            // ProductID ='5'. If no row matches, rows is empty and no mode combo receives any
            // items.
            DataRow[] rows = confInfo.Select("ProductID ='" + ProductID.ToString() + "'");

            //Load Gnral Settings
            //Since only X0 and X1 are configurable in HSC ,so no X2 and X3 row
            //wud be sent to the dll rather all configuration mode woud be added irrespective of
            //the combination box
            foreach (DataRow row in rows)
            {
                // Both columns are compared as strings, so IOType must render as exactly "1" and
                // ChanelNo as exactly "X0". Rows with any other channel value are skipped.
                if (row["IOType"].ToString() == "1" && row["ChanelNo"].ToString() == "X0")
                {
                    // An X0 row's Type text goes to all four even-numbered combos, so X0, X2, X4
                    // and X6 end up with identical lists in the order Select returned the rows.
                    cmb_ConfigurationModeX0.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX2.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX4.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX6.Items.Add(row["Type"].ToString());
                }
                else if (row["IOType"].ToString() == "1" && row["ChanelNo"].ToString() == "X1")
                {
                    // X1 rows feed the odd-numbered combos X1, X3, X5 and X7 in the same way, so
                    // the odd combos share one list and the even combos share another.
                    cmb_ConfigurationModeX1.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX3.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX5.Items.Add(row["Type"].ToString());
                    cmb_ConfigurationModeX7.Items.Add(row["Type"].ToString());

                }
            }
            // Only the X0 combo gets a default selection here. Setting SelectedIndex to 0 on a
            // ComboBox with no items throws ArgumentOutOfRangeException, which happens when no X0
            // row matched. The setter also raises any SelectedIndexChanged handler attached to
            // this combo.
            cmb_ConfigurationModeX0.SelectedIndex = 0;

            /// Execute Logic Block to be Internal flags
            cmb_ExecuteLogicBlock.Items.Clear();
            // These combos are cleared before refilling, unlike the mode combos, so repeated calls
            // leave one placeholder and one copy of each block.
            cmb_ExecuteLogicBlock1.Items.Clear();
            cmb_ExecuteLogicBlock2.Items.Clear();
            cmb_ExecuteLogicBlock3.Items.Clear();
            cmb_ExecuteLogicBlock4.Items.Clear();
            cmb_ExecuteLogicBlock5.Items.Clear();
            cmb_ExecuteLogicBlock6.Items.Clear();
            cmb_ExecuteLogicBlock7.Items.Clear();

            // The placeholder sits at index 0, which shifts every block entry up by one position.
            // For example, HW_IntrptBlockList[0] appears at index 1 and HW_IntrptBlockList[2] at
            // index 3.
            cmb_ExecuteLogicBlock.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock1.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock2.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock3.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock4.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock5.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock6.Items.Add("- - Select- -");
            cmb_ExecuteLogicBlock7.Items.Add("- - Select- -");

            // Each list entry is added to all eight combos in the same pass, so their indices stay
            // aligned. If the list is empty, each combo holds only the placeholder.
            for (int iCnt = 0; iCnt < HW_IntrptBlockList.Count; iCnt++)
            {
                cmb_ExecuteLogicBlock.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock1.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock2.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock3.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock4.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock5.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock6.Items.Add(HW_IntrptBlockList[iCnt]);
                cmb_ExecuteLogicBlock7.Items.Add(HW_IntrptBlockList[iCnt]);
            }
        }
        #endregion

	}
}
