/*
 * Works out the initial value of expansion-module tags, and loads the project XML settings that
 * this depends on. GetExpansiontagInitialValue is the entry point. It takes a slot number from the
 * tag address, loads that slot's IOConfigurationSetting into the shared field _objExpSettingInfo,
 * and checks the slot's download flag in _objEXpSlotChkBox. It then reads the expansion XML tables
 * and hands the matching rows to a builder that picks a value by tag address.
 * ReadExpansionChekBxStatus is what fills _objEXpSlotChkBox from the project IO config XML.
 * GetMQTTInfo is separate: it reads the publish or subscribe XML and stores the QoS for one topic
 * in iQos.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SQLite;
using ExpansionConfiguration;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Sets iPublishorSubscribe and iQos, which are fields rather than return values. iQos changes
    /// only when the XML file exists, has a GridInfo table and holds a row whose Topic matches
    /// TopicName.
    /// </summary>
    private void GetMQTTInfo(bool IsPublish, bool IsSubscribe, string TopicName)
    {
        // Any false IsPublish counts as subscribe, so this stores 0 for publish and 1 otherwise.
        if (IsPublish) iPublishorSubscribe = 0; else iPublishorSubscribe = 1;

        // Both early returns and the normal end of the method commit this transaction before
        // leaving.
        SQLiteTransaction trans = m_dbConnection.BeginTransaction();

        string MTPBINPath = "";
        DataSet NewDS = new DataSet();

        // The XML files are looked up in the XProjectData folder under DEFAULT_PATH.
        string sPublishDialogWizardXMLPath = DEFAULT_PATH + @"\XProjectData";

        string[] MTPBINXML;
        // Publish and subscribe read different files (MQTTPublish.xml and MQTTSubscribe.xml). Each one must
        // exist, or nothing below runs.
        if (IsPublish)
        {
            MTPBINPath = sPublishDialogWizardXMLPath + "\\" + CommonConstants.MQTTPublishXMLFile;
            // GetFiles with the file name as its pattern searches only this folder, so an empty
            // array means the file is absent.
            MTPBINXML = Directory.GetFiles(sPublishDialogWizardXMLPath, CommonConstants.MQTTPublishXMLFile);
            if (MTPBINXML.Length == 0)
            {
                trans.Commit();
                return;
            }
        }
        else
        {
            MTPBINPath = sPublishDialogWizardXMLPath + "\\" + CommonConstants.MQTTSubscribeXMLFile;
            MTPBINXML = Directory.GetFiles(sPublishDialogWizardXMLPath, CommonConstants.MQTTSubscribeXMLFile);
            if (MTPBINXML.Length == 0)
            {
                trans.Commit();
                return;
            }
        }

        foreach (DataTable DT in NewDS.Tables)
        {
            DT.BeginLoadData();
        }
        // ReadXml infers the tables from the file itself, so GridInfo may not exist; the check
        // below covers that.
        NewDS.ReadXml(MTPBINPath);
        foreach (DataTable DT in NewDS.Tables)
        {
            DT.EndLoadData();
        }

        DataTable TBL = NewDS.Tables["GridInfo"];
        if (TBL != null)
        {
            // When several rows share the topic, each one overwrites iQos in turn and the last row
            // wins. With no match, iQos keeps whatever value it had before.
            DataRow[] dtRows = TBL.Select("Topic = '" + TopicName + "'");
            foreach (DataRow nrow in dtRows)
            {
                // Convert.ToInt16 throws if the Qos cell is empty (DBNull) or is not a number.
                iQos = Convert.ToInt16(nrow["Qos"]);
            }
        }
        trans.Commit();

    }

    /// <summary>
    /// Builds the slot number from every digit between the first two and the last two characters,
    /// then parses the result. For example, "MW0100" has length 6, so only indices 2 and 3 are
    /// read; that gives "01", which parses to 1. "MW0523" gives "05", which parses to 5. A digit
    /// run too long for an int makes int.Parse throw.
    /// </summary>
    int GetSlotByTagAddress(string tagAdress)
    { 
        int iPPLCBaseSpecialIOCount = 0;
        string strValue = string.Empty;
        // The bound tagAdress.Length - 2 skips the last two characters. A string of four
        // characters or fewer gives an empty range.
        for (int i = 2; i < tagAdress.Length - 2; i++)
        {
            if (Char.IsDigit(tagAdress[i])) strValue += tagAdress[i];
        }

        // When no digits are found, the result stays 0, which CheckSlotChkBoxStaus treats as the
        // base slot.
        if (strValue.Length > 0)
            iPPLCBaseSpecialIOCount = int.Parse(strValue);

        return iPPLCBaseSpecialIOCount;
    }

    /// <summary>
    /// Writes through ConfigValue only on a successful path. ConfigValue is left unchanged when the
    /// slot flag is off, when the product fails both branch tests, when the PLC branch meets an
    /// unlisted expansion code, or when anything throws. Exceptions are logged and swallowed.
    /// </summary>
    private void GetExpansiontagInitialValue(string _TagAddr, ref string ConfigValue)
    {
        try
        {
            int iSlotNo = 0;
            iSlotNo = GetSlotByTagAddress(_TagAddr);

            // When the slot number is not below the list count, _objExpSettingInfo is not
            // reassigned, so it keeps whatever setting the previous call left there.
            if (iSlotNo < _objExpansionInfo.Count)
                _objExpSettingInfo = (IOConfigurationSetting)_objExpansionInfo[iSlotNo];

            // Only slots whose download flag equals 1 get a value. ReadExpansionChekBxStatus fills
            // the flags this reads.
            if (CheckSlotChkBoxStaus(iSlotNo))
            {
                // Products with IO wizard support split into two branches. Non-PLC products use
                // the FP files, which cover digital and analog inputs and outputs. PLC products
                // use the FL files and take the analog-only path.
                if (ClassList.CommonConstants.IsProductSupports_IOWizard(ClassList.CommonConstants.ProductIdentifier) && !ClassList.CommonConstants.IsProductPLC(ClassList.CommonConstants.ProductIdentifier))
                {

                    DataSet dsDgtlConfigureXml = new DataSet();
                    // These file names are relative, so they resolve against the process's current
                    // working directory.
                    dsDgtlConfigureXml.ReadXml("FP_DigitalExpansionConfigure.xml");

                    DataSet dsAnlgConfigureXml = new DataSet();
                    dsAnlgConfigureXml.ReadXml("FP_AnalogExpansionConfigure.xml");

                    // Each array holds the ExpType rows for this module's code, split by IOType
                    // '1' and '2'. The builder indexes into these arrays with configuration
                    // numbers, so the order of rows in the XML decides which entry a setting
                    // picks.
                    DataRow[] drInput = dsDgtlConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='1'");
                    DataRow[] drOutput = dsDgtlConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='2'");
                    DataRow[] drAnalogInput = dsAnlgConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='1'");
                    DataRow[] drAnalogOutput = dsAnlgConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='2'");

                    // The builder returns a double. Convert.ToString turns a whole number such as
                    // 778 into "778".
                    ConfigValue = Convert.ToString(GetQTExpansionConfigVaueFPEM(iSlotNo, drInput, drOutput, drAnalogInput, drAnalogOutput, _TagAddr));

                }

                else if (ClassList.CommonConstants.IsProductSupports_IOWizard(ClassList.CommonConstants.ProductIdentifier) && ClassList.CommonConstants.IsProductPLC(ClassList.CommonConstants.ProductIdentifier))
                {
                    DataSet dsDgtlConfigureXml = new DataSet();
                    dsDgtlConfigureXml.ReadXml("FL_DigitalExpansionConfigure.xml");

                    DataSet dsAnlgConfigureXml = new DataSet();
                    dsAnlgConfigureXml.ReadXml("FL_AnalogExpansionConfigure.xml");

                    DataRow[] drAnalogInput;
                    DataRow[] drAnalogOutput;
                    // Only the expansion codes listed here get a value. Any other code leaves
                    // ConfigValue untouched.
                    if ((_objExpSettingInfo.btExpCode == 9) || (_objExpSettingInfo.btExpCode == 21) || (_objExpSettingInfo.btExpCode == 23) || (_objExpSettingInfo.btExpCode == 17) || (_objExpSettingInfo.btExpCode == 18) || (_objExpSettingInfo.btExpCode == 24) || (_objExpSettingInfo.btExpCode == 26) || (_objExpSettingInfo.btExpCode == 25) || (_objExpSettingInfo.btExpCode == 27) || (_objExpSettingInfo.btExpCode == 209) || (_objExpSettingInfo.btExpCode == 217) || (_objExpSettingInfo.btExpCode == 227) || (_objExpSettingInfo.btExpCode == 224) || (_objExpSettingInfo.btExpCode == 32))
                    {
                        drAnalogInput = dsAnlgConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='1'");
                        drAnalogOutput = dsAnlgConfigureXml.Tables["ExpType"].Select("ExpID = '" + _objExpSettingInfo.btExpCode + "' and IOType ='2'");
                        ConfigValue = Convert.ToString(GetQTExpansionConfigVaueFL_AnalogOnly(iSlotNo, drAnalogInput, drAnalogOutput, _TagAddr));
                    }

                }


            }
        }
        catch (Exception ex)
        {
            // The log line holds both the stack trace and the full exception text. The caller's
            // ConfigValue keeps its prior value.
            ClassList.LogWriter.WriteLog("GetExpansiontagInitialValue exception : " + ex.StackTrace + " Message : " + ex.ToString());
        }
    }

    /// <summary>
    /// Slot 0 reads the base flag and slots 1 to 16 read their own slot flag. The method returns
    /// true only when that flag equals exactly 1; for example, slot 3 with a flag of 1 gives true,
    /// while a flag of 2 gives false. A negative slot or one above 16 gives false.
    /// </summary>
    private bool CheckSlotChkBoxStaus(int slot)
    {
        switch(slot)
        {
            case 0:
                if (_objEXpSlotChkBox.uiChkBoxBase_DownloadConfigSettings == 1) return true;
                break;
            case 1:
                if (_objEXpSlotChkBox.uiChkBoxSlot1_DownloadConfigSettings == 1) return true;
                break;
            case 2:
                if (_objEXpSlotChkBox.uiChkBoxSlot2_DownloadConfigSettings == 1) return true;
                break;
            case 3:
                if (_objEXpSlotChkBox.uiChkBoxSlot3_DownloadConfigSettings == 1) return true;
                break;
            case 4:
                if (_objEXpSlotChkBox.uiChkBoxSlot4_DownloadConfigSettings == 1) return true;
                break;
            case 5:
                if (_objEXpSlotChkBox.uiChkBoxSlot5_DownloadConfigSettings == 1) return true;
                break;
            case 6:
                if (_objEXpSlotChkBox.uiChkBoxSlot6_DownloadConfigSettings == 1) return true;
                break;
            case 7:
                if (_objEXpSlotChkBox.uiChkBoxSlot7_DownloadConfigSettings == 1) return true;
                break;
            case 8:
                if (_objEXpSlotChkBox.uiChkBoxSlot8_DownloadConfigSettings == 1) return true;
                break;
            case 9:
                if (_objEXpSlotChkBox.uiChkBoxSlot9_DownloadConfigSettings == 1) return true;
                break;
            case 10:
                if (_objEXpSlotChkBox.uiChkBoxSlot10_DownloadConfigSettings == 1) return true;
                break;
            case 11:
                if (_objEXpSlotChkBox.uiChkBoxSlot11_DownloadConfigSettings == 1) return true;
                break;
            case 12:
                if (_objEXpSlotChkBox.uiChkBoxSlot12_DownloadConfigSettings == 1) return true;
                break;
            case 13:
                if (_objEXpSlotChkBox.uiChkBoxSlot13_DownloadConfigSettings == 1) return true;
                break;
            case 14:
                if (_objEXpSlotChkBox.uiChkBoxSlot14_DownloadConfigSettings == 1) return true;
                break;
            case 15:
                if (_objEXpSlotChkBox.uiChkBoxSlot15_DownloadConfigSettings == 1) return true;
                break;
            case 16:
                if (_objEXpSlotChkBox.uiChkBoxSlot16_DownloadConfigSettings == 1) return true;
                break;
            default:
                return false;
        }
        return false;
    }


    /// <summary>
    /// Loads the download flags for each slot from the IO configuration XML into _objEXpSlotChkBox.
    /// If that file is missing, the method returns before touching the field.
    /// </summary>
    private void ReadExpansionChekBxStatus()
    {
        DataSet dsExpansionSlotChkBx = new DataSet();

        // The trailing backslash lets the file name be appended directly below.
        string sIOExpansionConfigXMLPath = DEFAULT_PATH + @"\XProjectData\";

        string sIOExpConfigXMLPath = sIOExpansionConfigXMLPath + ClassList.CommonConstants.IOConfigXML;

        // GetFiles with the file name as its pattern serves as an existence check in this folder
        // alone.
        string[] TASKXML = Directory.GetFiles(sIOExpansionConfigXMLPath, ClassList.CommonConstants.IOConfigXML);

        if (TASKXML.Length == 0)
        {
            return;
        }


        if (File.Exists(sIOExpConfigXMLPath))
        {
            foreach (DataTable DT in dsExpansionSlotChkBx.Tables)
            {
                DT.BeginLoadData();
            }
            dsExpansionSlotChkBx.ReadXml(sIOExpConfigXMLPath);
            foreach (DataTable DT in dsExpansionSlotChkBx.Tables)
            {
                DT.EndLoadData();
            }

            // A fresh object replaces the previous flags before the table is checked. If
            // ChkBxPerSlot is absent, every flag is left at its default, so CheckSlotChkBoxStaus
            // returns false for all slots.
            _objEXpSlotChkBox = new ClassList.CommonConstants.ExpansionSlotsCheckBox();
            if (dsExpansionSlotChkBx.Tables.Contains("ChkBxPerSlot"))
            {
                DataTable dtSlotChkBx = dsExpansionSlotChkBx.Tables["ChkBxPerSlot"];
                try
                {
                    // Only the first row is used. An empty table makes the index throw, which the
                    // catch below logs.
                    DataRow[] drWrNdRd = dtSlotChkBx.Select();
                    DataRow drData = drWrNdRd[0];

                    // Each flag comes from the column for its slot number. If a conversion fails
                    // partway, the flags already assigned keep their values, the rest stay at
                    // their defaults, and the error goes to ExceptionLogger.
                    _objEXpSlotChkBox.uiChkBoxBase_DownloadConfigSettings = Convert.ToUInt16(drData["ChkBxDwnlCnfgSttngsslt0"]);
                    _objEXpSlotChkBox.uiChkBoxSlot1_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt1"]);
                    _objEXpSlotChkBox.uiChkBoxSlot2_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt2"]);
                    _objEXpSlotChkBox.uiChkBoxSlot3_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt3"]);
                    _objEXpSlotChkBox.uiChkBoxSlot4_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt4"]);
                    _objEXpSlotChkBox.uiChkBoxSlot5_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt5"]);
                    _objEXpSlotChkBox.uiChkBoxSlot6_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt6"]);
                    _objEXpSlotChkBox.uiChkBoxSlot7_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt7"]);
                    _objEXpSlotChkBox.uiChkBoxSlot8_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt8"]);
                    _objEXpSlotChkBox.uiChkBoxSlot9_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt9"]);
                    _objEXpSlotChkBox.uiChkBoxSlot10_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt10"]);
                    _objEXpSlotChkBox.uiChkBoxSlot11_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt11"]);
                    _objEXpSlotChkBox.uiChkBoxSlot12_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt12"]);
                    _objEXpSlotChkBox.uiChkBoxSlot13_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt13"]);
                    _objEXpSlotChkBox.uiChkBoxSlot14_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt14"]);
                    _objEXpSlotChkBox.uiChkBoxSlot15_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt15"]);
                    _objEXpSlotChkBox.uiChkBoxSlot16_DownloadConfigSettings = Convert.ToUInt32(drData["ChkBxDwnlCnfgSttngsslt16"]);

                    // The table is disposed here on success. The DataSet itself is disposed below
                    // whether or not an error occurred.
                    if (dtSlotChkBx != null)
                        dtSlotChkBx.Dispose();

                }
                catch (Exception ex)
                {
                    ClassList.ExceptionLogger.Readlog(ex, ClassList.CoreConstStrings.ExRdIOExpCnfgInfo, ClassList.CoreConstStrings.ExRdIOExpCnfgHdr, sIOExpConfigXMLPath);
                }
                
            }
        }

        if (dsExpansionSlotChkBx != null)
            dsExpansionSlotChkBx.Dispose();

    }

    /// <summary>
    /// Picks a value for one tag address from _objExpSettingInfo, which the caller must set first.
    /// Each branch lists five addresses that differ only in their hundreds digit (MW01xx to
    /// MW05xx), so the last two digits decide which setting applies in every slot. An address that
    /// no branch lists returns 0. Indexing a row array past its end throws, and the caller catches
    /// and logs that.
    /// </summary>
    private double GetQTExpansionConfigVaueFPEM(int SlotNo, DataRow[] drInput, DataRow[] drOutput, DataRow[] drAnalogInput, DataRow[] drAnalogOutput, string _TagAddr)
    {
        double dConfigValue = 0;
        ushort uValue;

        // Offset 00 builds the channel-1 counter word. It starts from the ConfigValue of the
        // selected input row, then ORs in bits from the other settings. For example, a ConfigValue
        // of 2 with edge 1 gives 0xA. Output-after-preset 1 adds 0x300, giving 0x30A (778). Reset
        // 2 adds 0x800, giving 0xB0A (2826).
        if ((_TagAddr == "MW0100") || (_TagAddr == "MW0200") || (_TagAddr == "MW0300") || (_TagAddr == "MW0400") || (_TagAddr == "MW0500"))
        {
            // When IsChannelSupported rejects this code, the word is 0 instead.
            if (IsChannelSupported(_objExpSettingInfo.btExpCode, 1, 1))
            {
                uValue = Convert.ToUInt16(drInput[_objExpSettingInfo.usHSCConfigCH1]["ConfigValue"]);
                if (_objExpSettingInfo.usEdgeHSCInputCH1 == 1) uValue |= 0x8;
                if (_objExpSettingInfo.usOutputAfterPresetHSCInputCH1 == 2) uValue |= 0x100;
                // Mask 0x300 includes the 0x100 bit, so mode 1 sets every bit that mode 2 sets,
                // plus one more.
                if (_objExpSettingInfo.usOutputAfterPresetHSCInputCH1 == 1) uValue |= 0x300;
                if (_objExpSettingInfo.usPhysicalResetInputHSCInputCH1 == 1) uValue |= 0x400;
                if (_objExpSettingInfo.usPhysicalResetInputHSCInputCH1 == 2) uValue |= 0x800;

                dConfigValue = uValue;
            }
            else
                dConfigValue = 0;
        }
        else if ((_TagAddr == "MW0103") || (_TagAddr == "MW0203") || (_TagAddr == "MW0303") || (_TagAddr == "MW0403") || (_TagAddr == "MW0503"))
        {
            // Offsets 03 and 09 return the stored preset of channel 1 and channel 3 as they are,
            // with no table lookup.
            dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiHSCPresetCH1);
        }
        else if ((_TagAddr == "MW0106") || (_TagAddr == "MW0206") || (_TagAddr == "MW0306") || (_TagAddr == "MW0406") || (_TagAddr == "MW0506"))
        {
            // Offset 06 repeats the offset-00 build for the channel-3 fields, with a different
            // IsChannelSupported argument.
            if (IsChannelSupported(_objExpSettingInfo.btExpCode, 2, 1))
            {
                uValue = Convert.ToUInt16(drInput[_objExpSettingInfo.usHSCConfigCH3]["ConfigValue"]);
                if (_objExpSettingInfo.usEdgeHSCInputCH3 == 1) uValue |= 0x8;
                if (_objExpSettingInfo.usOutputAfterPresetHSCInputCH3 == 2) uValue |= 0x100;
                if (_objExpSettingInfo.usOutputAfterPresetHSCInputCH3 == 1) uValue |= 0x300;
                if (_objExpSettingInfo.usPhysicalResetInputHSCInputCH3 == 1) uValue |= 0x400;
                if (_objExpSettingInfo.usPhysicalResetInputHSCInputCH3 == 2) uValue |= 0x800;

                dConfigValue = uValue;
            }
            else
                dConfigValue = 0;
        }
        else if ((_TagAddr == "MW0109") || (_TagAddr == "MW0209") || (_TagAddr == "MW0309") || (_TagAddr == "MW0409") || (_TagAddr == "MW0509"))
        {
            dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiHSCPresetCH3);
        }
        else if ((_TagAddr == "MW0124") || (_TagAddr == "MW0224") || (_TagAddr == "MW0324") || (_TagAddr == "MW0424") || (_TagAddr == "MW0524"))
        {
            // Offset 24 returns the ConfigValue of the output row chosen by the channel-1 PWM
            // mode. For example, mode 3 reads drOutput[3].
            dConfigValue = Convert.ToUInt16(drOutput[_objExpSettingInfo.usPWMConfigCH1]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0125") || (_TagAddr == "MW0225") || (_TagAddr == "MW0325") || (_TagAddr == "MW0425") || (_TagAddr == "MW0525"))
        {
            // For offset 25, the channel-1 PWM mode (0 to 5) selects which frequency field is
            // returned. Any other mode leaves the result at 0.
            if (_objExpSettingInfo.usPWMConfigCH1 == 0)  // Freq Register CW
            {
                dConfigValue = Convert.ToInt16(0);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 1)  // Freq Register CCW
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegCCWCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 2)  // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiMinFreeqCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 3)  // Regular Pulse
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegNormlModeCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 4) // Pulse with Direction
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegPulseDIRModeCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 5)  // Fixed Pulse Advanced
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.iFreqRegNormlModeFixPulsCH1);
            }
        }
        else if ((_TagAddr == "MW0127") || (_TagAddr == "MW0227") || (_TagAddr == "MW0327") || (_TagAddr == "MW0427") || (_TagAddr == "MW0527"))
        {
            // Offset 27 gives a value only for modes 0, 2, 3 and 5. Modes 1 and 4 fall through to
            // 0.
            if (_objExpSettingInfo.usPWMConfigCH1 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiMaxFreeqCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 3) //Regular Pulse
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.uiOnDutyCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 5) // Fixed Pulse Advanced 
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.uiOnDutyNormlModeFixPulsCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToInt16(0);
            }
        }
        else if ((_TagAddr == "MW0137") || (_TagAddr == "MW0237") || (_TagAddr == "MW0337") || (_TagAddr == "MW0437") || (_TagAddr == "MW0537"))
        {
            // Offsets 37 and 39 return a nonzero value only in mode 2, taking the acceleration or
            // deceleration time. Every other mode yields 0.
            if (_objExpSettingInfo.usPWMConfigCH1 == 2) // FREQ (Hz) Hold & Ramp 
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usAcclrnTimeCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0139") || (_TagAddr == "MW0239") || (_TagAddr == "MW0339") || (_TagAddr == "MW0439") || (_TagAddr == "MW0539"))
        {
            if (_objExpSettingInfo.usPWMConfigCH1 == 2) // FREQ (Hz) Hold & Ramp 
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usDeAcclrnTimeCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0141") || (_TagAddr == "MW0241") || (_TagAddr == "MW0341") || (_TagAddr == "MW0441") || (_TagAddr == "MW0541"))
        {
            // Offset 41 returns a pulse count in mode 2 or mode 5, and 0 for every other mode.
            if (_objExpSettingInfo.usPWMConfigCH1 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiTotalPulseCountCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 5) // Fixed Pulse Advanced
            {
                dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiTotalPulseNormlModeFixPulsCH1);
            }
            else if (_objExpSettingInfo.usPWMConfigCH1 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0130") || (_TagAddr == "MW0230") || (_TagAddr == "MW0330") || (_TagAddr == "MW0430") || (_TagAddr == "MW0530"))
        {
            // Channel 2 stores its mode in a different numbering, so it is remapped here: 1
            // becomes 2, 2 becomes 3 and 3 becomes 5, while 0, 4 and 5 pass through unchanged. The
            // remap writes back into _objExpSettingInfo rather than a local, so each later
            // channel-2 tag applies the mapping to whatever value is stored at that time.
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            // After the remap, a stored 2 becomes 3 and reads drOutput[3]. This lines the index up
            // with the channel-1 rows.
            dConfigValue = Convert.ToUInt16(drOutput[_objExpSettingInfo.usPWMConfigCH2]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0131") || (_TagAddr == "MW0231") || (_TagAddr == "MW0331") || (_TagAddr == "MW0431") || (_TagAddr == "MW0531"))
        {
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            // Uses the same mode-to-field selection as offset 25 for channel 1, but applied to the
            // remapped channel-2 mode.
            if (_objExpSettingInfo.usPWMConfigCH2 == 0)   // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);

            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 1) // Freq Register CCW 
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegCCWCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)  // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiMinFreeqCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3) // Regular Pulse
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegNormlModeCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 4) // Pulse with Direction
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiFreqRegPulseDIRModeCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 5) // Fixed Pulse Advanced
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.iFreqRegNormlModeFixPulsCH2);
            }

        }
        else if ((_TagAddr == "MW0133") || (_TagAddr == "MW0233") || (_TagAddr == "MW0333") || (_TagAddr == "MW0433") || (_TagAddr == "MW0533"))
        {
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            // Offset 33 reads the channel-2 fields for the same modes as offset 27 does for
            // channel 1. Any other mode leaves 0.
            if (_objExpSettingInfo.usPWMConfigCH2 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToInt32(_objExpSettingInfo.uiMaxFreeqCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3) //Regular Pulse
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.uiOnDutyCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 5) // Fixed Pulse Advanced 
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.uiOnDutyNormlModeFixPulsCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0138") || (_TagAddr == "MW0238") || (_TagAddr == "MW0338") || (_TagAddr == "MW0438") || (_TagAddr == "MW0538"))
        {
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            // Offsets 38 and 40 hold the channel-2 acceleration and deceleration times, which are
            // nonzero only in remapped mode 2.
            if (_objExpSettingInfo.usPWMConfigCH2 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usAcclrnTimeCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0140") || (_TagAddr == "MW0240") || (_TagAddr == "MW0340") || (_TagAddr == "MW0440") || (_TagAddr == "MW0540"))
        {
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            if (_objExpSettingInfo.usPWMConfigCH2 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usDeAcclrnTimeCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0143") || (_TagAddr == "MW0243") || (_TagAddr == "MW0343") || (_TagAddr == "MW0443") || (_TagAddr == "MW0543"))
        {
            if (_objExpSettingInfo.usPWMConfigCH2 == 1)
                _objExpSettingInfo.usPWMConfigCH2 = 2;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 2)
                _objExpSettingInfo.usPWMConfigCH2 = 3;
            else if (_objExpSettingInfo.usPWMConfigCH2 == 3)
                _objExpSettingInfo.usPWMConfigCH2 = 5;

            // Offset 43 returns the channel-2 pulse count in remapped mode 2 or 5, and 0
            // otherwise.
            if (_objExpSettingInfo.usPWMConfigCH2 == 2) // FREQ (Hz) Hold & Ramp
            {
                dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiTotalPulseCountCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 5) // Fixed Pulse Advanced
            {
                dConfigValue = Convert.ToUInt32(_objExpSettingInfo.uiTotalPulseNormlModeFixPulsCH2);
            }
            else if (_objExpSettingInfo.usPWMConfigCH2 == 0) // Freq Register CW
            {
                dConfigValue = Convert.ToUInt16(0);
            }
        }
        else if ((_TagAddr == "MW0160") || (_TagAddr == "MW0260") || (_TagAddr == "MW0360") || (_TagAddr == "MW0460") || (_TagAddr == "MW0560"))
        {
            // Offsets 60 to 63 return the ConfigValue of the analog input row that each channel's
            // setting indexes.
            dConfigValue = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH1]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0164") || (_TagAddr == "MW0264") || (_TagAddr == "MW0364") || (_TagAddr == "MW0464") || (_TagAddr == "MW0564"))
        {
            // Offsets 64 to 67 return each analog input channel's stored normalisation factor,
            // with no table lookup.
            dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH1);
        }
        else if ((_TagAddr == "MW0161") || (_TagAddr == "MW0261") || (_TagAddr == "MW0361") || (_TagAddr == "MW0461") || (_TagAddr == "MW0561"))
        {
            dConfigValue = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH2]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0165") || (_TagAddr == "MW0265") || (_TagAddr == "MW0365") || (_TagAddr == "MW0465") || (_TagAddr == "MW0565"))
        {
            dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH2);
        }
        else if ((_TagAddr == "MW0162") || (_TagAddr == "MW0262") || (_TagAddr == "MW0362") || (_TagAddr == "MW0462") || (_TagAddr == "MW0562"))
        {
            dConfigValue = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH3]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0166") || (_TagAddr == "MW0266") || (_TagAddr == "MW0366") || (_TagAddr == "MW0466") || (_TagAddr == "MW0566"))
        {
            dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH3);
        }
        else if ((_TagAddr == "MW0163") || (_TagAddr == "MW0263") || (_TagAddr == "MW0363") || (_TagAddr == "MW0463") || (_TagAddr == "MW0563"))
        {
            dConfigValue = Convert.ToUInt16(drAnalogInput[_objExpSettingInfo.usAnalogInputCH4]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0167") || (_TagAddr == "MW0267") || (_TagAddr == "MW0367") || (_TagAddr == "MW0467") || (_TagAddr == "MW0567"))
        {
            dConfigValue = Convert.ToUInt16(_objExpSettingInfo.usNormalistnFactrInputCH4);
        }
        else if ((_TagAddr == "MW0168") || (_TagAddr == "MW0268") || (_TagAddr == "MW0368") || (_TagAddr == "MW0468") || (_TagAddr == "MW0568"))
        {
            // Offsets 68 and 71 index the analog output rows with the settings for output channels
            // 1 and 2.
            dConfigValue = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH1]["ConfigValue"]);
        }
        else if ((_TagAddr == "MW0171") || (_TagAddr == "MW0271") || (_TagAddr == "MW0371") || (_TagAddr == "MW0471") || (_TagAddr == "MW0571"))
        {
            dConfigValue = Convert.ToUInt16(drAnalogOutput[_objExpSettingInfo.usAnalogOutputCH2]["ConfigValue"]);
        }

        // A tag address that no branch matched returns the initial 0.
        return dConfigValue;
    }


}
