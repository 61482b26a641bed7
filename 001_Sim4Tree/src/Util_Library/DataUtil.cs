/*
 * Runs SQL against a PostgreSQL database through Npgsql on one shared connection, and adds helpers
 * that read values from DataTables and bind them to Windows Forms controls. Most execute methods
 * follow one path: start the stopwatch, open a fresh connection (or reuse it while StayOpen is
 * set), log the statement, run it, then in finally close the connection and log the time. Most of
 * them catch errors themselves, log them, show a message box and return a marker value, so callers
 * test the result instead of catching. That value is null for a table or int.MinValue for a count.
 * The query builders (reference lists, counts, maximum ids, existence checks) produce SQL text and
 * pass it through ExecuteSimpleQuery, while the lookup helpers work only on tables already in
 * memory and use -99 for no value. Further methods export and import delimited text, round
 * columns, move columns and copy a DataTable into a database table row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace Util_Library
{
    //
    // Class DataUtil
    // Voor algemene hulpprogramma voor database (nieuwe stijl)
    public class DataUtil
    {
        #region Class variables
        /// <summary>
        /// Single shared instance reached through Instance; the constructor is public too, and any
        /// other instance made with it has its own connection, timer and StayOpen flag.
        /// </summary>
        private static readonly DataUtil instance = new DataUtil();

        /// <summary>
        /// The one connection every database method of this instance uses: OpenConnection replaces
        /// it, CloseConnection closes it, and a StayOpen run keeps it open between calls. Through
        /// the Connection property callers can read or replace it.
        /// </summary>
        NpgsqlConnection mConnection;
        // Read from Config at each use, so a changed setting reaches every statement.
        String connectionString { get { return Sim4Tree.Classes.Config.Instance.Create_Database_ConnectionString; } }

        // If this is set to true, the method OpenConnection does nothing and CloseConnection closes the connection only when the object is set to false again
        // always set to false when you're done.
        // The use is mainly on import scripts in which you don't want the sql connection to open and close for every SQL statement. When stayOpen is set to true,
        // then all following SQL statements just use the same Database connection and you don't have the delay when opening and closing the connection.
        public bool StayOpen;

        /// <summary>
        /// Timing of the current call: StartTimer puts a fresh stopwatch here and StopTimer stops
        /// and logs it, so if calls overlap on one instance the later StartTimer takes over the
        /// timing.
        /// </summary>
        private System.Diagnostics.Stopwatch m_timer = new System.Diagnostics.Stopwatch();

        #endregion

        #region Constructors and destructors
        public DataUtil()
        {
        }
        #endregion

        #region Public static properties
        public static DataUtil Instance
        {
            get { return instance; }
        }
        #endregion

        #region Private class variables
        #endregion

        #region Public methods
        //
        // Method ExecuteSimpleQuery
        // Assumptions: the table doesn't have any double quotes in anything other than the table_name
        //              table_name         -  table name of the result query
        //              simple_query       -  The query to execute
        //                                    Important note: Don't put on your query: table_alias like " 'Counties'.\"FIPS\"", 
        //                                    because the datatable you get back, contains incorrect information in it. 
        //                                    It will have the comments in it. However, it's not really a problem as we only use the first column of the data,
        //                                    so it's advised to only have one column in your resultset. 
        //                                    Using the wrong query you're guaranteed to get duplicate columns or weird constraint errors.
        //      example 1 execute a returning a DataTable:
        //                 DataTable l_data_table = DataUtil.Instance.ExecuteSimpleQuery("TR_Onderzochte_Eigen", query);
        public DataTable ExecuteSimpleQuery(String table_name, String query)
        {
            // Each execute method keeps the same order: timer, connection, statement clean-up,
            // log, run, then in finally the close and the time log, which therefore also run after
            // a return or an error.
            StartTimer();
            // Its bool result is not checked here; if the open failed, the command below throws
            // and the catch reports it.
            OpenConnection(connectionString);

            query = Util.StringDeleteLastPart(query, Util.NL(1)); // e.g. eliminate an end of line in a string
            query = Util.StringAppendIfNotPresentAtTheEnd(query, ";");
            // The statement is logged before it runs, so a failing statement sits in the log just
            // above its error line.
            if (LogFile.Instance != null) LogFile.Instance.Write(query,false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            try
            {
                // table_name serves only as the name of the DataSet and its result table; it plays
                // no part in the SQL, so the query may read from any table or view.
                DataSet result = new DataSet(table_name);
                DataTable result_datatable = null;
      
                l_data.SelectCommand = new NpgsqlCommand(query, mConnection);
                // Fill creates the table named table_name inside result, with one column per
                // result column and one row per result row.
                l_data.Fill(result, table_name);

                result_datatable = result.Tables[table_name];
                if (LogFile.Instance != null) LogFile.Instance.Write("--NumberOfRows: " + result_datatable.Rows.Count.ToString(),true);

                // Lets the window process pending messages, so the user interface keeps reacting
                // between the statements of a long run.
                Application.DoEvents();
                return result_datatable;
            }
            catch (Exception exp)
            {
                // On any error the message goes to the log, the user sees the statement and the
                // message in a box, and the caller gets null instead of a table; callers must test
                // for null.
                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message,true);
                String l_vraag = "Error: probleem bij het lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.ExecuteSimpleQuery" + Util.NL(2) +
                                 "Query: " + query + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Runs after both the return and the catch: the command and adapter are disposed
                // and the connection is closed unless StayOpen is set.
                l_data.SelectCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                // Logs the elapsed time with the table label and the statement.
                StopTimer(table_name, query);
            }
            
        }

        //
        // Method ExecuteTest
        public DataTable ExecuteTest(String table_name, String query)
        {
            // Same path as ExecuteSimpleQuery except on failure: the bare catch returns null with
            // no error line in the log and no message box, so a failure looks like any other null
            // result.
            StartTimer();
            OpenConnection(connectionString);

            query = Util.StringDeleteLastPart(query, Util.NL(1)); // e.g. eliminate an end of line in a string
            query = Util.StringAppendIfNotPresentAtTheEnd(query, ";");
            if (LogFile.Instance != null) LogFile.Instance.Write(query,false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            try
            {
                DataSet result = new DataSet(table_name);
                DataTable result_datatable = null;
                l_data.SelectCommand = new NpgsqlCommand(query, mConnection);
                l_data.Fill(result, table_name);
                result_datatable = result.Tables[table_name];
                if (LogFile.Instance != null) LogFile.Instance.Write("--NumberOfRows: " + result_datatable.Rows.Count.ToString(),true);
                Application.DoEvents();
                return result_datatable;
            }
            catch
            {
                return null;
            }
            finally
            {
                l_data.SelectCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer(table_name, query);
            }

        }

        private void StopTimer(string table_name, string query)
        {
            m_timer.Stop();
            if (LogFile.Instance == null) return;

            // ElapsedMilliseconds / 1000 is integer division, so the time is cut to whole seconds:
            // 1999 ms logs as 1, and anything under a second logs as 0.
            LogFile.Instance.Write(string.Format("Time: {0} seconds table {1} query {2}", m_timer.ElapsedMilliseconds / 1000, table_name, query), true);


        }

        private void StartTimer()
        {
            // A new stopwatch on each call, so a measurement never includes time left over from an
            // earlier statement.
            m_timer = new System.Diagnostics.Stopwatch();
            m_timer.Start();

        }

        //
        // Method ExecuteSimpleInsert
        // Assumptions: 
        // the table doesn't have any double quotes in anything other than the table_name
        public int ExecuteSimpleInsert(String insert_statement)
        {
            // Inserts run once, without the retry that ExecuteSimpleUpdate has; a failure is
            // logged, shown and returned as int.MinValue.
            StartTimer();
            OpenConnection(connectionString);

            insert_statement = Util.StringDeleteLastPart(insert_statement, Util.NL(1)); // e.g. eliminate an end of line in a string
            insert_statement = Util.StringAppendIfNotPresentAtTheEnd(insert_statement, ";");
            LogFile.Instance.Write(insert_statement,false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            try
            {
                // The adapter only holds the command here; ExecuteNonQuery runs it directly and
                // returns the number of rows the statement affected.
                l_data.InsertCommand = new NpgsqlCommand(insert_statement, mConnection);
                int l_aantal_geinserte_records = l_data.InsertCommand.ExecuteNonQuery();
                if (LogFile.Instance != null) LogFile.Instance.Write("--Affected rows: " + l_aantal_geinserte_records.ToString(),true);
                
                return l_aantal_geinserte_records;
            }
            catch (Exception exp)
            {
                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message,true);
                String l_vraag = "Error: probleem bij het toevoegen van data aan de database." + Util.NL(2) +
                                 "Boodschap: " + exp.Message + Util.NL(2) +
                                 "Procedure: DataUtil.ExecuteSimpleInsert" + Util.NL(2) +
                                 "Insert statement: " + insert_statement;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // int.MinValue marks failure; a real row count is never negative, so callers can
                // test for it.
                return int.MinValue;
            }
            finally
            {
                l_data.InsertCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer("", insert_statement);
            }
        }

        //
        // Method ExecuteSimpleUpdate
        public int ExecuteSimpleUpdate(String update_statement)
        {
            // Unlike the other execute methods, an update is tried again after a failure, with
            // long waits in between, so a failing update blocks the calling thread for many
            // minutes.
            StartTimer();
            OpenConnection(connectionString);

            update_statement = Util.StringDeleteLastPart(update_statement, Util.NL(1)); // e.g. eliminate an end of line in a string
            update_statement = Util.StringAppendIfNotPresentAtTheEnd(update_statement, ";");
            if (LogFile.Instance != null) LogFile.Instance.Write(update_statement,false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            // Starts at int.MinValue, so the variable only holds a row count once a statement has
            // actually run.
            int aantal_geaffecteerde_records = int.MinValue; 
            try
            {
                // vergaand proces -> proberen tot 5 keer -> dan pas afslag geven
                Boolean lerror = false;
                int lcount = 0;
                int lmaxCount = 5;

                // The loop goes on while the last attempt failed (lerror false) and lcount is at
                // most 5; a success sets lerror true and ends it. Each failure sleeps two minutes
                // and adds one to lcount, so with every attempt failing there are six attempts and
                // six waits, about twelve minutes. The error is logged and shown after the fifth
                // failure, and the sixth attempt still follows.
                while (lerror==false & lcount <= lmaxCount)
                {
                    // Counted as a success until the catch below sets it back to false.
                    lerror = true;
                    try
                    {
                        // A new command is built for each attempt on the same connection.
                        l_data.UpdateCommand = new NpgsqlCommand(update_statement, mConnection);
                        aantal_geaffecteerde_records = l_data.UpdateCommand.ExecuteNonQuery();
                        if (LogFile.Instance != null) LogFile.Instance.Write("--Affected rows: " + aantal_geaffecteerde_records.ToString(), true);
                    }
                    catch (Exception exp)
                    {
                        lerror = false;

                        // Thread.Sleep blocks the calling thread, including the UI thread when
                        // called from a form, and no DoEvents runs while it waits.
                        System.Threading.Thread.Sleep(2 * 60 * 1000);  // telkens 2 min wachten voor een nieuwe poging
                        lcount++;

                        // Only at exactly the fifth failure are the error and stack traces written
                        // and the box shown; a failure at lcount 6 adds nothing further, and the
                        // count stays int.MinValue because the failed attempt never assigned it.
                        if (lcount == lmaxCount)
                        {
                            if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message, true);
                            if (LogFile.Instance != null) LogFile.Instance.Write("--ERRPR: " + exp.StackTrace, true);
                            if (exp.InnerException != null)
                            {
                                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR INNER EXCEPTION: " + exp.InnerException.Message, true);
                                if (LogFile.Instance != null) LogFile.Instance.Write("--ERRPR INNER EXCEPTION: " + exp.InnerException.StackTrace, true);
                            }
                      
                            
                            String l_vraag = "Error: probleem bij het updaten van data in de database." + Util.NL(2) +
                                     "Procedure: DataUtil.ExecuteSimpleUpdate" + Util.NL(2) +
                                     "Update statement: " + update_statement + Util.NL(2) +
                                     "Boodschap: " + exp.Message;
                            MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            aantal_geaffecteerde_records = int.MinValue;  // anders wordt er TRUE voor het resultaat geretourneerd
                        }
                       
                    }
                }
               
                // Either the affected-row count of the successful attempt or int.MinValue when the
                // final attempt failed; a success on the sixth attempt still returns its count
                // after the error box was shown.
                return aantal_geaffecteerde_records;
            }
            finally
            {
                l_data.UpdateCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer("", update_statement);
            }
        }

        //
        //
        public int ExecuteSimpleUpdateUnsafe(String update_statement)
        {
            // Runs one UPDATE inside a transaction with no retry, no error log line and no message
            // box: success commits and returns the row count, and any failure rolls back and
            // returns int.MinValue.
            StartTimer();
            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            NpgsqlTransaction l_transaction = null;
            try
            {
                // Opening happens inside the try here, so a failed open also lands in the catch;
                // under StayOpen the transaction is begun on the shared open connection.
                OpenConnection(connectionString);
                l_transaction = mConnection.BeginTransaction();

                update_statement = Util.StringDeleteLastPart(update_statement, Util.NL(1)); // e.g. eliminate an end of line in a string
                update_statement = Util.StringAppendIfNotPresentAtTheEnd(update_statement, ";");
                if (LogFile.Instance != null) LogFile.Instance.Write(update_statement,false);
                l_data.UpdateCommand = new NpgsqlCommand(update_statement, mConnection);
                int aantal_geaffecteerde_records = l_data.UpdateCommand.ExecuteNonQuery();
                if (LogFile.Instance != null) LogFile.Instance.Write("--Affected rows: " + aantal_geaffecteerde_records.ToString(), true);
                // Commit comes only after the count is logged; an exception from ExecuteNonQuery
                // skips it and the catch rolls back.
                l_transaction.Commit();
                return aantal_geaffecteerde_records;
            }
            catch (Exception)
            {
                // l_transaction is still null when the failure came before BeginTransaction, e.g.
                // while opening, so there is nothing to roll back then.
                if (l_transaction != null) l_transaction.Rollback();
                return int.MinValue;
            }
            finally
            {
                // The null test is needed here because the command is made after the open and the
                // transaction, and either of those may throw first.
                if (l_data.UpdateCommand != null) l_data.UpdateCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer("", update_statement);
            }
        }

        //
        // Method ExecuteSimpleDelete
        public int ExecuteSimpleDelete(String delete_statement)
        {
            // Same pattern as ExecuteSimpleInsert: one attempt, with a failure logged, shown and
            // returned as int.MinValue.
            StartTimer();
            OpenConnection(connectionString);

            delete_statement = Util.StringDeleteLastPart(delete_statement, Util.NL(1)); // e.g. eliminate an end of line in a string
            delete_statement = Util.StringAppendIfNotPresentAtTheEnd(delete_statement, ";");
            if (LogFile.Instance != null) LogFile.Instance.Write(delete_statement,false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            try
            {
                l_data.DeleteCommand = new NpgsqlCommand(delete_statement, mConnection);
                int aantal_geaffecteerde_records = l_data.DeleteCommand.ExecuteNonQuery();
                if (LogFile.Instance != null) LogFile.Instance.Write("--Affected rows: " + aantal_geaffecteerde_records.ToString(),true);
                return aantal_geaffecteerde_records;
            }
            catch (Exception exp)
            {
                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message, true);
                String l_vraag = "Error: probleem bij het deleten van data in de database." + Util.NL(2) +
                                 "Procedure: DataUtil.ExecuteSimpleDelete" + Util.NL(2) +
                                 "Delete statement: " + delete_statement + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return int.MinValue;
            }
            finally
            {
                l_data.DeleteCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer("", delete_statement);
            }
        }
        /// <summary>
        /// Sends the whole script as one command, so several statements separated by semicolons run
        /// in a single round trip. Unlike the other execute methods the text is neither trimmed nor
        /// given a final semicolon, and nothing is returned, so a caller learns of a failure only
        /// through the message box and the log.
        /// </summary>
        public void ExecuteScript(String script)
        {

            StartTimer();
            OpenConnection(connectionString);

            if (LogFile.Instance != null) LogFile.Instance.Write(script, false);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            
            try
            {
                // The command is stored as InsertCommand only so that finally can dispose it; the
                // script may hold any kind of statement.
                l_data.InsertCommand = new NpgsqlCommand(script, mConnection);
                l_data.InsertCommand.ExecuteNonQuery();
                if (LogFile.Instance != null) LogFile.Instance.Write("Script executed", true);
                return ;
            }
            catch (Exception exp)
            {
                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message, true);
                String l_vraag = "Error: probleem bij het deleten van data in de database." + Util.NL(2) +
                                 "Procedure: DataUtil.ExecuteSimpleDelete" + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                l_data.InsertCommand.Dispose();
                l_data.Dispose();
                CloseConnection();
                StopTimer("", script);
            }
        }

        //
        // Method ExecuteSimpleInsertUpdateOrDelete
        public int ExecuteSimpleInsertUpdateOrDelete(String insert_or_update_or_delete_statement)
        {
            // All three targets run the statement the same way with ExecuteNonQuery; they differ
            // in the retry of updates and in their messages. The tests are plain substring tests
            // in this order, so the first keyword found anywhere decides: "UPDATE t SET inserted =
            // 1" contains "insert" and goes to ExecuteSimpleInsert, without retries.
            if (insert_or_update_or_delete_statement.ToLower().Contains("insert"))
            {
                return ExecuteSimpleInsert(insert_or_update_or_delete_statement);
            }
            else if (insert_or_update_or_delete_statement.ToLower().Contains("update"))
            {
                return ExecuteSimpleUpdate(insert_or_update_or_delete_statement);
            }
            else if (insert_or_update_or_delete_statement.ToLower().Contains("delete"))
            {
                return ExecuteSimpleDelete(insert_or_update_or_delete_statement);
            }
            else
            {
                // No keyword found: nothing runs, and int.MinValue comes back, the same value as a
                // failure.
                return int.MinValue;
            }
        }

        //
        //
        public DataTable GetReferenceTableContent(String table_name,
                                                  String id_field_name,
                                                  String description_field_name,
                                                  String language_code_to_add_to_description_field_name = "",
                                                  String condition = "",
                                                  String order_by = "")
        {
            // extra parameter added for Flanders -> tbh names are of the form tbh_name_NL / tbh_name_FR / tbh_name EN
            if (language_code_to_add_to_description_field_name.Trim() != "")
            {
                // Example: tbh_name with code " NL " becomes tbh_name_NL; the code is trimmed, and
                // this suffixed name is also the default sort column.
                description_field_name = description_field_name + "_" + language_code_to_add_to_description_field_name.Trim();
            }

            // The SQL is built by joining the given names and texts as they are, so id_field_name,
            // description_field_name, table_name, condition and order_by must already be valid SQL
            // fragments.
            String query = "SELECT " + id_field_name + ", " + description_field_name + Util.NL(1);
            query = query + " FROM " + table_name + Util.NL(1);
            if (condition != null && condition.Trim() != String.Empty)
                query = query + " WHERE " + condition + Util.NL(1);
            // ORDER BY is always added: order_by when given, otherwise the description column, so
            // the rows come back sorted by their label.
            query += " ORDER BY ";
            if (order_by != null && order_by.Trim() != String.Empty)
                query = query + order_by + Util.NL(1);
            else
                query = query + description_field_name + Util.NL(1);
            // table_name is also the name of the result table; any error reaches the caller as
            // null.
            return ExecuteSimpleQuery(table_name, query);
        }

        //
        //
        public DataTable GetAllData(String table_name, String order_by = "")
        {
            // The rows come back in whatever order the database returns them unless order_by is
            // given; a null or blank order_by adds no ORDER BY.
            String query = "SELECT * FROM " + table_name + Util.NL(1);
            if (order_by != null && order_by.Trim() != String.Empty)
                query = query + " ORDER BY " + order_by + Util.NL(1);
            return ExecuteSimpleQuery(table_name, query);
        }

        //
        // GetDistinctDataTable
        /// Gets a new DataTable with distinct rows from the specified columns.
        /// 
        /// The DataTable to copy the rows from.
        /// The column names from which to get the strings from.
        /// The new copied <see cref="DataTable"/> that has only the specified columns.
        public DataTable DistinctDataTable(DataTable datatable, params string[] columnNames)
        {
            // ToTable with distinct true keeps only the named columns and drops rows equal in all
            // of them; e.g. rows (A,1), (A,1), (B,2) over both columns leave (A,1), (B,2).
            DataTable unsortedDataTable = (datatable.DefaultView.ToTable(true, columnNames));
            // When the sort string is not empty, CopyDataTable goes through Select, so an input
            // without rows yields null here, not an empty table.
            DataTable sortedDataTable   = CopyDataTable(unsortedDataTable, "", Util.ArrayStringToString(columnNames, ", "));
            return sortedDataTable;
        }

        //
        //
        public void TruncateTable(String tablename, bool restart_identity = false)
        {
            // Outside the error-reporting pattern: an exception from TRUNCATE reaches the caller
            // after the connection is closed, and the time is then not logged.
            StartTimer();
            OpenConnection(connectionString);
            try
            {
                String query = "TRUNCATE TABLE " + tablename;
                // RESTART IDENTITY also resets the sequences owned by the table's columns, so new
                // serial ids start again from their start value.
                if (restart_identity)
                    query = query + " RESTART IDENTITY";
                NpgsqlCommand l_command = new NpgsqlCommand(query, mConnection);
                if (LogFile.Instance != null) LogFile.Instance.Write(query,true);
                l_command.ExecuteNonQuery();
                Application.DoEvents();
            }
            finally
            {
                CloseConnection();
            }

            StopTimer(tablename, "(truncate)");
        }

        //
        //
        public int RemoveDuplicates(String tablename, String duplicateFields)
        {
            // found remove_dupl method: http://wiki.postgresql.org/wiki/Deleting_duplicates

            StartTimer();
            OpenConnection(connectionString);

            // Holds the number of deleted rows, which is returned to the caller.
            int l_total = 0;
            String query = "DELETE FROM " + tablename + Util.NL(1);
            try
            {
                // ctid is PostgreSQL's physical row address. For each group of equal
                // duplicateFields the row with the highest ctid is kept and every other row is
                // deleted: three rows sharing the same values lose two, and a row without
                // duplicates is its own group's maximum and stays. GROUP BY puts NULLs together,
                // so two NULLs count as equal.
                query = query + " WHERE ctid NOT IN" + Util.NL(1);
                query = query + " (SELECT MAX(dup.ctid) FROM " + tablename + " AS \"dup\"" + Util.NL(1);
                // duplicateFields is a comma-separated column list placed into the SQL as is.
                query = query + " GROUP BY " + duplicateFields + ")";
                NpgsqlCommand l_command = new NpgsqlCommand(query, mConnection);
                // As in TruncateTable, an error is not caught here: it reaches the caller after
                // the connection is closed, without a time log line.
                l_total = l_command.ExecuteNonQuery();
                Application.DoEvents();
            }
            finally
            {
                CloseConnection();
            }

            StopTimer(tablename, query);

            return l_total;
        }

        //
        //
        public bool CheckColumnExistsInTable(String database_table_name, String column_name)
        {
            // Looks in PostgreSQL's information_schema.columns view; names must match exactly as
            // stored (unquoted identifiers are stored in lower case), and all schemas are
            // searched, so a same-named table in any schema counts.
            String l_query = "SELECT column_name FROM information_schema.columns" + Util.NL(1) +
                             "WHERE table_name='" + EscapeSqlLiteral(database_table_name) + "' AND column_name='" + EscapeSqlLiteral(column_name) + "'";
            // The table name serves here only as the label of the result table.
            DataTable l_table = ExecuteSimpleQuery(database_table_name, l_query);
            // ExecuteSimpleQuery returns null on error, which is reported as not existing.
            if (l_table != null && l_table.Rows.Count > 0)
                return true;
            else
                return false;
        }

        //
        // Util.CheckStringValueExists
        public bool CheckStringValueExists(DataTable dataTable, String filterExpression)
        {
            // Each of these guards returns false before Select runs, so an empty table or an empty
            // filter never counts as a match.
            if (dataTable == null)
                return false;
            if (dataTable.Rows.Count == 0)
                return false;
            if (filterExpression == String.Empty)
                return false;

            // Select evaluates a DataColumn expression, not SQL, over the rows already in memory;
            // an invalid expression throws to the caller.
            DataRow[] retVal = dataTable.Select(filterExpression);

            if (retVal.Length == 0)
                return false;
            else
                return true;

        }

        //
        // Util.CheckStringValueExists
        public bool CheckStringValueExists(DataTable dataTable, String field_name_to_check, String value_to_check)
        {
            // The value is wrapped in single quotes with any embedded quote doubled, so the
            // filter expression stays valid.
            String filterExpression = field_name_to_check + " = " + "\'" + EscapeSqlLiteral(value_to_check) + "\'";
            // Example: field naam and value l'eau give the filter naam = 'l''eau'; the field name
            // itself is used as is.
            return CheckStringValueExists(dataTable, filterExpression);
        }

        //
        // Util.GetFirstDoubleValueOfFirstColumn
        public double GetFirstDoubleValueOfFirstColumn(DataTable dataTable)
        {
            // -99 stands for no value: a null table, no rows, or a first cell that is empty or not
            // a number. A stored -99 looks the same.
            double retVal = -99;
            try
            {
                if (dataTable != null)
                {
                    // Select() with no arguments returns all rows, so the overload below reads the
                    // first row's first cell.
                    retVal = GetFirstDoubleValueOfFirstColumn(dataTable.Select());
                }
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.GetFirstDoubleValueOfFirstColumn" + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;

        }

        //
        // Util.GetFirstDoubleValueOfFirstColumn
        public double GetFirstDoubleValueOfFirstColumn(DataRow[] rows_array)
        {
            double retVal = -99;

            if (rows_array.Length > 0)
            {
                // A DBNull cell becomes "" through ToString and so gives -99 as well.
                String value_as_string = rows_array[0][0].ToString();
                if (value_as_string != "" && Util.CheckIsDouble(value_as_string))
                {
                    retVal = Convert.ToDouble(value_as_string);
                }
            }

            return retVal;
        }
        public int GetFirstIntValueOfFirstColumn(DataTable dataTable)
        {
            // Convert.ToInt32 rounds to the nearest whole number, halves to the even one: 2.5
            // gives 2, 3.5 gives 4, and the -99 sentinel stays -99. A value outside the int range
            // throws OverflowException.
            double retVal = GetFirstDoubleValueOfFirstColumn(dataTable);
            return Convert.ToInt32(retVal);
        }
        public long GetFirstLongValueOfFirstColumn(DataTable dataTable)
        {
            // Same as the int version but for long; CountNumberOfRows reads COUNT(*) through this
            // one, and PostgreSQL returns that count as bigint.
            double retVal = GetFirstDoubleValueOfFirstColumn(dataTable);
            return Convert.ToInt64(retVal);
        }


        public int GetFirstIntValueOfFirstColumn(DataRow[] rows_array)
        {
            // Rows-array version of the same rounding conversion, with the same -99 sentinel.
            double retVal = GetFirstDoubleValueOfFirstColumn(rows_array);
            return Convert.ToInt32(retVal);
        }

        //
        // Util.CopyDataTable
        // Filtering and sorting: http://msdn.microsoft.com/en-us/library/fbk67b6z(v=vs.80).aspx,  http://msdn.microsoft.com/en-us/library/system.data.datacolumn.expression(v=vs.80).aspx
        // Sorting on individual columns: http://www.geekzilla.co.uk/View13EC1063-61FF-4155-AAF5-3351FB13D506.htm
        public DataTable CopyDataTable(DataTable dataTable, String condition = "", String sort = "")
        {
            // deal with empty conditions and sorts

            DataTable retVal;
            try
            {
                // With neither filter nor sort the whole table is copied, schema and rows, and an
                // empty source gives an empty copy.
                if (string.IsNullOrEmpty(condition) && string.IsNullOrEmpty(sort))
                {
                    // no condition and no sort specified
                    retVal = dataTable.Copy();
                }
                else
                {
                    // Select applies the filter and then the sort, e.g. condition "jaar > 2000"
                    // with sort "naam DESC".
                    DataRow[] rows_array = dataTable.Select(condition, sort);
                    // CopyToDataTable throws InvalidOperationException on a source with no rows,
                    // so zero matches return null instead; callers get null both for no match and
                    // for an error.
                    if (rows_array.Length > 0)
                    {
                        retVal = rows_array.CopyToDataTable<DataRow>();
                    }
                    else
                    {
                        retVal = null;
                    }
                }
            }
            catch (Exception exp)
            {
                // A null dataTable, a bad filter or a bad sort all end here.
                String l_vraag = "Error: probleem bij het lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.CopyDataTable" + Util.NL(2) +
                                 "Filterconditie: " + condition + Util.NL(2) +
                                 "Sortering: " + sort + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retVal = null;
            }

            return retVal;

        }


        #endregion

        #region Database methods

        //
        //
        public bool OpenConnection(String DatabaseConnectionString)
        {
            // With StayOpen set and a connection in any state other than Closed, the existing
            // connection is reused; this is what keeps an import run on one connection.
            if (StayOpen && mConnection != null && mConnection.State!=System.Data.ConnectionState.Closed) 
                return true;

            try
            {
                try
                {
                    // Without StayOpen, an earlier connection that is still open is closed before
                    // a new one replaces it, so each call gets a fresh connection; an
                    // ObjectDisposedException from the old one is ignored because it is replaced
                    // anyway.
                    if (mConnection != null && mConnection.State != System.Data.ConnectionState.Closed)
                        mConnection.Close();
                }
                catch (ObjectDisposedException)
                {
                }
                // Npgsql pools connections by default, so opening a new NpgsqlConnection usually
                // reuses a pooled physical connection.
                mConnection = new NpgsqlConnection(DatabaseConnectionString);
                mConnection.Open();
                Application.DoEvents();
                return true;
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij connecteren met de database." + Util.NL(2) +
                                 "ConnectionString: " + DatabaseConnectionString + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // false tells the caller the open failed; the message box has already been shown
                // by then.
                return false;
            }
        }
        //
        //
        public void CloseConnection()
        {
            // With StayOpen set this does nothing, so the connection stays open until StayOpen is
            // false and CloseConnection is called again.
            if (StayOpen)
                return;

            try
            {
                Application.DoEvents();
                mConnection.Close();
                Application.DoEvents();
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij sluiten van de connectie met de database." + Util.NL(2) +
                                 "Procedure: DataUtil.CloseConnection" + Util.NL(2) +
                                 "ConnectionString: " + mConnection.ConnectionString + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Reads or replaces the shared connection directly; a replaced one is what the next call
        /// closes or, under StayOpen, reuses while it is not Closed.
        /// </summary>
        public NpgsqlConnection Connection { get => mConnection; set => mConnection = value; }

        // Manage Database Combo
        public void LoadComboBox(ComboBox combo, DataTable source_datatable, 
                                 bool includeNotSelected = true, 
                                 bool includeSlash       = false,
                                 string columnNameValueMember = "",
                                 string columnNameDisplayMember = "")
        // columnNameValueMember    = "" => de te gebruiken value member = eerste kolom in source_datatable
        //                          <> "" => wel degelijk uitzoeken welke ValueMember er in de source_datatable zit
        // columnNameDisplayMember  = "" => de te gebruiken display member = tweede kolom in source_datatable
        //                         <> "" => wel degelijk uitzoeken welke DisplayMember er in de source_datatable zit
        // beide: andere extra benodigd voor tbh referanties op afdeling omgeving: er staat nu thb_code_NL in source_datatable maar thb_code wordt gevraagd
        {
            
            
            DataTable dt;
            // The rows added below go into a copy, so the caller's table stays unchanged; when no
            // rows are added the source itself is bound.
            if (includeNotSelected || includeSlash)
            {
                dt = source_datatable.Copy();
            }
            else
            {
                dt = source_datatable;
            }
            
            combo.DataSource    = dt;
            // The value member defaults to the first column and the display member to the second;
            // a given name must exist, or the indexer yields null and reading ColumnName throws.
            if (string.IsNullOrEmpty(columnNameValueMember))
                combo.ValueMember   = dt.Columns[0].ColumnName;
            else
                combo.ValueMember   = dt.Columns[columnNameValueMember].ColumnName;

            if (string.IsNullOrEmpty(columnNameDisplayMember))
                combo.DisplayMember = dt.Columns[1].ColumnName;
            else
                combo.DisplayMember = dt.Columns[columnNameDisplayMember].ColumnName;


            // The "/" row is inserted at index 0 first, and the not-selected row below is then
            // inserted at 0 before it, so the order becomes: blank row, "/" row, data rows.
            if (includeSlash)
            {
                // opmaak bij nie(t) selecteren (lege regel bovenaan combo)
                DataRow dr = dt.NewRow();
                dr[0]      = "/";
                if (dr[0].GetType() == typeof(int))
                {
                    dr[0] = -2;
                }
                else
                {
                    dr[0] = "/";
                }

                dr[1] = "/";
                dt.Rows.InsertAt(dr, 0);
            }

            if (includeNotSelected)
            {
                // opmaak bij nie(t) selecteren (lege regel bovenaan combo)
                DataRow dr = dt.NewRow();
                // The new row's first cell holds the column's DefaultValue, which is DBNull when
                // none is set, so the int test is true only for a column whose default is an int;
                // the placeholder key is then -1, otherwise the text "-1".
                if (dr[0].GetType() == typeof(int))
                {
                    dr[0] = -1;
                }
                else
                {
                    dr[0] = "-1";
                }

                // An empty label, so the top line of the list shows blank.
                dr[1] = "";
                dt.Rows.InsertAt(dr, 0);
            }


            // na alles toewijzen wat te tooen aan indexnummer (combo.SelectedIndex) 
            // index - nummer bepaalt wat er in combobox getoond wordt
            if (dt.Rows.Count > 0)
            {
                // Index 0 selects the blank not-selected row; -1 leaves no item selected. Nothing
                // is set when the table has no rows at all.
                if (includeNotSelected)
                {
                    combo.SelectedIndex = 0; // niet geslecteerd = default = index - nummer 0
                }
                else
                {
                    combo.SelectedIndex = -1; // niets geselecteerd
                }
  
            }
        }

        public void LoadListBox(ListBox list, DataTable source, string columnNameValueMember = "", string columnNameDisplayMember = "")
        {
            // As in LoadComboBox, the first two columns are the default value and display members,
            // and a named column must exist in source.
            list.DataSource     = source;
            if (string.IsNullOrEmpty(columnNameValueMember))
                list.ValueMember = source.Columns[0].ColumnName;
            else
                list.ValueMember = source.Columns[columnNameValueMember].ColumnName;

            if (string.IsNullOrEmpty(columnNameDisplayMember))
                list.DisplayMember = source.Columns[1].ColumnName;
            else
                list.DisplayMember = source.Columns[columnNameDisplayMember].ColumnName;
        }

        public void LoadCheckedListBox(CheckedListBox list, DataTable source)
        {
            list.DataSource = source;
            // A null source still clears the binding, but the member names are then left as they
            // were.
            if (source != null)
            {
                list.ValueMember = source.Columns[0].ColumnName;
                list.DisplayMember = source.Columns[1].ColumnName;
            }
        }

        // Manage Database Table
        public void LoadDataGridView(DataGridView dgv, object source)
        {
            // Mono binds a grid again when its handle is made and then loses the column settings the
            // caller makes after this (a DataTable or a BindingSource): the grid gets its handle first.
            IntPtr handle = dgv.Handle;
            dgv.DataSource = source;
        }

        public void ClearDataGridView(DataGridView dgv)
        {
            // Mono paints a grid scrolled to the right from that column on, also once its columns are gone: back to the first column first (through its first cell, or without rows through Mono's own field, which no public member sets).
            if (dgv.RowCount > 0) dgv.CurrentCell = dgv[0, 0];
            else typeof(DataGridView).GetField("first_col_index", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(dgv, 0);
            // Setting DataSource to null unbinds the grid, which removes its rows and the columns
            // generated from the source.
            dgv.DataSource = null;
        }

        public long CountNumberOfRows(string table_name, string condition = "", string inner_join_statement = "")
        {
            String l_query;
            long retVal = 0;

            // The count is labelled NumberOfRows, and only its first cell is read.
            l_query = "SELECT COUNT(*) AS \"NumberOfRows\"" + Util.NL(1);
            l_query = l_query + " FROM " + table_name + Util.NL(1);
            // inner_join_statement is the text that follows INNER JOIN, e.g. "b ON b.id = a.b_id";
            // condition is placed after WHERE as is.
            if (inner_join_statement != "")
                l_query = l_query + " INNER JOIN " + inner_join_statement + Util.NL(1);
            if (condition != "")
                l_query = l_query + " WHERE " + condition;

            // A query that contains cancel_insert anywhere, whether in the table name, the join or
            // the condition, is not run and counts as 0.
            if (l_query.Contains("cancel_insert") == false)
            {
                DataTable data_table = ExecuteSimpleQuery(table_name, l_query);
                retVal = GetFirstLongValueOfFirstColumn(data_table);
                // -99 means no number came back, e.g. the query failed and gave null; it is
                // reported as 0, since a real count is never negative.
                if (retVal == -99)
                    retVal = 0;
            }
            else
            {
                LogFile.Instance.Write("--Query contains 'cancel_insert' thereby Count: 0",true);
            }

            if (LogFile.Instance != null) LogFile.Instance.Write("--Count: " + retVal.ToString(), true);

            return retVal;


        }
        #endregion

        #region Query methods
        /// <summary>
        /// Joins two WHERE fragments with AND, skipping an empty side: ("a = 1", " b = 2 ") gives
        /// "a = 1 AND b = 2", and ("", "b = 2") gives "b = 2". Only to_add is trimmed in the joined
        /// case, and a null argument throws.
        /// </summary>
        public String AddToQueryCondition(String condition, String to_add)
        {
            String query_condition = "";
            if (condition.Trim() == "")
                query_condition = to_add.Trim();
            else if (to_add.Trim() == "")
                query_condition = condition.Trim();
            else
                query_condition = condition + " AND " + to_add.Trim();
            return query_condition;

        }

        private static String EscapeSqlLiteral(String value)
        {
            // Doubles each single quote so the value stays inside one quoted literal: l'eau
            // becomes l''eau. The same doubling holds in DataTable filter expressions, where it is
            // used too; null is passed through.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Util.class.cs
        //
        // Util.GetColumnStringValue
        public String GetColumnStringValue(DataTable dataTable, String condition, String columnName, String language_code_to_add_to_column_name = "")
        {
            String retVal = "";
            try
            {
                // An empty condition or column name gives "" at once, with no lookup.
                if (dataTable != null && condition != "" && columnName != "")
                {
                    DataRow[] rows_array = dataTable.Select(condition);
                    if (rows_array.Length > 0)
                    {
                        // extra parameter added for Flanders -> tbh names are of the form tbh_name_NL / tbh_name_FR / tbh_name EN
                        if (language_code_to_add_to_column_name.Trim() != "")
                        {
                            // The suffix is added without trimming here, unlike in
                            // GetReferenceTableContent: tbh_name with NL reads the column
                            // tbh_name_NL.
                            columnName = columnName + "_" + language_code_to_add_to_column_name;
                        }

                        // Only the first matching row is read, and DBNull gives "". A column name
                        // that does not exist throws and ends in the catch below, which also
                        // returns "".
                        retVal = rows_array[0][columnName].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.GetStringColumnValue" + Util.NL(2) +
                                 "Condition = " + condition + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;
        }
        public String GetColumnStringValue(DataTable dataTable, String id_field_name, int id_field_value, String columnName, String language_code_to_add_to_column_name = "")
        {

            // Builds the filter id_field_name=5 for id 5; an empty field name gives "".
            if (id_field_name != "")
                return GetColumnStringValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName, language_code_to_add_to_column_name);
            else
                return "";
        }


        //
        // Util.GetColumnIntValue
        public int GetColumnIntValue(DataTable dataTable, String condition, String columnName)
        {
            String value_as_string = GetColumnStringValue(dataTable, condition, columnName);
            // -99 is returned for no row, an empty cell or text that is not an integer, so a
            // stored -99 cannot be told apart from these.
            if (value_as_string != "" && Util.CheckIsInteger(value_as_string))
            {
                return Convert.ToInt32(value_as_string);
            }

            return -99;
        }
        public int GetColumnIntValue(DataTable dataTable, String id_field_name, int id_field_value, String columnName)
        {
            if (id_field_name != "")
                return GetColumnIntValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            else
                return -99;
        }

        //
        // Util.GetColumnDoubleValue
        public double GetColumnDoubleValue(DataTable dataTable, String condition, String columnName)
        {
            String value_as_string = GetColumnStringValue(dataTable, condition, columnName);
            // Same sentinel rule as GetColumnIntValue, applied to doubles.
            if (value_as_string != "" && Util.CheckIsDouble(value_as_string))
            {
                return Convert.ToDouble(value_as_string);
            }

            return -99;
        }
        public double GetColumnDoubleValue(DataTable dataTable, String id_field_name, int id_field_value, String columnName)
        {
            if (id_field_name != "")
                return GetColumnDoubleValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            else
                return -99;
        }
        public double GetColumnDoubleValue(DataTable dataTable, String id_field_name, String id_field_value, String columnName)
        {
            // The value is quoted as text, e.g. code='A1', for a string key column.
            if (id_field_name != "")
                return GetColumnDoubleValue(dataTable, id_field_name + "=" + "\'" + id_field_value + "\'", columnName);
            else
                return -99;
        }

        //
        // Util.SearchIdValue
        // zoek id van record waar lookup_field_name/lookup_fields_list gelijk is met search_value
        public int SearchIdValue(DataTable dataTable, String id_field_name, List<String> lookup_fields_list, String search_value)
        {
            if (id_field_name != "" && lookup_fields_list != null && search_value != "")
            {
                // Both sides get the same normalising: trimmed, lower case, spaces and dots
                // removed, é made e. "St. Étienne" and "st etienne" both become stetienne and
                // match.
                search_value = search_value.Trim().ToLower().Replace(" ", "").Replace(".", "").Replace("é", "e");
                foreach (DataRow row in dataTable.Rows)
                {
                    // The id is read with Convert.ToInt16, so an id above 32767 or below -32768
                    // throws OverflowException, and a DBNull id throws as well; it is read before
                    // any field is compared.
                    int retval = Convert.ToInt16(row[id_field_name]);
                    foreach (string lookup_field_name in lookup_fields_list)
                    {
                        // The first row in table order with any listed field matching wins; no
                        // match, or a blank search value, gives -99.
                        if (search_value == row[lookup_field_name].ToString().Trim().ToLower().Replace(" ", "").Replace(".", "").Replace("é", "e"))
                            return retval;
                    }
                }

                return -99;
            }

            return -99;
        }
        public int SearchIdValue(DataTable dataTable, String id_field_name, String lookup_field_name, String search_value)
        {
            // A one-field list, so the list version does the work.
            List<String> lookup_fields_list = new List<String>();
            lookup_fields_list.Add(lookup_field_name);
            return SearchIdValue(dataTable, id_field_name, lookup_fields_list, search_value);
        }

        //
        // Util.MaxId
        private int MaxId(DataTable dataTable, String id_field_name)
        {
            int nummer;

            int maxId = -99;

            // DBNull ids are skipped, and -99 comes back for a null table, an empty field name or
            // no rows. Starting at -99 also means ids at or below -99 never raise the maximum.
            if (dataTable != null && id_field_name != String.Empty && dataTable.Rows.Count != 0)
            {
                foreach (DataRow rij in dataTable.Rows)
                {
                    if (rij[id_field_name] != System.DBNull.Value)
                    {
                        nummer = Convert.ToInt32(rij[id_field_name]);

                        if (nummer > maxId)
                            maxId = nummer;
                    }
                }
            }
            return maxId;
        }

        //
        // Util.GetNewId
        // gebaseerd op eigen aangemaakte dataTable
        public int GetNewId(DataTable dataTable, String id_field_name)
        {
            // Example: ids 3, 7 and DBNull give 8; no usable ids at all give 1.
            int maxId = MaxId(dataTable, id_field_name);

            if (maxId != -99)
                return maxId + 1;
            else
                return 1;
        }

        //
        // Util.GetNewId
        // gebaseerd op gehele database tabel
        public int GetNewId(String table_name, String id_field_name)
        {
            // MAX yields one row, with NULL for an empty table, which MaxId skips, so an empty
            // table gives id 1; a failed query (null table) also gives 1.
            String query = "SELECT MAX(" + id_field_name + ") AS \"max_id\" FROM " + table_name;
            DataTable dataTable = ExecuteSimpleQuery(table_name, query);
            return GetNewId(dataTable, "max_id");
        }

        //
        // Util.GetLastId
        // gebaseerd op gehele database tabel
        public int GetLastId(String table_name, String id_field_name)
        {
            // Unlike GetNewId, nothing is added: an empty table or a failed query gives -99.
            String query = "SELECT MAX(" + id_field_name + ") AS \"max_id\" FROM " + table_name;
            DataTable dataTable = ExecuteSimpleQuery(table_name, query);
            return MaxId(dataTable, "max_id");
        }

        //
        // Util.GetColumnBoolValue
        public bool GetColumnBoolValue(DataTable dataTable, String condition, String columnName)
        {
            String value_as_string = GetColumnStringValue(dataTable, condition, columnName);
            // Convert.ToBoolean accepts only "True" or "False" in any case; "" from a missing row
            // or DBNull is read as false.
            if (value_as_string == "")
                return false;
            // A FormatException from any other text is not caught here and reaches the caller.
            return Convert.ToBoolean(value_as_string);
        }

        public bool GetColumnBoolValue(DataTable dataTable, String id_field_name, int id_field_value, String columnName)
        {
            if (id_field_name != "")
                return GetColumnBoolValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            else
                return false;
        }

        //
        // Util.GetColumnAllIntValues
        public List<int> GetColumnAllIntValues(DataTable dataTable, String columnName, String condition = "", String sort = "")
        {
            List<int> retVal = new List<int>();
            try
            {
                if (dataTable != null && columnName != "")
                {
                    // Without a sort the values come out in ascending order of the column itself.
                    if (sort == "")
                        sort = columnName;
                    DataRow[] rows_array = dataTable.Select(condition, sort);
                    foreach (DataRow row in rows_array)
                    {
                        String value_as_string = row[columnName].ToString();
                        // Empty cells and text that is not an integer are skipped, so the list can
                        // be shorter than the number of matching rows.
                        if (value_as_string != "" && Util.CheckIsInteger(value_as_string))
                        {
                            retVal.Add(Convert.ToInt32(value_as_string));
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.GetColumnAllIntValues" + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                // Values gathered before an error stay in the returned list.
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;

        }

        //
        // Util.GetColumnAllStringValues
        public List<String> GetColumnAllStringValues(DataTable dataTable, String columnName, String condition = "", String sort = "")
        {
            List<String> retVal = new List<String>();
            try
            {
                if (dataTable != null && columnName != "")
                {
                    if (sort == "")
                        sort = columnName;
                    DataRow[] rows_array = dataTable.Select(condition, sort);
                    foreach (DataRow row in rows_array)
                    {
                        // A DBNull cell adds an empty string, so every matching row adds exactly
                        // one entry.
                        retVal.Add(row[columnName].ToString());
                    }
                }
            }
            catch (Exception exp)
            {
                String l_vraag = "Error: probleem bij lezen van de database." + Util.NL(2) +
                                 "Procedure: DataUtil.GetColumnAllStringValues" + Util.NL(2) +
                                 "Boodschap: " + exp.Message;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;

        }
        //
        // Util.GetSum
        // Beide gebruikt in bv. Sim->CMS->tabblad 2. Ranking Tegenover Kromme Bomen
        // Retourneertwaarde: de som van alle waarden uit columnName in een dataTable (start vanaf 0 en +/- alle records)
        // columnName moet DECIMAL zijn
        public double GetSum(DataTable dataTable, String columnName, String condition = "")
        {
            double retVal = 0;

            if (dataTable != null && columnName != String.Empty && dataTable.Rows.Count != 0)
            {
                // An empty condition makes Select return all rows. DBNull cells are skipped: 1.5,
                // DBNull and 2 sum to 3.5. No table, no rows or no column name give 0.
                DataRow[] rows_array = dataTable.Select(condition);
                foreach (DataRow row in rows_array)
                {
                    if (row[columnName] != System.DBNull.Value)
                        retVal += Convert.ToDouble(row[columnName]);
                }
            }

            return retVal;

        }
        #endregion

        #region Util.Export
        public void ExportToCSV(DataTable dataTable, String file_path, String separator = ",", ProgressBar pb = null)
        {
            if (dataTable == null)
                return;

            if (pb != null)
            {
                pb.Value = 0;
                // The bar counts one step per data row; the header line does not count.
                pb.Maximum = dataTable.Rows.Count;
                pb.Visible = true;
                System.Windows.Forms.Application.DoEvents();
            }

            // The whole file is built in memory and then written at once by File.WriteAllText,
            // which replaces an existing file.
            StringBuilder sb = new StringBuilder();
            //Columns
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                sb.Append(dataTable.Columns[i].ColumnName);
                // The separator goes between values and a lone \n ends each line, the header line
                // included; values are written as their ToString() text, without quotes.
                sb.Append(i == dataTable.Columns.Count - 1 ? "\n" : separator);
            }

            // Data
            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // DBNull is written as an empty field; numbers and dates use the current
                    // culture's format.
                    sb.Append(row[i].ToString());

                    sb.Append(i == dataTable.Columns.Count - 1 ? "\n" : separator);
                }

                if (pb != null)
                {
                    if (pb.Value < pb.Maximum)
                        pb.Value += 1;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            // Create and save
            File.WriteAllText(file_path, sb.ToString());
            if (pb != null)
                pb.Value = pb.Maximum;
        }
        #endregion

        #region Util.Convert
        //
        // Util.ConvertListOfStringsToDataTable
        // Note: nu wordt bij een kolomnaam steeds het string telkens opgehoogd: ?1 enz.
        // Eventueel andere implementatiemogelijkheid: bij datarij met meer elementen dan kolommen wordt uitgegaan van onbekende kollommen en
        // wordt een nieuwe kolom toegevoegd aan  het resultaat van de csv-file
        public DataTable ConvertListOfStringsToDataTable(List<String> string_list, char[] separators)
        {
            // string_list must hold at least the header line; an empty list makes the index below
            // throw ArgumentOutOfRangeException.
            DataTable dataTable = new DataTable();

            // The first line gives the column names; empty names are skipped. In a data line an
            // empty field keeps its place, so "a,,c" yields three fields; only the line end
            // (\r, \n) is cut off first.
            foreach (String value in string_list[0].Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                // Util.StringToColumnName turns each header text into the column name; columns
                // added this way hold strings.
                dataTable.Columns.Add(Util.StringToColumnName(value));
            }

            // Grows as lines with more fields add columns, so later lines are compared against the
            // widened table.
            int lNumberOfColumns = dataTable.Columns.Count;
            int extraColumns = 0;
            for (int i = 1; i < string_list.Count; i++)
            {
                String[] lStrings = string_list[i].TrimEnd('\r', '\n').Split(separators, StringSplitOptions.None);
                if (lStrings.Length > lNumberOfColumns)
                {
                    // Example: with 3 header columns a line of 5 fields adds ?1 and ?2; a later
                    // line of 6 fields adds ?3, because extraColumns counts across all lines.
                    int lverschil = lStrings.Length - lNumberOfColumns;
                    for (int j = 1; j <= lverschil; j++)
                    {
                        lNumberOfColumns++;
                        extraColumns++;
                        dataTable.Columns.Add("?" + extraColumns.ToString());
                    }
                }     
                // A line with fewer fields than columns fills only the first columns; the rest
                // stay DBNull.
                dataTable.Rows.Add(lStrings);
            }

            return dataTable;
        }
        #endregion

        #region Util.Tables

        public List<string> TableColumnNames(string table_name)
        {
            List<string> res = new List<string>();
            // LIMIT 1 keeps the transfer to at most one row, since only the column names of the
            // result are read; a failed query gives an empty list.
            string l_query = "SELECT * FROM " + table_name + " LIMIT 1";
            DataTable result = ExecuteSimpleQuery(table_name, l_query);
            if (result != null)
            {
                foreach (DataColumn l_column in result.Columns)
                {
                    res.Add(l_column.ColumnName);
                }
            }

            return res;
        }
        #endregion

        #region Util.Datatable
        //
        // Util.DataTableRoundDoubleValues
        // convert_null_to_zero indien nodig toegevoegd aan Util_library op 04/11/2014 voor SimBasic)
        public DataTable DataTableRoundDoubleValues(DataTable dataTable, int number_of_digits, Boolean convert_null_to_zero, params string[] columnNames)
        { 
            // Negative digits or no column names leave the table untouched; the same instance is
            // returned in every case, and otherwise it is changed in place.
            if (number_of_digits < 0 || columnNames.Length == 0)
                 return dataTable;

            if (dataTable == null)
                return dataTable;
            if (dataTable.Rows.Count == 0)
                return dataTable;

            foreach (DataRow row in dataTable.Rows)
            {
                foreach (string columnName in columnNames)
                {
                    // With convert_null_to_zero, DBNull and empty cells become 0 before any
                    // rounding; without it they are left as they are. Text that is not a number is
                    // left alone in both modes.
                    if (convert_null_to_zero)
                    {
                        if (row[columnName] == System.DBNull.Value)
                        {
                            row[columnName] = 0;
                        }
                        else if (row[columnName].ToString() == "")
                        {
                            row[columnName] = 0;
                        }
                        else if (Util.CheckIsDouble(row[columnName].ToString()))
                        {
                            // Math.Round rounds halves to the even digit by default: 2.345678 with
                            // 2 digits gives 2.35, and 0.125 gives 0.12.
                            row[columnName] = Math.Round(Convert.ToDouble(row[columnName]), number_of_digits);
                        }
                    }
                    else
                    {
                        if (row[columnName] != System.DBNull.Value && 
                            row[columnName].ToString() != "" &&
                            Util.CheckIsDouble(row[columnName].ToString()))
                        {
                            row[columnName] = Math.Round(Convert.ToDouble(row[columnName]), number_of_digits);
                        }
                    }

                }
            }

            return dataTable; 
        }
        #endregion

        #region Sim-plmntconclusies
        public void VerwijderOverbodigePixels()
        {
            // conclusies aangemaakt voor beheerobjecten die nog niet in het PLMNT stonden of toegewezen waren aan een wisselvlaktype
            // in PLMNT waren pixels toegekend aan beheerobjecten waar geen wisselvlaktype fot bevestigd kenmerk of goed bevestigd was
            // daarom worden de pixels verwijderd waar de x en y coordinaat op null staan

            string query = "delete from pixel where pxl_x is null or pxl_y is null;";
            // Goes through ExecuteSimpleDelete, so the delete is logged and a failure shown; the
            // number of deleted rows is not used.
            ExecuteSimpleDelete(query);

        }
   #endregion


        //
        // VbMethode: csitCore.csitToonDatagridViewTabel
        // De DataRow is niet steeds aanwezig, sowieso geen verschil tussen MinValue -- en geen id (beide in ons systeem gelijk aan -99)
        public bool CheckIdExists(String tabel, String idKolom, int id)
        {
            // The id is written into the SQL as a number, e.g. where id = 12.
            String query = "select " + idKolom +" from " + tabel +" where " + idKolom + " = " + id.ToString();
            DataTable dataTable = ExecuteSimpleQuery(tabel, query);
            // A failed query returns null, which is reported as not existing.
            if (dataTable != null && dataTable.Rows.Count > 0)
                return true;
            else
                return false;
        }

        //
        // VbMethode: csitCore.csitToonDatagridViewTabel
        // De DataRow is niet steeds aanwezig, sowieso geen verschil tussen MinValue -- en geen id (beide in ons systeem gelijk aan -99)
        public bool CheckRowValueExists(String tabel, String idKolom, String kolom , string value)
        {
            // LIKE makes % and _ in value act as wildcards, so A_1 also matches AB1; without them
            // it is an exact, case-sensitive match.
            String query = "select " + idKolom + " from " + tabel + " where " + kolom + " like '" + EscapeSqlLiteral(value) +"'";
            DataTable dataTable = ExecuteSimpleQuery(tabel, query);
            if (dataTable != null && dataTable.Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// True indien bestaat
        public bool CheckIfColumnExists(string table, string kolom)
        {
            String query = "select column_name from information_schema.columns where table_name = '" + EscapeSqlLiteral(table) + "' and column_name = '" + EscapeSqlLiteral(kolom) + "';" ;
            // The first argument only names the result table, so its spelling has no effect on the
            // lookup.
            DataTable dataTable = ExecuteSimpleQuery("information_scheme.columns", query);
            if (dataTable != null && dataTable.Rows.Count > 0)
                return true;
            else
                return false;
        }
        /// True indien bestaat
        public bool CheckIfTableExists(string table)
        {
            // Matches the table name across all schemas; views are listed in
            // information_schema.tables too.
            String query = "select * from information_schema.tables where table_name = '" + EscapeSqlLiteral(table) + "';";
            DataTable dataTable = ExecuteSimpleQuery("information_scheme.tables", query);
            if (dataTable != null && dataTable.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// Verplaatst de weergave van een kolom in een DataGridView naar de opgegeven positie
        public DataGridView VerplaatsKolomNaarPosistie(DataGridView view, String column, int index)
        {
            if (view.Columns.Contains(column))
            {
                // DisplayIndex moves only the shown position; the column's index in Columns and
                // the bound data stay the same. A missing column name does nothing.
                view.Columns[column].DisplayIndex = index;
            }
            return view;
        }
        /// Verplaatst een kolom in een DataTable naar de opgegeven positie
        public DataTable VerplaatsKolomNaarPositie(DataTable table, String column, int index)
        {
            if (table.Columns.Contains(column))
            {
                // SetOrdinal moves the column itself and shifts the ordinals of the columns
                // between the old and new place; an index outside 0 to Columns.Count - 1 throws
                // ArgumentOutOfRangeException.
                table.Columns[column].SetOrdinal(index);
            }
            return table;
        }

        public int DataTableToDatabaseTable(DataTable datatable)
        {
            StartTimer();
            // The shared connection is opened, but the inserts run on a separate connection made
            // below.
            OpenConnection(connectionString);

            NpgsqlDataAdapter l_data = new NpgsqlDataAdapter();
            try
            {
                // using closes this connection on every exit path, the return below included.
                using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
                {
                    connection.Open();

                    // The count is taken up front and reported only once every row is in; each
                    // INSERT commits on its own, so rows inserted before a failure stay in the
                    // table.
                    int l_aantal_geinserte_records = datatable.Rows.Count;
                    foreach (DataRow row in datatable.Rows)
                    {
                        List<DbParameter> parameters = new List<DbParameter>();
                        // One parameter per column, named @p0, @p1 and so on by position; DBNull
                        // cells are sent as NULL.
                        for (int i = 0; i < datatable.Columns.Count; i++)
                            parameters.Add(new NpgsqlParameter(String.Format("@p{0}", i), row[i]));

                        string parms = string.Join(", ", parameters.Select(p => p.ParameterName));

                        // No column list is given, so the DataTable's column order must match the
                        // target table's: three columns give INSERT INTO t VALUES (@p0, @p1, @p2),
                        // with TableName as the target table.
                        NpgsqlCommand command = new NpgsqlCommand(String.Format("INSERT INTO " + datatable.TableName.ToString() + " VALUES ({0})", parms), connection);
                        command.Parameters.AddRange(parameters.ToArray());
                        command.ExecuteNonQuery();
                    }

                    if (LogFile.Instance != null) LogFile.Instance.Write("--Affected rows: " + l_aantal_geinserte_records.ToString(), true);

                    return l_aantal_geinserte_records;
                }
            }
            catch (Exception exp)
            {
                if (LogFile.Instance != null) LogFile.Instance.Write("--ERROR: " + exp.Message, true);
                String l_vraag = "Error: probleem bij het toevoegen van data aan de database." + Util.NL(2) +
                                 "Boodschap: " + exp.Message + Util.NL(2) +
                                 "Procedure: DataUtil.ExecuteSimpleInsert" + Util.NL(2) +
                                 "Insert statement: " + datatable.TableName;
                MessageBox.Show(l_vraag, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // int.MinValue marks failure, as in ExecuteSimpleInsert.
                return int.MinValue;
            }
            finally
            {
                // CloseConnection closes the shared connection opened at the start; the insert
                // connection has already been closed by using.
                l_data.Dispose();
                CloseConnection();
                StopTimer("", datatable.TableName);
            }
        }

    }
}
