/*
 * Key numbers for the fields in the settings and user files: header fields, user record fields,
 * application settings, and the type codes of stored values. Each set has its own number range, so
 * a key read from a file shows which set it belongs to. Headers run from 0, application keys from
 * 101 and user keys from 201.
 */
namespace FileConstants
{
    /// <summary>
    /// SIGNATURE is 0 and each member counts up by one, so CRC is 7.
    /// </summary>
    public enum FileHeaderConstants
    {
        SIGNATURE,
        FILETYPE,
        PRODUCT,
        MAJORVERSION,
        MINORVERSION,
        BUILD,
        TOTALUSERS,
        CRC,
    }

    public enum UserFileConstants
    {
        /// <summary>
        /// The 43 user keys run from 201 up to ISDOCKABLESCRTB at 243. Adding a member in the
        /// middle shifts every later number.
        /// </summary>
        USERID = 201,
        USERNAME,
        DESCRIPTION,
        PASSWORD,
        EMAIL,
        TELNO,
        SECRETQUES,
        ANSWER,
        OPENPROJECT,
        OPENPJTTOOLBAR,
        OPENSCREENS,
        OPENSCRTOOLBAR,
        COMMAND,
        STARTUSERDATA,
        ENDUSERDATA,
        STARTCONFIGURATIONDATA,
        ENDCONFIGURATIONDATA,
        TOTALPROJECTS,
        TOTALPROJECTTOOLBARS,
        STARTPRJTOOLBARDATA,
        PJTTBTOPLEFT,
        PJTTBBOTTOMRIGHT,
        ENDPRJTOOLBARDATA,
        TOTALSCREENS,
        TOTALSCREENTOOLBARS,
        STARTSCREENDATA,
        SCRTOPLEFT,
        SCRBOTTOMRIGHT,
        ENDSCREENDATA,
        STARTSCREENTOOLBARDATA,
        SCRTBTOPLEFT,
        SCRTBBOTTOMRIGHT,
        ENDSCREENTOOLBARDATA,
        ACCESSLEVEL,
        USERTYPE,
        CANCONFIGURE,
        CANEXECUTE,
        CANUPLOAD,
        CANDOWNLOAD,
        CANCONFIGURELADDERLOGIC,
        CANCREATENEWPROJECT,
        ISDOCKABLEPJTTB,
        ISDOCKABLESCRTB,
    }
    public enum ApplicationFileConstants
    {
        /// <summary>
        /// Runs from 101 to USERID at 108, below the user range that starts at 201.
        /// </summary>
        AUTHENTICATEUSERS = 101,
        AUDITTRAILS,
        LANGUAGE,
        LASTUSER,
        PASSWORD,
        REMEMBERME,
        DATETIMELASTLOGIN,
        USERID,
    }

    /// <summary>
    /// Byte-sized type tags, from STRING at 0 to BOOLEAN at 8.
    /// </summary>
    public enum TypeConstants : byte
    {
        STRING,
        BYTE,
        SHORT,
        USHORT,
        INT,
        UINT,
        LONG,
        ULONG,
        BOOLEAN,
    }
}
