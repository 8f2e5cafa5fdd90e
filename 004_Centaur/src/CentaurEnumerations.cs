/*
 * Declares the database server kinds and the user or group kind codes.
 */
namespace Centaur
{
    public enum SqlServerType
    {
        Unknown = 0x00,
        MSSqlServer = 0x01,
        Firebird = 0x02,
        MySql = 0x03,
        Access = 0x04,
        SQLite = 0x05,
        PostgreSQL = 0x06,
        DB2 = 0x07,
        Oracle = 0x08,
    }

    public enum UID_UserType {
        User = 0,
        Group = 1,
        /// <summary>
        /// Active is an alias with User's value, 0.
        /// </summary>
        Active = User
    }
}
