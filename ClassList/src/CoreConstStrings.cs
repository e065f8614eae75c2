namespace ClassList
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class CoreConstStrings
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal CoreConstStrings()
        {

        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ClassList.CoreConstStrings", typeof(CoreConstStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ClearBitAlarm
        {
            get
            {
                return ResourceManager.GetString("ClearBitAlarm", resourceCulture);
            }
        }

        internal static string ClearBitAlarmAll
        {
            get
            {
                return ResourceManager.GetString("ClearBitAlarmAll", resourceCulture);
            }
        }

        internal static string errArrayMap1
        {
            get
            {
                return ResourceManager.GetString("errArrayMap1", resourceCulture);
            }
        }

        internal static string errArrayMap2
        {
            get
            {
                return ResourceManager.GetString("errArrayMap2", resourceCulture);
            }
        }

        internal static string errArrayMapHeader
        {
            get
            {
                return ResourceManager.GetString("errArrayMapHeader", resourceCulture);
            }
        }

        internal static string ErrMsgExpCnfgHdr
        {
            get
            {
                return ResourceManager.GetString("ErrMsgExpCnfgHdr", resourceCulture);
            }
        }

        internal static string errProjectSave
        {
            get
            {
                return ResourceManager.GetString("errProjectSave", resourceCulture);
            }
        }

        internal static string ExCommunicationError
        {
            get
            {
                return ResourceManager.GetString("ExCommunicationError", resourceCulture);
            }
        }

        internal static string ExDwAppHdr
        {
            get
            {
                return ResourceManager.GetString("ExDwAppHdr", resourceCulture);
            }
        }

        internal static string ExDwApplInfo
        {
            get
            {
                return ResourceManager.GetString("ExDwApplInfo", resourceCulture);
            }
        }

        internal static string ExDwBmpFolderDel
        {
            get
            {
                return ResourceManager.GetString("ExDwBmpFolderDel", resourceCulture);
            }
        }

        internal static string ExDwPicFolderDel
        {
            get
            {
                return ResourceManager.GetString("ExDwPicFolderDel", resourceCulture);
            }
        }

        internal static string ExDwPzpFolderDel
        {
            get
            {
                return ResourceManager.GetString("ExDwPzpFolderDel", resourceCulture);
            }
        }

        internal static string ExExportAlarm
        {
            get
            {
                return ResourceManager.GetString("ExExportAlarm", resourceCulture);
            }
        }

        internal static string ExFileIsUsedByAnotherProcessAlarmException
        {
            get
            {
                return ResourceManager.GetString("ExFileIsUsedByAnotherProcessAlarmException", resourceCulture);
            }
        }

        internal static string ExFileNotFound
        {
            get
            {
                return ResourceManager.GetString("ExFileNotFound", resourceCulture);
            }
        }

        internal static string ExGlblKyHdr
        {
            get
            {
                return ResourceManager.GetString("ExGlblKyHdr", resourceCulture);
            }
        }

        internal static string ExGlobalError
        {
            get
            {
                return ResourceManager.GetString("ExGlobalError", resourceCulture);
            }
        }

        internal static string ExGlobalErrorHdr
        {
            get
            {
                return ResourceManager.GetString("ExGlobalErrorHdr", resourceCulture);
            }
        }

        internal static string ExIconLoadError
        {
            get
            {
                return ResourceManager.GetString("ExIconLoadError", resourceCulture);
            }
        }

        internal static string ExImportAlarm
        {
            get
            {
                return ResourceManager.GetString("ExImportAlarm", resourceCulture);
            }
        }

        internal static string ExRdBinApplicationHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdBinApplicationHdr", resourceCulture);
            }
        }

        internal static string ExRdBinApplicationInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdBinApplicationInfo", resourceCulture);
            }
        }

        internal static string ExRdErrMsgCnfgInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdErrMsgCnfgInfo", resourceCulture);
            }
        }

        internal static string ExRdFTPInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdFTPInfo", resourceCulture);
            }
        }

        internal static string ExRdGlblKyHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdGlblKyHdr", resourceCulture);
            }
        }

        internal static string ExRdGlblKyInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdGlblKyInfo", resourceCulture);
            }
        }

        internal static string ExRdGlblTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdGlblTskHdr", resourceCulture);
            }
        }

        internal static string ExRdGlblTskInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdGlblTskInfo", resourceCulture);
            }
        }

        internal static string ExRdIOExpCnfgHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdIOExpCnfgHdr", resourceCulture);
            }
        }

        internal static string ExRdIOExpCnfgInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdIOExpCnfgInfo", resourceCulture);
            }
        }

        internal static string ExRdKeypadInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdKeypadInfo", resourceCulture);
            }
        }

        internal static string ExRdKeypadInfoHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdKeypadInfoHdr", resourceCulture);
            }
        }

        internal static string ExRdLangHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdLangHdr", resourceCulture);
            }
        }

        internal static string ExRdLangInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdLangInfo", resourceCulture);
            }
        }

        internal static string ExRdLoggerGrpInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdLoggerGrpInfo", resourceCulture);
            }
        }

        internal static string ExRdLoggerHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdLoggerHdr", resourceCulture);
            }
        }

        internal static string ExRdLoggerInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdLoggerInfo", resourceCulture);
            }
        }

        internal static string ExRdLoggerNotFndInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdLoggerNotFndInfo", resourceCulture);
            }
        }

        internal static string ExRdModbusHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdModbusHdr", resourceCulture);
            }
        }

        internal static string ExRdModbusInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdModbusInfo", resourceCulture);
            }
        }

        internal static string ExRdMonitorHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdMonitorHdr", resourceCulture);
            }
        }

        internal static string ExRdMonitorInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdMonitorInfo", resourceCulture);
            }
        }

        internal static string ExRdNodeBroadInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeBroadInfo", resourceCulture);
            }
        }

        internal static string ExRdNodeG9SPInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeG9SPInfo", resourceCulture);
            }
        }

        internal static string ExRdNodeHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeHdr", resourceCulture);
            }
        }

        internal static string ExRdNodeInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeInfo", resourceCulture);
            }
        }

        internal static string ExRdNodeInfoNotFound
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeInfoNotFound", resourceCulture);
            }
        }

        internal static string ExRdNodeMITInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeMITInfo", resourceCulture);
            }
        }

        internal static string ExRdNodePasswrdInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodePasswrdInfo", resourceCulture);
            }
        }

        internal static string ExRdNodeUSSInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNodeUSSInfo", resourceCulture);
            }
        }

        internal static string ExRdNonDwnHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdNonDwnHdr", resourceCulture);
            }
        }

        internal static string ExRdNonDwnInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdNonDwnInfo", resourceCulture);
            }
        }

        internal static string ExRdPowerOnHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdPowerOnHdr", resourceCulture);
            }
        }

        internal static string ExRdPowerOninfo
        {
            get
            {
                return ResourceManager.GetString("ExRdPowerOninfo", resourceCulture);
            }
        }

        internal static string ExRdPrntLoggerInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdPrntLoggerInfo", resourceCulture);
            }
        }

        internal static string ExRdProjHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdProjHdr", resourceCulture);
            }
        }

        internal static string ExRdProjHdrInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdProjHdrInfo", resourceCulture);
            }
        }

        internal static string ExRdProjHdrXML
        {
            get
            {
                return ResourceManager.GetString("ExRdProjHdrXML", resourceCulture);
            }
        }

        internal static string ExRdProjHWInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdProjHWInfo", resourceCulture);
            }
        }

        internal static string ExRdProjHWNotFndInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdProjHWNotFndInfo", resourceCulture);
            }
        }

        internal static string ExRdProjVarInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdProjVarInfo", resourceCulture);
            }
        }

        internal static string ExRdProjVarNotFndInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdProjVarNotFndInfo", resourceCulture);
            }
        }

        internal static string ExRdProjXML
        {
            get
            {
                return ResourceManager.GetString("ExRdProjXML", resourceCulture);
            }
        }

        internal static string ExRdScrnSaverInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdScrnSaverInfo", resourceCulture);
            }
        }

        internal static string ExRdScrnSvrInfoNotFnd
        {
            get
            {
                return ResourceManager.GetString("ExRdScrnSvrInfoNotFnd", resourceCulture);
            }
        }

        internal static string ExRdSETag
        {
            get
            {
                return ResourceManager.GetString("ExRdSETag", resourceCulture);
            }
        }

        internal static string ExRdSetPowrOnMSGInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdSetPowrOnMSGInfo", resourceCulture);
            }
        }

        internal static string ExRdSysParHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdSysParHdr", resourceCulture);
            }
        }

        internal static string ExRdSysParInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdSysParInfo", resourceCulture);
            }
        }

        internal static string ExRdTagCorruptInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdTagCorruptInfo", resourceCulture);
            }
        }

        internal static string ExRdTagGrpBlankInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdTagGrpBlankInfo", resourceCulture);
            }
        }

        internal static string ExRdTagGrpCorruptInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdTagGrpCorruptInfo", resourceCulture);
            }
        }

        internal static string ExRdTagGrpHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdTagGrpHdr", resourceCulture);
            }
        }

        internal static string ExRdTagHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdTagHdr", resourceCulture);
            }
        }

        internal static string ExRdTagInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdTagInfo", resourceCulture);
            }
        }

        internal static string ExRdTagNotFndInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdTagNotFndInfo", resourceCulture);
            }
        }

        internal static string ExRdUSDHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdUSDHdr", resourceCulture);
            }
        }

        internal static string ExRdUSDInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdUSDInfo", resourceCulture);
            }
        }

        internal static string ExRdUseAsDefaultHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdUseAsDefaultHdr", resourceCulture);
            }
        }

        internal static string ExRdUseAsDefaultInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdUseAsDefaultInfo", resourceCulture);
            }
        }

        internal static string ExRdWebScrnHdr
        {
            get
            {
                return ResourceManager.GetString("ExRdWebScrnHdr", resourceCulture);
            }
        }

        internal static string ExRdWebScrnInfo
        {
            get
            {
                return ResourceManager.GetString("ExRdWebScrnInfo", resourceCulture);
            }
        }

        internal static string ExstrAlarmHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrAlarmHdr", resourceCulture);
            }
        }

        internal static string ExstrAlarmReadInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrAlarmReadInfo", resourceCulture);
            }
        }

        internal static string ExstrAlrmHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrAlrmHdr", resourceCulture);
            }
        }

        internal static string ExstrDMonitorHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrDMonitorHdr", resourceCulture);
            }
        }

        internal static string ExstrEthernetReadInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrEthernetReadInfo", resourceCulture);
            }
        }

        internal static string ExstrEV3ReadHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrEV3ReadHdr", resourceCulture);
            }
        }

        internal static string ExstrEV3ReadInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrEV3ReadInfo", resourceCulture);
            }
        }

        internal static string ExstrExpnHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrExpnHdr", resourceCulture);
            }
        }

        internal static string ExstrExpnReadHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrExpnReadHdr", resourceCulture);
            }
        }

        internal static string ExstrExpnReadInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrExpnReadInfo", resourceCulture);
            }
        }

        internal static string ExstrGlobalHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrGlobalHdr", resourceCulture);
            }
        }

        internal static string ExstrProjHdr
        {
            get
            {
                return ResourceManager.GetString("ExstrProjHdr", resourceCulture);
            }
        }

        internal static string ExstrWrGlblKyInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrWrGlblKyInfo", resourceCulture);
            }
        }

        internal static string ExstrWrGlblTskInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrWrGlblTskInfo", resourceCulture);
            }
        }

        internal static string ExstrWriteAlrmInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrWriteAlrmInfo", resourceCulture);
            }
        }

        internal static string ExstrWriteDMonitorInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrWriteDMonitorInfo", resourceCulture);
            }
        }

        internal static string ExstrWriteExpnInfo
        {
            get
            {
                return ResourceManager.GetString("ExstrWriteExpnInfo", resourceCulture);
            }
        }

        internal static string ExWrErrMsgCnfgInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrErrMsgCnfgInfo", resourceCulture);
            }
        }

        internal static string ExWrIOExpCnfgInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrIOExpCnfgInfo", resourceCulture);
            }
        }

        internal static string ExWrKeypadInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrKeypadInfo", resourceCulture);
            }
        }

        internal static string ExWrKeypadInfoHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrKeypadInfoHdr", resourceCulture);
            }
        }

        internal static string ExWrLangHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrLangHdr", resourceCulture);
            }
        }

        internal static string ExWrLangInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrLangInfo", resourceCulture);
            }
        }

        internal static string ExWrLoggerHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrLoggerHdr", resourceCulture);
            }
        }

        internal static string ExWrLoggerInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrLoggerInfo", resourceCulture);
            }
        }

        internal static string ExWrModbusHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrModbusHdr", resourceCulture);
            }
        }

        internal static string ExWrModbusInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrModbusInfo", resourceCulture);
            }
        }

        internal static string ExWrNodeHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrNodeHdr", resourceCulture);
            }
        }

        internal static string ExWrNodeInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrNodeInfo", resourceCulture);
            }
        }

        internal static string ExWrNonDwnlHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrNonDwnlHdr", resourceCulture);
            }
        }

        internal static string ExWrNonDwnlInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrNonDwnlInfo", resourceCulture);
            }
        }

        internal static string ExWrPowerHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrPowerHdr", resourceCulture);
            }
        }

        internal static string ExWrPowerOnInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrPowerOnInfo", resourceCulture);
            }
        }

        internal static string ExWrPrntLoggerInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrPrntLoggerInfo", resourceCulture);
            }
        }

        internal static string ExWrProjXML
        {
            get
            {
                return ResourceManager.GetString("ExWrProjXML", resourceCulture);
            }
        }

        internal static string ExWrProjXMLHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrProjXMLHdr", resourceCulture);
            }
        }

        internal static string ExWrProjXMLInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrProjXMLInfo", resourceCulture);
            }
        }

        internal static string ExWrScrnAHTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnAHTskHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnBSTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnBSTskHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnInfo", resourceCulture);
            }
        }

        internal static string ExWrScrnKyTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnKyTskHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnObjGrpHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnObjGrpHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnObjGrpTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnObjGrpTskHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnObjTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnObjTskHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnSaveHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnSaveHdr", resourceCulture);
            }
        }

        internal static string ExWrScrnSaveInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnSaveInfo", resourceCulture);
            }
        }

        internal static string ExWrScrnWSTskHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrScrnWSTskHdr", resourceCulture);
            }
        }

        internal static string ExWrSELoggerInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrSELoggerInfo", resourceCulture);
            }
        }

        internal static string ExWrSetPowrOnMSGInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrSetPowrOnMSGInfo", resourceCulture);
            }
        }

        internal static string ExWrTagGrpHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrTagGrpHdr", resourceCulture);
            }
        }

        internal static string ExWrTagGrpInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrTagGrpInfo", resourceCulture);
            }
        }

        internal static string ExWrTagHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrTagHdr", resourceCulture);
            }
        }

        internal static string ExWrTagInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrTagInfo", resourceCulture);
            }
        }

        internal static string ExWrUSDHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrUSDHdr", resourceCulture);
            }
        }

        internal static string ExWrUSDInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrUSDInfo", resourceCulture);
            }
        }

        internal static string ExWrUseAsDefaultHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrUseAsDefaultHdr", resourceCulture);
            }
        }

        internal static string ExWrUseAsDefaultInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrUseAsDefaultInfo", resourceCulture);
            }
        }

        internal static string ExWrWebScrnHdr
        {
            get
            {
                return ResourceManager.GetString("ExWrWebScrnHdr", resourceCulture);
            }
        }

        internal static string ExWrWebScrnInfo
        {
            get
            {
                return ResourceManager.GetString("ExWrWebScrnInfo", resourceCulture);
            }
        }

        internal static string SlaveVHdr
        {
            get
            {
                return ResourceManager.GetString("SlaveVHdr", resourceCulture);
            }
        }

        internal static string strAddAConstantValueToATag
        {
            get
            {
                return ResourceManager.GetString("strAddAConstantValueToATag", resourceCulture);
            }
        }

        internal static string strAddTagBToTagA
        {
            get
            {
                return ResourceManager.GetString("strAddTagBToTagA", resourceCulture);
            }
        }

        internal static string strAPN
        {
            get
            {
                return ResourceManager.GetString("strAPN", resourceCulture);
            }
        }

        internal static string strClearLogMemory
        {
            get
            {
                return ResourceManager.GetString("strClearLogMemory", resourceCulture);
            }
        }

        internal static string strCom1
        {
            get
            {
                return ResourceManager.GetString("strCom1", resourceCulture);
            }
        }

        internal static string strCom2
        {
            get
            {
                return ResourceManager.GetString("strCom2", resourceCulture);
            }
        }

        internal static string strCommSt
        {
            get
            {
                return ResourceManager.GetString("strCommSt", resourceCulture);
            }
        }

        internal static string strCopyPLCToPrizm
        {
            get
            {
                return ResourceManager.GetString("strCopyPLCToPrizm", resourceCulture);
            }
        }

        internal static string strCopyPrizmBlockToPrizmOrPLCBlock
        {
            get
            {
                return ResourceManager.GetString("strCopyPrizmBlockToPrizmOrPLCBlock", resourceCulture);
            }
        }

        internal static string strCopyRTCToPLC
        {
            get
            {
                return ResourceManager.GetString("strCopyRTCToPLC", resourceCulture);
            }
        }

        internal static string strCopyTagBToTagA
        {
            get
            {
                return ResourceManager.GetString("strCopyTagBToTagA", resourceCulture);
            }
        }

        internal static string strCopyTagToLED
        {
            get
            {
                return ResourceManager.GetString("strCopyTagToLED", resourceCulture);
            }
        }

        internal static string strCopyTagToSTR
        {
            get
            {
                return ResourceManager.GetString("strCopyTagToSTR", resourceCulture);
            }
        }

        internal static string strDelay
        {
            get
            {
                return ResourceManager.GetString("strDelay", resourceCulture);
            }
        }

        internal static string strDestMedia
        {
            get
            {
                return ResourceManager.GetString("strDestMedia", resourceCulture);
            }
        }

        internal static string strDestPath
        {
            get
            {
                return ResourceManager.GetString("strDestPath", resourceCulture);
            }
        }

        internal static string strEmailLogClear
        {
            get
            {
                return ResourceManager.GetString("strEmailLogClear", resourceCulture);
            }
        }

        internal static string strEmailOnFly
        {
            get
            {
                return ResourceManager.GetString("strEmailOnFly", resourceCulture);
            }
        }

        internal static string strEnbl
        {
            get
            {
                return ResourceManager.GetString("strEnbl", resourceCulture);
            }
        }

        internal static string strErrorAH
        {
            get
            {
                return ResourceManager.GetString("strErrorAH", resourceCulture);
            }
        }

        internal static string strErrorBSH
        {
            get
            {
                return ResourceManager.GetString("strErrorBSH", resourceCulture);
            }
        }

        internal static string strErrorImportCopyBlockTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportCopyBlockTasks", resourceCulture);
            }
        }

        internal static string strErrorImportGTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportGTasks", resourceCulture);
            }
        }

        internal static string strErrorImportPTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportPTasks", resourceCulture);
            }
        }

        internal static string strErrorImportScreenAHTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportScreenAHTasks", resourceCulture);
            }
        }

        internal static string strErrorImportScreenBSHTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportScreenBSHTasks", resourceCulture);
            }
        }

        internal static string strErrorImportScreenWSHTasks
        {
            get
            {
                return ResourceManager.GetString("strErrorImportScreenWSHTasks", resourceCulture);
            }
        }

        internal static string strErrorWSH
        {
            get
            {
                return ResourceManager.GetString("strErrorWSH", resourceCulture);
            }
        }

        internal static string strErrWrite1
        {
            get
            {
                return ResourceManager.GetString("strErrWrite1", resourceCulture);
            }
        }

        internal static string strErrWrite2
        {
            get
            {
                return ResourceManager.GetString("strErrWrite2", resourceCulture);
            }
        }

        internal static string strErrWrite3
        {
            get
            {
                return ResourceManager.GetString("strErrWrite3", resourceCulture);
            }
        }

        internal static string strErrWrite4
        {
            get
            {
                return ResourceManager.GetString("strErrWrite4", resourceCulture);
            }
        }

        internal static string strErrWrite5
        {
            get
            {
                return ResourceManager.GetString("strErrWrite5", resourceCulture);
            }
        }

        internal static string strErrWrite6
        {
            get
            {
                return ResourceManager.GetString("strErrWrite6", resourceCulture);
            }
        }

        internal static string strErrWrite7
        {
            get
            {
                return ResourceManager.GetString("strErrWrite7", resourceCulture);
            }
        }

        internal static string strEthernet
        {
            get
            {
                return ResourceManager.GetString("strEthernet", resourceCulture);
            }
        }

        internal static string strExecutePLCLogicBlock
        {
            get
            {
                return ResourceManager.GetString("strExecutePLCLogicBlock", resourceCulture);
            }
        }

        internal static string strExportDataLogCSV
        {
            get
            {
                return ResourceManager.GetString("strExportDataLogCSV", resourceCulture);
            }
        }

        internal static string strExportRecipe
        {
            get
            {
                return ResourceManager.GetString("strExportRecipe", resourceCulture);
            }
        }

        internal static string strFlSndSt
        {
            get
            {
                return ResourceManager.GetString("strFlSndSt", resourceCulture);
            }
        }

        internal static string strFTPSt
        {
            get
            {
                return ResourceManager.GetString("strFTPSt", resourceCulture);
            }
        }

        internal static string strGoToPopUpScreen
        {
            get
            {
                return ResourceManager.GetString("strGoToPopUpScreen", resourceCulture);
            }
        }

        internal static string strGotoScreen
        {
            get
            {
                return ResourceManager.GetString("strGotoScreen", resourceCulture);
            }
        }

        internal static string strGrpNmbr
        {
            get
            {
                return ResourceManager.GetString("strGrpNmbr", resourceCulture);
            }
        }

        internal static string strHideCursor
        {
            get
            {
                return ResourceManager.GetString("strHideCursor", resourceCulture);
            }
        }

        internal static string strImportRecipe
        {
            get
            {
                return ResourceManager.GetString("strImportRecipe", resourceCulture);
            }
        }

        internal static string strImportTasks
        {
            get
            {
                return ResourceManager.GetString("strImportTasks", resourceCulture);
            }
        }

        internal static string strKeysSpecificTask
        {
            get
            {
                return ResourceManager.GetString("strKeysSpecificTask", resourceCulture);
            }
        }

        internal static string strMediaSt
        {
            get
            {
                return ResourceManager.GetString("strMediaSt", resourceCulture);
            }
        }

        internal static string strNetConnSt
        {
            get
            {
                return ResourceManager.GetString("strNetConnSt", resourceCulture);
            }
        }

        internal static string strNextScreen
        {
            get
            {
                return ResourceManager.GetString("strNextScreen", resourceCulture);
            }
        }

        internal static string strNodeCom1
        {
            get
            {
                return ResourceManager.GetString("strNodeCom1", resourceCulture);
            }
        }

        internal static string strNodeCom2
        {
            get
            {
                return ResourceManager.GetString("strNodeCom2", resourceCulture);
            }
        }

        internal static string strNodeEthernet
        {
            get
            {
                return ResourceManager.GetString("strNodeEthernet", resourceCulture);
            }
        }

        internal static string strPreviousScreen
        {
            get
            {
                return ResourceManager.GetString("strPreviousScreen", resourceCulture);
            }
        }

        internal static string strPrintData
        {
            get
            {
                return ResourceManager.GetString("strPrintData", resourceCulture);
            }
        }

        internal static string strPwd
        {
            get
            {
                return ResourceManager.GetString("strPwd", resourceCulture);
            }
        }

        internal static string strQTAlarm_Error1
        {
            get
            {
                return ResourceManager.GetString("strQTAlarm_Error1", resourceCulture);
            }
        }

        internal static string strQTAlarm_Error2
        {
            get
            {
                return ResourceManager.GetString("strQTAlarm_Error2", resourceCulture);
            }
        }

        internal static string strQTAlarm_Error3
        {
            get
            {
                return ResourceManager.GetString("strQTAlarm_Error3", resourceCulture);
            }
        }

        internal static string strRefreshTrendWindow
        {
            get
            {
                return ResourceManager.GetString("strRefreshTrendWindow", resourceCulture);
            }
        }

        internal static string strRsnd
        {
            get
            {
                return ResourceManager.GetString("strRsnd", resourceCulture);
            }
        }

        internal static string strSafelyRemoveSDCard
        {
            get
            {
                return ResourceManager.GetString("strSafelyRemoveSDCard", resourceCulture);
            }
        }

        internal static string strSafelyRemoveUSBStick
        {
            get
            {
                return ResourceManager.GetString("strSafelyRemoveUSBStick", resourceCulture);
            }
        }

        internal static string strSDCardUpload
        {
            get
            {
                return ResourceManager.GetString("strSDCardUpload", resourceCulture);
            }
        }

        internal static string strSendEmail
        {
            get
            {
                return ResourceManager.GetString("strSendEmail", resourceCulture);
            }
        }

        internal static string strSendFileAtEvery
        {
            get
            {
                return ResourceManager.GetString("strSendFileAtEvery", resourceCulture);
            }
        }

        internal static string strSetRTC
        {
            get
            {
                return ResourceManager.GetString("strSetRTC", resourceCulture);
            }
        }

        internal static string strShowCursor
        {
            get
            {
                return ResourceManager.GetString("strShowCursor", resourceCulture);
            }
        }

        internal static string strShowEthernetConfigurationScreen
        {
            get
            {
                return ResourceManager.GetString("strShowEthernetConfigurationScreen", resourceCulture);
            }
        }

        internal static string strSrcMedia
        {
            get
            {
                return ResourceManager.GetString("strSrcMedia", resourceCulture);
            }
        }

        internal static string strSrvAddr
        {
            get
            {
                return ResourceManager.GetString("strSrvAddr", resourceCulture);
            }
        }

        internal static string strStartExternalLogger
        {
            get
            {
                return ResourceManager.GetString("strStartExternalLogger", resourceCulture);
            }
        }

        internal static string strStartExternalLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStartExternalLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strStartLogger
        {
            get
            {
                return ResourceManager.GetString("strStartLogger", resourceCulture);
            }
        }

        internal static string strStartLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStartLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strStartQTLogger
        {
            get
            {
                return ResourceManager.GetString("strStartQTLogger", resourceCulture);
            }
        }

        internal static string strStartQTLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStartQTLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strStopExternalLogger
        {
            get
            {
                return ResourceManager.GetString("strStopExternalLogger", resourceCulture);
            }
        }

        internal static string strStopExternalLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStopExternalLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strStopLogger
        {
            get
            {
                return ResourceManager.GetString("strStopLogger", resourceCulture);
            }
        }

        internal static string strStopLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStopLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strStopQTLogger
        {
            get
            {
                return ResourceManager.GetString("strStopQTLogger", resourceCulture);
            }
        }

        internal static string strStopQTLoggerOfGroupNo
        {
            get
            {
                return ResourceManager.GetString("strStopQTLoggerOfGroupNo", resourceCulture);
            }
        }

        internal static string strSubtractAConstantValueFromATag
        {
            get
            {
                return ResourceManager.GetString("strSubtractAConstantValueFromATag", resourceCulture);
            }
        }

        internal static string strSubtractTagBFromTagA
        {
            get
            {
                return ResourceManager.GetString("strSubtractTagBFromTagA", resourceCulture);
            }
        }

        internal static string strSwapTagAAndTagB
        {
            get
            {
                return ResourceManager.GetString("strSwapTagAAndTagB", resourceCulture);
            }
        }

        internal static string strSystemMenu
        {
            get
            {
                return ResourceManager.GetString("strSystemMenu", resourceCulture);
            }
        }

        internal static string strToggleBit
        {
            get
            {
                return ResourceManager.GetString("strToggleBit", resourceCulture);
            }
        }

        internal static string strTurnBitOFF
        {
            get
            {
                return ResourceManager.GetString("strTurnBitOFF", resourceCulture);
            }
        }

        internal static string strTurnBitON
        {
            get
            {
                return ResourceManager.GetString("strTurnBitON", resourceCulture);
            }
        }

        internal static string strUnm
        {
            get
            {
                return ResourceManager.GetString("strUnm", resourceCulture);
            }
        }

        internal static string strUSBDataLogUpload
        {
            get
            {
                return ResourceManager.GetString("strUSBDataLogUpload", resourceCulture);
            }
        }

        internal static string strUSBHostUpload
        {
            get
            {
                return ResourceManager.GetString("strUSBHostUpload", resourceCulture);
            }
        }

        internal static string strWait
        {
            get
            {
                return ResourceManager.GetString("strWait", resourceCulture);
            }
        }

        internal static string strWriteValueToTag
        {
            get
            {
                return ResourceManager.GetString("strWriteValueToTag", resourceCulture);
            }
        }
    }
}
