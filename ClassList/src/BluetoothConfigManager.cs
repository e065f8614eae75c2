/*
 * Keeps a table of 58 entries, each an integer tag id with two six-byte address arrays, and moves
 * it between three forms. setBluetoothConfigInfo and getBluetoothConfigInfo exchange the defined
 * flag and the ids with an stBluetoothConfig value. WriteXML and ReadXML persist the same flag and
 * ids in the first "BtInfo" row of an XML data set in the project's data folder. The address
 * arrays are filled in place by the AssignIAddrBytes and AssignDAddrBytes methods and leave only
 * through the raw Write and Read methods, as a block of 696 bytes while every array keeps six
 * bytes. The shared blIsDefined flag gates the id list, Write and the byte count, so it must be
 * turned on before any of them produces data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Linq;
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace ClassList
{
    /// <summary>
    /// Holds the Bluetooth tag assignments as 58 entries. Each entry has a six-byte "ID" address
    /// array, a six-byte "D" address array and an integer tag id. The XML methods persist only the
    /// integer ids and the defined flag. The byte arrays move only through the raw Write and Read
    /// methods.
    /// </summary>
    public class BluetoothConfigManager
    {
        /// <summary>
        /// While false, GetBluetoothConfigTagIdList returns an empty list, Write emits nothing and
        /// GetTotalBytesForBluetoothConfig returns 0.
        /// </summary>
        bool blIsDefined = false;

        /// <summary>
        /// Every address array is allocated at exactly six bytes. The AssignIAddrBytes and
        /// AssignDAddrBytes copy loops, and the raw Write and Read methods, depend on that length.
        /// </summary>
        public BluetoothConfigManager()
        {
            // Fresh arrays are zero-filled, so Write before any Assign call emits zeros for those
            // bytes. The flag starts false and every tag id starts at 0 as a field default. A new
            // instance therefore contributes nothing until setBluetoothConfigInfo, ReadXML,
            // BlIsDefined or Read turns the flag on.
            _IDBtPairStatTag = new byte[6];
            _DBtPairStatTag = new byte[6];

            _IDStartStopSpreyTag = new byte[6];
            _DStartStopSpreyTag = new byte[6];

            _IDPauseResumeSpreyTag = new byte[6];
            _DPauseResumeSpreyTag = new byte[6];

            _IDLED1Tag = new byte[6];
            _DLED1Tag = new byte[6];

            _IDLED2Tag = new byte[6];
            _DLED2Tag = new byte[6];

            _IDLED3Tag = new byte[6];
            _DLED3Tag = new byte[6];

            _IDLED4Tag = new byte[6];
            _DLED4Tag = new byte[6];

            _IDDeviceIdTag = new byte[6];
            _DDeviceIdTag = new byte[6];
            
            _IDAPNTag = new byte[6];
            _DAPNTag = new byte[6];

            _IDServerIPAddrTag = new byte[6];
            _DServerIPAddrTag = new byte[6];

            _IDUserNameTag = new byte[6];
            _DUserNameTag = new byte[6];

            _IDPasswordTag = new byte[6];
            _DPasswordTag = new byte[6];

            _IDPortNoTag = new byte[6];
            _DPortNoTag = new byte[6];

            _IDFarmerNameTag = new byte[6];
            _DFarmerNameTag = new byte[6];

            _IDFarmerNoTag = new byte[6];
            _DFarmerNoTag = new byte[6];

            _IDBookingIdTag = new byte[6];
            _DBookingIdTag = new byte[6];

            _IDAcresTag = new byte[6];
            _DAcresTag = new byte[6];

            _IDCropIdTag = new byte[6];
            _DCropIdTag = new byte[6];

            _IDOperatorNoTag = new byte[6];
            _DOperatorNoTag = new byte[6];

            _IDBatteryVoltageTag = new byte[6];
            _DBatteryVoltageTag = new byte[6];

            _IDEngineTempTag = new byte[6];
            _DEngineTempTag = new byte[6];

            _IDFuelLevelTag = new byte[6];
            _DFuelLevelTag = new byte[6];

            _IDOilPressureTag = new byte[6];
            _DOilPressureTag = new byte[6];

            _IDHMR_hhTag = new byte[6];
            _DHMR_hhTag = new byte[6];

            _IDHMRTag = new byte[6];
            _DHMRTag = new byte[6];

            _IDRPMTag = new byte[6];
            _DRPMTag = new byte[6];

            _IDAIReserved1Tag = new byte[6];
            _DAIReserved1Tag = new byte[6];

            _IDAIReserved2Tag = new byte[6];
            _DAIReserved2Tag = new byte[6];

            _IDMaintenanceDueTag = new byte[6];
            _DMaintenanceDueTag = new byte[6];

            _IDLowBatteryTag = new byte[6];
            _DLowBatteryTag = new byte[6];

            _IDLowFuelLevelTag = new byte[6];
            _DLowFuelLevelTag = new byte[6];

            _IDOverspeedTag = new byte[6];
            _DOverspeedTag = new byte[6];

            _IDUnderspeedTag = new byte[6];
            _DUnderspeedTag = new byte[6];

            _IDLowPressureTag = new byte[6];
            _DLowPressureTag = new byte[6];

            _IDStartFailTag = new byte[6];
            _DStartFailTag = new byte[6];

            _IDStopFailTag = new byte[6];
            _DStopFailTag = new byte[6];

            _IDFlowSensor1Tag = new byte[6];
            _DFlowSensor1Tag = new byte[6];

            _IDFlowSensor2Tag = new byte[6];
            _DFlowSensor2Tag = new byte[6];

            _IDFlowSensor3Tag = new byte[6];
            _DFlowSensor3Tag = new byte[6];

            _IDSpeedTag = new byte[6];
            _DSpeedTag = new byte[6];

            _IDEngineTempStatusTag = new byte[6];
            _DEngineTempStatusTag = new byte[6];

            _IDFotaTag = new byte[6];
            _DFotaTag = new byte[6];

            _IDSprinklerTag = new byte[6];
            _DSprinklerTag = new byte[6];

            _IDEngineStartTag = new byte[6];
            _DEngineStartTag = new byte[6];

            _IDEngineStopTag = new byte[6];
            _DEngineStopTag = new byte[6];

            _IDDIReserved2Tag = new byte[6];
            _DDIReserved2Tag = new byte[6];

            _IDDoubleStopTag = new byte[6];
            _DDoubleStopTag = new byte[6];

            _IDUpgradeAvailableTag = new byte[6];
            _DUpgradeAvailableTag = new byte[6];

            _IDSignalStrengthTag = new byte[6];
            _DSignalStrengthTag = new byte[6];

            _IDBLEMACIdTag = new byte[6];
            _DBLEMACIdTag = new byte[6];

            _IDFirmwareUpgradeTag = new byte[6];
            _DFirmwareUpgradeTag = new byte[6];

            _IDFotaServerIPTag = new byte[6];
            _DFotaServerIPTag = new byte[6];

            _IDFotaServerPortNoTag = new byte[6];
            _DFotaServerPortNoTag = new byte[6];

            _IDFotaDestinationPathTag = new byte[6];
            _DFotaDestinationPathTag = new byte[6];

            _IDFotaUserNameTag = new byte[6];
            _DFotaUserNameTag = new byte[6];

            _IDFotaPasswordTag = new byte[6];
            _DFotaPasswordTag = new byte[6];

            _IDLatitudeTag = new byte[6];
            _DLatitudeTag = new byte[6];

            _IDLongitudeTag = new byte[6];
            _DLongitudeTag = new byte[6];
            

        }

        /// <summary>
        /// Besides setBluetoothConfigInfo, ReadXML and Read, this is the only way to change the
        /// flag. Setting it true on a fresh instance makes GetBluetoothConfigTagIdList return 58
        /// zeros and GetTotalBytesForBluetoothConfig return 696.
        /// </summary>
        public bool BlIsDefined
        {
            get { return blIsDefined; }
            set { blIsDefined = value; }
        }

        #region XMLStore_Declaration

        /// <summary>
        /// Each entry has three members: a private ID array reached through a property, a public D
        /// array with no property, and an int id. Callers can replace a D array directly. Write and
        /// Read size every pair by Length, so a replacement of another length shifts every later
        /// offset, and the block no longer totals the 696 that GetTotalBytesForBluetoothConfig
        /// reports.
        /// </summary>
        private byte[] _IDBtPairStatTag;
        public byte[] _DBtPairStatTag;
        /// <summary>
        /// Int ids default to 0. A 0 id is passed through the list, the struct and the XML like any
        /// other value.
        /// </summary>
        int tagIDBtPairStat;

        private byte[] _IDStartStopSpreyTag;
        public byte[] _DStartStopSpreyTag;
        int tagIDStartStopSprey;

        private byte[] _IDPauseResumeSpreyTag;
        public byte[] _DPauseResumeSpreyTag;
        int tagIDPauseResumeSprey;

        private byte[] _IDLED1Tag;
        public byte[] _DLED1Tag;
        int tagIDLED1;

        private byte[] _IDLED2Tag;
        public byte[] _DLED2Tag;
        int tagIDLED2;

        private byte[] _IDLED3Tag;
        public byte[] _DLED3Tag;
        int tagIDLED3;

        private byte[] _IDLED4Tag;
        public byte[] _DLED4Tag;
        int tagIDLED4;

        private byte[] _IDDeviceIdTag;
        public byte[] _DDeviceIdTag;
        int tagIDDeviceId;

        private byte[] _IDAPNTag;
        public byte[] _DAPNTag;
        int tagIDAPN;

        private byte[] _IDServerIPAddrTag;
        public byte[] _DServerIPAddrTag;
        int tagIDServerIPAddr;
        
        private byte[] _IDUserNameTag;
        public byte[] _DUserNameTag;
        int tagIDUserName;

        private byte[] _IDPasswordTag;
        public byte[] _DPasswordTag;
        int tagIDPassword;
        

        private byte[] _IDPortNoTag;
        public byte[] _DPortNoTag;
        int tagIDPortNo;

        private byte[] _IDFarmerNameTag;
        public byte[] _DFarmerNameTag;
        int tagIDFarmerName;

        private byte[] _IDFarmerNoTag;
        public byte[] _DFarmerNoTag;
        int tagIDFarmerNo;

        private byte[] _IDBookingIdTag;
        public byte[] _DBookingIdTag;
        int tagIDBookingId;
        
        private byte[] _IDAcresTag;
        public byte[] _DAcresTag;
        int tagIDAcres;

        private byte[] _IDCropIdTag;
        public byte[] _DCropIdTag;
        int tagIDCropId;

        private byte[] _IDOperatorNoTag;
        public byte[] _DOperatorNoTag;
        int tagIDOperatorNo;

        private byte[] _IDBatteryVoltageTag;
        public byte[] _DBatteryVoltageTag;
        int tagIDBatteryVoltage;

        private byte[] _IDEngineTempTag;
        public byte[] _DEngineTempTag;
        int tagIDEngineTemp;

        private byte[] _IDFuelLevelTag;
        public byte[] _DFuelLevelTag;
        int tagIDFuelLevel;

        private byte[] _IDOilPressureTag;
        public byte[] _DOilPressureTag;
        int tagIDOilPressure;

        private byte[] _IDHMR_hhTag;
        public byte[] _DHMR_hhTag;
        int tagIDHMR_hh;

        #region reset_ble_part
        /// <summary>
        /// The id paired with the HMR address arrays is named tagIDBLEReset. It is stored in the
        /// XML column "tgIDHmr".
        /// </summary>
        private byte[] _IDHMRTag;
        public byte[] _DHMRTag;
        /// <summary>
        /// Kept in the "tgIDHmr" XML column and in stBluetoothConfig.BLEResetTgId.
        /// </summary>
        int tagIDBLEReset; 
        #endregion

        private byte[] _IDRPMTag;
        public byte[] _DRPMTag;
        int tagIDRPM;

        private byte[] _IDAIReserved1Tag;
        public byte[] _DAIReserved1Tag;
        int tagIDAIReserved1;
        
        private byte[] _IDAIReserved2Tag;
        public byte[] _DAIReserved2Tag;
        int tagIDAIReserved2;

        private byte[] _IDMaintenanceDueTag;
        public byte[] _DMaintenanceDueTag;
        int tagIDMaintenanceDue;

        private byte[] _IDLowBatteryTag;
        public byte[] _DLowBatteryTag;
        int tagIDLowBattery;
        
        private byte[] _IDLowFuelLevelTag;
        public byte[] _DLowFuelLevelTag;
        int tagIDLowFuelLevel;

        private byte[] _IDOverspeedTag;
        public byte[] _DOverspeedTag;
        int tagIDOverspeed;

        private byte[] _IDUnderspeedTag;
        public byte[] _DUnderspeedTag;
        int tagIDUnderspeed;

        private byte[] _IDLowPressureTag;
        public byte[] _DLowPressureTag;
        int tagIDLowPressure;

        private byte[] _IDStartFailTag;
        public byte[] _DStartFailTag;
        int tagIDStartFail;

        private byte[] _IDStopFailTag;
        public byte[] _DStopFailTag;
        int tagIDStopFail;

        private byte[] _IDFlowSensor1Tag;
        public byte[] _DFlowSensor1Tag;
        int tagIDFlowSensor1;

        private byte[] _IDFlowSensor2Tag;
        public byte[] _DFlowSensor2Tag;
        int tagIDFlowSensor2;

        private byte[] _IDFlowSensor3Tag;
        public byte[] _DFlowSensor3Tag;
        int tagIDFlowSensor3;

        private byte[] _IDSpeedTag;
        public byte[] _DSpeedTag;
        int tagIDSpeed;
        
        private byte[] _IDEngineTempStatusTag;
        public byte[] _DEngineTempStatusTag;
        int tagIDEngineTempStatus;
        
        private byte[] _IDFotaTag;
        public byte[] _DFotaTag;
        int tagIDFota;

        private byte[] _IDSprinklerTag;
        public byte[] _DSprinklerTag;
        int tagIDSprinkler;

        private byte[] _IDEngineStartTag;
        public byte[] _DEngineStartTag;
        int tagIDEngineStart;

        private byte[] _IDEngineStopTag;
        public byte[] _DEngineStopTag;
        int tagIDEngineStop;

        private byte[] _IDDIReserved2Tag;
        public byte[] _DDIReserved2Tag;
        int tagIDDIReserved2;

        private byte[] _IDDoubleStopTag;
        public byte[] _DDoubleStopTag;
        int tagIDDoubleStop;

        private byte[] _IDUpgradeAvailableTag;
        public byte[] _DUpgradeAvailableTag;
        int tagIDUpgradeAvailable;

        private byte[] _IDSignalStrengthTag;
        public byte[] _DSignalStrengthTag;
        int tagIDSignalStrength;

        private byte[] _IDBLEMACIdTag;
        public byte[] _DBLEMACIdTag;
        int tagIDBLEMACId;

        private byte[] _IDFirmwareUpgradeTag;
        public byte[] _DFirmwareUpgradeTag;
        int tagIDFirmwareUpgrade;

        private byte[] _IDFotaServerIPTag;
        public byte[] _DFotaServerIPTag;
        int tagIDFotaServerIP;

        private byte[] _IDFotaServerPortNoTag;
        public byte[] _DFotaServerPortNoTag;
        int tagIDFotaServerPortNo;

        #region firmware_update_part
        /// <summary>
        /// The id paired with the FOTA destination path arrays is named tagIDFotaHMR_BLE. It is
        /// stored in the XML column "tgIDFDestPth".
        /// </summary>
        private byte[] _IDFotaDestinationPathTag;
        public byte[] _DFotaDestinationPathTag;
        /// <summary>
        /// Kept in the "tgIDFDestPth" XML column and in stBluetoothConfig.FotaHMR_BLETgId.
        /// </summary>
        int tagIDFotaHMR_BLE; 
        #endregion

        private byte[] _IDFotaUserNameTag;
        public byte[] _DFotaUserNameTag;
        int tagIDFotaUserName;

        private byte[] _IDFotaPasswordTag;
        public byte[] _DFotaPasswordTag;
        int tagIDFotaPassword;

        private byte[] _IDLatitudeTag;
        public byte[] _DLatitudeTag;
        int tagIDLatitude;

        private byte[] _IDLongitudeTag;
        public byte[] _DLongitudeTag;
        int tagIDLongitude;

        #endregion

        #region Property_Setters_and_Getters_SQLiteTimeLogger

        /// <summary>
        /// The ID setters replace the array reference without checking its length. The Assign and
        /// raw Read/Write methods index or size by these arrays, so a replacement shorter than six
        /// bytes makes them throw or write fewer bytes.
        /// </summary>
        public byte[] IDBtPairStatTag
        {
            // The getter hands out the live array, not a copy. Bytes changed through it, or by
            // AssignIAddrBytesTagBtPairStat filling this same array in place, appear in the next
            // Write. The same holds for every ID getter below.
            get { return _IDBtPairStatTag; }
            set { _IDBtPairStatTag = value; }
        }

        public byte[] IDStartStopSpreyTag
        {
            get { return _IDStartStopSpreyTag; }
            set { _IDStartStopSpreyTag = value; }
        }

        public byte[] IDPauseResumeSpreyTag
        {
            get { return _IDPauseResumeSpreyTag; }
            set { _IDPauseResumeSpreyTag = value; }
        }

        public byte[] IDLED1Tag
        {
            get { return _IDLED1Tag; }
            set { _IDLED1Tag = value; }
        }

        public byte[] IDLED2Tag
        {
            get { return _IDLED2Tag; }
            set { _IDLED2Tag = value; }
        }

        public byte[] IDLED3Tag
        {
            get { return _IDLED3Tag; }
            set { _IDLED3Tag = value; }
        }

        public byte[] IDLED4Tag
        {
            get { return _IDLED4Tag; }
            set { _IDLED4Tag = value; }
        }

        public byte[] IDDeviceIdTag
        {
            get { return _IDDeviceIdTag; }
            set { _IDDeviceIdTag = value; }
        }

        public byte[] IDAPNTag
        {
            get { return _IDAPNTag; }
            set { _IDAPNTag = value; }
        }

        public byte[] IDServerIPAddrTag
        {
            get { return _IDServerIPAddrTag; }
            set { _IDServerIPAddrTag = value; }
        }

        public byte[] IDUserNameTag
        {
            get { return _IDUserNameTag; }
            set { _IDUserNameTag = value; }
        }

        public byte[] IDPasswordTag
        {
            get { return _IDPasswordTag; }
            set { _IDPasswordTag = value; }
        }

        public byte[] IDPortNoTag
        {
            get { return _IDPortNoTag; }
            set { _IDPortNoTag = value; }
        }

        public byte[] IDFarmerNameTag
        {
            get { return _IDFarmerNameTag; }
            set { _IDFarmerNameTag = value; }
        }

        public byte[] IDFarmerNoTag
        {
            get { return _IDFarmerNoTag; }
            set { _IDFarmerNoTag = value; }
        }

        public byte[] IDBookingIdTag
        {
            get { return _IDBookingIdTag; }
            set { _IDBookingIdTag = value; }
        }

        public byte[] IDAcresTag
        {
            get { return _IDAcresTag; }
            set { _IDAcresTag = value; }
        }

        public byte[] IDCropIdTag
        {
            get { return _IDCropIdTag; }
            set { _IDCropIdTag = value; }
        }

        public byte[] IDOperatorNoTag
        {
            get { return _IDOperatorNoTag; }
            set { _IDOperatorNoTag = value; }
        }

        public byte[] IDBatteryVoltageTag
        {
            get { return _IDBatteryVoltageTag; }
            set { _IDBatteryVoltageTag = value; }
        }

        public byte[] IDEngineTempTag
        {
            get { return _IDEngineTempTag; }
            set { _IDEngineTempTag = value; }
        }

        public byte[] IDFuelLevelTag
        {
            get { return _IDFuelLevelTag; }
            set { _IDFuelLevelTag = value; }
        }

        public byte[] IDOilPressureTag
        {
            get { return _IDOilPressureTag; }
            set { _IDOilPressureTag = value; }
        }

        public byte[] IDHMRTag_hh
        {
            get { return _IDHMR_hhTag; }
            set { _IDHMR_hhTag = value; }
        }

        public byte[] IDHMRTag
        {
            get { return _IDHMRTag; }
            set { _IDHMRTag = value; }
        }

        public byte[] IDRPMTag
        {
            get { return _IDRPMTag; }
            set { _IDRPMTag = value; }
        }

        public byte[] IDAIReserved1Tag
        {
            get { return _IDAIReserved1Tag; }
            set { _IDAIReserved1Tag = value; }
        }

        public byte[] IDAIReserved2Tag
        {
            get { return _IDAIReserved2Tag; }
            set { _IDAIReserved2Tag = value; }
        }

        public byte[] IDMaintenanceDueTag
        {
            get { return _IDMaintenanceDueTag; }
            set { _IDMaintenanceDueTag = value; }
        }

        public byte[] IDLowBatteryTag
        {
            get { return _IDLowBatteryTag; }
            set { _IDLowBatteryTag = value; }
        }

        public byte[] IDLowFuelLevelTag
        {
            get { return _IDLowFuelLevelTag; }
            set { _IDLowFuelLevelTag = value; }
        }

        public byte[] IDOverspeedTag
        {
            get { return _IDOverspeedTag; }
            set { _IDOverspeedTag = value; }
        }

        public byte[] IDUnderspeedTag
        {
            get { return _IDUnderspeedTag; }
            set { _IDUnderspeedTag = value; }
        }

        public byte[] IDLowPressureTag
        {
            get { return _IDLowPressureTag; }
            set { _IDLowPressureTag = value; }
        }

        public byte[] IDStartFailTag
        {
            get { return _IDStartFailTag; }
            set { _IDStartFailTag = value; }
        }

        public byte[] IDStopFailTag
        {
            get { return _IDStopFailTag; }
            set { _IDStopFailTag = value; }
        }

        public byte[] IDFlowSensor1Tag
        {
            get { return _IDFlowSensor1Tag; }
            set { _IDFlowSensor1Tag = value; }
        }

        public byte[] IDFlowSensor2Tag
        {
            get { return _IDFlowSensor2Tag; }
            set { _IDFlowSensor2Tag = value; }
        }

        public byte[] IDFlowSensor3Tag
        {
            get { return _IDFlowSensor3Tag; }
            set { _IDFlowSensor3Tag = value; }
        }

        public byte[] IDSpeedTag
        {
            get { return _IDSpeedTag; }
            set { _IDSpeedTag = value; }
        }

        public byte[] IDEngineTempStatusTag
        {
            get { return _IDEngineTempStatusTag; }
            set { _IDEngineTempStatusTag = value; }
        }

        public byte[] IDFotaTag
        {
            get { return _IDFotaTag; }
            set { _IDFotaTag = value; }
        }

        public byte[] IDSprinklerTag
        {
            get { return _IDSprinklerTag; }
            set { _IDSprinklerTag = value; }
        }

        public byte[] IDEngineStartTag
        {
            get { return _IDEngineStartTag; }
            set { _IDEngineStartTag = value; }
        }

        public byte[] IDEngineStopTag
        {
            get { return _IDEngineStopTag; }
            set { _IDEngineStopTag = value; }
        }

        public byte[] IDDIReserved2Tag
        {
            get { return _IDDIReserved2Tag; }
            set { _IDDIReserved2Tag = value; }
        }

        public byte[] IDDoubleStopTag
        {
            get { return _IDDoubleStopTag; }
            set { _IDDoubleStopTag = value; }
        }

        public byte[] IDUpgradeAvailableTag
        {
            get { return _IDUpgradeAvailableTag; }
            set { _IDUpgradeAvailableTag = value; }
        }

        public byte[] IDSignalStrengthTag
        {
            get { return _IDSignalStrengthTag; }
            set { _IDSignalStrengthTag = value; }
        }

        public byte[] IDBLEMACIdTag
        {
            get { return _IDBLEMACIdTag; }
            set { _IDBLEMACIdTag = value; }
        }

        public byte[] IDFirmwareUpgradeTag
        {
            get { return _IDFirmwareUpgradeTag; }
            set { _IDFirmwareUpgradeTag = value; }
        }

        public byte[] IDFotaServerIPTag
        {
            get { return _IDFotaServerIPTag; }
            set { _IDFotaServerIPTag = value; }
        }

        public byte[] IDFotaServerPortNoTag
        {
            get { return _IDFotaServerPortNoTag; }
            set { _IDFotaServerPortNoTag = value; }
        }

        public byte[] IDFotaDestinationPathTag
        {
            get { return _IDFotaDestinationPathTag; }
            set { _IDFotaDestinationPathTag = value; }
        }

        public byte[] IDFotaUserNameTag
        {
            get { return _IDFotaUserNameTag; }
            set { _IDFotaUserNameTag = value; }
        }

        public byte[] IDFotaPasswordTag
        {
            get { return _IDFotaPasswordTag; }
            set { _IDFotaPasswordTag = value; }
        }

        public byte[] IDLatitudeTag
        {
            get { return _IDLatitudeTag; }
            set { _IDLatitudeTag = value; }
        }

        public byte[] IDLongitudeTag
        {
            get { return _IDLongitudeTag; }
            set { _IDLongitudeTag = value; }
        }


        #endregion

        /// <summary>
        /// Copies the defined flag and all 58 tag ids from the struct. The address byte arrays are
        /// left untouched.
        /// </summary>
        public void setBluetoothConfigInfo(stBluetoothConfig pstBtInfo)
        {
            // The flag is taken from the argument as given. With isDefined false, every id is
            // still overwritten, and the ids are kept but hidden from the list, Write and the byte
            // count until the flag turns true.
            blIsDefined = pstBtInfo.isDefined;
            TagIDBtPairStat = pstBtInfo.BtPairStatTgId;
            TagIDStartStopSprey = pstBtInfo.StartStopSpreyTgId;
            TagIDPauseResumeSprey = pstBtInfo.PauseResumeSpreyTgId;
            TagIDLED1 = pstBtInfo.LED1TgId;
            TagIDLED2 = pstBtInfo.LED2TgId;
            TagIDLED3 = pstBtInfo.LED3TgId;
            TagIDLED4 = pstBtInfo.LED4TgId;
            TagIDDeviceId = pstBtInfo.DeviceIdTgId;
            TagIDAPN = pstBtInfo.APNTgId;
            TagIDServerIPAddr = pstBtInfo.ServerIPAddrTgId;
            TagIDUserName = pstBtInfo.UserNameTgId;
            TagIDPassword = pstBtInfo.PasswordTgId;
            TagIDPortNo = pstBtInfo.PortNoTgId;
            TagIDFarmerName = pstBtInfo.FarmerNameTgId;
            TagIDFarmerNo = pstBtInfo.FarmerNoTgId;
            TagIDBookingId = pstBtInfo.BookingIdTgId;
            TagIDAcres = pstBtInfo.AcresTgId;
            TagIDCropId = pstBtInfo.CropIdTgId;
            TagIDOperatorNo = pstBtInfo.OperatorNoTgId;
            TagIDBatteryVoltage = pstBtInfo.BatteryVoltageTgId;
            TagIDEngineTemp = pstBtInfo.EngineTempTgId;
            TagIDFuelLevel = pstBtInfo.FuelLevelTgId;
            TagIDOilPressure = pstBtInfo.OilPressureTgId;
            TagIDHMR_hh = pstBtInfo.HMR_hhTgId;
            TagIDBLEReset = pstBtInfo.BLEResetTgId;
            TagIDRPM = pstBtInfo.RPMTgId;
            TagIDAIReserved1 = pstBtInfo.AIReserved1TgId;
            TagIDAIReserved2 = pstBtInfo.AIReserved2TgId;
            TagIDMaintenanceDue = pstBtInfo.MaintenanceDueTgId;
            TagIDLowBattery = pstBtInfo.LowBatteryTgId;
            TagIDLowFuelLevel = pstBtInfo.LowFuelLevelTgId;
            TagIDOverspeed = pstBtInfo.OverspeedTgId;
            TagIDUnderspeed = pstBtInfo.UnderspeedTgId;
            TagIDLowPressure = pstBtInfo.LowPressureTgId;
            TagIDStartFail = pstBtInfo.StartFailTgId;
            TagIDStopFail = pstBtInfo.StopFailTgId;
            TagIDFlowSensor1 = pstBtInfo.FlowSensor1TgId;
            TagIDFlowSensor2 = pstBtInfo.FlowSensor2TgId;
            TagIDFlowSensor3 = pstBtInfo.FlowSensor3TgId;
            TagIDSpeed = pstBtInfo.SpeedTgId;
            TagIDEngineTempStatus = pstBtInfo.EngineTempStatusTgId;
            TagIDFota = pstBtInfo.FotaTgId;
            TagIDSprinkler = pstBtInfo.SprinklerTgId;
            TagIDEngineStart = pstBtInfo.EngineStartTgId;
            TagIDEngineStop = pstBtInfo.EngineStopTgId;
            TagIDDIReserved2 = pstBtInfo.DIReserved2TgId;
            TagIDDoubleStop = pstBtInfo.DoubleStopTgId;
            TagIDUpgradeAvailable = pstBtInfo.UpgradeAvailableTgId;
            TagIDSignalStrength = pstBtInfo.SignalStrengthTgId;
            TagIDBLEMACId = pstBtInfo.BLEMACIdTgId;
            TagIDFirmwareUpgrade = pstBtInfo.FirmwareUpgradeTgId;
            TagIDFotaServerIP = pstBtInfo.FotaServerIPTgId;
            TagIDFotaServerPortNo = pstBtInfo.FotaServerPortNoTgId;
            TagIDFotaHMR_BLE = pstBtInfo.FotaHMR_BLETgId;
            TagIDFotaUserName = pstBtInfo.FotaUserNameTgId;
            TagIDFotaPassword = pstBtInfo.FotaPasswordTgId;
            TagIDLatitude = pstBtInfo.LatitudeTgId;
            TagIDLongitude = pstBtInfo.LongitudeTgId;

        }

        /// <summary>
        /// Builds a fresh struct from the current flag and tag ids. It is the counterpart of
        /// setBluetoothConfigInfo, field for field.
        /// </summary>
        public stBluetoothConfig getBluetoothConfigInfo()
        {
            // Every member set here is an int or a bool, so the returned value holds its own
            // copies. Editing it changes nothing in the manager until it is passed back to
            // setBluetoothConfigInfo.
            stBluetoothConfig sBtCfigInfo = new stBluetoothConfig();
            sBtCfigInfo.isDefined = blIsDefined;
            sBtCfigInfo.BtPairStatTgId = TagIDBtPairStat;
            sBtCfigInfo.StartStopSpreyTgId = TagIDStartStopSprey;
            sBtCfigInfo.PauseResumeSpreyTgId = TagIDPauseResumeSprey;
            sBtCfigInfo.LED1TgId = TagIDLED1;
            sBtCfigInfo.LED2TgId = TagIDLED2;
            sBtCfigInfo.LED3TgId = TagIDLED3;
            sBtCfigInfo.LED4TgId = TagIDLED4;
            sBtCfigInfo.DeviceIdTgId = TagIDDeviceId;
            sBtCfigInfo.APNTgId = TagIDAPN;
            sBtCfigInfo.ServerIPAddrTgId = TagIDServerIPAddr;
            sBtCfigInfo.UserNameTgId = TagIDUserName;
            sBtCfigInfo.PasswordTgId = TagIDPassword;
            sBtCfigInfo.PortNoTgId = TagIDPortNo;
            sBtCfigInfo.FarmerNameTgId = TagIDFarmerName;
            sBtCfigInfo.FarmerNoTgId = TagIDFarmerNo;
            sBtCfigInfo.BookingIdTgId = TagIDBookingId;
            sBtCfigInfo.AcresTgId = TagIDAcres;
            sBtCfigInfo.CropIdTgId = TagIDCropId;
            sBtCfigInfo.OperatorNoTgId = TagIDOperatorNo;
            sBtCfigInfo.BatteryVoltageTgId = TagIDBatteryVoltage;
            sBtCfigInfo.EngineTempTgId = TagIDEngineTemp;
            sBtCfigInfo.FuelLevelTgId = TagIDFuelLevel;
            sBtCfigInfo.OilPressureTgId = TagIDOilPressure;
            sBtCfigInfo.HMR_hhTgId = TagIDHMR_hh;
            sBtCfigInfo.BLEResetTgId = TagIDBLEReset;
            sBtCfigInfo.RPMTgId = TagIDRPM;
            sBtCfigInfo.AIReserved1TgId = TagIDAIReserved1;
            sBtCfigInfo.AIReserved2TgId = TagIDAIReserved2;
            sBtCfigInfo.MaintenanceDueTgId = TagIDMaintenanceDue;
            sBtCfigInfo.LowBatteryTgId = TagIDLowBattery;
            sBtCfigInfo.LowFuelLevelTgId = TagIDLowFuelLevel;
            sBtCfigInfo.OverspeedTgId = TagIDOverspeed;
            sBtCfigInfo.UnderspeedTgId = TagIDUnderspeed;
            sBtCfigInfo.LowPressureTgId = TagIDLowPressure;
            sBtCfigInfo.StartFailTgId = TagIDStartFail;
            sBtCfigInfo.StopFailTgId = TagIDStopFail;
            sBtCfigInfo.FlowSensor1TgId = TagIDFlowSensor1;
            sBtCfigInfo.FlowSensor2TgId = TagIDFlowSensor2;
            sBtCfigInfo.FlowSensor3TgId = TagIDFlowSensor3;
            sBtCfigInfo.SpeedTgId = TagIDSpeed;
            sBtCfigInfo.EngineTempStatusTgId = TagIDEngineTempStatus;
            sBtCfigInfo.FotaTgId = TagIDFota;
            sBtCfigInfo.SprinklerTgId = TagIDSprinkler;
            sBtCfigInfo.EngineStartTgId = TagIDEngineStart;
            sBtCfigInfo.EngineStopTgId = TagIDEngineStop;
            sBtCfigInfo.DIReserved2TgId = TagIDDIReserved2;
            sBtCfigInfo.DoubleStopTgId = TagIDDoubleStop;
            sBtCfigInfo.UpgradeAvailableTgId = TagIDUpgradeAvailable;
            sBtCfigInfo.SignalStrengthTgId = TagIDSignalStrength;
            sBtCfigInfo.BLEMACIdTgId = TagIDBLEMACId;
            sBtCfigInfo.FirmwareUpgradeTgId = TagIDFirmwareUpgrade;
            sBtCfigInfo.FotaServerIPTgId = TagIDFotaServerIP;
            sBtCfigInfo.FotaServerPortNoTgId = TagIDFotaServerPortNo;
            sBtCfigInfo.FotaHMR_BLETgId = TagIDFotaHMR_BLE;
            sBtCfigInfo.FotaUserNameTgId = TagIDFotaUserName;
            sBtCfigInfo.FotaPasswordTgId = TagIDFotaPassword;
            sBtCfigInfo.LatitudeTgId = TagIDLatitude;
            sBtCfigInfo.LongitudeTgId = TagIDLongitude;

            return sBtCfigInfo;
        }

        /// <summary>
        /// Returns the 58 tag ids in the same order the raw Write emits the address pairs, or an
        /// empty list when the configuration is not defined. Duplicate or zero ids are passed
        /// through as they are.
        /// </summary>
        public List<int> GetBluetoothConfigTagIdList()
        {
            // A new list is built on each call, so callers may sort or edit it freely. For
            // example, index 24 gives the BLE reset id, whose addresses are the HMR arrays at
            // bytes 288 to 299 of the raw block.
            List<int> tagIdList = new List<int>();

            if (blIsDefined == true)
            {
                // Index i here lines up with pair i in Write, so pair i starts at byte 12 × i of
                // the block. For example, index 53, the id kept as TagIDFotaHMR_BLE, matches the
                // FOTA destination path arrays at bytes 636 to 647.
                tagIdList.Add(tagIDBtPairStat);
                tagIdList.Add(tagIDStartStopSprey);
                tagIdList.Add(tagIDPauseResumeSprey);
                tagIdList.Add(tagIDLED1);
                tagIdList.Add(tagIDLED2);
                tagIdList.Add(tagIDLED3);
                tagIdList.Add(tagIDLED4);
                tagIdList.Add(tagIDDeviceId);
                tagIdList.Add(tagIDAPN);
                tagIdList.Add(tagIDServerIPAddr);
                tagIdList.Add(tagIDUserName);
                tagIdList.Add(tagIDPassword);
                tagIdList.Add(tagIDPortNo);
                tagIdList.Add(tagIDFarmerName);
                tagIdList.Add(tagIDFarmerNo);
                tagIdList.Add(tagIDBookingId);
                tagIdList.Add(tagIDAcres);
                tagIdList.Add(tagIDCropId);
                tagIdList.Add(tagIDOperatorNo);
                tagIdList.Add(tagIDBatteryVoltage);
                tagIdList.Add(tagIDEngineTemp);
                tagIdList.Add(tagIDFuelLevel);
                tagIdList.Add(tagIDOilPressure);
                tagIdList.Add(tagIDHMR_hh);
                tagIdList.Add(tagIDBLEReset);
                tagIdList.Add(tagIDRPM);
                tagIdList.Add(tagIDAIReserved1);
                tagIdList.Add(tagIDAIReserved2);
                tagIdList.Add(tagIDMaintenanceDue);
                tagIdList.Add(tagIDLowBattery);
                tagIdList.Add(tagIDLowFuelLevel);
                tagIdList.Add(tagIDOverspeed);
                tagIdList.Add(tagIDUnderspeed);
                tagIdList.Add(tagIDLowPressure);
                tagIdList.Add(tagIDStartFail);
                tagIdList.Add(tagIDStopFail);
                tagIdList.Add(tagIDFlowSensor1);
                tagIdList.Add(tagIDFlowSensor2);
                tagIdList.Add(tagIDFlowSensor3);
                tagIdList.Add(tagIDSpeed);
                tagIdList.Add(tagIDEngineTempStatus);
                tagIdList.Add(tagIDFota);
                tagIdList.Add(tagIDSprinkler);
                tagIdList.Add(tagIDEngineStart);
                tagIdList.Add(tagIDEngineStop);
                tagIdList.Add(tagIDDIReserved2);
                tagIdList.Add(tagIDDoubleStop);
                tagIdList.Add(tagIDUpgradeAvailable);
                tagIdList.Add(tagIDSignalStrength);
                tagIdList.Add(tagIDBLEMACId);
                tagIdList.Add(tagIDFirmwareUpgrade);
                tagIdList.Add(tagIDFotaServerIP);
                tagIdList.Add(tagIDFotaServerPortNo);
                tagIdList.Add(tagIDFotaHMR_BLE);
                tagIdList.Add(tagIDFotaUserName);
                tagIdList.Add(tagIDFotaPassword);
                tagIdList.Add(tagIDLatitude);
                tagIdList.Add(tagIDLongitude);
                
            }
            
            return tagIdList;
        }        
        #region Property_Setters_and_Getters_DevConfig

        /// <summary>
        /// Plain accessor with no range check, so negative or repeated ids are kept as given.
        /// Stored in XML column "tgIDBtPrStat", which ReadXML requires. Returned at list index 0,
        /// tied to bytes 0 to 11 of the raw block.
        /// </summary>
        public int TagIDBtPairStat
        {
            get { return tagIDBtPairStat; }
            set { tagIDBtPairStat = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDSSSprey", which ReadXML requires. It sits at list index 1, so
        /// its address pair is at bytes 12 to 23 of the raw block.
        /// </summary>
        public int TagIDStartStopSprey
        {
            get { return tagIDStartStopSprey; }
            set { tagIDStartStopSprey = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDPPSprey", required on read. It sits at list index 2, with its
        /// address pair at bytes 24 to 35.
        /// </summary>
        public int TagIDPauseResumeSprey
        {
            get { return tagIDPauseResumeSprey; }
            set { tagIDPauseResumeSprey = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLed1", required on read. It sits at list index 3, with its
        /// address pair at bytes 36 to 47.
        /// </summary>
        public int TagIDLED1
        {
            get { return tagIDLED1; }
            set { tagIDLED1 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLed2", required on read. It sits at list index 4, with its
        /// address pair at bytes 48 to 59.
        /// </summary>
        public int TagIDLED2
        {
            get { return tagIDLED2; }
            set { tagIDLED2 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLed3", required on read. It sits at list index 5, with its
        /// address pair at bytes 60 to 71.
        /// </summary>
        public int TagIDLED3
        {
            get { return tagIDLED3; }
            set { tagIDLED3 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLed4", required on read. It sits at list index 6, with its
        /// address pair at bytes 72 to 83.
        /// </summary>
        public int TagIDLED4
        {
            get { return tagIDLED4; }
            set { tagIDLED4 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDDevid", required on read. It sits at list index 7, with its
        /// address pair at bytes 84 to 95.
        /// </summary>
        public int TagIDDeviceId
        {
            get { return tagIDDeviceId; }
            set { tagIDDeviceId = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDApn", required on read. It sits at list index 8, with its
        /// address pair at bytes 96 to 107.
        /// </summary>
        public int TagIDAPN
        {
            get { return tagIDAPN; }
            set { tagIDAPN = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDSrvIpAdr", required on read. It sits at list index 9, with its
        /// address pair at bytes 108 to 119.
        /// </summary>
        public int TagIDServerIPAddr
        {
            get { return tagIDServerIPAddr; }
            set { tagIDServerIPAddr = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDUsrNm", required on read. It sits at list index 10, with its
        /// address pair at bytes 120 to 131.
        /// </summary>
        public int TagIDUserName
        {
            get { return tagIDUserName; }
            set { tagIDUserName = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDPswd", required on read. It sits at list index 11, with its
        /// address pair at bytes 132 to 143.
        /// </summary>
        public int TagIDPassword
        {
            get { return tagIDPassword; }
            set { tagIDPassword = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDPortNo", required on read. It sits at list index 12, with its
        /// address pair at bytes 144 to 155.
        /// </summary>
        public int TagIDPortNo
        {
            get { return tagIDPortNo; }
            set { tagIDPortNo = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFarmrNm", required on read. It sits at list index 13, with its
        /// address pair at bytes 156 to 167.
        /// </summary>
        public int TagIDFarmerName
        {
            get { return tagIDFarmerName; }
            set { tagIDFarmerName = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFarmrNo", required on read. It sits at list index 14, with its
        /// address pair at bytes 168 to 179.
        /// </summary>
        public int TagIDFarmerNo
        {
            get { return tagIDFarmerNo; }
            set { tagIDFarmerNo = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDBkngid", required on read. It sits at list index 15, with its
        /// address pair at bytes 180 to 191.
        /// </summary>
        public int TagIDBookingId
        {
            get { return tagIDBookingId; }
            set { tagIDBookingId = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDAcers", required on read. It sits at list index 16, with its
        /// address pair at bytes 192 to 203.
        /// </summary>
        public int TagIDAcres
        {
            get { return tagIDAcres; }
            set { tagIDAcres = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDCrpid", required on read. It sits at list index 17, with its
        /// address pair at bytes 204 to 215.
        /// </summary>
        public int TagIDCropId
        {
            get { return tagIDCropId; }
            set { tagIDCropId = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDOpNo", required on read. It sits at list index 18, with its
        /// address pair at bytes 216 to 227.
        /// </summary>
        public int TagIDOperatorNo
        {
            get { return tagIDOperatorNo; }
            set { tagIDOperatorNo = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDBttryV", required on read. It sits at list index 19, with its
        /// address pair at bytes 228 to 239.
        /// </summary>
        public int TagIDBatteryVoltage
        {
            get { return tagIDBatteryVoltage; }
            set { tagIDBatteryVoltage = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDEngTemp", required on read. It sits at list index 20, with its
        /// address pair at bytes 240 to 251.
        /// </summary>
        public int TagIDEngineTemp
        {
            get { return tagIDEngineTemp; }
            set { tagIDEngineTemp = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFuelLvl", required on read. It sits at list index 21, with its
        /// address pair at bytes 252 to 263.
        /// </summary>
        public int TagIDFuelLevel
        {
            get { return tagIDFuelLevel; }
            set { tagIDFuelLevel = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDOilPrsr", the last of the first run of required columns. It sits
        /// at list index 22, with its address pair at bytes 264 to 275.
        /// </summary>
        public int TagIDOilPressure
        {
            get { return tagIDOilPressure; }
            set { tagIDOilPressure = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDHmrhh", the first column ReadXML treats as optional. It sits at
        /// list index 23, with its address pair at bytes 276 to 287.
        /// </summary>
        public int TagIDHMR_hh
        {
            get { return tagIDHMR_hh; }
            set { tagIDHMR_hh = value; }
        }

        /// <summary>
        /// Required on read, unlike the optional HMR_hh column before it. It sits at list index 24
        /// and pairs with the HMR address arrays at bytes 288 to 299.
        /// </summary>
        public int TagIDBLEReset
        {
            get { return tagIDBLEReset; }
            set { tagIDBLEReset = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDRpm", required on read. It sits at list index 25, with its
        /// address pair at bytes 300 to 311.
        /// </summary>
        public int TagIDRPM
        {
            get { return tagIDRPM; }
            set { tagIDRPM = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDAiRsved1", required on read. It sits at list index 26, with its
        /// address pair at bytes 312 to 323.
        /// </summary>
        public int TagIDAIReserved1
        {
            get { return tagIDAIReserved1; }
            set { tagIDAIReserved1 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDAiRsrved2", required on read. It sits at list index 27, with its
        /// address pair at bytes 324 to 335.
        /// </summary>
        public int TagIDAIReserved2
        {
            get { return tagIDAIReserved2; }
            set { tagIDAIReserved2 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDMntnceDue", required on read. It sits at list index 28, with its
        /// address pair at bytes 336 to 347.
        /// </summary>
        public int TagIDMaintenanceDue
        {
            get { return tagIDMaintenanceDue; }
            set { tagIDMaintenanceDue = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLwBttry", required on read. It sits at list index 29, with its
        /// address pair at bytes 348 to 359.
        /// </summary>
        public int TagIDLowBattery
        {
            get { return tagIDLowBattery; }
            set { tagIDLowBattery = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLwFuelLvl", required on read. It sits at list index 30, with its
        /// address pair at bytes 360 to 371.
        /// </summary>
        public int TagIDLowFuelLevel
        {
            get { return tagIDLowFuelLevel; }
            set { tagIDLowFuelLevel = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDOvrSpd", required on read. It sits at list index 31, with its
        /// address pair at bytes 372 to 383.
        /// </summary>
        public int TagIDOverspeed
        {
            get { return tagIDOverspeed; }
            set { tagIDOverspeed = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDUndrSpd", required on read. It sits at list index 32, with its
        /// address pair at bytes 384 to 395.
        /// </summary>
        public int TagIDUnderspeed
        {
            get { return tagIDUnderspeed; }
            set { tagIDUnderspeed = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLwPrsr", required on read. It sits at list index 33, with its
        /// address pair at bytes 396 to 407.
        /// </summary>
        public int TagIDLowPressure
        {
            get { return tagIDLowPressure; }
            set { tagIDLowPressure = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDStrtFl", required on read. It sits at list index 34, with its
        /// address pair at bytes 408 to 419.
        /// </summary>
        public int TagIDStartFail
        {
            get { return tagIDStartFail; }
            set { tagIDStartFail = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDStpFl", required on read. It sits at list index 35, with its
        /// address pair at bytes 420 to 431.
        /// </summary>
        public int TagIDStopFail
        {
            get { return tagIDStopFail; }
            set { tagIDStopFail = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFlwSnsr1", required on read. It sits at list index 36, with its
        /// address pair at bytes 432 to 443.
        /// </summary>
        public int TagIDFlowSensor1
        {
            get { return tagIDFlowSensor1; }
            set { tagIDFlowSensor1 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFlwSnsr2", required on read. It sits at list index 37, with its
        /// address pair at bytes 444 to 455.
        /// </summary>
        public int TagIDFlowSensor2
        {
            get { return tagIDFlowSensor2; }
            set { tagIDFlowSensor2 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFlwSnsr3", the last required column. It sits at list index 38,
        /// with its address pair at bytes 456 to 467.
        /// </summary>
        public int TagIDFlowSensor3
        {
            get { return tagIDFlowSensor3; }
            set { tagIDFlowSensor3 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDSpd". ReadXML loads it only when the column is present. It sits
        /// at list index 39, with its address pair at bytes 468 to 479.
        /// </summary>
        public int TagIDSpeed
        {
            get { return tagIDSpeed; }
            set { tagIDSpeed = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDEngTempSt", optional on read. It sits at list index 40, with its
        /// address pair at bytes 480 to 491.
        /// </summary>
        public int TagIDEngineTempStatus
        {
            get { return tagIDEngineTempStatus; }
            set { tagIDEngineTempStatus = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFta", optional on read. It sits at list index 41, with its
        /// address pair at bytes 492 to 503.
        /// </summary>
        public int TagIDFota
        {
            get { return tagIDFota; }
            set { tagIDFota = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDSprnklr", optional on read. It sits at list index 42, with its
        /// address pair at bytes 504 to 515.
        /// </summary>
        public int TagIDSprinkler
        {
            get { return tagIDSprinkler; }
            set { tagIDSprinkler = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDEngStrt", optional on read. It sits at list index 43, with its
        /// address pair at bytes 516 to 527.
        /// </summary>
        public int TagIDEngineStart
        {
            get { return tagIDEngineStart; }
            set { tagIDEngineStart = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDEngStp", optional on read. It sits at list index 44, with its
        /// address pair at bytes 528 to 539.
        /// </summary>
        public int TagIDEngineStop
        {
            get { return tagIDEngineStop; }
            set { tagIDEngineStop = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDDiRsved2", optional on read. It sits at list index 45, with its
        /// address pair at bytes 540 to 551.
        /// </summary>
        public int TagIDDIReserved2
        {
            get { return tagIDDIReserved2; }
            set { tagIDDIReserved2 = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDDblStp", optional on read. It sits at list index 46, with its
        /// address pair at bytes 552 to 563.
        /// </summary>
        public int TagIDDoubleStop
        {
            get { return tagIDDoubleStop; }
            set { tagIDDoubleStop = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDUpgrdavlble", optional on read. It sits at list index 47, with
        /// its address pair at bytes 564 to 575.
        /// </summary>
        public int TagIDUpgradeAvailable
        {
            get { return tagIDUpgradeAvailable; }
            set { tagIDUpgradeAvailable = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDSigStrnth", optional on read. It sits at list index 48, with its
        /// address pair at bytes 576 to 587.
        /// </summary>
        public int TagIDSignalStrength
        {
            get { return tagIDSignalStrength; }
            set { tagIDSignalStrength = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDBleid", optional on read. It sits at list index 49, with its
        /// address pair at bytes 588 to 599.
        /// </summary>
        public int TagIDBLEMACId
        {
            get { return tagIDBLEMACId; }
            set { tagIDBLEMACId = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFWUpSt", optional on read. It sits at list index 50, with its
        /// address pair at bytes 600 to 611.
        /// </summary>
        public int TagIDFirmwareUpgrade
        {
            get { return tagIDFirmwareUpgrade; }
            set { tagIDFirmwareUpgrade = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFSrvrIP", optional on read. It sits at list index 51, with its
        /// address pair at bytes 612 to 623.
        /// </summary>
        public int TagIDFotaServerIP
        {
            get { return tagIDFotaServerIP; }
            set { tagIDFotaServerIP = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFSrvrPrtNo", optional on read. It sits at list index 52, with
        /// its address pair at bytes 624 to 635.
        /// </summary>
        public int TagIDFotaServerPortNo
        {
            get { return tagIDFotaServerPortNo; }
            set { tagIDFotaServerPortNo = value; }
        }

        /// <summary>
        /// Optional on read. It sits at list index 53 and pairs with the FOTA destination path
        /// arrays at bytes 636 to 647.
        /// </summary>
        public int TagIDFotaHMR_BLE
        {
            get { return tagIDFotaHMR_BLE; }
            set { tagIDFotaHMR_BLE = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFUsrNm", optional on read. It sits at list index 54, with its
        /// address pair at bytes 648 to 659.
        /// </summary>
        public int TagIDFotaUserName
        {
            get { return tagIDFotaUserName; }
            set { tagIDFotaUserName = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDFPswd", optional on read. It sits at list index 55, with its
        /// address pair at bytes 660 to 671.
        /// </summary>
        public int TagIDFotaPassword
        {
            get { return tagIDFotaPassword; }
            set { tagIDFotaPassword = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLatd", optional on read. It sits at list index 56, with its
        /// address pair at bytes 672 to 683.
        /// </summary>
        public int TagIDLatitude
        {
            get { return tagIDLatitude; }
            set { tagIDLatitude = value; }
        }

        /// <summary>
        /// Kept in XML column "tgIDLogd", optional on read. It is the last entry, at list index 57,
        /// with its address pair at bytes 684 to 695.
        /// </summary>
        public int TagIDLongitude
        {
            get { return tagIDLongitude; }
            set { tagIDLongitude = value; }
        }
        #endregion
        /// <summary>
        /// Copies the first six bytes of the argument into the existing ID array, so the caller's
        /// array is not kept. An argument shorter than six bytes throws IndexOutOfRangeException
        /// after a partial copy. Bytes beyond six are ignored.
        /// </summary>
        public void AssignIAddrBytesTagBtPairStat(byte[] pbtTagBytes)
        {
            // Fills the ID half of pair 0, which Write emits at bytes 6 to 11 of the block. A null
            // argument throws NullReferenceException on the first read, before any byte changes.
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDBtPairStatTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 1, which Write emits at bytes 18 to 23, right after its D
        /// half.
        /// </summary>
        public void AssignIAddrBytesTagStartStopSprey(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDStartStopSpreyTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 2, which Write emits at bytes 30 to 35.
        /// </summary>
        public void AssignIAddrBytesTagPauseResumeSprey(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDPauseResumeSpreyTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 3, which Write emits at bytes 42 to 47.
        /// </summary>
        public void AssignIAddrBytesTagLED1(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLED1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 4, which Write emits at bytes 54 to 59.
        /// </summary>
        public void AssignIAddrBytesTagLED2(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLED2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }


        /// <summary>
        /// Fills the ID half of pair 5, which Write emits at bytes 66 to 71.
        /// </summary>
        public void AssignIAddrBytesTagLED3(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLED3Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 6, which Write emits at bytes 78 to 83.
        /// </summary>
        public void AssignIAddrBytesTagLED4(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLED4Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }
        
        /// <summary>
        /// Fills the ID half of pair 7, which Write emits at bytes 90 to 95.
        /// </summary>
        public void AssignIAddrBytesTagDeviceId(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDDeviceIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 8, which Write emits at bytes 102 to 107.
        /// </summary>
        public void AssignIAddrBytesTagAPN(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDAPNTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 9, which Write emits at bytes 114 to 119.
        /// </summary>
        public void AssignIAddrBytesTagServerIPAddr(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDServerIPAddrTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 10, which Write emits at bytes 126 to 131.
        /// </summary>
        public void AssignIAddrBytesTagUserName(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDUserNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 11, which Write emits at bytes 138 to 143.
        /// </summary>
        public void AssignIAddrBytesTagPassword(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDPasswordTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }


        /// <summary>
        /// Fills the ID half of pair 12, which Write emits at bytes 150 to 155.
        /// </summary>
        public void AssignIAddrBytesTagPortNo(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDPortNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 13, which Write emits at bytes 162 to 167.
        /// </summary>
        public void AssignIAddrBytesTagFarmerName(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFarmerNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 14, which Write emits at bytes 174 to 179.
        /// </summary>
        public void AssignIAddrBytesTagFarmerNo(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFarmerNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 15, which Write emits at bytes 186 to 191.
        /// </summary>
        public void AssignIAddrBytesTagBookingId(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDBookingIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 16, which Write emits at bytes 198 to 203.
        /// </summary>
        public void AssignIAddrBytesTagAcres(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDAcresTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 17, which Write emits at bytes 210 to 215.
        /// </summary>
        public void AssignIAddrBytesTagCropId(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDCropIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 18, which Write emits at bytes 222 to 227.
        /// </summary>
        public void AssignIAddrBytesTagOperatorNo(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDOperatorNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 19, which Write emits at bytes 234 to 239.
        /// </summary>
        public void AssignIAddrBytesTagBatteryVoltage(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDBatteryVoltageTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 20, which Write emits at bytes 246 to 251.
        /// </summary>
        public void AssignIAddrBytesTagEngineTemp(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDEngineTempTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 21, which Write emits at bytes 258 to 263.
        /// </summary>
        public void AssignIAddrBytesTagFuelLevel(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFuelLevelTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 22, which Write emits at bytes 270 to 275.
        /// </summary>
        public void AssignIAddrBytesTagOilPressure(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDOilPressureTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 23, which Write emits at bytes 282 to 287. Its id is
        /// TagIDHMR_hh, at list index 23.
        /// </summary>
        public void AssignIAddrBytesTagHMR_hh(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDHMR_hhTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 24, which Write emits at bytes 294 to 299. The id for this
        /// entry is the one at list index 24.
        /// </summary>
        public void AssignIAddrBytesTagHMR(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDHMRTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 25, which Write emits at bytes 306 to 311.
        /// </summary>
        public void AssignIAddrBytesTagRPM(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDRPMTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 26, which Write emits at bytes 318 to 323.
        /// </summary>
        public void AssignIAddrBytesTagAIReserved1(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDAIReserved1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 27, which Write emits at bytes 330 to 335.
        /// </summary>
        public void AssignIAddrBytesTagAIReserved2(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDAIReserved2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 28, which Write emits at bytes 342 to 347.
        /// </summary>
        public void AssignIAddrBytesTagMaintenanceDue(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDMaintenanceDueTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 29, which Write emits at bytes 354 to 359.
        /// </summary>
        public void AssignIAddrBytesTagLowBattery(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLowBatteryTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 30, which Write emits at bytes 366 to 371.
        /// </summary>
        public void AssignIAddrBytesTagLowFuelLevel(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLowFuelLevelTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 31, which Write emits at bytes 378 to 383.
        /// </summary>
        public void AssignIAddrBytesTagOverspeed(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDOverspeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 32, which Write emits at bytes 390 to 395.
        /// </summary>
        public void AssignIAddrBytesTagUnderspeed(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDUnderspeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 33, which Write emits at bytes 402 to 407.
        /// </summary>
        public void AssignIAddrBytesTagLowPressure(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLowPressureTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 34, which Write emits at bytes 414 to 419.
        /// </summary>
        public void AssignIAddrBytesTagStartFail(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDStartFailTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 35, which Write emits at bytes 426 to 431.
        /// </summary>
        public void AssignIAddrBytesTagStopFail(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDStopFailTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 36, which Write emits at bytes 438 to 443.
        /// </summary>
        public void AssignIAddrBytesTagFlowSensor1(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFlowSensor1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 37, which Write emits at bytes 450 to 455.
        /// </summary>
        public void AssignIAddrBytesTagFlowSensor2(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFlowSensor2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 38, which Write emits at bytes 462 to 467.
        /// </summary>
        public void AssignIAddrBytesTagFlowSensor3(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFlowSensor3Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 39, which Write emits at bytes 474 to 479.
        /// </summary>
        public void AssignIAddrBytesTagSpeed(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDSpeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 40, which Write emits at bytes 486 to 491.
        /// </summary>
        public void AssignIAddrBytesTagEngineTempStatus(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDEngineTempStatusTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 41, which Write emits at bytes 498 to 503.
        /// </summary>
        public void AssignIAddrBytesTagFota(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 42, which Write emits at bytes 510 to 515.
        /// </summary>
        public void AssignIAddrBytesTagSprinkler(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDSprinklerTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 43, which Write emits at bytes 522 to 527.
        /// </summary>
        public void AssignIAddrBytesTagEngineStart(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDEngineStartTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 44, which Write emits at bytes 534 to 539.
        /// </summary>
        public void AssignIAddrBytesTagEngineStop(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDEngineStopTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 45, which Write emits at bytes 546 to 551.
        /// </summary>
        public void AssignIAddrBytesTagDIReserved2(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDDIReserved2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 46, which Write emits at bytes 558 to 563.
        /// </summary>
        public void AssignIAddrBytesTagDoubleStop(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDDoubleStopTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 47, which Write emits at bytes 570 to 575.
        /// </summary>
        public void AssignIAddrBytesTagUpgradeAvailable(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDUpgradeAvailableTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }
        
        /// <summary>
        /// Fills the ID half of pair 48, which Write emits at bytes 582 to 587.
        /// </summary>
        public void AssignIAddrBytesTagSignalStrength(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDSignalStrengthTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 49, which Write emits at bytes 594 to 599.
        /// </summary>
        public void AssignIAddrBytesTagBLEMACId(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDBLEMACIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 50, which Write emits at bytes 606 to 611.
        /// </summary>
        public void AssignIAddrBytesTagFirmwareUpgrade(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFirmwareUpgradeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 51, which Write emits at bytes 618 to 623.
        /// </summary>
        public void AssignIAddrBytesTagFotaServerIP(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaServerIPTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 52, which Write emits at bytes 630 to 635.
        /// </summary>
        public void AssignIAddrBytesTagFotaServerPortNo(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaServerPortNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 53, which Write emits at bytes 642 to 647. Its id is the one
        /// at list index 53.
        /// </summary>
        public void AssignIAddrBytesTagFotaDestinationPath(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaDestinationPathTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 54, which Write emits at bytes 654 to 659.
        /// </summary>
        public void AssignIAddrBytesTagFotaUserName(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaUserNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 55, which Write emits at bytes 666 to 671.
        /// </summary>
        public void AssignIAddrBytesTagFotaPassword(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDFotaPasswordTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of pair 56, which Write emits at bytes 678 to 683.
        /// </summary>
        public void AssignIAddrBytesTagLatitude(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLatitudeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the ID half of the last pair, 57, which Write emits at bytes 690 to 695, ending
        /// the block.
        /// </summary>
        public void AssignIAddrBytesTagLongitude(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _IDLongitudeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }


        /// <summary>
        /// Same copy rule as the ID variants, but into the D array. A source shorter than six bytes
        /// throws partway, leaving the earlier bytes already overwritten.
        /// </summary>
        public void AssignDAddrBytesBtPairStat(byte[] pbtTagBytes)
        {

            // Fills the D half of pair 0, which Write emits first, at bytes 0 to 5 of the block.
            // The D arrays have no property, so this copy and direct field access are the only
            // ways in.
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DBtPairStatTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 1, written at bytes 12 to 17, ahead of its ID half.
        /// </summary>
        public void AssignDAddrBytesStartStopSprey(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DStartStopSpreyTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 2, written at bytes 24 to 29.
        /// </summary>
        public void AssignDAddrBytesPauseResumeSprey(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DPauseResumeSpreyTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 3, written at bytes 36 to 41.
        /// </summary>
        public void AssignDAddrBytesLED1(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLED1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 4, written at bytes 48 to 53.
        /// </summary>
        public void AssignDAddrBytesLED2(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLED2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }


         /// <summary>
         /// Fills the D half of pair 5, written at bytes 60 to 65.
         /// </summary>
         public void AssignDAddrBytesLED3(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLED3Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

         /// <summary>
         /// Fills the D half of pair 6, written at bytes 72 to 77.
         /// </summary>
         public void AssignDAddrBytesLED4(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLED4Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }
        
        /// <summary>
        /// Fills the D half of pair 7, written at bytes 84 to 89.
        /// </summary>
        public void AssignDAddrBytesDeviceId(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DDeviceIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 8, written at bytes 96 to 101.
        /// </summary>
        public void AssignDAddrBytesAPN(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DAPNTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 9, written at bytes 108 to 113.
        /// </summary>
        public void AssignDAddrBytesServerIPAddr(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DServerIPAddrTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }
        
        /// <summary>
        /// Fills the D half of pair 10, written at bytes 120 to 125.
        /// </summary>
        public void AssignDAddrBytesUserName(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DUserNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 11, written at bytes 132 to 137.
        /// </summary>
        public void AssignDAddrBytesPassword(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DPasswordTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }


        /// <summary>
        /// Fills the D half of pair 12, written at bytes 144 to 149.
        /// </summary>
        public void AssignDAddrBytesPortNo(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DPortNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 13, written at bytes 156 to 161.
        /// </summary>
        public void AssignDAddrBytesFarmerName(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFarmerNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 14, written at bytes 168 to 173.
        /// </summary>
        public void AssignDAddrBytesFarmerNo(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFarmerNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 15, written at bytes 180 to 185.
        /// </summary>
        public void AssignDAddrBytesBookingId(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DBookingIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 16, written at bytes 192 to 197.
        /// </summary>
        public void AssignDAddrBytesAcres(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DAcresTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 17, written at bytes 204 to 209.
        /// </summary>
        public void AssignDAddrBytesCropId(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DCropIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 18, written at bytes 216 to 221.
        /// </summary>
        public void AssignDAddrBytesOperatorNo(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DOperatorNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 19, written at bytes 228 to 233.
        /// </summary>
        public void AssignDAddrBytesBatteryVoltage(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DBatteryVoltageTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 20, written at bytes 240 to 245.
        /// </summary>
        public void AssignDAddrBytesEngineTemp(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DEngineTempTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 21, written at bytes 252 to 257.
        /// </summary>
        public void AssignDAddrBytesFuelLevel(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFuelLevelTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 22, written at bytes 264 to 269.
        /// </summary>
        public void AssignDAddrBytesOilPressure(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DOilPressureTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 23, written at bytes 276 to 281.
        /// </summary>
        public void AssignDAddrBytesHMR_hh(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DHMR_hhTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 24, written at bytes 288 to 293, for the entry at list index
        /// 24.
        /// </summary>
        public void AssignDAddrBytesHMR(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DHMRTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 25, written at bytes 300 to 305.
        /// </summary>
        public void AssignDAddrBytesRPM(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DRPMTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 26, written at bytes 312 to 317.
        /// </summary>
        public void AssignDAddrBytesAIReserved1(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DAIReserved1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 27, written at bytes 324 to 329.
        /// </summary>
        public void AssignDAddrBytesAIReserved2(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DAIReserved2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 28, written at bytes 336 to 341.
        /// </summary>
        public void AssignDAddrBytesMaintenanceDue(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DMaintenanceDueTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 29, written at bytes 348 to 353.
        /// </summary>
        public void AssignDAddrBytesLowBattery(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLowBatteryTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 30, written at bytes 360 to 365.
        /// </summary>
        public void AssignDAddrBytesLowFuelLevel(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLowFuelLevelTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 31, written at bytes 372 to 377.
        /// </summary>
        public void AssignDAddrBytesOverspeed(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DOverspeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 32, written at bytes 384 to 389.
        /// </summary>
        public void AssignDAddrBytesUnderspeed(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DUnderspeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 33, written at bytes 396 to 401.
        /// </summary>
        public void AssignDAddrBytesLowPressure(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLowPressureTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 34, written at bytes 408 to 413.
        /// </summary>
        public void AssignDAddrBytesStartFail(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DStartFailTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 35, written at bytes 420 to 425.
        /// </summary>
        public void AssignDAddrBytesStopFail(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DStopFailTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 36, written at bytes 432 to 437.
        /// </summary>
        public void AssignDAddrBytesFlowSensor1(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFlowSensor1Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 37, written at bytes 444 to 449.
        /// </summary>
        public void AssignDAddrBytesFlowSensor2(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFlowSensor2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 38, written at bytes 456 to 461.
        /// </summary>
        public void AssignDAddrBytesFlowSensor3(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFlowSensor3Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 39, written at bytes 468 to 473.
        /// </summary>
        public void AssignDAddrBytesSpeed(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DSpeedTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 40, written at bytes 480 to 485.
        /// </summary>
        public void AssignDAddrBytesEngineTempStatus(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DEngineTempStatusTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 41, written at bytes 492 to 497.
        /// </summary>
        public void AssignDAddrBytesFota(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 42, written at bytes 504 to 509.
        /// </summary>
        public void AssignDAddrBytesSprinkler(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DSprinklerTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 43, written at bytes 516 to 521.
        /// </summary>
        public void AssignDAddrBytesEngineStart(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DEngineStartTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 44, written at bytes 528 to 533.
        /// </summary>
        public void AssignDAddrBytesEngineStop(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DEngineStopTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 45, written at bytes 540 to 545.
        /// </summary>
        public void AssignDAddrBytesDIReserved2(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DDIReserved2Tag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 46, written at bytes 552 to 557.
        /// </summary>
        public void AssignDAddrBytesDoubleStop(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DDoubleStopTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 47, written at bytes 564 to 569.
        /// </summary>
        public void AssignDAddrBytesUpgradeAvailable(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DUpgradeAvailableTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }
       
        /// <summary>
        /// Fills the D half of pair 48, written at bytes 576 to 581.
        /// </summary>
        public void AssignDAddrBytesSignalStrength(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DSignalStrengthTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 49, written at bytes 588 to 593.
        /// </summary>
        public void AssignDAddrBytesBLEMACId(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DBLEMACIdTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 50, written at bytes 600 to 605.
        /// </summary>
        public void AssignDAddrBytesFirmwareUpgrade(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFirmwareUpgradeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 51, written at bytes 612 to 617.
        /// </summary>
        public void AssignDAddrBytesFotaServerIP(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaServerIPTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 52, written at bytes 624 to 629.
        /// </summary>
        public void AssignDAddrBytesFotaServerPortNo(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaServerPortNoTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 53, written at bytes 636 to 641, for the entry at list index
        /// 53.
        /// </summary>
        public void AssignDAddrBytesFotaDestinationPath(byte[] pbtTagBytes)
        {
            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaDestinationPathTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 54, written at bytes 648 to 653.
        /// </summary>
        public void AssignDAddrBytesFotaUserName(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaUserNameTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 55, written at bytes 660 to 665.
        /// </summary>
        public void AssignDAddrBytesFotaPassword(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DFotaPasswordTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of pair 56, written at bytes 672 to 677.
        /// </summary>
        public void AssignDAddrBytesLatitude(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLatitudeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Fills the D half of the last pair, 57, written at bytes 684 to 689, just before the
        /// final six ID bytes.
        /// </summary>
        public void AssignDAddrBytesLongitude(byte[] pbtTagBytes)
        {

            for (int iBytCnt = 0; iBytCnt < 6; iBytCnt++)
            {
                _DLongitudeTag[iBytCnt] = pbtTagBytes[iBytCnt];
            }
        }

        /// <summary>
        /// Set only by WriteXML, which replaces it on each call. ReadXML uses a local of the same
        /// name and never touches it.
        /// </summary>
        private DataSet dsBluetoothConfig;

        /// <summary>
        /// Reads the template XML from the working directory and overwrites the first "BtInfo" row
        /// with the current values. It then saves the whole data set into the project's data
        /// folder. The argument is used only for its file name.
        /// </summary>
        public void WriteXML(System.IO.FileStream pFileStream)
        {
            #region Write_to_xml_Code
            // After the call, this field still holds the data set that was last saved. Template
            // rows beyond the first, and any template columns not set below, go to the output
            // exactly as the template had them.
            dsBluetoothConfig = new DataSet();
            string sTransferLogPath = "";
            string filePathdb;

            // The template path depends on Directory.GetCurrentDirectory, so it resolves against
            // the process working directory, not the project file.
            filePathdb = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.BluetoothConfigXMLFile;

            try
            {
                // If the template is missing, the data set stays empty. Tables["BtInfo"] is then
                // null, the next lines throw, the exception is logged and no file is written.
                if (File.Exists(filePathdb))
                    dsBluetoothConfig.ReadXml(filePathdb);

                // A template that exists but has no "BtInfo" table leaves this null, so the Select
                // call throws and the catch logs it.
                DataTable dtLanguageConfig = dsBluetoothConfig.Tables["BtInfo"];

                // Only row 0 is updated. A template whose "BtInfo" table has no rows throws here
                // and is logged.
                DataRow[] foundRows = dtLanguageConfig.Select();
                // Column names here must match the ones ReadXML looks up. Renaming one breaks the
                // round trip for that tag.
                foundRows[0]["bIsDef"] = blIsDefined;
                // Each assignment needs the column to exist in the template. A template lacking
                // one, such as "tgIDSpd", throws ArgumentException at that assignment, so the
                // earlier columns change only in memory and nothing is saved.
                foundRows[0]["tgIDBtPrStat"] = TagIDBtPairStat;
                foundRows[0]["tgIDSSSprey"] = TagIDStartStopSprey;
                foundRows[0]["tgIDPPSprey"] = TagIDPauseResumeSprey;
                foundRows[0]["tgIDLed1"] = TagIDLED1;
                foundRows[0]["tgIDLed2"] = TagIDLED2;
                foundRows[0]["tgIDLed3"] = TagIDLED3;
                foundRows[0]["tgIDLed4"] = TagIDLED4;
                foundRows[0]["tgIDDevid"] = TagIDDeviceId;

                foundRows[0]["tgIDApn"] = TagIDAPN;
                foundRows[0]["tgIDSrvIpAdr"] = TagIDServerIPAddr;
                foundRows[0]["tgIDUsrNm"] = TagIDUserName;
                foundRows[0]["tgIDPswd"] = TagIDPassword;
                foundRows[0]["tgIDPortNo"] = TagIDPortNo;
                foundRows[0]["tgIDFarmrNm"] = TagIDFarmerName;
                foundRows[0]["tgIDFarmrNo"] = TagIDFarmerNo;
                foundRows[0]["tgIDBkngid"] = TagIDBookingId;
                foundRows[0]["tgIDAcers"] = TagIDAcres;
                foundRows[0]["tgIDCrpid"] = TagIDCropId;
                foundRows[0]["tgIDOpNo"] = TagIDOperatorNo;
                foundRows[0]["tgIDBttryV"] = TagIDBatteryVoltage;
                foundRows[0]["tgIDEngTemp"] = TagIDEngineTemp;
                foundRows[0]["tgIDFuelLvl"] = TagIDFuelLevel;
                foundRows[0]["tgIDOilPrsr"] = TagIDOilPressure;
                foundRows[0]["tgIDHmrhh"] = TagIDHMR_hh;
                // The BLE reset id goes into the column named "tgIDHmr", matching the read side.
                foundRows[0]["tgIDHmr"] = TagIDBLEReset;
                foundRows[0]["tgIDRpm"] = TagIDRPM;
                foundRows[0]["tgIDAiRsved1"] = TagIDAIReserved1;
                foundRows[0]["tgIDAiRsrved2"] = TagIDAIReserved2;
                foundRows[0]["tgIDMntnceDue"] = TagIDMaintenanceDue;
                foundRows[0]["tgIDLwBttry"] = TagIDLowBattery;
                foundRows[0]["tgIDLwFuelLvl"] = TagIDLowFuelLevel;
                foundRows[0]["tgIDOvrSpd"] = TagIDOverspeed;
                foundRows[0]["tgIDUndrSpd"] = TagIDUnderspeed;
                foundRows[0]["tgIDLwPrsr"] = TagIDLowPressure;
                foundRows[0]["tgIDStrtFl"] = TagIDStartFail;
                foundRows[0]["tgIDStpFl"] = TagIDStopFail;
                foundRows[0]["tgIDFlwSnsr1"] = TagIDFlowSensor1;
                foundRows[0]["tgIDFlwSnsr2"] = TagIDFlowSensor2;
                foundRows[0]["tgIDFlwSnsr3"] = TagIDFlowSensor3;
                foundRows[0]["tgIDSpd"] = TagIDSpeed;
                foundRows[0]["tgIDEngTempSt"] = TagIDEngineTempStatus;
                foundRows[0]["tgIDFta"] = TagIDFota;
                foundRows[0]["tgIDSprnklr"] = TagIDSprinkler;
                foundRows[0]["tgIDEngStrt"] = TagIDEngineStart;
                foundRows[0]["tgIDEngStp"] = TagIDEngineStop;
                foundRows[0]["tgIDDiRsved2"] = TagIDDIReserved2;
                foundRows[0]["tgIDDblStp"] = TagIDDoubleStop;
                foundRows[0]["tgIDUpgrdavlble"] = TagIDUpgradeAvailable;
                foundRows[0]["tgIDSigStrnth"] = TagIDSignalStrength;
                foundRows[0]["tgIDBleid"] = TagIDBLEMACId;
                foundRows[0]["tgIDFWUpSt"] = TagIDFirmwareUpgrade;
                foundRows[0]["tgIDFSrvrIP"] = TagIDFotaServerIP;
                foundRows[0]["tgIDFSrvrPrtNo"] = TagIDFotaServerPortNo;
                // The id held in TagIDFotaHMR_BLE is stored under "tgIDFDestPth".
                foundRows[0]["tgIDFDestPth"] = TagIDFotaHMR_BLE;
                foundRows[0]["tgIDFUsrNm"] = TagIDFotaUserName;
                foundRows[0]["tgIDFPswd"] = TagIDFotaPassword;
                foundRows[0]["tgIDLatd"] = TagIDLatitude;
                foundRows[0]["tgIDLogd"] = TagIDLongitude;


                //For Multiple directory same table write
                string sFilePath = pFileStream.Name;
                FileInfo fInfo = new FileInfo(sFilePath);
                // Strips the extension to form a folder path beside the project file. For example,
                // "D:\Jobs\Field1.prj" becomes "D:\Jobs\Field1", and the XML goes to
                // "D:\Jobs\Field1\" + XProjectData + "\" + the file name.
                sFilePath = sFilePath.Remove(sFilePath.LastIndexOf(fInfo.Extension));
                // Assigned before WriteXml, so the logger receives the data folder only when the
                // failure comes after this point. Earlier failures log with an empty path.
                sTransferLogPath = sFilePath + "\\" + CommonConstants.XProjectData + "\\";
                filePathdb = sFilePath + "\\" + CommonConstants.XProjectData + "\\" + CommonConstants.BluetoothConfigXMLFile; ;
                // DataSet.WriteXml creates or overwrites the file. If the XProjectData folder
                // beside the project does not exist, it throws, and the catch logs it with the
                // data folder path already set.
                dsBluetoothConfig.WriteXml(filePathdb);

            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown. The caller cannot tell whether the save
                // succeeded.
                ExceptionLogger.log(e, "Error occurred while saving Bluetooth Configure information", "Bluetooth Configure Error", sTransferLogPath);
            }
            #endregion
        }

        /// <summary>
        /// Loads the flag and tag ids from the project's data folder, using the same path rule as
        /// WriteXML. A missing file, a missing "BtInfo" table or an empty table leaves every
        /// current value unchanged.
        /// </summary>
        public void ReadXML(System.IO.FileStream pFilestream)
        {
            #region Read_from_xml_Code
            // This local has the field's name and hides it, so reading leaves the data set kept by
            // WriteXML as it was.
            DataSet dsBluetoothConfig = new DataSet();
            FileInfo fInfo = new FileInfo(pFilestream.Name);
            // Path building and the ReadXml call sit outside the try below. A null stream or a
            // malformed XML file therefore raises its exception to the caller instead of being
            // logged.
            string sFilePath = pFilestream.Name.Remove(pFilestream.Name.LastIndexOf(fInfo.Extension));
            string sTransferLogPath = sFilePath + "\\" + CommonConstants.XProjectData + "\\";

            if (File.Exists(sTransferLogPath + CommonConstants.BluetoothConfigXMLFile))
            {
                dsBluetoothConfig.ReadXml(sTransferLogPath + CommonConstants.BluetoothConfigXMLFile);

                if (dsBluetoothConfig.Tables.Contains("BtInfo") && dsBluetoothConfig.Tables["BtInfo"].Rows.Count > 0)
                {
                    // Values are assigned one by one. If a conversion fails partway, the fields
                    // read before it keep their new values and the rest keep their old ones. Only
                    // the failure is logged.
                    try
                    {
                        // Select with no filter returns every row in table order, and only the
                        // first is used. Any further "BtInfo" rows in the file are ignored.
                        DataRow[] dtPrdRow = dsBluetoothConfig.Tables["BtInfo"].Select();
                        
                        // Columns up to tgIDOilPrsr, plus tgIDHmr through tgIDFlwSnsr3, are read
                        // unconditionally. A file lacking any of them throws and ends the read at
                        // that point.
                        blIsDefined = Convert.ToBoolean(dtPrdRow[0]["bIsDef"]);

                        // When the stored value is text, Convert.ToInt32 parses it, so "17" gives
                        // 17, an empty value throws FormatException and a DBNull value throws
                        // InvalidCastException. The flag above accepts "True" or "false" but
                        // throws on "1". Each such throw lands in the catch below.
                        TagIDBtPairStat = Convert.ToInt32(dtPrdRow[0]["tgIDBtPrStat"]);
                        TagIDStartStopSprey = Convert.ToInt32(dtPrdRow[0]["tgIDSSSprey"]);
                        TagIDPauseResumeSprey = Convert.ToInt32(dtPrdRow[0]["tgIDPPSprey"]);
                        TagIDLED1 = Convert.ToInt32(dtPrdRow[0]["tgIDLed1"]);
                        TagIDLED2 = Convert.ToInt32(dtPrdRow[0]["tgIDLed2"]);
                        TagIDLED3 = Convert.ToInt32(dtPrdRow[0]["tgIDLed3"]);
                        TagIDLED4 = Convert.ToInt32(dtPrdRow[0]["tgIDLed4"]);
                        TagIDDeviceId = Convert.ToInt32(dtPrdRow[0]["tgIDDevid"]);

                        TagIDAPN = Convert.ToInt32(dtPrdRow[0]["tgIDApn"]);
                        TagIDServerIPAddr = Convert.ToInt32(dtPrdRow[0]["tgIDSrvIpAdr"]);
                        TagIDUserName = Convert.ToInt32(dtPrdRow[0]["tgIDUsrNm"]);
                        TagIDPassword = Convert.ToInt32(dtPrdRow[0]["tgIDPswd"]);
                        TagIDPortNo = Convert.ToInt32(dtPrdRow[0]["tgIDPortNo"]);
                        TagIDFarmerName = Convert.ToInt32(dtPrdRow[0]["tgIDFarmrNm"]);
                        TagIDFarmerNo = Convert.ToInt32(dtPrdRow[0]["tgIDFarmrNo"]);
                        TagIDBookingId = Convert.ToInt32(dtPrdRow[0]["tgIDBkngid"]);
                        TagIDAcres = Convert.ToInt32(dtPrdRow[0]["tgIDAcers"]);
                        TagIDCropId = Convert.ToInt32(dtPrdRow[0]["tgIDCrpid"]);
                        TagIDOperatorNo = Convert.ToInt32(dtPrdRow[0]["tgIDOpNo"]);
                        TagIDBatteryVoltage = Convert.ToInt32(dtPrdRow[0]["tgIDBttryV"]);
                        TagIDEngineTemp = Convert.ToInt32(dtPrdRow[0]["tgIDEngTemp"]);
                        TagIDFuelLevel = Convert.ToInt32(dtPrdRow[0]["tgIDFuelLvl"]);
                        TagIDOilPressure = Convert.ToInt32(dtPrdRow[0]["tgIDOilPrsr"]);
                        // Optional column. When it is absent, TagIDHMR_hh keeps its current value
                        // instead of being reset.
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDHmrhh"))
                        {
                            TagIDHMR_hh = Convert.ToInt32(dtPrdRow[0]["tgIDHmrhh"]);
                        }
                        // Read from "tgIDHmr" into the BLE reset id, mirroring WriteXML.
                        TagIDBLEReset = Convert.ToInt32(dtPrdRow[0]["tgIDHmr"]);
                        TagIDRPM = Convert.ToInt32(dtPrdRow[0]["tgIDRpm"]);
                        TagIDAIReserved1 = Convert.ToInt32(dtPrdRow[0]["tgIDAiRsved1"]);
                        TagIDAIReserved2 = Convert.ToInt32(dtPrdRow[0]["tgIDAiRsrved2"]);
                        TagIDMaintenanceDue = Convert.ToInt32(dtPrdRow[0]["tgIDMntnceDue"]);
                        TagIDLowBattery = Convert.ToInt32(dtPrdRow[0]["tgIDLwBttry"]);
                        TagIDLowFuelLevel = Convert.ToInt32(dtPrdRow[0]["tgIDLwFuelLvl"]);
                        TagIDOverspeed = Convert.ToInt32(dtPrdRow[0]["tgIDOvrSpd"]);
                        TagIDUnderspeed = Convert.ToInt32(dtPrdRow[0]["tgIDUndrSpd"]);
                        TagIDLowPressure = Convert.ToInt32(dtPrdRow[0]["tgIDLwPrsr"]);
                        TagIDStartFail = Convert.ToInt32(dtPrdRow[0]["tgIDStrtFl"]);
                        TagIDStopFail = Convert.ToInt32(dtPrdRow[0]["tgIDStpFl"]);
                        TagIDFlowSensor1 = Convert.ToInt32(dtPrdRow[0]["tgIDFlwSnsr1"]);
                        TagIDFlowSensor2 = Convert.ToInt32(dtPrdRow[0]["tgIDFlwSnsr2"]);
                        TagIDFlowSensor3 = Convert.ToInt32(dtPrdRow[0]["tgIDFlwSnsr3"]);
                        // From here on, every column is optional. Files without them load, and the
                        // matching ids keep their prior values.
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDSpd"))
                        {
                            TagIDSpeed = Convert.ToInt32(dtPrdRow[0]["tgIDSpd"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDEngTempSt"))
                        {
                            TagIDEngineTempStatus = Convert.ToInt32(dtPrdRow[0]["tgIDEngTempSt"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFta"))
                        {
                            TagIDFota = Convert.ToInt32(dtPrdRow[0]["tgIDFta"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDSprnklr"))
                        {
                            TagIDSprinkler = Convert.ToInt32(dtPrdRow[0]["tgIDSprnklr"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDEngStrt"))
                        {
                            TagIDEngineStart = Convert.ToInt32(dtPrdRow[0]["tgIDEngStrt"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDEngStp"))
                        {
                            TagIDEngineStop = Convert.ToInt32(dtPrdRow[0]["tgIDEngStp"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDDiRsved2"))
                        {
                            TagIDDIReserved2 = Convert.ToInt32(dtPrdRow[0]["tgIDDiRsved2"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDDblStp"))
                        {
                            TagIDDoubleStop = Convert.ToInt32(dtPrdRow[0]["tgIDDblStp"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDUpgrdavlble"))
                        {
                            TagIDUpgradeAvailable = Convert.ToInt32(dtPrdRow[0]["tgIDUpgrdavlble"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDSigStrnth"))
                        {
                            TagIDSignalStrength = Convert.ToInt32(dtPrdRow[0]["tgIDSigStrnth"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDBleid"))
                        {
                            TagIDBLEMACId = Convert.ToInt32(dtPrdRow[0]["tgIDBleid"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFWUpSt"))
                        {
                            TagIDFirmwareUpgrade = Convert.ToInt32(dtPrdRow[0]["tgIDFWUpSt"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFSrvrIP"))
                        {
                            TagIDFotaServerIP = Convert.ToInt32(dtPrdRow[0]["tgIDFSrvrIP"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFSrvrPrtNo"))
                        {
                            TagIDFotaServerPortNo = Convert.ToInt32(dtPrdRow[0]["tgIDFSrvrPrtNo"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFDestPth"))
                        {
                            // "tgIDFDestPth" feeds TagIDFotaHMR_BLE, mirroring WriteXML.
                            TagIDFotaHMR_BLE = Convert.ToInt32(dtPrdRow[0]["tgIDFDestPth"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFUsrNm"))
                        {
                            TagIDFotaUserName = Convert.ToInt32(dtPrdRow[0]["tgIDFUsrNm"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDFPswd"))
                        {
                            TagIDFotaPassword = Convert.ToInt32(dtPrdRow[0]["tgIDFPswd"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDLatd"))
                        {
                            TagIDLatitude = Convert.ToInt32(dtPrdRow[0]["tgIDLatd"]);
                        }
                        if (dsBluetoothConfig.Tables["BtInfo"].Columns.Contains("tgIDLogd"))
                        {
                            TagIDLongitude = Convert.ToInt32(dtPrdRow[0]["tgIDLogd"]);
                        }
                    }
                    catch (Exception e)
                    {
                        // The logger gets the data folder path, which is always set here because
                        // it is computed before the try. The address arrays are never touched by
                        // ReadXML, on success or failure.
                        ExceptionLogger.Readlog(e, "Error occured during Bluetooth Configure Read operation", "Bluetooth Configure Error", sTransferLogPath);
                    }
                }
            }
            #endregion
        }
        
        #region Dont_Use
        /// <summary>
        /// Emits 12 bytes per entry, the D array first and then the ID array, for all 58 entries:
        /// 58 × 12 = 696 bytes. That total matches GetTotalBytesForBluetoothConfig. Read consumes
        /// the same order, so any reordering must be applied to all three methods.
        /// </summary>
        public void Write(System.IO.FileStream pFileStream)
        {
            // When defined, the stream advances from its current position by the sum of all 116
            // array lengths, 696 with six-byte arrays. Nothing is flushed or closed here, and
            // exceptions from the stream, such as a stream that cannot be written, reach the
            // caller.
            if (blIsDefined == true)
            {
                // Pair 0 lands at block bytes 0 to 5 for D and 6 to 11 for ID. Each later pair
                // starts 12 bytes further on, so pair 57 starts at 684.
                pFileStream.Write(_DBtPairStatTag, 0, _DBtPairStatTag.Length);
                pFileStream.Write(_IDBtPairStatTag, 0, _IDBtPairStatTag.Length);

                pFileStream.Write(_DStartStopSpreyTag, 0, _DStartStopSpreyTag.Length);
                pFileStream.Write(_IDStartStopSpreyTag, 0, _IDStartStopSpreyTag.Length);

                pFileStream.Write(_DPauseResumeSpreyTag, 0, _DPauseResumeSpreyTag.Length);
                pFileStream.Write(_IDPauseResumeSpreyTag, 0, _IDPauseResumeSpreyTag.Length);
                
                pFileStream.Write(_DLED1Tag, 0, _DLED1Tag.Length);
                pFileStream.Write(_IDLED1Tag, 0, _IDLED1Tag.Length);

                pFileStream.Write(_DLED2Tag, 0, _DLED2Tag.Length);
                pFileStream.Write(_IDLED2Tag, 0, _IDLED2Tag.Length);

                pFileStream.Write(_DLED3Tag, 0, _DLED3Tag.Length);
                pFileStream.Write(_IDLED3Tag, 0, _IDLED3Tag.Length);

                pFileStream.Write(_DLED4Tag, 0, _DLED4Tag.Length);
                pFileStream.Write(_IDLED4Tag, 0, _IDLED4Tag.Length);

                pFileStream.Write(_DDeviceIdTag, 0, _DDeviceIdTag.Length);
                pFileStream.Write(_IDDeviceIdTag, 0, _IDDeviceIdTag.Length);

                pFileStream.Write(_DAPNTag, 0, _DAPNTag.Length);
                pFileStream.Write(_IDAPNTag, 0, _IDAPNTag.Length);

                pFileStream.Write(_DServerIPAddrTag, 0, _DServerIPAddrTag.Length);
                pFileStream.Write(_IDServerIPAddrTag, 0, _IDServerIPAddrTag.Length);

                pFileStream.Write(_DUserNameTag, 0, _DUserNameTag.Length);
                pFileStream.Write(_IDUserNameTag, 0, _IDUserNameTag.Length);

                pFileStream.Write(_DPasswordTag, 0, _DPasswordTag.Length);
                pFileStream.Write(_IDPasswordTag, 0, _IDPasswordTag.Length);


                pFileStream.Write(_DPortNoTag, 0, _DPortNoTag.Length);
                pFileStream.Write(_IDPortNoTag, 0, _IDPortNoTag.Length);

                pFileStream.Write(_DFarmerNameTag, 0, _DFarmerNameTag.Length);
                pFileStream.Write(_IDFarmerNameTag, 0, _IDFarmerNameTag.Length);

                pFileStream.Write(_DFarmerNoTag, 0, _DFarmerNoTag.Length);
                pFileStream.Write(_IDFarmerNoTag, 0, _IDFarmerNoTag.Length);

                pFileStream.Write(_DBookingIdTag, 0, _DBookingIdTag.Length);
                pFileStream.Write(_IDBookingIdTag, 0, _IDBookingIdTag.Length);
                
                pFileStream.Write(_DAcresTag, 0, _DAcresTag.Length);
                pFileStream.Write(_IDAcresTag, 0, _IDAcresTag.Length);

                pFileStream.Write(_DCropIdTag, 0, _DCropIdTag.Length);
                pFileStream.Write(_IDCropIdTag, 0, _IDCropIdTag.Length);

                pFileStream.Write(_DOperatorNoTag, 0, _DOperatorNoTag.Length);
                pFileStream.Write(_IDOperatorNoTag, 0, _IDOperatorNoTag.Length);

                pFileStream.Write(_DBatteryVoltageTag, 0, _DBatteryVoltageTag.Length);
                pFileStream.Write(_IDBatteryVoltageTag, 0, _IDBatteryVoltageTag.Length);

                pFileStream.Write(_DEngineTempTag, 0, _DEngineTempTag.Length);
                pFileStream.Write(_IDEngineTempTag, 0, _IDEngineTempTag.Length);

                pFileStream.Write(_DFuelLevelTag, 0, _DFuelLevelTag.Length);
                pFileStream.Write(_IDFuelLevelTag, 0, _IDFuelLevelTag.Length);

                pFileStream.Write(_DOilPressureTag, 0, _DOilPressureTag.Length);
                pFileStream.Write(_IDOilPressureTag, 0, _IDOilPressureTag.Length);

                pFileStream.Write(_DHMR_hhTag, 0, _DHMR_hhTag.Length);
                pFileStream.Write(_IDHMR_hhTag, 0, _IDHMR_hhTag.Length);

                // This is pair 24, the HMR arrays tied to the id at list index 24, filling bytes
                // 288 to 299.
                pFileStream.Write(_DHMRTag, 0, _DHMRTag.Length);
                pFileStream.Write(_IDHMRTag, 0, _IDHMRTag.Length);

                pFileStream.Write(_DRPMTag, 0, _DRPMTag.Length);
                pFileStream.Write(_IDRPMTag, 0, _IDRPMTag.Length);

                pFileStream.Write(_DAIReserved1Tag, 0, _DAIReserved1Tag.Length);
                pFileStream.Write(_IDAIReserved1Tag, 0, _IDAIReserved1Tag.Length);

                pFileStream.Write(_DAIReserved2Tag, 0, _DAIReserved2Tag.Length);
                pFileStream.Write(_IDAIReserved2Tag, 0, _IDAIReserved2Tag.Length);

                pFileStream.Write(_DMaintenanceDueTag, 0, _DMaintenanceDueTag.Length);
                pFileStream.Write(_IDMaintenanceDueTag, 0, _IDMaintenanceDueTag.Length);

                pFileStream.Write(_DLowBatteryTag, 0, _DLowBatteryTag.Length);
                pFileStream.Write(_IDLowBatteryTag, 0, _IDLowBatteryTag.Length);

                pFileStream.Write(_DLowFuelLevelTag, 0, _DLowFuelLevelTag.Length);
                pFileStream.Write(_IDLowFuelLevelTag, 0, _IDLowFuelLevelTag.Length);

                pFileStream.Write(_DOverspeedTag, 0, _DOverspeedTag.Length);
                pFileStream.Write(_IDOverspeedTag, 0, _IDOverspeedTag.Length);

                pFileStream.Write(_DUnderspeedTag, 0, _DUnderspeedTag.Length);
                pFileStream.Write(_IDUnderspeedTag, 0, _IDUnderspeedTag.Length);

                pFileStream.Write(_DLowPressureTag, 0, _DLowPressureTag.Length);
                pFileStream.Write(_IDLowPressureTag, 0, _IDLowPressureTag.Length);

                pFileStream.Write(_DStartFailTag, 0, _DStartFailTag.Length);
                pFileStream.Write(_IDStartFailTag, 0, _IDStartFailTag.Length);

                pFileStream.Write(_DStopFailTag, 0, _DStopFailTag.Length);
                pFileStream.Write(_IDStopFailTag, 0, _IDStopFailTag.Length);

                pFileStream.Write(_DFlowSensor1Tag, 0, _DFlowSensor1Tag.Length);
                pFileStream.Write(_IDFlowSensor1Tag, 0, _IDFlowSensor1Tag.Length);

                pFileStream.Write(_DFlowSensor2Tag, 0, _DFlowSensor2Tag.Length);
                pFileStream.Write(_IDFlowSensor2Tag, 0, _IDFlowSensor2Tag.Length);

                pFileStream.Write(_DFlowSensor3Tag, 0, _DFlowSensor3Tag.Length);
                pFileStream.Write(_IDFlowSensor3Tag, 0, _IDFlowSensor3Tag.Length);

                pFileStream.Write(_DSpeedTag, 0, _DSpeedTag.Length);
                pFileStream.Write(_IDSpeedTag, 0, _IDSpeedTag.Length);

                pFileStream.Write(_DEngineTempStatusTag, 0, _DEngineTempStatusTag.Length);
                pFileStream.Write(_IDEngineTempStatusTag, 0, _IDEngineTempStatusTag.Length);

                pFileStream.Write(_DFotaTag, 0, _DFotaTag.Length);
                pFileStream.Write(_IDFotaTag, 0, _IDFotaTag.Length);

                pFileStream.Write(_DSprinklerTag, 0, _DSprinklerTag.Length);
                pFileStream.Write(_IDSprinklerTag, 0, _IDSprinklerTag.Length);

                pFileStream.Write(_DEngineStartTag, 0, _DEngineStartTag.Length);
                pFileStream.Write(_IDEngineStartTag, 0, _IDEngineStartTag.Length);

                pFileStream.Write(_DEngineStopTag, 0, _DEngineStopTag.Length);
                pFileStream.Write(_IDEngineStopTag, 0, _IDEngineStopTag.Length);

                pFileStream.Write(_DDIReserved2Tag, 0, _DDIReserved2Tag.Length);
                pFileStream.Write(_IDDIReserved2Tag, 0, _IDDIReserved2Tag.Length);

                pFileStream.Write(_DDoubleStopTag, 0, _DDoubleStopTag.Length);
                pFileStream.Write(_IDDoubleStopTag, 0, _IDDoubleStopTag.Length);

                pFileStream.Write(_DUpgradeAvailableTag, 0, _DUpgradeAvailableTag.Length);
                pFileStream.Write(_IDUpgradeAvailableTag, 0, _IDUpgradeAvailableTag.Length);

                pFileStream.Write(_DSignalStrengthTag, 0, _DSignalStrengthTag.Length);
                pFileStream.Write(_IDSignalStrengthTag, 0, _IDSignalStrengthTag.Length);

                pFileStream.Write(_DBLEMACIdTag, 0, _DBLEMACIdTag.Length);
                pFileStream.Write(_IDBLEMACIdTag, 0, _IDBLEMACIdTag.Length);

                pFileStream.Write(_DFirmwareUpgradeTag, 0, _DFirmwareUpgradeTag.Length);
                pFileStream.Write(_IDFirmwareUpgradeTag, 0, _IDFirmwareUpgradeTag.Length);

                pFileStream.Write(_DFotaServerIPTag, 0, _DFotaServerIPTag.Length);
                pFileStream.Write(_IDFotaServerIPTag, 0, _IDFotaServerIPTag.Length);

                pFileStream.Write(_DFotaServerPortNoTag, 0, _DFotaServerPortNoTag.Length);
                pFileStream.Write(_IDFotaServerPortNoTag, 0, _IDFotaServerPortNoTag.Length);

                // Pair 53, the FOTA destination path arrays, fills bytes 636 to 647 and belongs to
                // the id at list index 53.
                pFileStream.Write(_DFotaDestinationPathTag, 0, _DFotaDestinationPathTag.Length);
                pFileStream.Write(_IDFotaDestinationPathTag, 0, _IDFotaDestinationPathTag.Length);

                pFileStream.Write(_DFotaUserNameTag, 0, _DFotaUserNameTag.Length);
                pFileStream.Write(_IDFotaUserNameTag, 0, _IDFotaUserNameTag.Length);

                pFileStream.Write(_DFotaPasswordTag, 0, _DFotaPasswordTag.Length);
                pFileStream.Write(_IDFotaPasswordTag, 0, _IDFotaPasswordTag.Length);

                pFileStream.Write(_DLatitudeTag, 0, _DLatitudeTag.Length);
                pFileStream.Write(_IDLatitudeTag, 0, _IDLatitudeTag.Length);

                pFileStream.Write(_DLongitudeTag, 0, _DLongitudeTag.Length);
                pFileStream.Write(_IDLongitudeTag, 0, _IDLongitudeTag.Length);
                
            }
            
        }

        /// <summary>
        /// Each "+= 12" is one entry's D plus ID arrays (6 + 6). There are 58 additions, giving 696
        /// when defined and 0 otherwise. This count must track the number of pairs in Write.
        /// </summary>
        public int GetTotalBytesForBluetoothConfig()
        {
            // Starts at 0, which is also the result when the flag is false, matching Write
            // emitting nothing in that case.
            int iTotBytes = 0;

            if (blIsDefined == true)
            {
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;

                // The first ten additions bring the total to 120, covering pairs 0 to 9.
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                
                // Twenty additions so far give 240, covering pairs 0 to 19.
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;

                // Thirty additions so far give 360, covering pairs 0 to 29.
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;

                // Forty additions so far give 480, covering pairs 0 to 39.
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;

                // Fifty additions so far give 600. These last eight bring it to 696, covering
                // pairs 50 to 57.
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
                iTotBytes += 12;
            }

            // The result comes from the count of additions and never reads the array lengths. It
            // matches what Write emits only while every array keeps six bytes.
            return iTotBytes;
        }

        /// <summary>
        /// Reads the pairs in exactly the order Write produced them, D before ID. The stream
        /// position must sit at the start of the block.
        /// </summary>
        public void Read(System.IO.FileStream pFileStream)
        {
            // The flag is forced true, so the block is always read. The stream advances by up to
            // 696 bytes even if the writer had emitted nothing.
            blIsDefined = true;

            if (blIsDefined == true)
            {
                // FileStream.Read may return fewer bytes than requested near the end of the
                // stream. The return value is not checked, so a short file leaves the later arrays
                // holding their earlier contents.
                pFileStream.Read(_DBtPairStatTag, 0, _DBtPairStatTag.Length);
                pFileStream.Read(_IDBtPairStatTag, 0, _IDBtPairStatTag.Length);

                // Each pair consumes 12 bytes. With full reads, after pair k the stream sits 12 ×
                // (k + 1) bytes past where Read began, so this pair starts 12 bytes in.
                pFileStream.Read(_DStartStopSpreyTag, 0, _DStartStopSpreyTag.Length);
                pFileStream.Read(_IDStartStopSpreyTag, 0, _IDStartStopSpreyTag.Length);

                pFileStream.Read(_DPauseResumeSpreyTag, 0, _DPauseResumeSpreyTag.Length);
                pFileStream.Read(_IDPauseResumeSpreyTag, 0, _IDPauseResumeSpreyTag.Length);
                
                pFileStream.Read(_DLED1Tag, 0, _DLED1Tag.Length);
                pFileStream.Read(_IDLED1Tag, 0, _IDLED1Tag.Length);

                pFileStream.Read(_DLED2Tag, 0, _DLED2Tag.Length);
                pFileStream.Read(_IDLED2Tag, 0, _IDLED2Tag.Length);

                pFileStream.Read(_DLED3Tag, 0, _DLED3Tag.Length);
                pFileStream.Read(_IDLED3Tag, 0, _IDLED3Tag.Length);

                pFileStream.Read(_DLED4Tag, 0, _DLED4Tag.Length);
                pFileStream.Read(_IDLED4Tag, 0, _IDLED4Tag.Length);

                pFileStream.Read(_DDeviceIdTag, 0, _DDeviceIdTag.Length);
                pFileStream.Read(_IDDeviceIdTag, 0, _IDDeviceIdTag.Length);

                pFileStream.Read(_DAPNTag, 0, _DAPNTag.Length);
                pFileStream.Read(_IDAPNTag, 0, _IDAPNTag.Length);

                pFileStream.Read(_DServerIPAddrTag, 0, _DServerIPAddrTag.Length);
                pFileStream.Read(_IDServerIPAddrTag, 0, _IDServerIPAddrTag.Length);

                pFileStream.Read(_DUserNameTag, 0, _DUserNameTag.Length);
                pFileStream.Read(_IDUserNameTag, 0, _IDUserNameTag.Length);

                pFileStream.Read(_DPasswordTag, 0, _DPasswordTag.Length);
                pFileStream.Read(_IDPasswordTag, 0, _IDPasswordTag.Length);


                pFileStream.Read(_DPortNoTag, 0, _DPortNoTag.Length);
                pFileStream.Read(_IDPortNoTag, 0, _IDPortNoTag.Length);

                pFileStream.Read(_DFarmerNameTag, 0, _DFarmerNameTag.Length);
                pFileStream.Read(_IDFarmerNameTag, 0, _IDFarmerNameTag.Length);

                pFileStream.Read(_DFarmerNoTag, 0, _DFarmerNoTag.Length);
                pFileStream.Read(_IDFarmerNoTag, 0, _IDFarmerNoTag.Length);

                pFileStream.Read(_DBookingIdTag, 0, _DBookingIdTag.Length);
                pFileStream.Read(_IDBookingIdTag, 0, _IDBookingIdTag.Length);
                
                pFileStream.Read(_DAcresTag, 0, _DAcresTag.Length);
                pFileStream.Read(_IDAcresTag, 0, _IDAcresTag.Length);

                pFileStream.Read(_DCropIdTag, 0, _DCropIdTag.Length);
                pFileStream.Read(_IDCropIdTag, 0, _IDCropIdTag.Length);

                pFileStream.Read(_DOperatorNoTag, 0, _DOperatorNoTag.Length);
                pFileStream.Read(_IDOperatorNoTag, 0, _IDOperatorNoTag.Length);

                pFileStream.Read(_DBatteryVoltageTag, 0, _DBatteryVoltageTag.Length);
                pFileStream.Read(_IDBatteryVoltageTag, 0, _IDBatteryVoltageTag.Length);

                pFileStream.Read(_DEngineTempTag, 0, _DEngineTempTag.Length);
                pFileStream.Read(_IDEngineTempTag, 0, _IDEngineTempTag.Length);

                pFileStream.Read(_DFuelLevelTag, 0, _DFuelLevelTag.Length);
                pFileStream.Read(_IDFuelLevelTag, 0, _IDFuelLevelTag.Length);

                pFileStream.Read(_DOilPressureTag, 0, _DOilPressureTag.Length);
                pFileStream.Read(_IDOilPressureTag, 0, _IDOilPressureTag.Length);

                pFileStream.Read(_DHMR_hhTag, 0, _DHMR_hhTag.Length);
                pFileStream.Read(_IDHMR_hhTag, 0, _IDHMR_hhTag.Length);

                // Pair 24, the HMR arrays tied to the id at list index 24, comes from bytes 288 to
                // 299.
                pFileStream.Read(_DHMRTag, 0, _DHMRTag.Length);
                pFileStream.Read(_IDHMRTag, 0, _IDHMRTag.Length);

                pFileStream.Read(_DRPMTag, 0, _DRPMTag.Length);
                pFileStream.Read(_IDRPMTag, 0, _IDRPMTag.Length);

                pFileStream.Read(_DAIReserved1Tag, 0, _DAIReserved1Tag.Length);
                pFileStream.Read(_IDAIReserved1Tag, 0, _IDAIReserved1Tag.Length);

                pFileStream.Read(_DAIReserved2Tag, 0, _DAIReserved2Tag.Length);
                pFileStream.Read(_IDAIReserved2Tag, 0, _IDAIReserved2Tag.Length);

                pFileStream.Read(_DMaintenanceDueTag, 0, _DMaintenanceDueTag.Length);
                pFileStream.Read(_IDMaintenanceDueTag, 0, _IDMaintenanceDueTag.Length);

                pFileStream.Read(_DLowBatteryTag, 0, _DLowBatteryTag.Length);
                pFileStream.Read(_IDLowBatteryTag, 0, _IDLowBatteryTag.Length);

                pFileStream.Read(_DLowFuelLevelTag, 0, _DLowFuelLevelTag.Length);
                pFileStream.Read(_IDLowFuelLevelTag, 0, _IDLowFuelLevelTag.Length);

                pFileStream.Read(_DOverspeedTag, 0, _DOverspeedTag.Length);
                pFileStream.Read(_IDOverspeedTag, 0, _IDOverspeedTag.Length);

                pFileStream.Read(_DUnderspeedTag, 0, _DUnderspeedTag.Length);
                pFileStream.Read(_IDUnderspeedTag, 0, _IDUnderspeedTag.Length);

                pFileStream.Read(_DLowPressureTag, 0, _DLowPressureTag.Length);
                pFileStream.Read(_IDLowPressureTag, 0, _IDLowPressureTag.Length);

                pFileStream.Read(_DStartFailTag, 0, _DStartFailTag.Length);
                pFileStream.Read(_IDStartFailTag, 0, _IDStartFailTag.Length);

                pFileStream.Read(_DStopFailTag, 0, _DStopFailTag.Length);
                pFileStream.Read(_IDStopFailTag, 0, _IDStopFailTag.Length);

                pFileStream.Read(_DFlowSensor1Tag, 0, _DFlowSensor1Tag.Length);
                pFileStream.Read(_IDFlowSensor1Tag, 0, _IDFlowSensor1Tag.Length);

                pFileStream.Read(_DFlowSensor2Tag, 0, _DFlowSensor2Tag.Length);
                pFileStream.Read(_IDFlowSensor2Tag, 0, _IDFlowSensor2Tag.Length);

                pFileStream.Read(_DFlowSensor3Tag, 0, _DFlowSensor3Tag.Length);
                pFileStream.Read(_IDFlowSensor3Tag, 0, _IDFlowSensor3Tag.Length);

                pFileStream.Read(_DSpeedTag, 0, _DSpeedTag.Length);
                pFileStream.Read(_IDSpeedTag, 0, _IDSpeedTag.Length);

                pFileStream.Read(_DEngineTempStatusTag, 0, _DEngineTempStatusTag.Length);
                pFileStream.Read(_IDEngineTempStatusTag, 0, _IDEngineTempStatusTag.Length);

                pFileStream.Read(_DFotaTag, 0, _DFotaTag.Length);
                pFileStream.Read(_IDFotaTag, 0, _IDFotaTag.Length);

                pFileStream.Read(_DSprinklerTag, 0, _DSprinklerTag.Length);
                pFileStream.Read(_IDSprinklerTag, 0, _IDSprinklerTag.Length);

                pFileStream.Read(_DEngineStartTag, 0, _DEngineStartTag.Length);
                pFileStream.Read(_IDEngineStartTag, 0, _IDEngineStartTag.Length);

                pFileStream.Read(_DEngineStopTag, 0, _DEngineStopTag.Length);
                pFileStream.Read(_IDEngineStopTag, 0, _IDEngineStopTag.Length);

                pFileStream.Read(_DDIReserved2Tag, 0, _DDIReserved2Tag.Length);
                pFileStream.Read(_IDDIReserved2Tag, 0, _IDDIReserved2Tag.Length);

                pFileStream.Read(_DDoubleStopTag, 0, _DDoubleStopTag.Length);
                pFileStream.Read(_IDDoubleStopTag, 0, _IDDoubleStopTag.Length);

                pFileStream.Read(_DUpgradeAvailableTag, 0, _DUpgradeAvailableTag.Length);
                pFileStream.Read(_IDUpgradeAvailableTag, 0, _IDUpgradeAvailableTag.Length);

                pFileStream.Read(_DSignalStrengthTag, 0, _DSignalStrengthTag.Length);
                pFileStream.Read(_IDSignalStrengthTag, 0, _IDSignalStrengthTag.Length);

                pFileStream.Read(_DBLEMACIdTag, 0, _DBLEMACIdTag.Length);
                pFileStream.Read(_IDBLEMACIdTag, 0, _IDBLEMACIdTag.Length);

                pFileStream.Read(_DFirmwareUpgradeTag, 0, _DFirmwareUpgradeTag.Length);
                pFileStream.Read(_IDFirmwareUpgradeTag, 0, _IDFirmwareUpgradeTag.Length);

                pFileStream.Read(_DFotaServerIPTag, 0, _DFotaServerIPTag.Length);
                pFileStream.Read(_IDFotaServerIPTag, 0, _IDFotaServerIPTag.Length);

                pFileStream.Read(_DFotaServerPortNoTag, 0, _DFotaServerPortNoTag.Length);
                pFileStream.Read(_IDFotaServerPortNoTag, 0, _IDFotaServerPortNoTag.Length);

                // Pair 53, the FOTA destination path arrays, comes from bytes 636 to 647.
                pFileStream.Read(_DFotaDestinationPathTag, 0, _DFotaDestinationPathTag.Length);
                pFileStream.Read(_IDFotaDestinationPathTag, 0, _IDFotaDestinationPathTag.Length);

                pFileStream.Read(_DFotaUserNameTag, 0, _DFotaUserNameTag.Length);
                pFileStream.Read(_IDFotaUserNameTag, 0, _IDFotaUserNameTag.Length);

                pFileStream.Read(_DFotaPasswordTag, 0, _DFotaPasswordTag.Length);
                pFileStream.Read(_IDFotaPasswordTag, 0, _IDFotaPasswordTag.Length);

                pFileStream.Read(_DLatitudeTag, 0, _DLatitudeTag.Length);
                pFileStream.Read(_IDLatitudeTag, 0, _IDLatitudeTag.Length);

                pFileStream.Read(_DLongitudeTag, 0, _DLongitudeTag.Length);
                // After this last pair, full reads leave the stream 696 bytes past its start. Read
                // changes no tag id, so the ids still come from the struct or the XML. Because the
                // flag is now true, GetBluetoothConfigTagIdList returns all 58 of them.
                pFileStream.Read(_IDLongitudeTag, 0, _IDLongitudeTag.Length);
            }

        }
        #endregion
    }
}
