/*
 * Lists the error codes that validation reports for screens, tags, ladder logic, web screens,
 * trends, meters, email and cursors. No member has an explicit value, so each code is its position
 * counted from 0.
 */
namespace ClassList
{
    public enum ErrorType
    {
        TAG_NOT_DEFINED,
        TAG_NAME_NOT_SET,
        SCREEN_NOT_DEFINED,
        POPUP_SCREEN_NOT_DEFINED,
        INVALID_OBJECT_PRESENT,
        OVERLAP_OBJECT,
        NO_SCREEN_PRESENT,
        NO_NOIMAGEBMP_PRESENT,
        NoIMAGEPICTURE_PRESENT,
        NO_USERDEFINETAG_PRESENT,
        UNDEFINEDTAG_PRESENT,
        NO_BASESCREEN_PRESENT,
        /// <summary>
        /// NONE is 12, not 0, so default(ErrorType) or an unset field reads as TAG_NOT_DEFINED and
        /// not as NONE.
        /// </summary>
        NONE,
        //Added for ladder errors validation
        LADDER_ERROR_LINE_OPEN,
        LADDER_ERROR_BRANCH_OPEN,
        LADDER_ERROR_BRANCH_SHORT,
        LADDER_ERROR_OBJECT_ACROSS_BRANCH,
        LADDER_ERROR_INVALID_OP_INST_LOCATION_,
        LADDER_ERROR_INVALID_IP_INST_LOCATION_,
        LADDER_ERROR_NO_VERTICALLINE,
        LADDER_ERROR_INSTRUCTION_IN_ENDINSTRUCTION,
        LADDER_ERROR_INSTRUCTION_IN_RETINSTRUCTION,
        LADDER_ERROR_INVALID_LOCATION_VLINK,
        LADDER_ERROR_OPERAND_NOT_DEFINED,
        LADDER_ERROR_INCOMPLETE_FIRST_RUNG_LINE,
        LADDER_ERROR_EMPTY_BLOCK_NAME_CALL,
        LADDER_ERROR_NUMBEROFLINES_EXCEEDED_IN_RUNG,
        LADDER_ERROR_INVALID_LOCATION_END,
        LADDER_ERROR_INVALID_LOCATION_RET,
        LADDER_ERROR_INVALID_IO_ADDRESS,
        LADDER_ERROR_DUPLICATE_USE_OF_TIMER_ADDRESS,
        LADDER_ERROR_INSTRUCTION_IN_NEXTINSTRUCTION,
        LADDER_ERROR_INSTRUCTION_IN_MCR_INSTRUCTION,
        LADDER_ERROR_INSTRUCTION_IN_JCR_INSTRUCTION,
        LADDER_ERROR_INSTRUCTION_RETURN_IN_OTHER_BLOCK,
        LADDER_ERROR_INSTRUCTION_ENABLE_DISABLE_IN_OTHER_BLOCK,
        LADDER_ERROR_INSTRUCTION_END_IN_SUBROUTINE_BLOCK,
        SCREEN_BS_TASK_BYTES,
        SCREEN_WS_TASK_BYTES,
        SCREEN_AH_TASK_BYTES,
        SCREEN_KEYS_TASK_BYTES,
        LADDER_ERROR_ADDRESS_NOT_SUPPORTED,
        LADDER_ERROR_OPERAND_OVER_RANGE,
        LADDER_ERROR_TABLESIZE_OPERAND_OVER_RANGE,
        LADDER_ERROR_INSTRUCTION_INPUT_HLINK_ERROR,
        ALARM_ERROR_COLUMN_OUTSIDE_SCREEN,
        LADDER_ERROR_INVALID_NEXT_INST_LOCATION_,
        LADDER_ERROR_INVALID_EXP_MW_BIT,
        LADDER_ERROR_INVALID_EXP_MW_REGSITER,
        LADDER_ERROR_INVALID_NEXT_INST,
        LADDER_ERROR_INVALID_FOR_INST,
        LADDER_ERROR_INVALID_FOR_INST_1,
        LADDER_ERROR_INVALID_FOR_NEXT_INST,
        LADDER_ERROR_DUPLICATE_USE_OF_COUNTER_ADDRESS,
        LADDER_ERROR_SUB_CALL_USED_MAIN,
        LADDER_ERROR_SUB_CALL_USED_TI,
        //for web
        WEBSCREEN_TAG_COUNT_EXCEED,
        AT_LEAST_ONE_BASESCREEN_HAS_ACCESSLEVEL_VALUE_ZERO,
        //trend
        TREND_ERROR_NOT_USE_MORE_THAN_FOUR,
        LADDER_ERROR_INVALID_JCS_JCR_INST,
        LADDER_ERROR_INVALID_MCS_MCR_INST,
        SPEEDOMETER_ERROR_INVALID_METER_DRAW,
        SPEEDOMETER_ERROR_INVALID_ARC_PERCENTAGE_VALUE,

        EMAIL_EMPTY_TO,
        TAG_NOT_ASSIGNED,

        CURSOR_ERROR_NOT_USE_MORE_THAN_ONE,
        CURSOR_ERROR_DEFAULT_SIZE_LARGE,
        EMAILLOG_ERROR_NOT_USE_MORE_THAN_ONE,

        NO_TAG_ASSIGNED,
        NO_GOTOSCREEN_TASK
    }
}
