/*
 * Runs the consignment layer's SQL against MySQL. Each call opens its own connection from the
 * connection string the static constructor reads, and each MySqlException is rethrown as a
 * DALException with code General. Reads go through fillBySql, getDataSet and getScalar. save turns
 * each changed DataRow into one parameterised INSERT, UPDATE or DELETE, built from the columns the
 * database table shares with the DataTable, and runs them all in one transaction that an optional
 * before action joins. Column lists come from SHOW COLUMNS and are cached per table for the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using Common;
using MySqlConnector;

namespace Consign.DAL
{
    /// <summary>
    /// All database access. DataSet table and column names are the database's.
    /// save() writes with optimistic concurrency: an update or delete whose row was changed or removed
    /// meanwhile throws DALException C01, unless ds.ExtendedProperties["UpdateDatasetOverwrite"] is true: a mark that
    /// holds for the one save that follows it. An update whose row was removed throws C01 even then: no row is left to overwrite.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Stays null when the config has no "Consign" entry; being public and static, it can also
        /// be set in code before the first connection is opened.
        /// </summary>
        public static string connectionString;

        /// <summary>
        /// Keys ignore case, so "ConsRef_F" and "consref_f" share one entry. Entries are never
        /// removed, so a column added to a table while the program runs is only seen after a
        /// restart.
        /// </summary>
        private static Dictionary<string, DataTable> tableColumns = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        static DBHelper()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Consign"];
            if (setting != null)
                connectionString = setting.ConnectionString;
        }

        /// <summary>
        /// The caller owns the open connection and must dispose it; every method here does so with
        /// using.
        /// </summary>
        public static MySqlConnection getConnection()
        {
            MySqlConnection con = new MySqlConnection(connectionString);
            con.Open();
            return con;
        }

        /// <summary>
        /// Backslashes are doubled as well as quotes, since MySQL treats a backslash in a string
        /// literal as an escape by default: it's\ becomes 'it''s\\'. A null gives the bare word
        /// NULL, not a quoted string.
        /// </summary>
        public static string quote(string value)
        {
            if (value == null)
                return "NULL";
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// condiString is pasted into the SQL as text, so any value in it must already be quoted,
        /// as CNHelper.q does.
        /// </summary>
        public DataSet fill(DataSet ds, string tableName, string condiString)
        {
            return fillBySql(ds, tableName, "SELECT * FROM " + tableName + " WHERE " + condiString);
        }

        public DataSet fillBySql(DataSet ds, string tableName, string sql)
        {
            try
            {
                using (MySqlConnection con = getConnection())
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, con))
                {
                    // Fill adds the result's rows to the named table, creating the table or its
                    // missing columns when needed. A second fill of the same table therefore adds
                    // rows, unless the table has a primary key, in which case matching rows are
                    // refreshed.
                    adapter.Fill(ds, tableName);
                }
            }
            catch (MySqlException ex)
            {
                throw new DALException(DALException.DALExceptionCode.General, ex.Message, ex);
            }
            return ds;
        }

        public DataSet getDataSet(string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection con = getConnection())
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, con))
                {
                    // Each result set becomes its own table, named Table, Table1 and so on.
                    adapter.Fill(ds);
                }
            }
            catch (MySqlException ex)
            {
                throw new DALException(DALException.DALExceptionCode.General, ex.Message, ex);
            }
            return ds;
        }

        public object getScalar(string sql)
        {
            try
            {
                using (MySqlConnection con = getConnection())
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    // Gives the first column of the first row: null when there is no row, DBNull
                    // when that value is NULL.
                    return cmd.ExecuteScalar();
                }
            }
            catch (MySqlException ex)
            {
                throw new DALException(DALException.DALExceptionCode.General, ex.Message, ex);
            }
        }

        public int execute(string sql)
        {
            try
            {
                using (MySqlConnection con = getConnection())
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    // Runs outside any transaction and returns the number of affected rows.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (MySqlException ex)
            {
                throw new DALException(DALException.DALExceptionCode.General, ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the changed rows of the named tables in one transaction: inserts and updates in the order given,
        /// deletes in reverse order. Columns the database table lacks are ignored.
        /// </summary>
        public void save(DataSet ds, params string[] tableNames)
        {
            save(ds, null, tableNames);
        }

        /// <summary>
        /// As save(ds, tableNames); before runs first, in the same transaction (e.g. taking the next bill number),
        /// so what it wrote is undone when the save fails.
        /// </summary>
        public void save(DataSet ds, Action<MySqlConnection, MySqlTransaction> before, params string[] tableNames)
        {
            // Only a boxed boolean true turns overwrite on; the string "true" or any other value
            // leaves it off.
            bool overwrite = ds.ExtendedProperties["UpdateDatasetOverwrite"] != null
                && ds.ExtendedProperties["UpdateDatasetOverwrite"].Equals(true);
            // The mark is removed before any SQL runs, so it is spent even when this save then
            // fails and rolls back.
            ds.ExtendedProperties.Remove("UpdateDatasetOverwrite");
            using (MySqlConnection con = getConnection())
            using (MySqlTransaction tran = con.BeginTransaction())
            {
                try
                {
                    // Runs ahead of every row write. In CNTran, for example, it sets BillNo and
                    // Vcno on the master row, which is only then inserted with them.
                    if (before != null)
                        before(con, tran);
                    foreach (string tableName in tableNames)
                    {
                        DataTable table = ds.Tables[tableName];
                        DataTable dbColumns = getColumns(con, tran, tableName);
                        // Deleted rows are left out here because their current values cannot be
                        // read; they are handled by the reverse loop below.
                        foreach (DataRow row in table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
                        {
                            if (row.RowState == DataRowState.Added)
                                insertRow(con, tran, table, dbColumns, row);
                            else
                                updateRow(con, tran, table, dbColumns, row, overwrite);
                        }
                    }
                    // Running backwards deletes child rows before their master. With tables
                    // ConsABillM, ConsABillAdd, ConsRef_F, the ConsRef_F rows go first and
                    // ConsABillM last.
                    for (int i = tableNames.Length - 1; i >= 0; i--)
                    {
                        DataTable table = ds.Tables[tableNames[i]];
                        DataTable dbColumns = getColumns(con, tran, tableNames[i]);
                        foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted))
                            deleteRow(con, tran, table, dbColumns, row, overwrite);
                    }
                    tran.Commit();
                }
                catch (DALException)
                {
                    // Rethrown as is, so a C01 concurrency error keeps its code after the
                    // rollback.
                    tran.Rollback();
                    throw;
                }
                catch (MySqlException ex)
                {
                    tran.Rollback();
                    throw new DALException(DALException.DALExceptionCode.General, ex.Message, ex);
                }
            }
            // AcceptChanges runs only after the commit. A failed save leaves the row states as
            // they were, so a retry writes the same rows again.
            foreach (string tableName in tableNames)
                ds.Tables[tableName].AcceptChanges();
        }

        // SHOW COLUMNS of a table (Field, Key, ...), kept once read.
        private DataTable getColumns(MySqlConnection con, MySqlTransaction tran, string tableName)
        {
            // The lock spans the SHOW COLUMNS query, so two saves never read the same table at
            // once. It also makes every column lookup, in any save, wait on the others.
            lock (tableColumns)
            {
                DataTable columns;
                if (!tableColumns.TryGetValue(tableName, out columns))
                {
                    columns = new DataTable();
                    using (MySqlCommand cmd = new MySqlCommand("SHOW COLUMNS FROM " + tableName, con, tran))
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(columns);
                    }
                    tableColumns[tableName] = columns;
                }
                return columns;
            }
        }

        // The columns that both the DataTable and the database table have.
        private List<DataColumn> sharedColumns(DataTable table, DataTable dbColumns)
        {
            List<DataColumn> list = new List<DataColumn>();
            // The list follows the database's column order, not the DataTable's.
            foreach (DataRow col in dbColumns.Rows)
            {
                string name = col["Field"].ToString();
                if (table.Columns.Contains(name))
                    list.Add(table.Columns[name]);
            }
            return list;
        }

        private List<DataColumn> keyColumns(DataTable table, DataTable dbColumns)
        {
            List<DataColumn> list = new List<DataColumn>();
            foreach (DataRow col in dbColumns.Rows)
            {
                string name = col["Field"].ToString();
                // SHOW COLUMNS reports "PRI" in Key for each column of the primary key.
                if (col["Key"].ToString() == "PRI" && table.Columns.Contains(name))
                    list.Add(table.Columns[name]);
            }
            // Reached only when overwriting, since only then is the WHERE built on the key alone.
            if (list.Count == 0)
                throw new DALException(DALException.DALExceptionCode.General, "Table " + table.TableName + " has no primary key in the data set", null);
            return list;
        }

        private void insertRow(MySqlConnection con, MySqlTransaction tran, DataTable table, DataTable dbColumns, DataRow row)
        {
            List<DataColumn> columns = sharedColumns(table, dbColumns);
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            for (int i = 0; i < columns.Count; i++)
            {
                // an empty value is left to the column's default (a blank row has none for the columns a fill added)
                if (row.IsNull(columns[i]))
                    continue;
                if (names.Length > 0)
                {
                    names.Append(", ");
                    values.Append(", ");
                }
                names.Append("`" + columns[i].ColumnName + "`");
                values.Append("@v" + i);
                cmd.Parameters.AddWithValue("@v" + i, row[columns[i], DataRowVersion.Current]);
            }
            // When every shared column is null, both lists are empty and the statement is INSERT
            // INTO t () VALUES (), which MySQL accepts as a row of defaults.
            cmd.CommandText = "INSERT INTO " + table.TableName + " (" + names + ") VALUES (" + values + ")";
            run(con, tran, cmd);
        }

        private void updateRow(MySqlConnection con, MySqlTransaction tran, DataTable table, DataTable dbColumns, DataRow row, bool overwrite)
        {
            List<DataColumn> columns = sharedColumns(table, dbColumns);
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder sets = new StringBuilder();
            // Every shared column is written, changed or not, the key columns included.
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0)
                    sets.Append(", ");
                sets.Append("`" + columns[i].ColumnName + "` = @v" + i);
                cmd.Parameters.AddWithValue("@v" + i, row[columns[i], DataRowVersion.Current]);
            }
            cmd.CommandText = "UPDATE " + table.TableName + " SET " + sets + whereOriginal(cmd, table, dbColumns, row, overwrite);
            // Zero rows means nothing matched the WHERE: either some original value has changed
            // meanwhile, or, with overwrite, no row with that key is left.
            if (run(con, tran, cmd) == 0)
                throw concurrency(table);
        }

        private void deleteRow(MySqlConnection con, MySqlTransaction tran, DataTable table, DataTable dbColumns, DataRow row, bool overwrite)
        {
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandText = "DELETE FROM " + table.TableName + whereOriginal(cmd, table, dbColumns, row, overwrite);
            // With overwrite, a delete that finds nothing is accepted, because the row is already
            // gone.
            if (run(con, tran, cmd) == 0 && !overwrite)
                throw concurrency(table);
        }

        // WHERE on the original values (null-safe), or on the primary key only when overwriting.
        private string whereOriginal(MySqlCommand cmd, DataTable table, DataTable dbColumns, DataRow row, bool overwrite)
        {
            // With overwrite only the key is compared, so another user's edits to other columns
            // are overwritten. Without it, every shared column must still hold the value it had
            // when loaded.
            List<DataColumn> columns = overwrite ? keyColumns(table, dbColumns) : sharedColumns(table, dbColumns);
            StringBuilder where = new StringBuilder(" WHERE ");
            for (int i = 0; i < columns.Count; i++)
            {
                // The <=> appended below is null-safe equality: a column that was NULL matches
                // NULL, where = would never match.
                if (i > 0)
                    where.Append(" AND ");
                where.Append("`" + columns[i].ColumnName + "` <=> @o" + i);
                // Original is the value as loaded or last accepted. It is also the only version a
                // deleted row still has.
                cmd.Parameters.AddWithValue("@o" + i, row[columns[i], DataRowVersion.Original]);
            }
            return where.ToString();
        }

        private int run(MySqlConnection con, MySqlTransaction tran, MySqlCommand cmd)
        {
            // Commands are built without a connection and join the save's connection and
            // transaction here, so all statements of one save commit or roll back together.
            cmd.Connection = con;
            cmd.Transaction = tran;
            using (cmd)
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returned rather than thrown, so callers write throw concurrency(table).
        /// </summary>
        private DALException concurrency(DataTable table)
        {
            return new DALException(DALException.DALExceptionCode.C01,
                "The record (" + table.TableName + ") was changed or removed by another user. Refresh it and try again.", null);
        }
    }
}
