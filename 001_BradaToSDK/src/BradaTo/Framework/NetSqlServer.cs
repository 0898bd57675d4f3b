/*
 * Bridges the engine's SQL connections to OleDb. Factory.Get subscribes a new instance to the
 * server's open and close events. Opening a connection opens its resolved MDB file through the ACE
 * OLEDB 12.0 provider, hooks a command callback bound to that OleDb connection, and stores both in
 * the connections dictionary. Closing unhooks the callback and disposes the OleDb connection. Each
 * command's reader is copied column by column and row by row into the task's result Table, with
 * each .NET field type mapped to one of five column types.
 */
using BradaTo.SDK;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;

namespace BradaTo.Framework
{
    /// <summary>
    /// Runs the SQL of the engine's SqlServer: each connection it opens gets an OleDb connection
    /// on the connection's MDB file, which runs the connection's commands as given until the
    /// engine closes it.
    /// </summary>
    public class NetSqlServer
    {
        #region FACTORY
        public class Factory
        {
            public static NetSqlServer Get(SqlServer server)
            {
                ILog.Assert(server != null);
                var inst = new NetSqlServer();
                // The instance has no other entry point: its connection handling runs only through
                // these two subscriptions.
                server.OnConnectionOpen += inst.OnConnectionOpen;
                server.OnConnectionClose += inst.OnConnectionClose;
                return inst;
            }
        }
        #endregion

        #region IMPLEMENTATION
        private void OnConnectionOpen(SqlServer_OnConnectionHandlerArgs arg)
        {
            SqlConnection connection = arg.Connection;
            string mdbFile = connection.GetMDBFile().GetResolved();
            var builder = new OleDbConnectionStringBuilder();
            builder.Provider = "Microsoft.ACE.OLEDB.12.0";
            builder.DataSource = mdbFile;
            var db = new OleDbConnection(builder.ConnectionString);
            try
            {
                // If opening fails, the connection is neither stored nor marked open. A later
                // close then finds nothing in connections and returns.
                db.Open();
            }
            catch (Exception e)
            {
                this.Failed("Cannot open the database {0}: {1}", mdbFile, e.Message);
                db.Dispose();
                return;
            }
            // The lambda captures db, so every command of this engine connection runs on its own
            // OleDb connection. Keeping the same delegate in the tuple lets close unsubscribe
            // exactly it.
            SqlConnection_OnCommandCallback onCommand = x => RunCommand(db, x.Task);
            connections[connection] = Tuple.Create(db, onCommand);
            connection.OnCommand += onCommand;
            // Marked open only after the database has opened and the callback is hooked.
            connection.SetIsOpen(true);
        }

        private void OnConnectionClose(SqlServer_OnConnectionHandlerArgs arg)
        {
            Tuple<OleDbConnection, SqlConnection_OnCommandCallback> open;
            // A close for a connection whose open failed, or one already closed, is ignored.
            if (!connections.TryGetValue(arg.Connection, out open))
            {
                return;
            }
            connections.Remove(arg.Connection);
            // Unhooked before the dispose, so no further command of this connection reaches the
            // disposed OleDb connection.
            arg.Connection.OnCommand -= open.Item2;
            open.Item1.Dispose();
            arg.Connection.SetIsOpen(false);
        }

        /// <summary>
        /// Fills the task's result table with the columns and rows the command returns.
        /// </summary>
        private void RunCommand(OleDbConnection db, SqlCommandTask task)
        {
            try
            {
                // The command text is cast from the engine's string type. Both using blocks
                // dispose the reader and command even when reading throws.
                using (var command = new OleDbCommand((string)task.GetCommand(), db))
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    Table table = task.GetResult();
                    // Per reader field, these arrays keep the chosen column type and the index
                    // AddColumn returned; SetValue uses that index rather than the field ordinal.
                    var types = new TableColumnType[reader.FieldCount];
                    var columns = new int[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        types[i] = ToColumnType(reader.GetFieldType(i));
                        columns[i] = AddColumn(table, types[i], reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        int row = table.AddRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // DB null values are skipped, leaving that cell as AddRow created it.
                            if (!reader.IsDBNull(i))
                            {
                                SetValue(table, types[i], row, columns[i], reader.GetValue(i));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one while executing the reader, is logged and marks the
                // task Failed; rows already added stay in the table.
                this.Failed("SQL command failed: {0}", e.Message);
                task.SetErrorCode(SqlTaskErrorCode.Failed);
            }
        }

        private static TableColumnType ToColumnType(Type type)
        {
            // Maps by TypeCode. A Boolean field becomes Int16 and later stores true as 1 via
            // Convert.ToInt16, Decimal becomes Float64, and anything else, such as String or Guid,
            // falls back to UString.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.Int16:
                    return TableColumnType.Int16;
                case TypeCode.Int32:
                    return TableColumnType.Int32;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return TableColumnType.Float64;
                case TypeCode.DateTime:
                    return TableColumnType.CalendarTime;
                default:
                    return TableColumnType.UString;
            }
        }

        /// <summary>
        /// Each column type chosen by ToColumnType gets its matching AddColumn_ method, and the
        /// returned index is kept by the caller.
        /// </summary>
        private static int AddColumn(Table table, TableColumnType type, string name)
        {
            switch (type)
            {
                case TableColumnType.Int16:
                    return table.AddColumn_Int16(name);
                case TableColumnType.Int32:
                    return table.AddColumn_Int32(name);
                case TableColumnType.Float64:
                    return table.AddColumn_Float64(name);
                case TableColumnType.CalendarTime:
                    return table.AddColumn_CalendarTime(name);
                default:
                    return table.AddColumn_UString(name);
            }
        }

        private static void SetValue(Table table, TableColumnType type, int row, int column, object value)
        {
            switch (type)
            {
                case TableColumnType.Int16:
                    table.SetValue_Int16(row, column, Convert.ToInt16(value));
                    break;
                case TableColumnType.Int32:
                    table.SetValue_Int32(row, column, Convert.ToInt32(value));
                    break;
                case TableColumnType.Float64:
                    table.SetValue_Float64(row, column, Convert.ToDouble(value));
                    break;
                case TableColumnType.CalendarTime:
                    UString text;
                    CalendarTime time;
                    // The DateTime is written as invariant "s" text, yyyy-MM-ddTHH:mm:ss with no
                    // time zone, converted to the engine's format text, and then parsed into a
                    // CalendarTime.
                    CalendarTime.TryConvert_FromIsoUString(out text, ((DateTime)value).ToString("s", CultureInfo.InvariantCulture), true);
                    CalendarTime.TryCreate_FromFormatUString(out time, text);
                    table.SetValue_CalendarTime(row, column, time);
                    break;
                default:
                    // Invariant culture keeps a value such as 1.5 from being written as 1,5 under
                    // another locale.
                    table.SetValue_UString(row, column, Convert.ToString(value, CultureInfo.InvariantCulture));
                    break;
            }
        }
        #endregion

        #region DATA MEMBER
        /// <summary>
        /// Open engine connections mapped to their OleDb connection and the command delegate hooked
        /// on them.
        /// </summary>
        private Dictionary<SqlConnection, Tuple<OleDbConnection, SqlConnection_OnCommandCallback>> connections = new Dictionary<SqlConnection, Tuple<OleDbConnection, SqlConnection_OnCommandCallback>>();
        #endregion
    }
}
