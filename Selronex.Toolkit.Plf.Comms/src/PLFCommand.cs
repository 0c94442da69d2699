/*
 * Defines the command codes as 16-bit unsigned values. Nearly all values come from declaration
 * order starting at zero, with one explicit value near the end that the last member continues
 * from.
 */
namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// PLF commands.
    /// </summary>
    public enum PLFCommand : ushort
    {
        /// <summary>
        /// RQ_NORMAL is 0 and each following member is one higher, so inserting, removing or
        /// reordering a line shifts the code of every member after it.
        /// </summary>
        RQ_NORMAL,
        RQ_DISABLE,
        RQ_UPDATE_STATUS,
        RQ_SELF_TEST,
        RQ_EXTERNAL_CONTROL,
        DEVICE_ON,
        DEVICE_OFF,
        RQ_CONTROL,
        RQ_LOCK,
        RQ_UNLOCK,
        ON_PROCESS,
        NOT_ON_PROCESS,
        RUN_TIL_CRASH_ON,
        RUN_TIL_CRASH_OFF,
        RQ_UPDATE_CONFIG,
        RESET_COUNTER,
        ZERO_READING,
        RQ_EVENT,
        RQ_LOG,
        RESET_EVENT_STORE,
        RESET_LOG_STORE,
        EVENT_LOGGER_STATUS,
        RQ_INTERNAL_CONTROL,
        RQ_MANUAL_ON,
        RQ_MANUAL_OFF,
        CMD_FOREVER_LOOP,
        CMD_SYSTEM_RESET,
        RQ_AUTO_AUC_ON,
        RQ_AUTO_AUC_OFF,
        STORE_ON,
        STORE_OFF,
        RQ_LOAD_DEFAULTS,
        RQ_SET_VALUE,
        RQ_DATA_CONNECTION,
        RQ_DISP_OBJECT_CFG,
        RQ_LOG_OBJECT_CFG,
        QUERY_PC_CONNECTION,
        NOT_ON_PROCESS_TIMED,
        /// <summary>
        /// This placeholder holds value 38 so that RQ_WARN_OBJS_POLL stays at 39 and every later
        /// implicit value keeps its position.
        /// </summary>
        CMD_SPARE_38, // No enum value for 38
        RQ_WARN_OBJS_POLL,
        RQ_GROUP_RAM_UPDATE,
        RQ_DISPLAY_RAM_UPDATE,
        RQ_ISOLATE,
        DEVICES_DISCONNECT_ME,
        CLEAR_NIM_LOG_CFG,
        RQ_DEP_CALIBRATE,
        RQ_TMS_SETPOINT_OVERRIDE_ON,
        RQ_TMS_SETPOINT_OVERRIDE_OFF,
        RQ_TMP_ABS_ON,
        RQ_TMP_ABS_OFF,
        RQ_TMP_NVRAM_DATA,
        RQ_TMP_CONFIG_DATA,
        CLEAR_NVRAM,
        RQ_UPDATE_CONFIG_EXTENDED,
        RQ_RESET_ALARMS,
        RQ_VIBRATION_FRAGMENT,
        SET_COUNTER,
        RQ_NETWORK_UPDATE,
        RQ_PULSE,
        /// <summary>
        /// Counting from zero, FULL_SPEED_ON_TIMED is 59, FULL_SPEED_ON 60 and FULL_SPEED_OFF 61.
        /// </summary>
        FULL_SPEED_ON_TIMED,
        FULL_SPEED_ON,
        FULL_SPEED_OFF,
        RQ_PORT_CONNECTION,
        RQ_TURBO_SET_SPEED,
        RQ_SELECT_PORT,
        RQ_INITIALISE,
        RQ_RESET_ALARM,
        RQ_AUTO_TUNE,
        RQ_SET_CONTROL_OBJECT,
        RQ_AUTO_TUNE_STOP,
        RQ_AUTO_TUNE_RECALC,
        RQ_SET_WARNING_LEVEL,
        RQ_REGISTER,
        RQ_SET_OVERRIDE_VALUE,
        RQ_PDT_MODE,
        RQ_END_OVERRIDE,
        RQ_PLC_CONFIG,
        SEQUENCE_COMPLETE,
        RQ_SELECT_ALL_PORTS,
        RQ_GREENMODE,
        RQ_WATCHDOG,
        GREEN_MODE_REJECTED,
        GREEN_MODE_CHANGED,
        GREEN_MODE_WATCHDOG_TIMEOUT,
        SECS_GEM_ONLINE,
        SECS_GEM_LOCAL_REMOTE,
        GREEN_MODE_HOST_SLEEP,
        RQ_TEST_MODE,
        RQ_INVERTER_REGISTER,
        RQ_8_INVERTER_REGISTERS,
        /// <summary>
        /// RQ_8_INVERTER_REGISTERS is 89, so 90 to 92 have no member here; this sets 93 explicitly,
        /// and RebootRequest, being implicit, becomes 94.
        /// </summary>
        RQ_ADJUST_THRESHOLD = 93,
        /// <summary>
        /// Restarts the device, e.g. after new firmware has been put on it over FTP.
        /// </summary>
        RebootRequest
    }
}
