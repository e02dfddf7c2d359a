/*
 * Reads an Access/Jet database through OLE DB: getData fills a DataTable from any SQL text and
 * database path, and checkDatabaseVersion inspects such a table's Version column for 4.x entries.
 * The expected version is kept in a static, settable property whose default the static constructor
 * sets.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DaldeVex.UpgradeUtility
{
	public static class DataManager
	{
        static DataManager()
        {
            databaseVersion = "4.1.96";
        }

        public static string databaseVersion { get; set; }

        public static string checkDatabaseVersion(DataTable indexs)
        {
            indexs.DefaultView.RowFilter = string.Format("Version like '4.%'");
            // A message comes back only when the table has rows but none match 4.x; an empty
            // table, or one with any 4.x row, returns null. The RowFilter stays set on DefaultView
            // afterwards.
            if ((indexs.Rows.Count > 0) && (indexs.DefaultView.Count == 0))
            {
                return (indexs.Rows.Count > 0) ? Language.Strings.UpdateUtility_VersionMismatch : Language.Strings.UpdateUtility_NoRecord;
            }
            return null;
        }

        public static DataTable getData(string databaseLocation, String sql)
        {
            DataTable dataTable = new DataTable();
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, string.Format("Provider={0};Data Source={1};Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER", "Microsoft.Jet.OLEDB.4.0", databaseLocation)))
            {
                // Fill opens and closes the connection itself; a bad path or bad SQL throws from
                // here.
                adapter.Fill(dataTable);
            }
            return dataTable;
        }
    }
}
