// Stand-in for the SQLite4Unity3d plug-in (a Unity build of sqlite-net): the names the game uses,
// handing on to the served sqlite-net-pcl, which opens and queries the database file.
using System;

namespace SQLite4Unity3d
{
    /// <summary>How a database file is opened; the values are SQLite's own open flags.</summary>
    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 1, ReadWrite = 2, Create = 4,
        NoMutex = 0x8000, FullMutex = 0x10000,
        SharedCache = 0x20000, PrivateCache = 0x40000,
        ProtectionComplete = 0x00100000,
        ProtectionCompleteUnlessOpen = 0x00200000,
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        ProtectionNone = 0x00400000
    }

    /// <summary>A connection to one database file, opened through sqlite-net.</summary>
    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags, bool storeDateTimeAsTicks = false)
            : base(databasePath, (SQLite.SQLiteOpenFlags)openFlags, storeDateTimeAsTicks)
        {
        }
    }

    /// <summary>Marks the property that is the table's primary key.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : SQLite.PrimaryKeyAttribute
    {
    }
}
