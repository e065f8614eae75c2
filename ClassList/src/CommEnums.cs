namespace ClassList
{
    /// <summary>
    /// What USBSerialQT uploads from a panel: the same codes as CommonConstants.UPLOAD_*_INFO
    /// that TCPEthernetQT switches on (and DownloadData, whose bits they are).
    /// </summary>
    public enum UploadDataQTInfo
    {
        UploadPrizmApplication = CommonConstants.UPLOAD_APPLICATION_INFO,
        LogicFileInfo = CommonConstants.UPLOAD_LOGIC_INFO,
        UploadLoggedData = CommonConstants.UPLOAD_LOG_DATA_INFO,
        UploadHistoricalData = CommonConstants.UPLOAD_HISTORICAL_DATA_INFO,
        UploadAppLogic = CommonConstants.UPLOAD_APP_LOG_DATA_INFO,
        UploadAppHistoryData = CommonConstants.UPLOAD_APP_HISTORICAL_INFO,
        UploadHistoryLData = CommonConstants.UPLOAD_LOG_HISTORICAL_INFO,
        UploadAppHistoryLData = CommonConstants.UPLOAD_APP_LOG_HISTORICAL_INFO
    }

    /// <summary>
    /// The file byte of an upload request ("04 code 'Q' 'T'") that asks the panel whether a file
    /// is present: the literal codes of TCPEthernetQT.StatrtUSBUpload.
    /// </summary>
    public enum FileInfoUpload : byte
    {
        Firmware = 1,
        LoggedData = 2,
        HistoricalData = 3,
        LoggedData_db_wal = 4,
        LoggedData_db_shm = 5,
        LogicIEC = 7
    }

    /// <summary>
    /// What RecipeTCPEthernetQT uploads: the recipe database, DownloadData.RECIPEDATA.
    /// </summary>
    public enum DataUploadInfo
    {
        UploadRecipeData = DownloadData.RECIPEDATA
    }

    /// <summary>
    /// Values of CommonConstants.communicationStatus at the end of a transfer: 0 success
    /// (COMM_SUCCESS), -1 failure (COMM_FAILURE) and -2 a receive failure, the two negative values
    /// that the download loops test.
    /// </summary>
    public enum Communication_Errors
    {
        ERROR_NONE = CommonConstants.COMM_SUCCESS,
        ERROR_GENERAL = CommonConstants.COMM_FAILURE,
        ERROR_RECEIVING = -2
    }
}
