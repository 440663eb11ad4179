namespace RALVENIASessionChange
{
    // SQL text, database names and labels of the Change Matrix (RALVENIAChange).
    public static class wt_str
    {
        public const string Query_table = "Query_table";
        public const string System_Group = "System_Group";
        public const string SELECT = "SELECT ";
        public const string FROM = " FROM ";
        public const string WHERE_LOT_PASS_STATUS = " WHERE LOT_STATUS = 'PASS' ORDER BY COLUMN_NAME";
        public const string WHERE_LOT_FAIL_STATUS = " WHERE LOT_STATUS = 'FAIL' ORDER BY COLUMN_NAME";
        public const string BIN_1_ = "COLUMN_NAME, BIN1";
        public const string BIN_5_ = "COLUMN_NAME, BIN5";
        public const string BIN_9_ = "COLUMN_NAME, BIN9";
        public const string BIN_1_LOT_ORDER = "BIN1";
        public const string BIN_5_LOT_ORDER = "BIN5";
        public const string BIN_9_LOT_ORDER = "BIN9";
        public const string LAST_TAG = "_LAST";
        public const string EVENT_END_TIME_LIKE = " FROM DATA_RECORD WHERE EVENT_END_TIME LIKE '%";
        public const string HOST_LIKE = "%' OR HOST LIKE '%";
        public const string ORDER_BY_COLUMN_NAME_TIME_DATA_DESC = "%' ORDER BY COLUMN_NAME, TIME_DATA DESC";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string LINE = "-";
        public const string SELET_SESSION = "SELECT * FROM LOT_EVENT_LOT_GROUP WHERE SESSION = '";
        public const string LIMIT_20 = "' LIMIT 20";
        public const string SELECT_1_FROM_DATA_RECORD_EQP_GROUP_WHERE = "SELECT * FROM DATA_RECORD_EQP_GROUP WHERE SESSION = '";
        public const string SELECT_LOT_ORDER4_5_LINE_FROM_LOT_EVENT_LOT_GROUP = "SELECT SESSION, LINE FROM LOT_EVENT_LOT_GROUP";
        public const string SELECT_FROM_DATA_RECORD_EQP_GROUP_WHERE_EQUIPMENT_GROUP_LIKE_T = "SELECT * FROM DATA_RECORD_EQP_GROUP WHERE EQUIPMENT_GROUP LIKE 'T%'";
        public const string SESSION_STRING = "SESSION";
        public const string MSATT = "MSATT";
        public const string M4 = "M4";
        public const string SERVERS_NAME = "Servers Name: ";
        public const string SESSION = "Session: ";
        public const string WHERE_TAG = "SELECT NAME FROM SYSTEM_GROUP WHERE TAG = '";
        public const string LIMIT_98 = "' AND LIMIT_NO = 98";
        public const string LIMIT_108 = "' AND LIMIT_NO = 108";
        public const string CHANGE_MATRIX = "Change Matrix ";
        public const string NOW_SESSION = " Now Session / ";
        public const string LAST_SESSION_SUM = " Last Session Sum";
        public const string XX = "XX";
        public const string CHECKDATAINSUFFICIENTDATA = "CHECK DATA: insufficient data";
        public const string COMMA = ",";
        public const string CSV_FILES_CSV___CSV_ = "CSV files (*.csv)|*.csv";
        public const string X_2 = "N2";
        public const string Number_0 = "0";
    }
}
