/*
 * Holds the one static SQLite connection every DataCommand data class runs its commands on.
 */
using System;
using System.Data.SQLite;
namespace DataCommand
{
    class Connection
    {
        public static string DBadres = "Data Source=Lorsarix.db;Version=3;New=False;Compress=True;Read Only=False;";
        public readonly static SQLiteConnection con = new SQLiteConnection(DBadres);
    }
}
