/*
 * Runs SQL against Jet OLE DB database files in two ways. Per-call connections are built from a
 * file path (SendSQLCommand, GetDataset), and one static connection and command are kept between
 * calls (OpenAccessPersistentConnection, SendSQLCommandStayOpen, CloseMDBConnection). When a
 * per-call method fails, it calls itself again after a 500 ms pause while the shared static
 * iterationCounter is below 6. Only the ResetCounter variants and a Yes answer in SendSQLCommand
 * set that counter back to 0. DatabaseLock covers building a connection in SendSQLCommand and the
 * whole of SendSQLCommandStayOpen and GetDataset. The other public counters only record retry and
 * error statistics.
 */
using System;
using System.Data.OleDb;
using ADODB;
using System.Windows.Forms;
using System.Data;
using ADOX;
using System.Threading;

namespace ZalleDor
{
    internal class AccessDatabaseManager
    {
        //Persistent connection
        private static OleDbConnection con;
        /// <summary>
        /// Null until OpenAccessPersistentConnection runs, which must happen before
        /// SendSQLCommandStayOpen uses this command.
        /// </summary>
        private static OleDbCommand cmd;
        public static int TotalIterationCount = 0;
        public static int MaxIterationCount = 0;
        public static int TotalErrorMessagesDisplayed = 0;
        public static int TotalSuccessfulReads = 0;
        /// <summary>
        /// Retry depth shared by SendSQLCommand and GetDataset; success doesn't clear it, so
        /// retries used by one call reduce those left for the next unless a ResetCounter method
        /// starts it at 0.
        /// </summary>
        public static int iterationCounter = 0;
        /// <summary>
        /// Monitor is reentrant, so the recursive retries in GetDataset take this lock again on the
        /// same thread without blocking.
        /// </summary>
        private static object DatabaseLock = new object();

        //Persistent connection
        public static void OpenAccessPersistentConnection(string filePath)
        {
            // Only builds the connection and the command bound to it; the connection is opened
            // later, by SendSQLCommandStayOpen, whenever it isn't already open.
            try
            {
                string connectionString = filePath;
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + connectionString;
                con = new OleDbConnection(connectionString);
                cmd = new OleDbCommand();
                cmd.Connection = con;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open connection to:\r\n\r\n" + filePath + "\r\n\r\n" + ex.Message, "Error Opening Persistent Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public static bool CreateNewAccessDatabase(string fileName)
        {
            // Any persistent connection is closed first and not reopened here; the next
            // SendSQLCommandStayOpen call opens it again through its state check.
            CloseMDBConnection();
            try
            {
                Type objClassType;

                // Creates the ADOX Catalog by its COM class id instead of through the interop
                // constructor. Linux has no COM, so there the catalog of the Jet stand-in is made.
                objClassType = Type.GetTypeFromCLSID(new Guid("00000602-0000-0010-8000-00AA006D2EA4"));
                Catalog catalog = ApplicationPath.IsLinux ? new Catalog() : (Catalog)Activator.CreateInstance(objClassType);
                catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + "; Jet OLEDB:Engine Type=5");
                // Catalog.Create leaves an ADODB connection open on the new file; closing it
                // releases the file before true is returned, and the null check covers an
                // ActiveConnection that isn't an ADODB.Connection.
                ADODB.Connection objConnection = catalog.ActiveConnection as ADODB.Connection;
                if (objConnection != null) objConnection.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to create:\r\n\r\n" + fileName + "\r\n\r\n" + StringFunctions.GetExceptionDetails(ex), "Error Creating Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));
                return false;
            }
        }

        /// <summary>
        /// Starts a fresh budget of six retries before sending, for callers whose earlier calls may
        /// have left iterationCounter above zero.
        /// </summary>
        public static bool SendSQLCommandResetCounter(string filePath, string SQLString)
        {
            iterationCounter = 0;
            return SendSQLCommand(filePath, SQLString);
        }
        public static bool SendSQLCommand(string filePath, string SQLString)
        {
            OleDbConnection connection;
            OleDbCommand cmd;
            string ConnectionString;
            DialogResult response;
            bool lockTaken = false;

            // Blank or whitespace-only SQL returns false with no message and no retry.
            if (SQLString.Trim().Length == 0) return false;


            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filePath;

            try
            {
                // The lock covers only creating the connection; opening and executing run outside
                // it, so calls from different threads can execute at the same time.
                Monitor.Enter(DatabaseLock, ref lockTaken);
                connection = new OleDbConnection(ConnectionString);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(DatabaseLock);
            }
            cmd = new OleDbCommand();
            cmd.Connection = connection;
            cmd.CommandText = SQLString;

            try
            {
                // If Open returns without throwing but the connection still isn't open, the
                // informational message below is shown and false is returned.
                if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.ExecuteNonQuery();
                    return true;
                }
                MessageBox.Show("Unable to perform the open connection command.  The file is currently inaccessible.\r\n\r\n" + filePath, "Could Not Connect", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                // Trace from iterationCounter 0: attempts 1 to 6 fail and the counter climbs to 6
                // with 500 ms between, so the seventh failure reaches the Yes/No prompt about 3
                // seconds in. Each retry returns from inside this catch, so this level's finally
                // disposes its connection only after the nested call ends.
                if (iterationCounter < 6)
                {
                    System.Threading.Thread.Sleep(500);
                    iterationCounter++;
                    TotalIterationCount += 1;
                    // MaxIterationCount keeps the deepest retry level seen over all calls.
                    if (iterationCounter > MaxIterationCount) MaxIterationCount = iterationCounter;
                    return SendSQLCommand(filePath, SQLString);
                }
                TotalErrorMessagesDisplayed += 1;
                System.Media.SystemSounds.Exclamation.Play();
                response = MessageBox.Show("I couldn't execute the SendSQLCommand.  The most likely causes are that a network error, slow or intermittent connectivity caused this client to become disconnected, the file path is no longer valid, your permissions are not set to Update or the database is currently busy.\r\n\r\n" + ex.Message + "\r\n\r\nWould you like to try again?", "Unable To Send SQL Command.  Try Again?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));

                // Yes restarts with a fresh budget of six retries; No returns false.
                if (response == System.Windows.Forms.DialogResult.Yes) { iterationCounter = 0; return SendSQLCommand(filePath, SQLString); }
                return false;
            }
            finally
            {
                // cmd.Connection and connection are the same object, so it is closed twice; Close
                // on an already closed OleDbConnection does nothing.
                cmd.Connection.Close();
                connection.Close();
                cmd.Dispose();
                connection.Dispose();
            }
        }        
        /// <summary>
        /// Closes but doesn't dispose the persistent objects, so SendSQLCommandStayOpen can reopen
        /// the same connection later; errors are shown rather than thrown.
        /// </summary>
        public static void CloseMDBConnection()
        {
            try
            {
                if (cmd != null && cmd.Connection != null)
                {
                    cmd.Connection.Close();
                }
                if (con != null)
                {
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error closing connection.\r\n\r\n" + ex.Message, "Error Closing Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //Persistent connection
        public static bool SendSQLCommandStayOpen(string SQLString)
        {
            OleDbTransaction transaction;
            bool lockTaken = false;
            try
            {
                // Unlike SendSQLCommand, the lock stays held through opening, executing and
                // committing and is released by the finally below. The catch above releases it
                // only when setting CommandText throws, such as before
                // OpenAccessPersistentConnection has run.
                Monitor.Enter(DatabaseLock, ref lockTaken);
                cmd.CommandText = SQLString;
            }
            catch
            {
                if (lockTaken) Monitor.Exit(DatabaseLock);
                throw;
            }



            try
            {
                if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();
                
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    // Each statement runs in its own transaction and is committed at once; a
                    // statement that throws never reaches Commit here.
                    transaction = cmd.Connection.BeginTransaction();
                    cmd.Transaction = transaction;
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    return true;
                }
                else
                {
                    MessageBox.Show("Unable to execute the SQL command.  I couldn't connect to database.\r\n\r\n", "Unable to connect to the database.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nI couldn't connect to the database to execute the SQL command.\r\n\r\n", "Error connecting to the database.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));
                // After any error the persistent connection is closed, so the next call opens it
                // again through the state check.
                CloseMDBConnection();
                return false;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(DatabaseLock);
            }
        }
        /// <summary>
        /// Same as GetDataset, but with a fresh budget of six retries.
        /// </summary>
        public static DataSet GetDatasetResetCounter(string ConnectionString, string SQLString)
        {
            iterationCounter = 0;
            return GetDataset(ConnectionString, SQLString);
        }
        /// <summary>
        /// ConnectionString here is the file path appended after "Data Source=", not a full
        /// connection string.
        /// </summary>
        public static DataSet GetDataset(string ConnectionString, string SQLString)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";

            connectionString = connectionString + ConnectionString;
            IDbConnection dataConnection = new OleDbConnection(connectionString);
            IDbCommand dataCommand = new OleDbCommand();
            DataSet dataSet = new DataSet();
            IDbDataAdapter dataAdapter;
            bool lockTaken = false;
            try
            {
                // The lock is held across the fill, every 500 ms retry sleep and all recursive
                // retries, so callers of GetDataset and SendSQLCommandStayOpen on other threads
                // wait that whole time.
                Monitor.Enter(DatabaseLock, ref lockTaken);
                try
                {
                    //This will assign a connection to the command object
                    dataCommand.CommandText = SQLString;
                    dataCommand.Connection = dataConnection;
                    dataAdapter = new OleDbDataAdapter();
                    dataAdapter.SelectCommand = dataCommand;
                    // Fill opens the closed connection itself and closes it afterwards; the tables
                    // get the adapter's default names such as Table.
                    dataAdapter.Fill(dataSet);
                    return dataSet;
                }
                catch (Exception ex)
                {
                    // Same retry rule as SendSQLCommand. After the final failure there is only an
                    // OK message with no retry, and the DataSet is returned with whatever Fill
                    // added before failing, possibly nothing.
                    if (iterationCounter < 6)
                    {
                        System.Threading.Thread.Sleep(500);
                        iterationCounter++;
                        TotalIterationCount += 1;
                        if (iterationCounter > MaxIterationCount) MaxIterationCount = iterationCounter;
                        return GetDataset(ConnectionString, SQLString);
                    }
                    MessageBox.Show("I couldn't retrieve the requested data in GetDataset.  The most likely causes are that a network error caused this client to become disconnected, the file path is no longer valid, your permissions are not set to Update or the database is currently busy.\r\n\r\nPlease click OK to try again.\r\n\r\n" + ex.Message + "\r\n\r\n" + ConnectionString, "Unable To Retrieve Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));
                    TotalErrorMessagesDisplayed += 1;
                    return dataSet;
                }
                finally
                {
                    //Clean up.  Close the connections and dispose of the objects
                    dataCommand.Connection.Close();
                    dataConnection.Close();
                    dataCommand.Dispose();
                    dataConnection.Dispose();
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(DatabaseLock);
            }
        }
    }
}
