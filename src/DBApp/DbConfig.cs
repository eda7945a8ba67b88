/*
 * Constants naming the TOFMS database, its real-time table and its cycle tables for new, minute,
 * hour and day periods, plus an f prefix and a _flag suffix string.
 */
namespace TOFMS.DBApp
{
    public class DbConfig
    {
        public const string DB_NAME = "TOFMS";
        public const string REAL_DATA = "fpi_1";
        public const string DATA_CYCLE_TABLE = "fpi_cycle";
        public const string DATA_NEW_CYCLE_TABLE = "fpi_new_cycle";
        public const string DATA_Minute_TABLE = "fpi_Minute_cycle";
        public const string DATA_Hour_TABLE = "fpi_Hour_cycle";
        public const string DATA_Day_TABLE = "fpi_Day_cycle";
        public const string PREFIX_F = "f";
        public const string POSTFIX = "_flag";
    }
}
