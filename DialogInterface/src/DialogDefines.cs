/*
 * The result codes of the configuration forms and the column and action enums of the alarm
 * output grids.
 */
namespace DialogInterface
{
    /// <summary>
    /// Result of a configuration step or dialog. Every success name is 0, so a result compares
    /// equal to any of them.
    /// </summary>
    public enum EErr
    {
        OK = 0,
        NoErr = 0,
        E_NO_ERROR = 0,
        SVR_OK = 0,
        eOK = 0,
        eSuccess = 0,
        DORREZO_OPERATION_SUCCESS = 0,
        ERR = 1,
        ERR_CONNECTION_FAILED,
        ERR_AUTHENTICATION_FAILED,
        ERR_PASSWORD_FAILED,
        ERR_UNSUPPORTED_PROTOCOL,
        ERR_INVALID_VERSION,
        ERR_LICENSE_NOT_VALID,
        WARNING_ALREADY_EXISTS,
        WARNING_RESTART,
        ERROR_ABORT_CONFIG
    }

    /// <summary>
    /// Columns of AlarmOutputGridVariable, in the order of the aovc column table.
    /// </summary>
    public enum eAlarmOutputGridVariableCol
    {
        Object1 = 0,
        ZonePattern,
        Field,
        ObjectType,
        InputActive,
        AlarmInput,
        DurationMinPresence,
        RepeatPer,
        Email,
        Buzzer,
        Screen,
        Output
    }

    /// <summary>
    /// Action bits of an alarm output rule; each sits on the bit that AlarmOutputGridFixed uses for
    /// the check column in the same place.
    /// </summary>
    public enum eActionType : uint
    {
        ScreenPopup = 1,
        InputActiveHigh = 2,
        EmailNotification = 4,
        BuzzerCheck = 8
    }
}
