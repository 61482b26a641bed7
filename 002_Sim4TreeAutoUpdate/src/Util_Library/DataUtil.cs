using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Npgsql;
using NpgsqlTypes;
using System.Data.SqlClient;
using System.Diagnostics;
using Sim4Tree.Classes;





namespace Util_Library
{
    /// <summary>
    /// Class with data access to PostGIS/PostgreSQL databases.
    /// It works with functions of the Npgsql library, see: http://npgsql.org/api/index.html
    /// A DataTable is used as native data format.
    /// </summary>
    /// <remarks>
    /// A shared instance of this class is available through the Instance property.
    /// </remarks>
    public class DataUtil
    {
        //---------------------------------------------------------------------
        //START: variables and classes
        //---------------------------------------------------------------------

        private static readonly DataUtil instance = new DataUtil();
        private string connectionString;
        private NpgsqlConnection mConnection = null;
        private Stopwatch m_timer = new Stopwatch();
        public bool StayOpen = false;

        //---------------------------------------------------------------------
        //EINDE: variables and classes
        //---------------------------------------------------------------------

        /// <summary>
        /// Initialise connection string based on the configured database connection string
        /// </summary>
        public DataUtil()
        {
            // Initialise Connection String
            connectionString = Config.Instance.Create_Database_ConnectionString;
        }

        //---------------------------------------------------------------------
        //START: Queries
        //---------------------------------------------------------------------

        /// <summary>
        /// Executes a simple query.
        /// </summary>
        /// <param name="table_name">table to get data from according to the schema in the database, e.g.: schema.table</param>
        /// <param name="query">the complete query</param>
        /// <returns>resulting DataTable of the query</returns>
        public DataTable ExecuteSimpleQuery(string table_name, string query)
        {
            //Initialize
            StartTimer();

            // RELOAD CONNECTION STRING AFTER SETTINGS MIGHT HAVE BEEN CHANGED. 
            connectionString = Config.Instance.Create_Database_ConnectionString;

            // Connect to database
            OpenConnection(connectionString);

            // Execute query
            query = Util.StringDeleteLastPart(query, Util.NL(1));  //remove new line characters
            query = Util.StringAppendIfNotPresentAtTheEnd(query, ";");
            if (LogFile.Instance != null)
            {
                LogFile.Instance.Write(query, false);  //don't show the query to MessageForm, doesn't seem to work properly
            }

            //Query the database
            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                DataSet myDataSet = new DataSet(table_name);
                DataTable myDataTable = null;
                npgsqlDataAdapter.SelectCommand = new NpgsqlCommand(query, mConnection);
                npgsqlDataAdapter.Fill(myDataSet, table_name);
                myDataTable = myDataSet.Tables[table_name];

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--NumberOfRows: " + myDataTable.Rows.Count.ToString(), true);
                }
                Application.DoEvents();

                return myDataTable;
            }
            catch (Exception e)
            {
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--ERROR: " + e.Message, true);
                }
                MessageBox.Show("Error: probleem bij het lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.ExecuteSimpleQuery" + Util.NL(2) +
                                "Query: " + query + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }
            finally
            {
                npgsqlDataAdapter.SelectCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer(table_name, query);
            }
        }

        /// <summary>
        /// Executes a simple query without showing an error message when the query fails.
        /// </summary>
        /// <param name="table_name">table to get data from according to the schema in the database, e.g.: schema.table</param>
        /// <param name="query">the complete query</param>
        /// <returns>resulting DataTable of the query, or NULL if the query fails</returns>
        public DataTable ExecuteTest(string table_name, string query)
        {
            //Initialize
            StartTimer();

            // Connect to database
            connectionString = Config.Instance.Create_Database_ConnectionString;
            OpenConnection(connectionString);

            // Execute query
            query = Util.StringDeleteLastPart(query, Util.NL(1));  //remove new line characters
            query = Util.StringAppendIfNotPresentAtTheEnd(query, ";");
            
            if (LogFile.Instance != null)
            {
                LogFile.Instance.Write(query, false);  //don't show the query to MessageForm, doesn't seem to work properly
            }

            //Query the database
            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                DataSet myDataSet = new DataSet(table_name);
                DataTable myDataTable = null;
                npgsqlDataAdapter.SelectCommand = new NpgsqlCommand(query, mConnection);
                npgsqlDataAdapter.Fill(myDataSet, table_name);
                myDataTable = myDataSet.Tables[table_name];

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--NumberOfRows: " + myDataTable.Rows.Count.ToString(), true);
                }
                Application.DoEvents();

                return myDataTable;
            }
            catch
            {
                return null;
            }
            finally
            {
                npgsqlDataAdapter.SelectCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer(table_name, query);
            }
        }

        private void StopTimer(string table_name, string query)
        {
            m_timer.Stop();
            if (LogFile.Instance == null) return;
            LogFile.Instance.Write(String.Format("Time: {0} seconds table {1} query {2}", m_timer.ElapsedMilliseconds / 1000, table_name, query));
        }

        private void StartTimer()
        {
            m_timer = new Stopwatch();
            m_timer.Start();
        }

        /// <summary>
        /// Escape a value for use inside a quoted SQL string literal
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //---------------------------------------------------------------------
        //EINDE: Queries
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        //START: Insert & Update & Delete
        //---------------------------------------------------------------------       

        /// <summary>
        /// Executes an insert statement
        /// </summary>
        /// <param name="insert_statement">the statement to execute</param>
        /// <returns>Int32.MinValue if error, otherwise number of effected rows</returns>
        public int ExecuteSimpleInsert(string insert_statement)
        {
            // Initialize
            StartTimer();
            connectionString = Config.Instance.Create_Database_ConnectionString;

            // Connect to database
            OpenConnection(connectionString);

            //Execute query                      
            insert_statement = Util.StringDeleteLastPart(insert_statement, Util.NL(1));  //remove new line characters
            insert_statement = Util.StringAppendIfNotPresentAtTheEnd(insert_statement, ";");
            LogFile.Instance.Write(insert_statement, false);  //don't show the query to MessageForm, doesn't seem to work properly

            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                npgsqlDataAdapter.InsertCommand = new NpgsqlCommand(insert_statement, mConnection);
                int affectedRows = npgsqlDataAdapter.InsertCommand.ExecuteNonQuery();

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--Affected rows: " + affectedRows.ToString(), true);
                }
                return affectedRows;
            }
            catch (Exception e)
            {
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--ERROR: " + e.Message, true);
                }
                MessageBox.Show("Error: probleem bij het toevoegen van data aan de database." + Util.NL(2) +
                                "Boodschap: " + e.Message + Util.NL(2) +
                                "Procedure: DataUtil.ExecuteSimpleInsert" + Util.NL(2) +
                                "Insert statement: " + insert_statement,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return Int32.MinValue;
            }
            finally
            {
                npgsqlDataAdapter.InsertCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer("", insert_statement);
            }
        }

        /// <summary>
        /// Executes an update statement
        /// </summary>
        /// <param name="update_statement">the statement to execute</param>
        /// <returns>Int32.MinValue if error, otherwise number of effected rows</returns>
        public int ExecuteSimpleUpdate(string update_statement)
        {
            // Initialize
            StartTimer();
            connectionString = Config.Instance.Create_Database_ConnectionString;

            // Connect to database
            OpenConnection(connectionString);

            //Execute query                      
            update_statement = Util.StringDeleteLastPart(update_statement, Util.NL(1));  //remove new line characters
            update_statement = Util.StringAppendIfNotPresentAtTheEnd(update_statement, ";");
            if (LogFile.Instance != null)  LogFile.Instance.Write(update_statement, false);  //don't show the query to MessageForm, doesn't seem to work properly

            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                npgsqlDataAdapter.UpdateCommand = new NpgsqlCommand(update_statement, mConnection);
                int affectedRows = npgsqlDataAdapter.UpdateCommand.ExecuteNonQuery();

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--Affected rows: " + affectedRows.ToString(), true);
                }
                return affectedRows;
            }
            catch (Exception e)
            {
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--ERROR: " + e.Message, true);
                    LogFile.Instance.Write("--ERRPR: " + e.StackTrace, true);
                    if (e.InnerException != null)
                    {
                        LogFile.Instance.Write("--ERROR INNER EXCEPTION: " + e.InnerException.Message, true);
                        LogFile.Instance.Write("--ERRPR INNER EXCEPTION: " + e.InnerException.StackTrace, true);
                    }
                }
                MessageBox.Show("Error: probleem bij het updaten van data in de database." + Util.NL(2) +
                                "Procedure: DataUtil.ExecuteSimpleUpdate" + Util.NL(2) +
                                "Update statement: " + update_statement + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return Int32.MinValue;
            }
            finally
            {
                npgsqlDataAdapter.UpdateCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer("", update_statement);
            }
        }

        public int ExecuteSimpleUpdateUnsafe(string update_statement)
        {
            // Initialize
            StartTimer();

            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            NpgsqlTransaction transaction = null;
            try
            {
                connectionString = Config.Instance.Create_Database_ConnectionString;
                OpenConnection(connectionString);
                transaction = mConnection.BeginTransaction();
                //Execute query                      
                update_statement = Util.StringDeleteLastPart(update_statement, Util.NL(1));  //remove new line characters
                update_statement = Util.StringAppendIfNotPresentAtTheEnd(update_statement, ";");
                if (LogFile.Instance != null) LogFile.Instance.Write(update_statement, false);  //don't show the query to MessageForm, doesn't seem to work properly


                npgsqlDataAdapter.UpdateCommand = new NpgsqlCommand(update_statement, mConnection);
                int affectedRows = npgsqlDataAdapter.UpdateCommand.ExecuteNonQuery();

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--Affected rows: " + affectedRows.ToString(), true);
                }
                transaction.Commit();
                return affectedRows;
            }
            catch (Exception)
            {
                if (transaction != null) transaction.Rollback();
                return Int32.MinValue;
            }
            finally
            {
                if (npgsqlDataAdapter.UpdateCommand != null) npgsqlDataAdapter.UpdateCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer("", update_statement);
            }

        }

        /// <summary>
        /// Executes an delete statement
        /// </summary>
        /// <param name="delete_statement">the statement to execute</param>
        /// <returns>Int32.MinValue if error, otherwise number of effected rows</returns>
        public int ExecuteSimpleDelete(string delete_statement)
        {
            // Initialize
            StartTimer();
            connectionString = Config.Instance.Create_Database_ConnectionString;

            // Connect to database
            OpenConnection(connectionString);

            //Execute query                      
            delete_statement = Util.StringDeleteLastPart(delete_statement, Util.NL(1));  //remove new line characters
            delete_statement = Util.StringAppendIfNotPresentAtTheEnd(delete_statement, ";");
            if (LogFile.Instance != null)
            {                
                LogFile.Instance.Write(delete_statement, false);  //don't show the query to MessageForm, doesn't seem to work properly
            }
            
            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                npgsqlDataAdapter.DeleteCommand = new NpgsqlCommand(delete_statement, mConnection);
                int affectedRows = npgsqlDataAdapter.DeleteCommand.ExecuteNonQuery();

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--Affected rows: " + affectedRows.ToString(), true);
                }
                 return affectedRows;
            }
            catch (Exception e)
            {
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--ERROR: " + e.Message, true);
                }
                MessageBox.Show("Error: probleem bij het deleten van data in de database." + Util.NL(2) +
                                "Procedure: DataUtil.ExecuteSimpleDelete" + Util.NL(2) +
                                "Delete statement: " + delete_statement + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return Int32.MinValue;
            }
            finally
            {
                npgsqlDataAdapter.DeleteCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer("", delete_statement);
            }

        }

        /// <summary>
        /// Voert een script uit. Mag geen SELECT of INSERT zijn! Scripts zijn geschikt voor alleen voor Drops, Deletes en Updates enz.
        /// </summary>
        /// <param name="script">Het uit te voeren script</param>
        public void ExecuteScript(string script)
        {
            StartTimer();
            connectionString = Config.Instance.Create_Database_ConnectionString;

            // Connect to database
            OpenConnection(connectionString);

            //Execute query
            if (LogFile.Instance != null)
            {
                LogFile.Instance.Write(script, false);  //don't show the query to MessageForm, doesn't seem to work properly
            }

            NpgsqlDataAdapter npgsqlDataAdapter = new NpgsqlDataAdapter();
            try
            {
                npgsqlDataAdapter.InsertCommand = new NpgsqlCommand(script, mConnection);
                npgsqlDataAdapter.InsertCommand.ExecuteNonQuery();

                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("Script executed", true);
                }
            }
            catch (Exception e)
            {
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write("--ERROR: " + e.Message, true);
                }
                MessageBox.Show("Error: probleem bij het deleten van data in de database." + Util.NL(2) +
                                "Procedure: DataUtil.ExecuteSimpleDelete" + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
            finally
            {
                npgsqlDataAdapter.InsertCommand.Dispose();
                npgsqlDataAdapter.Dispose();
                CloseConnection();
                StopTimer("", script);
            }
        }

        /// <summary>
        /// Executes an insert statement, update statement or delete statement according to the given parameter
        /// </summary>
        /// <param name="insert_or_update_or_delete_statement">the statement to execute</param>
        /// <returns>Int32.MinValue if error, otherwise number of effected rows</returns>
        public int ExecuteSimpleInsertUpdateOrDelete(string insert_or_update_or_delete_statement)
        {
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
                return Int32.MinValue;
            }
        }


        //---------------------------------------------------------------------
        //END: Insert & Update & Delete
        //---------------------------------------------------------------------   

        //---------------------------------------------------------------------
        //START: Overige functies
        //---------------------------------------------------------------------

        /// <summary>
        /// Get reference table
        /// </summary>
        /// <param name="table_name">table name including schema: schema.name_of_table</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="description_field_name">description field name</param>
        /// <param name="language_code_to_add_to_description_field_name">language code to add after the description field name with an underscore in between (e.g. description_nl), put this string empty if no code has to be added</param>
        /// <param name="condition">condition to apply</param>
        /// <param name="order_by">column name to order the rows with</param>
        /// <returns>resulting DataTable of the query</returns>
        public DataTable GetReferenceTableContent(string table_name, string id_field_name, string description_field_name, string language_code_to_add_to_description_field_name = "", string condition = "", string order_by = "")
        {
            if (language_code_to_add_to_description_field_name.Trim() != "")
            {
                description_field_name = description_field_name + "_" + language_code_to_add_to_description_field_name.Trim();
            }
            string query = "SELECT " + id_field_name + ", " + description_field_name + Util.NL(1);
            query += " FROM " + table_name + Util.NL(1);
            if (condition != null && condition.Trim() != String.Empty)
            {
                query += " WHERE " + condition + Util.NL(1);
            }
            query += " ORDER BY ";
            if (order_by != null && order_by.Trim() != String.Empty)
            {
                query += order_by + Util.NL(1);
            }
            else 
            {
                query += description_field_name + Util.NL(1);
            }
            return ExecuteSimpleQuery(table_name, query);
        }

        /// <summary>
        /// Get all data of given table
        /// </summary>
        /// <param name="table_name">table to get data from according to the schema in the database, e.g.: schema.table</param>
        /// <param name="order_by">column name to order the rows with</param>
        /// <returns>resulting DataTable of the query</returns>
        public DataTable GetAllData(string table_name, string order_by = "")
        {
            string query = "SELECT * FROM " + table_name + Util.NL(1);
            if (order_by != null && order_by.Trim() != String.Empty)
            {
                query += " ORDER BY " + order_by + Util.NL(1);
            }
            return ExecuteSimpleQuery(table_name, query);
        }

        /// <summary>
        /// Get a DataTable with removed duplicate rows 
        /// </summary>
        /// <param name="datatable">DataTable to use</param>
        /// <param name="columnNames">array of column names</param>
        /// <returns>DataTable with removed duplicate rows</returns>
        public DataTable DistinctDataTable(DataTable datatable, params string[] columnNames)
        {
            return CopyDataTable(datatable.DefaultView.ToTable(true, columnNames), "", Util.ArrayStringToString(columnNames, ", "));
        }

        /// <summary>
        /// Truncate a table
        /// </summary>
        /// <param name="tablename">table name</param>
        /// <param name="restart_identity">True if the RESTART IDENTITY statement has to be added, otherwise False</param>
        public void TruncateTable(string tablename, bool restart_identity = false)
        {
            // Initialize
            StartTimer();

            //Open the connection
            connectionString = Config.Instance.Create_Database_ConnectionString;
            OpenConnection(connectionString);

            try
            {
                string query_truncate = "TRUNCATE TABLE " + tablename;
                if (restart_identity)
                {
                    query_truncate += " RESTART IDENTITY";
                }
                NpgsqlCommand npgsqlCommand_truncate = new NpgsqlCommand(query_truncate, mConnection);
                if (LogFile.Instance != null)
                {
                    LogFile.Instance.Write(query_truncate, true);
                }
                npgsqlCommand_truncate.ExecuteNonQuery();
                Application.DoEvents();
            }
            finally
            {
                //Close the connection
                CloseConnection();
            }

            StopTimer(tablename, "(truncate)");
        }

        /// <summary>
        /// Removes duplicate rows in a table
        /// </summary>
        /// <param name="tablename">table name</param>
        /// <param name="duplicateFields">fields (comma separated) to check for duplicates</param>
        /// <returns>Number of deleted rows</returns>
        public int RemoveDuplicates(string tablename, string duplicateFields)
        {
            // Initialize
            StartTimer();

            int numberOfDeletedRows = 0;
            string q = "DELETE FROM " + tablename + Util.NL(1);

            //Open the connection
            connectionString = Config.Instance.Create_Database_ConnectionString;
            OpenConnection(connectionString);

            try
            {                
                q += " WHERE ctid NOT IN" + Util.NL(1);
                q += " (SELECT MAX(dup.ctid) FROM " + tablename + " AS \"dup\"" + Util.NL(1);
                q += " GROUP BY " + duplicateFields + ")";
                NpgsqlCommand npgsqlCommand = new NpgsqlCommand(q, mConnection);
                numberOfDeletedRows = npgsqlCommand.ExecuteNonQuery();
                Application.DoEvents();
            }
            finally
            {
                //Close the connection
                CloseConnection();
            }

            StopTimer(tablename, q);

            return numberOfDeletedRows;
        }

        /// <summary>
        /// Check if the column exists in the given table
        /// </summary>
        /// <param name="database_table_name">database table name</param>
        /// <param name="column_name">column name</param>
        /// <returns>True if the column exists in the given table, otherwise false</returns>
        public bool CheckColumnExistsInTable(string database_table_name, string column_name)
        {
            string query = "SELECT column_name FROM information_schema.columns" + Util.NL(1) +
                           "WHERE table_name='" + EscapeLiteral(database_table_name) + "' AND column_name='" + EscapeLiteral(column_name) + "'";

            DataTable dataTable = ExecuteSimpleQuery(database_table_name, query);

            return dataTable != null && dataTable.Rows.Count > 0;
        }

        /// <summary>
        /// Check if a value exists in the given DataTable on forehand
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="filterExpression">filter expression, e.g.: "Column1 = 'APPLE'"</param>
        /// <returns>True if the value exists, otherwise likewise</returns>
        public bool CheckStringValueExists(DataTable dataTable, string filterExpression)
        {
            if (dataTable == null || dataTable.Rows.Count == 0 || filterExpression == String.Empty)
            {
                return false;
            }
            else
            {
                DataRow[] search_rows = dataTable.Select(filterExpression);
                return (search_rows.Length != 0);
            }
        }

        /// <summary>
        /// Check if a value exists in the given DataTable on forehand
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="field_name_to_check">field to check, e.g.: "Column1"</param>
        /// <param name="value_to_check">value to check, e.g.: "APPLE"</param>
        /// <returns>True if the value exists, otherwise likewise</returns>
        public bool CheckStringValueExists(DataTable dataTable, string field_name_to_check, string value_to_check)
        {
            return CheckStringValueExists(dataTable, field_name_to_check + " = '" + EscapeLiteral(value_to_check) + "'");
        }

        /// <summary>
        /// Get double value of the first column of the first row
        /// </summary>
        /// <param name="dataTable">data table</param>
        /// <returns>col value, -99 if not found or NULL</returns>
        public double GetFirstDoubleValueOfFirstColumn(DataTable dataTable)
        {
            double colValue = -99;
            try
            {
                if (dataTable != null)
                {
                    colValue = GetFirstDoubleValueOfFirstColumn(dataTable.Select());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.GetFirstDoubleValueOfFirstColumn" + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return colValue;
        }

        /// <summary>
        /// Get double value of the first column of the first of the given rows
        /// </summary>
        /// <param name="rows_array">rows array</param>
        /// <returns>col value, -99 if not found or NULL</returns>
        public double GetFirstDoubleValueOfFirstColumn(DataRow[] rows_array)
        {
            double colValue = -99;

            if (rows_array.Length != 0)
            {
                string stringValue = rows_array[0][0].ToString();
                if (stringValue != "" && Util.CheckIsDouble(stringValue))
                {
                    colValue = Convert.ToDouble(stringValue);
                }
            }
            return colValue;
        }

        public int GetFirstIntValueOfFirstColumn(DataTable dataTable)
        {
            return Convert.ToInt32(GetFirstDoubleValueOfFirstColumn(dataTable));
        }

        public long GetFirstLongValueOfFirstColumn(DataTable dataTable)
        {
            return Convert.ToInt64(GetFirstDoubleValueOfFirstColumn(dataTable));
        }

        public int GetFirstIntValueOfFirstColumn(DataRow[] rows_array)
        {
            return Convert.ToInt32(GetFirstDoubleValueOfFirstColumn(rows_array));
        }

        /// <summary>
        /// Copy a DataTable, based on ADO.NET DataTable Select Method – Filter and Sort a DataTable, see: http://net-informations.com/ds/ado/select.htm
        /// </summary>
        /// <param name="dataTable">DataTable to copy</param>
        /// <param name="condition">filter condition</param>
        /// <param name="sort">sorting condition</param>
        /// <returns>copied DataTable, NULL if no rows were found or on error</returns>
        public DataTable CopyDataTable(DataTable dataTable, string condition = "", string sort = "")
        {
            try
            {
                if (string.IsNullOrEmpty(condition) && string.IsNullOrEmpty(sort))
                {
                    return dataTable.Copy();
                }
                else
                {
                    DataRow[] foundRows = dataTable.Select(condition, sort);
                    if (foundRows.Length != 0)
                    {
                        return foundRows.CopyToDataTable();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij het lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.CopyDataTable" + Util.NL(2) +
                                "Filterconditie: " + condition + Util.NL(2) +
                                "Sortering: " + sort + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static DataUtil Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Open a database connection
        /// </summary>
        /// <param name="DatabaseConnectionString">database connection string</param>
        /// <returns>True if succesful, otherwise false</returns>
        public bool OpenConnection(string DatabaseConnectionString)
        {
            if (StayOpen && mConnection != null && (mConnection.State != ConnectionState.Closed)) return true;
            try
            {
                mConnection = new NpgsqlConnection(DatabaseConnectionString);
                mConnection.Open();
                Application.DoEvents();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij connecteren met de database." + Util.NL(2) +
                                "ConnectionString: " + DatabaseConnectionString + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Database Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Close a database connection
        /// </summary>
        public void CloseConnection()
        {
            if (StayOpen) return;
            try
            {
                Application.DoEvents();
                mConnection.Close();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij sluiten van de connectie met de database." + Util.NL(2) +
                                "Procedure: DataUtil.CloseConnection" + Util.NL(2) +
                                "ConnectionString: " + mConnection.ConnectionString + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Database Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public NpgsqlConnection Connection
        {
            get
            {
                return mConnection;
            }
            set
            {
                mConnection = value;
            }
        }

        //---------------------------------------------------------------------
        //EINDE: Overige functies
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        //START: USER INTERFACE FUNCTIONS
        //---------------------------------------------------------------------

        /// <summary>
        /// Load combobox with given DataTable
        /// </summary>
        /// <param name="combo">combobox</param>
        /// <param name="source_datatable">DataTable</param>
        /// <param name="includeNotSelected">true if an empty 'not selected' row has to be added</param>
        /// <param name="includeSlash">true if a '/' row has to be added</param>
        /// <param name="columnNameValueMember">optional, name of the column with the values, first column is taken as default</param>
        /// <param name="columnNameDisplayMember">optional, name of the column with the displayed text, second column is taken as default</param>
        public void LoadComboBox(ComboBox combo, DataTable source_datatable, bool includeNotSelected = true, bool includeSlash = false, string columnNameValueMember = "", string columnNameDisplayMember = "")
        {
            DataRow combodr;
            DataTable dt;
            if( includeNotSelected | includeSlash)
                dt = source_datatable.Copy();
            else
                dt = source_datatable;
            combo.DataSource = dt;
            if (string.IsNullOrEmpty(columnNameValueMember))
                combo.ValueMember = dt.Columns[0].ColumnName;
            else
                combo.ValueMember = dt.Columns[columnNameValueMember].ColumnName;

            if (string.IsNullOrEmpty(columnNameDisplayMember))
                combo.DisplayMember = dt.Columns[1].ColumnName;
            else
                combo.DisplayMember = dt.Columns[columnNameDisplayMember].ColumnName;

            if (includeSlash)
            {
                combodr = dt.NewRow();
                if (dt.Columns[0].DataType == typeof(int))
                {
                    combodr[0] = -2;
                }
                else
                {
                    combodr[0] = "/";
                }
                combodr[1] = "/";
                dt.Rows.InsertAt(combodr, 0);
            }
            if (includeNotSelected)
            {
                combodr = dt.NewRow();
                if (combodr[0].GetType() == typeof(int))
                {
                    combodr[0] = -1;
                }
                else
                {
                    combodr[0] = "-1";
                }
                combodr[1] = "";
                dt.Rows.InsertAt(combodr, 0);
            }
            if (dt.Rows.Count > 0)
            {
                if(includeNotSelected)
                    combo.SelectedIndex = 0;
                else
                    combo.SelectedIndex = -1;
            }


            
        }

        /// <summary>
        /// Load listbox with given DataTable
        /// </summary>
        /// <param name="list">listbox</param>
        /// <param name="source">DataTable</param>
        /// <param name="columnNameValueMember">optional, name of the column with the values, first column is taken as default</param>
        /// <param name="columnNameDisplayMember">optional, name of the column with the displayed text, second column is taken as default</param>
        public void LoadListBox(ListBox list, DataTable source, string columnNameValueMember = "", string columnNameDisplayMember = "")
        {
            list.DataSource = source;

            if (string.IsNullOrEmpty(columnNameValueMember))
            {
                list.ValueMember = source.Columns[0].ColumnName;
            }
            else
            {
                list.ValueMember = source.Columns[columnNameValueMember].ColumnName;
            }

            if (string.IsNullOrEmpty(columnNameDisplayMember))
            {
                list.DisplayMember = source.Columns[1].ColumnName;
            }
            else
            {
                list.DisplayMember = source.Columns[columnNameDisplayMember].ColumnName;
            }
        }

        /// <summary>
        /// Load checked listbox with given DataTable, first column is taken as the value column and second column is taken as the display text column
        /// </summary>
        /// <param name="list">checked listbox</param>
        /// <param name="source">DataTable</param>
        public void LoadCheckedListBox(CheckedListBox list, DataTable source)
        {
            list.DataSource = source;
            if (source != null)
            {
                list.ValueMember = source.Columns[0].ColumnName;
                list.DisplayMember = source.Columns[1].ColumnName;
            }
        }

        /// <summary>
        /// Load datagridview with given DataTable
        /// </summary>
        /// <param name="dgv">datagridview</param>
        /// <param name="source">DataTable</param>
        public void LoadDataGridView(DataGridView dgv, DataTable source)
        {
            dgv.DataSource = source;
        }

        //---------------------------------------------------------------------
        //END: USER INTERFACE FUNCTIONS
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        //START: SIM4TREE SPECIFIC FUNCTIONS
        //---------------------------------------------------------------------

        /// <summary>
        /// Count number of rows in a database table with possibility to apply a condition for filtering
        /// </summary>
        /// <param name="table_name">table name</param>
        /// <param name="condition">the condition to the query</param>
        /// <param name="inner_join_statement">optional inner join statement</param>
        /// <returns>number of rows, 0 if error</returns>
        public long CountNumberOfRows(string table_name, string condition = "", string inner_join_statement = "")
        {
            string query;

            long count = 0;

            //Querying from the database
            query =      "SELECT COUNT(*) AS \"NumberOfRows\"" + Util.NL(1);
            query = query + " FROM " + table_name + Util.NL(1);
            if (inner_join_statement != "")
            {
                query = query + " INNER JOIN " + inner_join_statement + Util.NL(1);
            }

            if (condition != "")
            {
                query = query + " WHERE " + condition;
            }

            if (!query.Contains("cancel_insert"))  // 'cancel_insert' is used to clear the processing table when cancel button was pressed
            {
                DataTable dataTable = ExecuteSimpleQuery(table_name, query);
                count = GetFirstLongValueOfFirstColumn(dataTable);

                if (count == -99)
                {
                    count = 0;
                }
            }
            else
            {
                LogFile.Instance.Write("--Query contains 'cancel_insert' thereby Count: 0", true);
            }

            if (LogFile.Instance != null)
            {
                LogFile.Instance.Write("--Count: " + count.ToString(), true);
            }
            return count;
        }


        /// <summary>
        /// Add text to a condition
        /// </summary>
        /// <param name="condition">condition</param>
        /// <param name="to_add">text to add</param>
        /// <returns>added condition</returns>
        public string AddToQueryCondition(string condition, string to_add)
        {
            string addedCondition = "";

            if (condition.Trim() == "")
            {
                addedCondition = to_add.Trim();
            }
            else
            {
                if (to_add.Trim() == "")
                {
                    addedCondition = condition.Trim();
                }
                else
                {
                    addedCondition = condition + " AND " + to_add.Trim();
                }
            }

            return addedCondition;
        }

        /// <summary>
        /// Get string value of a cell in a DataTable with the given condition
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="condition">e.g.: id_field = 5</param>
        /// <param name="columnName">column name</param>
        /// <param name="language_code_to_add_to_column_name">language code to add after the column name with an underscore in between (e.g. description_nl), put this string empty if no code has to be added</param>
        /// <returns>string value of cell</returns>
        public string GetColumnStringValue(DataTable dataTable, string condition, string columnName, string language_code_to_add_to_column_name = "")
        {
            string columnValue = "";
            try
            {
                if (dataTable != null && condition != "" && columnName != "")
                {
                    //Search the column
                    DataRow[] search_rows = dataTable.Select(condition);
                    if (search_rows.Length != 0)
                    {
                        //Get the string value
                        if (language_code_to_add_to_column_name.Trim() != "")
                        {
                            columnName = columnName + "_" + language_code_to_add_to_column_name;
                        }
                        columnValue = search_rows[0][columnName].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.GetStringColumnValue" + Util.NL(2) +
                                "Condition = " + condition + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Database Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return columnValue;
        }

        /// <summary>
        /// Get string value of a cell in a DataTable with the given id value
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="id_field_value">id field value</param>
        /// <param name="columnName">column name</param>
        /// <param name="language_code_to_add_to_column_name">language code to add after the column name with an underscore in between (e.g. description_nl), put this string empty if no code has to be added</param>
        /// <returns>string value of cell</returns>
        public string GetColumnStringValue(DataTable dataTable, string id_field_name, int id_field_value, string columnName, string language_code_to_add_to_column_name = "")
        {
            if (id_field_name != "")
            {
                return GetColumnStringValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName, language_code_to_add_to_column_name);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Get Int value of a cell in a DataTable with the given condition
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="condition">e.g.: id_field = 5</param>
        /// <param name="columnName">column name</param>
        /// <returns>Int value of cell, -99 if no value found</returns>
        public int GetColumnIntValue(DataTable dataTable, string condition, string columnName)
        {
            string stringValue = GetColumnStringValue(dataTable, condition, columnName);
            if (stringValue != "" && Util.CheckIsInteger(stringValue))
            {
                return Convert.ToInt32(stringValue);
            }
            else
            {
                return -99;
            }
        }

        /// <summary>
        /// Get Int value of a cell in a DataTable with the given id value
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="id_field_value">id field value</param>
        /// <param name="columnName">column name</param>
        /// <returns>Int value of cell, -99 if no value found</returns>
        public int GetColumnIntValue(DataTable dataTable, string id_field_name, int id_field_value, string columnName)
        {
            if (id_field_name != "")
            {

                return GetColumnIntValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            }
            else
            {
                return -99;
            }
        }

        /// <summary>
        /// Get Double value of a cell in a DataTable with the given condition
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="condition">e.g.: id_field = 5</param>
        /// <param name="columnName">column name</param>
        /// <returns>Double value of cell, -99 if no value found</returns>
        public double GetColumnDoubleValue(DataTable dataTable, string condition, string columnName)
        {
            string stringValue = GetColumnStringValue(dataTable, condition, columnName);
            if (stringValue != "" && Util.CheckIsDouble(stringValue))
            {
                return Convert.ToDouble(stringValue);
            }
            else
            {
                return -99;
            }
        }

        /// <summary>
        /// Get Double value of a cell in a DataTable with the given id value
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="id_field_value">id field value</param>
        /// <param name="columnName">column name</param>
        /// <returns>Double value of cell, -99 if no value found</returns>
        public double GetColumnDoubleValue(DataTable dataTable, string id_field_name, int id_field_value, string columnName)
        {
            if (id_field_name != "")
            {

                return GetColumnDoubleValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            }
            else
            {
                return -99;
            }
        }
        public double GetColumnDoubleValue(DataTable dataTable, string id_field_name, string id_field_value, string columnName)
        {            
            if (id_field_name != "")
            {                
                double result = GetColumnDoubleValue(dataTable, id_field_name + "='" + id_field_value + "'", columnName);
                return result;
            }
            else
            {
                return -99;
            }
        }

        /// <summary>
        /// Search id value of a DataTable with the given search value (for searching a word in a combobox, this function searches the given
        /// DataTable and will return the id_value of that DataTable if the search condition found that string in the given combobox)
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="lookup_fields_list">list of field names to be looked up</param>
        /// <param name="search_value">search value</param>
        /// <returns>id value OR -99 if not found</returns>
        public int SearchIdValue(DataTable dataTable, string id_field_name, List<string> lookup_fields_list, string search_value)
        {
            if (id_field_name != "" && lookup_fields_list != null && search_value != "")
            {
                search_value = search_value.Trim().ToLower().Replace(" ", "").Replace(".", "").Replace("é", "e");
                foreach (DataRow row in dataTable.Rows)
                {
                    int id_value = Convert.ToInt32(row[id_field_name]);
                    foreach (string lookup_field in lookup_fields_list)
                    {
                        if (search_value == row[lookup_field].ToString().Trim().ToLower().Replace(" ", "").Replace(".", "").Replace("é", "e"))
                        {
                            return id_value;
                        }
                    }
                }
                return -99;
            }
            else
            {
                return -99;
            }
        }

        /// <summary>
        /// Search id value of a DataTable with the given search value (for searching a word in a combobox, this function searches the given
        /// DataTable and will return the id_value of that DataTable if the search condition found that string in the given combobox)
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="lookup_field_name">field name to be looked up</param>
        /// <param name="search_value">search value</param>
        /// <returns>id value OR -99 if not found</returns>
        public int SearchIdValue(DataTable dataTable, string id_field_name, string lookup_field_name, string search_value)
        {
            List<string> lookup_fields_list = new List<string>();
            lookup_fields_list.Add(lookup_field_name);
            return SearchIdValue(dataTable, id_field_name, lookup_fields_list, search_value);
        }

        /// <summary>
        /// Get the maximum id value in the given id field of a DataTable
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <returns>(maximum value OR -99 if not found)</returns>
        private int MaxId(DataTable dataTable, string id_field_name)
        {
            int searched_id_value;
            int max_id = -99;

            if (dataTable != null)
            {
                if (id_field_name != String.Empty)
                {
                    if (dataTable.Rows.Count != 0)
                    {
                        foreach (DataRow datarow in dataTable.Rows)
                        {
                            if (datarow[id_field_name] != System.DBNull.Value)
                            {
                                searched_id_value = Convert.ToInt32(datarow[id_field_name]);
                                if (searched_id_value > max_id)
                                    max_id = searched_id_value;
                            }
                        }
                    }
                }
            }

            return max_id;
        }

        /// <summary>
        /// Get a new id value in the given field of a DataTable. The DataTable has to be loaded with the table or view that
        /// needs to be investigated.
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <returns>new id value</returns>
        public int GetNewId(DataTable dataTable, string id_field_name)
        {
            int current_max_id_value = MaxId(dataTable, id_field_name);

            int new_id;

            if (current_max_id_value != -99)
            {
                new_id = current_max_id_value + 1;
            }
            else
            {
                new_id = 1;
            }

            return new_id;
        }

        /// <summary>
        /// Get a new id value in the given field of a DataTable
        /// </summary>
        /// <param name="table_name">table or view name including schema: schema.name_of_table</param>
        /// <param name="id_field_name">id field name</param>
        /// <returns>new id value</returns>
        public int GetNewId(string table_name, string id_field_name)
        {
            string query = "SELECT MAX(" + id_field_name + ") AS \"max_id\" FROM " + table_name;
            DataTable dataTable = ExecuteSimpleQuery(table_name, query);
            return GetNewId(dataTable, "max_id");
        }

        /// <summary>
        /// Get the last id value in the given field of a DataTable
        /// </summary>
        /// <param name="table_name">table or view name including schema: schema.name_of_table</param>
        /// <param name="id_field_name">id field name</param>
        /// <returns>Last id value, -99 if error</returns>
        public int GetLastId(string table_name, string id_field_name)
        {
            string query = "SELECT MAX(" + id_field_name + ") AS \"max_id\" FROM " + table_name;
            DataTable dataTable = ExecuteSimpleQuery(table_name, query);
            return MaxId(dataTable, "max_id");
        }

        /// <summary>
        /// Get value of a cell in a DataTable with the given condition
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="condition">e.g.: id_field = 5</param>
        /// <param name="columnName">column name</param>
        /// <returns>Bool value of cell, False if no value was found</returns>
        public Boolean GetColumnBoolValue(DataTable dataTable, string condition, string columnName)
        {
            string stringValue = GetColumnStringValue(dataTable, condition, columnName);            
            if (stringValue == "") return false;

             return Convert.ToBoolean(stringValue);  // true or false
        }

        /// <summary>
        /// Get Bool value of a cell in a DataTable with the given id value
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="id_field_name">id field name</param>
        /// <param name="id_field_value">id field value</param>
        /// <param name="columnName">column name</param>
        /// <returns>Bool value of cell, False if no value was found</returns>
        public Boolean GetColumnBoolValue(DataTable dataTable, string id_field_name, int id_field_value, string columnName)
        {
            if (id_field_name != "")
            {
                return GetColumnBoolValue(dataTable, id_field_name + "=" + id_field_value.ToString(), columnName);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get all Int column values of a column of a given DataTable
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="columnName">column name</param>
        /// <param name="condition">condition to use, default empty (all)</param>
        /// <param name="sort">sorting statement to use, default empty (sorted on the column itself)</param>
        /// <returns>Int column of DataTable</returns>
        public List<int> GetColumnAllIntValues(DataTable dataTable, string columnName, string condition = "", string sort = "")
        {
            List<int> colValues = new List<int>();
            try
            {
                if (dataTable != null && columnName != "")
                {
                    if (sort == "")
                    {
                        sort = columnName;
                    }

                    //Search the column
                    DataRow[] search_rows = dataTable.Select(condition, sort);
                    string searchedValue;
                    foreach (DataRow current_row in search_rows)
                    {
                        //Get the string value
                        searchedValue = current_row[columnName].ToString();
                        if (searchedValue != "" && Util.CheckIsInteger(searchedValue))
                        {
                            colValues.Add(Convert.ToInt32(searchedValue));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.GetColumnAllIntValues" + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return colValues;
        }

        /// <summary>
        /// Get all string column values of a column of a given DataTable
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="columnName">column name</param>
        /// <param name="condition">condition to use, default empty (all)</param>
        /// <param name="sort">sorting statement to use, default empty (sorted on the column itself)</param>
        /// <returns>string column of DataTable</returns>
        public List<string> GetColumnAllStringValues(DataTable dataTable, string columnName, string condition = "", string sort = "")
        {
            List<string> colValues = new List<string>();
            try
            {
                if (dataTable != null && columnName != "")
                {
                    if (sort == "")
                    {
                        sort = columnName;
                    }

                    //Search the column
                    DataRow[] search_rows = dataTable.Select(condition, sort);
                    foreach (DataRow current_row in search_rows)
                    {
                        //Get the string value
                        colValues.Add(current_row[columnName].ToString());                        
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: probleem bij lezen van de database." + Util.NL(2) +
                                "Procedure: DataUtil.GetColumnAllStringValues" + Util.NL(2) +
                                "Boodschap: " + e.Message,
                                "Sim4Tree Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return colValues;
        }

        /// <summary>
        /// Get sum of the values of a given column of a given DataTable
        /// </summary>
        /// <param name="dataTable">DataTable</param>
        /// <param name="columnName">column name</param>
        /// <param name="condition">condition to use, default empty (all)</param>
        /// <returns>double + value of DataTable (double because of sums that might reach values too high for integer)</returns>
        public double GetSum(DataTable dataTable, string columnName, string condition = "")
        {
            double sum = 0;
            if (dataTable != null)
            {
                if (columnName != String.Empty)
                {
                    if (dataTable.Rows.Count != 0)
                    {                        
                        DataRow[] foundRows;
                        foundRows = dataTable.Select(condition);
                        foreach (DataRow drow in foundRows)
                        {
                            if (drow[columnName] != DBNull.Value)
                            {
                                sum = sum + Convert.ToDouble(drow[columnName]);
                            }
                        }
                    }
                }
            }
            return sum;
        }

        public void ExportToCSV(DataTable dataTable, string file_path, string separator = ",", ProgressBar pb = null)
        {
            //Check for empty input
            if (dataTable == null) return;
            if (pb != null)
            {
                pb.Value = 0;
                pb.Maximum = dataTable.Rows.Count;
                pb.Visible = true;
                Application.DoEvents();
            }
            //Initilize
            StringBuilder sb = new StringBuilder();

            //First line with column names   
            for (int c = 0; c < dataTable.Columns.Count; c++)
            {
                sb.Append(dataTable.Columns[c].ColumnName);
                sb.Append(c == dataTable.Columns.Count - 1 ? "\n" : separator); //comma separated
            }

            //Next lines with data  
            foreach (DataRow dataRow in dataTable.Rows)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                {
                    sb.Append(dataRow[c].ToString());
                    sb.Append(c == dataTable.Columns.Count - 1 ? "\n" : separator); //comma separated
                }
                if (pb != null)
                {
                    if (pb.Value < pb.Maximum)
                    {
                        pb.Value++;
                    }
                    Application.DoEvents();
                }
            }
            //Write to file
            File.WriteAllText(file_path, sb.ToString());
            if (pb != null)
            {
                pb.Value = pb.Maximum;
            }
        }

        /// <summary>
        /// Convert List of strings to DataTable (human readable table), based on ListtoDataTableConverter NuGet package, see: https://www.nuget.org/packages/ListtoDataTableConverter/
        /// </summary>
        /// <param name="string_list">list of strings, where at least the first row has column names and values based on the separators char array</param>
        /// <param name="separators">character arrays used to separate the strings in the list, e.g. use new char[] { ',', '\r','\n'} for splitting CSV-files</param>
        /// <returns>DataTable that was made from the list</returns>
        public DataTable ConvertListOfStringsToDataTable(List<string> string_list, char[] separators)
        {
            DataTable datatable = new DataTable();
            string[] columns = string_list[0].Split(separators, StringSplitOptions.RemoveEmptyEntries);
            foreach (object columnName in columns)
            {
                datatable.Columns.Add(Util.StringToColumnName(columnName.ToString()));
            }
            int numberOfFirstRowColumnValues = datatable.Columns.Count;
            int counterColumnMultipleFiller = 0;
            int rowscount = string_list.Count;
            for (int index = 1; index < rowscount; index++)
            {
                // An empty field keeps its place in a data line; only the line end (\r, \n) is cut off first.
                string[] rowValueArray = string_list[index].TrimEnd('\r', '\n').Split(separators, StringSplitOptions.None);
                if (rowValueArray.Length > numberOfFirstRowColumnValues)
                {
                    int numberOfNewColumns = rowValueArray.Length - numberOfFirstRowColumnValues;
                    for (int ii = 1; ii <= numberOfNewColumns; ii++)
                    {
                        numberOfFirstRowColumnValues++;
                        counterColumnMultipleFiller++;
                        datatable.Columns.Add("?" + counterColumnMultipleFiller.ToString());
                    }
                }
                datatable.Rows.Add(rowValueArray);
            }
            return datatable;
        }

        /// <summary>
        /// Get column names of a database table
        /// </summary>
        /// <param name="table_name">tablename</param>
        /// <returns>column names list</returns>
        public List<string> TableColumnNames(string table_name)
        {
            List<string> column_names_list = new List<string>();

            string query = "SELECT * FROM " + table_name + " LIMIT 1";
            DataTable dataTable = ExecuteSimpleQuery(table_name, query);

            if (dataTable != null)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    column_names_list.Add(dataColumn.ColumnName);
                }
            }

            return column_names_list;
        }

        /// <summary>
        /// Math.Round all doubles in the DataTable given by column names
        /// </summary>
        /// <param name="number_of_digits">number of digits after the comma, has to be positive</param>
        /// <param name="columnNames">column names to round</param>
        /// <returns>DataTable with rounded numbers</returns>
        public DataTable DataTableRoundDoubleValues(DataTable dataTable, int number_of_digits, bool convert_null_to_zero, params string[] columnNames)
        {

            if( (number_of_digits >= 0) &&
                (columnNames.Length != 0) &&
                dataTable != null &&
                dataTable.Rows.Count != 0)
            {
                foreach (DataRow one_row in dataTable.Rows)
                {
                    foreach (string column_name in columnNames)
                    {
                        if (convert_null_to_zero)
                        {
                            if (one_row[column_name] == System.DBNull.Value)
                            {
                                one_row[column_name] = 0;
                            }
                            else if (one_row[column_name].ToString() == "")
                            {
                                one_row[column_name] = 0;
                            }
                            else if (Util.CheckIsDouble(one_row[column_name].ToString()))
                            {
                                one_row[column_name] = Math.Round(Convert.ToDouble(one_row[column_name]), number_of_digits);
                            }
                        }
                        else 
                        {
                            if (one_row[column_name] != System.DBNull.Value &&
                                one_row[column_name].ToString() != "" &&
                                Util.CheckIsDouble(one_row[column_name].ToString()))
                            {
                                one_row[column_name] = Math.Round(Convert.ToDouble(one_row[column_name]), number_of_digits);
                            }
                        }
                    }
                }
            }
            return dataTable;
        }

        //---------------------------------------------------------------------
        //END: SIM4TREE SPECIFIC FUNCTIONS
        //---------------------------------------------------------------------

        //Verwijder pixels zonder coordinaat
        public void VerwijderOverbodigePixels()
        {
            string query = "delete from pixel where pxl_x is null or pxl_y is null;";
            ExecuteSimpleDelete(query);
        }

        public bool CheckIdExists(string tabel, string idKolom, int id)
        {
            string query = "select " + idKolom + " from " + tabel + " where " + idKolom + " = " + id;

            DataTable table = ExecuteSimpleQuery(tabel, query);

            return table != null && table.Rows.Count > 0;
        }


        public bool CheckRowValueExists(string tabel, string idKolom, string kolom, string value)
        {
            string query = "select " + idKolom + " from " + tabel + " where " + kolom + " like '" + EscapeLiteral(value) + "'";

            DataTable table = ExecuteSimpleQuery(tabel, query);
            return table != null && table.Rows.Count > 0;
        }

        public bool CheckIfColumnExists(string table, string kolom)
        {
            
            string query = "select column_name from information_schema.columns where table_name = '" + EscapeLiteral(table) +"' and column_name = '" + EscapeLiteral(kolom) + "';";
            DataTable table2 = ExecuteSimpleQuery("information_scheme.columns", query);
            return table2 != null && table2.Rows.Count > 0;
        }

        public bool CheckIfTableExists(string table)
        {
            string query = "select * from information_schema.tables where table_name = '" + EscapeLiteral(table) + "';";
            DataTable table2 = ExecuteSimpleQuery("information_scheme.tables", query);
            return table2 != null && table2.Rows.Count > 0;
        }

        /// <summary>
        /// Sluist kolom naar aangegeven positie
        /// </summary>
        /// <param name="view">De te sluizen datagridview</param>
        /// <param name="column">De naam van de te sluizen kolom</param>
        /// <param name="index">De nieuwe positie van de kolom</param>
        /// <returns>De originele dataview met de kolom op de nieuwe positie</returns>
        public DataGridView VerplaatsKolomNaarPosistie(DataGridView view, string column, int index)
        {
            if (view.Columns.Contains(column))
                view.Columns[column].DisplayIndex = index;
            return view;
        }

        public DataTable VerplaatsKolomNaarPositie(DataTable table, string column, int index)
        {
            if (table.Columns.Contains(column))
                table.Columns[column].SetOrdinal(index);
            return table;
        }
    }
}
