/*
 * Carries the Bluetooth tag assignment as a value type, so each assignment or hand-over copies the
 * flag and all 58 ids together, and a change to one copy leaves the other unchanged.
 */
namespace ClassList
{
    /// <summary>
    /// The Bluetooth settings that BluetoothConfigManager.setBluetoothConfigInfo and
    /// getBluetoothConfigInfo hand over: the defined flag and the id of the tag assigned to each
    /// of the 58 Bluetooth values (the manager's TagID... properties, in the same order).
    /// </summary>
    public struct stBluetoothConfig
    {
        /// <summary>
        /// In a default instance this is false and every id is zero; nothing in the struct ties the
        /// flag to the ids.
        /// </summary>
        public bool isDefined;
        /// <summary>
        /// The id fields follow the order of the manager's TagID... properties, so a new field
        /// belongs at the same position in both.
        /// </summary>
        public int BtPairStatTgId;
        public int StartStopSpreyTgId;
        public int PauseResumeSpreyTgId;
        public int LED1TgId;
        public int LED2TgId;
        public int LED3TgId;
        public int LED4TgId;
        public int DeviceIdTgId;
        /// <summary>
        /// Text settings such as the APN, server address, user name and password are stored here
        /// only as the int id of their tag.
        /// </summary>
        public int APNTgId;
        public int ServerIPAddrTgId;
        public int UserNameTgId;
        public int PasswordTgId;
        public int PortNoTgId;
        public int FarmerNameTgId;
        public int FarmerNoTgId;
        public int BookingIdTgId;
        public int AcresTgId;
        public int CropIdTgId;
        public int OperatorNoTgId;
        public int BatteryVoltageTgId;
        public int EngineTempTgId;
        public int FuelLevelTgId;
        public int OilPressureTgId;
        public int HMR_hhTgId;
        public int BLEResetTgId;
        public int RPMTgId;
        public int AIReserved1TgId;
        public int AIReserved2TgId;
        public int MaintenanceDueTgId;
        public int LowBatteryTgId;
        public int LowFuelLevelTgId;
        public int OverspeedTgId;
        public int UnderspeedTgId;
        public int LowPressureTgId;
        public int StartFailTgId;
        public int StopFailTgId;
        public int FlowSensor1TgId;
        public int FlowSensor2TgId;
        public int FlowSensor3TgId;
        public int SpeedTgId;
        public int EngineTempStatusTgId;
        public int FotaTgId;
        public int SprinklerTgId;
        public int EngineStartTgId;
        public int EngineStopTgId;
        public int DIReserved2TgId;
        public int DoubleStopTgId;
        public int UpgradeAvailableTgId;
        public int SignalStrengthTgId;
        public int BLEMACIdTgId;
        public int FirmwareUpgradeTgId;
        public int FotaServerIPTgId;
        public int FotaServerPortNoTgId;
        public int FotaHMR_BLETgId;
        public int FotaUserNameTgId;
        public int FotaPasswordTgId;
        /// <summary>
        /// Latitude and longitude are tag ids like the rest, not coordinates.
        /// </summary>
        public int LatitudeTgId;
        public int LongitudeTgId;
    }
}
