/*
 * A tag group record pairing an ID with a name, plus status enums for simulation errors, tag
 * updates, group adds, going online, warnings and PLC data types.
 */
using System.Resources;

namespace ClassList
{
    public struct stTagGroup
    {
        public int GroupID;
        public string GroupName;
    }
    
    public enum SimulationErrorType
    {
        BATCH_FILE_NOT_PRESENT,
        SIMULATION_FILE_NOT_PRESENT,
        SIMULATION_ALREADY_RUNNING,
        NONE
    }

    public enum UpdateTag
    {
        UPDATE_TAG, ADD_NEW_TAG, NONE
    }

    public enum TagGroupMessage
    {
        NONE, GROUP_ALREADY_PRESENT
    }

    public enum UploadButtonStatusGoOnline
    {
        /// <summary>
        /// Starting at 1 makes onlineWithDownload 2 and onlineWithUpload 3, so zero is not a named
        /// status.
        /// </summary>
        onlineWithoutUpload = 1,
        onlineWithDownload,
        onlineWithUpload
    }

    public enum WarningType
    {
        OUTSIDE_SCREEN_BOUNDARY, MAX_OBJECT_ONSCREEN, NONE, OBJECTNOTIMPORTED, TASK_NOT_IMPORTED, EMAIL_EMPTY_SUBJECT
    }

    public enum stratonDataType
    {
        SINT, USINT, BYTE, INT, UINT, WORD, DINT, UDINT, DWORD, LINT, REAL, LREAL, TIME, STRING
    }
}
