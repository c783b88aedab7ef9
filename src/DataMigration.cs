/*
 * Migrates one pharmacy's data into a chosen SQL Server. On load, the form reads an admin
 * connection string from app settings. It fills the pharmacy list from Admin_PharmacyMaster and
 * the server list from a network enumeration. Picking a pharmacy caches its NCPDP, and picking a
 * server builds sa connection strings for the DataMigrationDB and AdvancedRx catalogs. The start
 * button runs every step in order: restore the staging database from a downloaded backup, reset
 * it, bulk-load the extracted per-pharmacy files, reset the target, write the pharmacy rows, then
 * call a fixed list of stored procedures. The smaller buttons run single steps, and each step logs
 * its error to the text box before rethrowing to its handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using Dns = System.Net.Dns;


namespace Application_Installer
{
    public partial class DataMigration : Form
    {

        #region Private Members
        
        /// <summary>
        /// Folder that downloads are saved to and read from; set once in DataMigration_Load. If
        /// that call throws it stays "", and every file path then starts with a bare backslash.
        /// </summary>
        string installtionDrive = "";
        /// <summary>
        /// Connection to the DataMigrationDB catalog. It stays "" until a server is chosen or
        /// ReturnConnString runs, and all migration procedures and bulk inserts use it.
        /// </summary>
        string DataMigrationConStr = "";
        string AdvrxConStr = "";
        /// <summary>
        /// Admin database connection from the AdminDbConnection app setting; only the pharmacy
        /// lookups use it, so it must be set before FillClientName runs.
        /// </summary>
        string ServerConStr = "";
        /// <summary>
        /// NCPDP of the selected pharmacy. The client dropdown and SavePharmacyMaster set it, and
        /// LoadDataMigrationFileToSql needs it non-empty because it forms part of the download
        /// folder path.
        /// </summary>
        public string PharmacyNCPDP = "";
        #endregion
        

        #region Standard Form Methods
        public DataMigration()
        {
            this.Tag = true;
            InitializeComponent();
        }


        #endregion

        #region Custom Methods


        /// <summary>
        /// Order matters here: ServerConStr must be read before FillClientName queries with it.
        /// FillClientName and FillServerName show their own errors and return, so this catch mostly
        /// sees failures from the config read or GetInstallationDrive. The finally block focuses
        /// the pharmacy list even after an error.
        /// </summary>
        private void DataMigration_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ServerConStr = System.Configuration.ConfigurationManager.AppSettings["AdminDbConnection"];
                FillClientName();
                // false takes the network-enumeration branch rather than asking a connected server
                // for its own name.
                FillServerName(false);
                installtionDrive = AdvancedRxInstallationProcess.GetInstallationDrive();
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
                MessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                ddlClientName.Focus();
                ddlClientName.SelectAll();
            }
        }

        /// <summary>
        /// Runs the whole migration as one sequence with no rollback. An exception from any step
        /// stops the remaining steps, and the work already done stays in place. A step that returns
        /// early without throwing, such as LoadDataMigrationFileToSql with no NCPDP, lets the
        /// sequence carry on.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                txtInstallLog.Text = "";
                // Index 0 is the placeholder row inserted by FillClientName and -1 means no row,
                // so both count as no choice.
                if (ddlClientName.SelectedIndex <= 0)
                {
                    MessageBox.Show("Invalid Pharmacy name.");
                    return;
                }

                if (ddlSqlServerName.SelectedIndex <= 0)
                {
                    MessageBox.Show("Invalid sql server name.");
                    return;
                }

                if (MessageBox.Show("Make sure KarePMS sever setup done with live DB.\r\nIf Yes then continue else exit.", "Confirmation Popup", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // Rebuilt here so the strings match the current server value, which is the
                // "server\instance" text built in FillServerName.
                DataMigrationConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=DataMigrationDB;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";
                AdvrxConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=AdvancedRx;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";

                AddLog("Creating Data Migration DB Schema......................" + DateTime.Now.ToString());
                // AddLog resets the cursor to Arrow, so the wait cursor is set again before each
                // step.
                Cursor.Current = Cursors.WaitCursor;
                // The staging database must be restored before it is reset or loaded, because
                // those steps connect to DataMigrationDB.
                CreateMigrationDBSchema();

                AddLog("Started Reset Data Migration DB......................" + DateTime.Now.ToString());
                Cursor.Current = Cursors.WaitCursor;
                ResetDataMigrationDB();

                AddLog("Started Saving Data Migration File To SQL......................" + DateTime.Now.ToString());
                Cursor.Current = Cursors.WaitCursor;
                LoadDataMigrationFileToSql();

                AddLog("Started Reset KarePMS DB......................" + DateTime.Now.ToString());
                Cursor.Current = Cursors.WaitCursor;
                // The target is reset before SavePharmacyMaster and the procedures write to it.
                ResetAdvancedRxDB();

                AddLog("Started Migrating Data Into KarePMS DB......................" + DateTime.Now.ToString());
                Cursor.Current = Cursors.WaitCursor;

                // Also refreshes PharmacyNCPDP from the admin row, with single quotes doubled.
                SavePharmacyMaster();

                // Only a procedure name is sent as the command text. SQL Server runs a batch that
                // starts with a procedure name as an EXEC of it. The procedures run in the order
                // listed, each on its own connection, and the first failure throws so the later
                // ones never run.
                ExecuteQuery("Migrate_UserMaster", DataMigrationConStr);
                AddLog("User Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_PrescriberMaster", DataMigrationConStr);
                AddLog("Prescriber Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_InsuranceMaster", DataMigrationConStr);
                AddLog("Insurance Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_PATIENTMaster", DataMigrationConStr);
                AddLog("Patient Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_PATIENT_INSPLAN", DataMigrationConStr);
                AddLog("Patient Plan Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_DrugMaster", DataMigrationConStr);
                AddLog("Drug Master Saved Successfully." + DateTime.Now.ToString());


                ExecuteQuery("Migrate_TransferPharmacyMaster", DataMigrationConStr);
                AddLog("Transfer Pharmacy Master Saved Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_RxDataMaster", DataMigrationConStr);
                AddLog("Rx Data Saved Successfully." + DateTime.Now.ToString());

                // Both procedures run before the single log line, so a failure in the second one
                // leaves the first one's changes in place.
                ExecuteQuery("Migrate_RxDataOther", DataMigrationConStr);
                ExecuteQuery("Migrate_RxDataOther1", DataMigrationConStr);
                AddLog("Rx Data Other Updated Successfully." + DateTime.Now.ToString());

                ExecuteQuery("Migrate_Part2", DataMigrationConStr);
                AddLog("Rx Family Updated Successfully." + DateTime.Now.ToString());

                AddLog("Data Migration Completed Successfully." + DateTime.Now.ToString());

                MessageBox.Show("Data Migration Completed Successfully.");
            }
            catch (Exception ex)
            {
                // When the failure came from ExecuteQuery, the failing query text has already been
                // logged there, so the log gets two entries for one failure.
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
            
        }

        /// <summary>
        /// Runs only the restore step. The step calls ReturnConnString itself, so it works without
        /// pressing the start button first.
        /// </summary>
        private void btnCreateFDBSchema_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMigrationDBSchema();
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs only ResetDataMigrationDB; errors are logged and shown, not rethrown.
        /// </summary>
        private void btnResetFDBDB_Click(object sender, EventArgs e)
        {
            try
            {
                ResetDataMigrationDB();
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs only the download, extract and bulk-load step. It still needs a pharmacy chosen
        /// earlier so that PharmacyNCPDP is set.
        /// </summary>
        private void btnLoadFDBDataToSql_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDataMigrationFileToSql();
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs only the reset of the AdvancedRx catalog through ResetAdvancedRxDB.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ResetAdvancedRxDB();
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the chosen RecordID in the admin database and caches the trimmed NCPDP. Going
        /// back to the placeholder, or finding no row, leaves the previous NCPDP in place.
        /// </summary>
        private void ddlClientName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ddlClientName.SelectedIndex > 0)
                {
                    DataTable dtPharmacy = GetDataTable("select * from Admin_PharmacyMaster where RecordID=@RecordID ", ServerConStr, new SqlParameter("@RecordID", ddlClientName.SelectedValue.ToString().Trim()));
                    if (dtPharmacy.Rows.Count > 0)
                    {
                        PharmacyNCPDP = dtPharmacy.Rows[0]["NCPDP"].ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Builds the same two strings as btnNext_Click. Going back to the placeholder keeps the
        /// strings from the last real choice.
        /// </summary>
        private void ddlSqlServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlSqlServerName.SelectedIndex > 0)
            {
                DataMigrationConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=DataMigrationDB;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";
                AdvrxConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=AdvancedRx;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";
            }
        }

        /// <summary>
        /// Puts the newest message at the top with a separator line, rewriting the whole box each
        /// time. It also sets the cursor to Arrow, which is why callers set the wait cursor again
        /// afterwards. Any exception is swallowed.
        /// </summary>
        private void AddLog(string str)
        {
            try
            {
                txtInstallLog.Text = str + "\r\n"+ "------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r\n" + txtInstallLog.Text;
                Cursor.Current = Cursors.Arrow;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// The empty connection string sends the query through ReturnConnString, so the result
        /// depends on the server dropdown's current selection. Any failure returns "".
        /// </summary>
        private string GetLocalInstanceName()
        {
            try
            {
                string sSqlSvrInstnce = "";
                DataTable DtSqlSvrInstnce = GetDataTable("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'", "");

                if (DtSqlSvrInstnce.Rows.Count > 0)
                {
                    sSqlSvrInstnce = DtSqlSvrInstnce.Rows[0]["SERVERNAME"].ToString();
                }

                return sSqlSvrInstnce;
            }
            catch 
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a two-column table whose display text and value are the same string, with a
        /// placeholder in row 0 whose value is "0".
        /// </summary>
        private void FillServerName(bool IsServer)
        {
            try
            {
                DataTable DtColltn = new DataTable();
                if (DtColltn.Columns["SqlServerName"] == null)
                {
                    DtColltn.Columns.Add("SqlServerName", typeof(String));
                    DtColltn.Columns.Add("SqlServerInstance", typeof(String));
                }
                if (!IsServer)
                {
                    // Each data source row becomes "ServerName\InstanceName", or just the server
                    // name when the instance is blank. For example, ServerName DBHOST with
                    // InstanceName SQLEXPRESS gives DBHOST\SQLEXPRESS.
                    DataTable dtSqlSvrInstnce = SqlDataSourceEnumerator.Instance.GetDataSources();
                    if (DtColltn != null)
                    {
                        string sSqlSvrInstnce = "";
                        foreach (DataRow dr in dtSqlSvrInstnce.Rows)
                        {
                            // A row that fails to read is skipped, so the list can hold fewer
                            // entries than the enumerator returned.
                            try
                            {
                                sSqlSvrInstnce = dr["InstanceName"].ToString().Trim();
                                if (sSqlSvrInstnce != "")
                                {
                                    sSqlSvrInstnce = dr["ServerName"].ToString() + "\\" + dr["InstanceName"].ToString().Trim();
                                }
                                else sSqlSvrInstnce = dr["ServerName"].ToString();

                                DataRow rw = DtColltn.NewRow();
                                rw["SqlServerName"] = sSqlSvrInstnce.Trim();
                                rw["SqlServerInstance"] = sSqlSvrInstnce.Trim();
                                DtColltn.Rows.Add(rw);
                            }
                            catch
                            {
                            }
                        }

                        DataRow rw1 = DtColltn.NewRow();
                        rw1["SqlServerInstance"] = "0";
                        rw1["SqlServerName"] = "Select Sql Server Name";
                        // The placeholder is inserted at position 0 after the real rows, so
                        // SelectedIndex <= 0 checks elsewhere always mean no server was chosen.
                        DtColltn.Rows.InsertAt(rw1, 0);
                        DtColltn.AcceptChanges();
                        ddlSqlServerName.DataSource = DtColltn;
                        ddlSqlServerName.DisplayMember = "SqlServerName";
                        ddlSqlServerName.ValueMember = "SqlServerInstance";
                        ddlSqlServerName.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (DtColltn != null)
                    {
                        // Only the name the connected server reports is listed; the dropdown's
                        // earlier selection decides which server that is.
                        string sSqlSvrInstnce = GetLocalInstanceName();

                        DataRow rw = DtColltn.NewRow();
                        rw["SqlServerName"] = sSqlSvrInstnce.Trim();
                        rw["SqlServerInstance"] = sSqlSvrInstnce.Trim();
                        DtColltn.Rows.Add(rw);
                        DtColltn.AcceptChanges();

                        DataRow rw1 = DtColltn.NewRow();
                        rw1["SqlServerInstance"] = "0";
                        rw1["SqlServerName"] = "Select Sql Server Name";
                        DtColltn.Rows.InsertAt(rw1, 0);
                        DtColltn.AcceptChanges();
                        ddlSqlServerName.DataSource = DtColltn;
                        ddlSqlServerName.DisplayMember = "SqlServerName";
                        ddlSqlServerName.ValueMember = "SqlServerInstance";
                        ddlSqlServerName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show(Exp.Message);
            }
        }

        /// <summary>
        /// Lists only pharmacies whose Active value is 1, sorted by name, with a "Select Pharmacy"
        /// row whose RecordID is "0" in front. Errors are shown, not rethrown.
        /// </summary>
        private void FillClientName()
        {
            try
            {
                DataTable dtPharmacy = GetDataTable("select RecordID,PharmacyName from Admin_PharmacyMaster where isnull(Active,'')=1 order by PharmacyName", ServerConStr);

                if (dtPharmacy != null)
                {
                    DataRow rw1 = dtPharmacy.NewRow();
                    rw1["RecordID"] = "0";
                    rw1["PharmacyName"] = "Select Pharmacy";
                    dtPharmacy.Rows.InsertAt(rw1, 0);
                    dtPharmacy.AcceptChanges();
                    ddlClientName.DataSource = dtPharmacy;
                    ddlClientName.DisplayMember = "PharmacyName";
                    ddlClientName.ValueMember = "RecordID";
                    ddlClientName.SelectedIndex = 0;
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show(Exp.Message);
            }
        }

        /// <summary>
        /// An empty connection string is replaced by ReturnConnString's choice, which is a master
        /// database connection with the sa login or Windows authentication. CommandTimeout is in
        /// seconds. The connection is closed in every case and errors are rethrown. Because the
        /// parameter list is params, calls without parameters pass an empty array.
        /// </summary>
        private DataTable GetDataTable(string query,string conString, params SqlParameter[] parameters)
        {
            if (conString == "") { conString = ReturnConnString(query); }

            DataTable dt = new DataTable();
            SqlConnection conn = new SqlConnection(conString);
            SqlCommand cmd1 = new SqlCommand(query, conn);
            if (parameters != null) { cmd1.Parameters.AddRange(parameters); }

            SqlDataAdapter da = new SqlDataAdapter(cmd1);
            cmd1.CommandTimeout = 500;
            try
            {
                conn.Open();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally { conn.Close(); }
        }

        /// <summary>
        /// Returns true only on success; every failure is logged with the query text and rethrown.
        /// An empty connection string gets the same fallback as in GetDataTable.
        /// </summary>
        private bool ExecuteQuery(string query,string conString)
        {
            try
            {
                if (conString == "") { conString = ReturnConnString(query); }
                Cursor.Current = Cursors.WaitCursor;

                SqlConnection conn = new SqlConnection(conString);
                SqlCommand cmd1 = new SqlCommand(query, conn);
                cmd1.CommandTimeout = 1000;
                try
                {
                    conn.Open();
                    cmd1.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally { conn.Close(); }
            }
            catch (Exception ex)
            {
                AddLog("Query [ " + query + " ] Execute Error : " + ex.Message.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// This returns "" only when no server is selected. Otherwise it tries the master database
        /// with the sa login and falls back to Windows authentication on the same server. The
        /// fallback string is returned even if that connection also fails. It
        /// always overwrites DataMigrationConStr and AdvrxConStr.
        /// </summary>
        private string ReturnConnString(string query)
        {
            // Placeholder or empty selection ends here, before either stored connection string is
            // rewritten. Callers treat the "" result as a signal to stop their step.
            if (ddlSqlServerName.SelectedIndex <= 0)
            {
                MessageBox.Show("Invalid sql server name.");
                return "";
            }
            string conString = "";
            conString = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=master;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";
            DataMigrationConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=DataMigrationDB;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";
            AdvrxConStr = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Initial Catalog=AdvancedRx;user=sa;password=" + AdvancedRxInstallationProcess.GetSqlPassword() + ";";

            // The query text only goes into command objects that never run. Only opening the
            // connection matters, because that decides which credentials work.
            try
            {
                SqlConnection conn = new SqlConnection(conString);
                SqlCommand cmd1 = new SqlCommand(query, conn);
                cmd1.CommandTimeout = 500;
                try
                {
                    conn.Open();
                    return conString;
                }
                catch
                {
                    // Second try uses Windows authentication with no catalog named, so the login's
                    // default database applies.
                    conString = "Data Source=" + ddlSqlServerName.SelectedValue.ToString() + ";Integrated Security=True;";
                    conn = new SqlConnection(conString);
                    cmd1 = new SqlCommand(query, conn);
                    cmd1.CommandTimeout = 500;
                    try
                    {
                        conn.Open();
                        return conString;
                    }
                    catch
                    {

                    }
                }
                finally { conn.Close(); }

                // Reached when both opens failed; the Windows authentication string is returned
                // anyway.
                return conString;
            }
            catch
            {
                return conString;
            }
        }

        /// <summary>
        /// Refreshes the connection strings and checks the server selection, then downloads the
        /// backup into installtionDrive. If the file is not there afterwards, the method ends with
        /// nothing restored and no error.
        /// </summary>
        private void CreateMigrationDBSchema()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ReturnConnString("") == "") return;
                string filename = "DataMigrationDB";
                string DataFileName = "";

                AddLog("Downloading :  " + filename + "...........");
                AdvancedRxInstallationProcess.DownloadFileFromFTP("ftp/GARLADORPublished/CommonBoot/" + filename, filename, txtInstallLog);

                if (File.Exists(installtionDrive + "\\" + filename))
                {
                    string fullFilePath = installtionDrive + "\\" + filename;
                    string dataFilePath = "";
                    string logFilePath = "";

                    // Creates the database first, when it is missing, so that the sys.master_files
                    // lookup below finds its data and log file paths to restore over.
                    ExecuteQuery("IF Not EXISTS ( SELECT [name] FROM sys.databases WHERE [name] = '"+ filename + "') begin Create Database " + filename + " end ", "");
                    AddLog("Data Migration Database Created Completed successfully.");

                    try
                    {
                        // The batch returns the backup's file list; the first row's LogicalName is
                        // taken as the data file name. Any failure or an empty result falls back
                        // to the fixed name WinRx.
                        DataTable dt1 = GetDataTable(" ALTER DATABASE [" + filename + "] SET Single_User WITH Rollback Immediate RESTORE FILELISTONLY FROM DISK = '" + fullFilePath + "'  ALTER DATABASE [" + filename + "] SET Multi_User ", "");
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            DataFileName = dt1.Rows[0]["LogicalName"].ToString();
                        }
                        else DataFileName = "WinRx";
                    }
                    catch
                    {
                        DataFileName = "WinRx";
                    }

                    try
                    {
                        // Matches the logical data file name to the database name, which is SQL
                        // Server's default for a database made by a plain CREATE DATABASE.
                        DataTable dt1 = GetDataTable("SELECT mdf.database_id,mdf.name,mdf.physical_name as data_file,ldf.physical_name as log_file FROM (SELECT * FROM sys.master_files WHERE type_desc = 'ROWS' ) mdf JOIN (SELECT * FROM sys.master_files WHERE type_desc = 'LOG' ) ldf ON mdf.database_id = ldf.database_id where mdf.name='" + filename + "'", "");
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            dataFilePath = dt1.Rows[0]["data_file"].ToString();
                            logFilePath = dt1.Rows[0]["log_file"].ToString();
                        }
                    }
                    catch
                    {
                    }

                    // The log's logical name is taken to be the data name plus "_log". For
                    // example, a LogicalName of Foo moves Foo and Foo_log onto the existing paths,
                    // and REPLACE overwrites the current database.
                    if (ExecuteQuery(" RESTORE DATABASE " + filename + " FROM DISK='" + installtionDrive + "\\" + filename + "' WITH move '" + DataFileName + "' to '" + dataFilePath + "', move '" + DataFileName + "_log' to '" + logFilePath + "',Replace", ""))
                    {
                        AddLog("Data Migration Database Restore Completed successfully." + DateTime.Now.ToString());
                    }
                    else
                    {
                        AddLog("Error in Database Restore.\r\nRestore Database Manually");
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog("Error on Create Data Migration Schema : \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs the ResetDB procedure in the staging catalog after ReturnConnString has refreshed
        /// DataMigrationConStr. With no server chosen it only shows a message and returns.
        /// </summary>
        private void ResetDataMigrationDB()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ReturnConnString("") == "") return;

                ExecuteQuery("ResetDB", DataMigrationConStr);
                AddLog("Data Migration Database reset successfully." + DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                AddLog("Error on Reset Data Migration DB : \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Needs a chosen server and a cached NCPDP. Each check returns quietly after a message, so
        /// callers carry on.
        /// </summary>
        private void LoadDataMigrationFileToSql()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ReturnConnString("") == "") return;

                if (PharmacyNCPDP.Trim() == "")
                {
                    MessageBox.Show("Invalid pharmacy selected.");
                    return;
                }

                string filename = "DataMigrationFile.zip";

                // The download is skipped whenever the zip already exists in the folder, so
                // whatever file is on disk is what gets loaded.
                if (!File.Exists(installtionDrive + "\\" + filename))
                {
                    AddLog("Downloading :  Data Migration File...........");
                    AdvancedRxInstallationProcess.DownloadFileFromFTP("ftp/GARLADORPublished/DataMigrationFile/" + PharmacyNCPDP.Trim() + "/" + filename, filename, txtInstallLog);
                }

                if (File.Exists(installtionDrive + "\\" + filename))
                {
                    AddLog("Extracting " + filename + " in Local Drive ...........");
                    // The extract folder name is the file name with .rar and .zip removed, which
                    // gives DataMigrationFile.
                    AdvancedRxInstallationProcess.UnRAR(installtionDrive + "\\" + filename, installtionDrive + "\\" + filename.Replace(".rar","").Replace(".zip",""), txtInstallLog);
                }

                // ResetDB runs after extraction and before any insert. Because of this, the start
                // button runs it twice.
                ResetDataMigrationDB();
                
                if (Directory.Exists(installtionDrive + "\\" + filename.Replace(".rar", "").Replace(".zip", "")))
                {
                    DirectoryInfo info = new DirectoryInfo(installtionDrive + "\\" + filename.Replace(".rar", "").Replace(".zip", ""));
                    // Every file in the folder is loaded, whatever its extension, and the first
                    // failed insert stops the loop.
                    foreach (FileInfo f in info.GetFiles())
                    {
                        // Table name is the file name with every ".txt" removed, with any ']'
                        // doubled and the whole name bracketed. For example, Patient.txt loads
                        // into [Patient].
                        string tableName = "[" + f.Name.Replace(".txt", "").Replace("]", "]]") + "]";
                        // Single quotes are doubled so the path fits inside the SQL string
                        // literal.
                        string dataFilePath = f.FullName.Replace("'", "''");
                        // Fields are split on '|' and rows on the newline character that the C#
                        // '\n' escape puts directly into the SQL text.
                        ExecuteQuery("BULK INSERT " + tableName + " FROM '" + dataFilePath + "'   WITH (CODEPAGE='28591', FIELDTERMINATOR='|',ROWTERMINATOR='\n')", DataMigrationConStr);
                    }

                    AddLog("Data file saved in sql successfully." + DateTime.Now.ToString());
                }

                
            }
            catch (Exception ex)
            {
                AddLog("Error on Load Data Migration File To Sql : \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs the blankdatabase procedure in the AdvancedRx catalog after ReturnConnString has
        /// refreshed AdvrxConStr.
        /// </summary>
        private void ResetAdvancedRxDB()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ReturnConnString("") == "") return;
                ExecuteQuery("blankdatabase", AdvrxConStr);
                AddLog("KarePMS Database reset successfully." + DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                AddLog("Error on Reset Advanced Rx DB : \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Copies the chosen pharmacy's admin row into the target's pharmacy tables. With no
        /// pharmacy chosen, or no matching row, nothing is written and nothing is logged.
        /// </summary>
        private void SavePharmacyMaster()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (ddlClientName.SelectedIndex > 0)
                {
                    DataTable dtPharmacy = GetDataTable("select * from Admin_PharmacyMaster where RecordID=@RecordID ", ServerConStr, new SqlParameter("@RecordID", ddlClientName.SelectedValue.ToString().Trim()));
                    if (dtPharmacy.Rows.Count > 0)
                    {
                        // Single quotes are doubled because each value is pasted into a SQL string
                        // literal below.
                        PharmacyNCPDP = dtPharmacy.Rows[0]["NCPDP"].ToString().Replace("'", "''").Trim();
                        string PharmacyNPI = dtPharmacy.Rows[0]["NPI"].ToString().Replace("'", "''").Trim();
                        string PharmacyName = dtPharmacy.Rows[0]["PharmacyName"].ToString().Replace("'", "''").Trim();
                        string PharmacyAddress = dtPharmacy.Rows[0]["Address"].ToString().Replace("'", "''").Trim();
                        string PharmacyCity = dtPharmacy.Rows[0]["City"].ToString().Replace("'", "''").Trim();
                        string PharmacyState = dtPharmacy.Rows[0]["State"].ToString().Replace("'", "''").Trim();
                        string PharmacyZip = dtPharmacy.Rows[0]["Zip"].ToString().Replace("'", "''").Trim();
                        string PharmacyEmail = dtPharmacy.Rows[0]["EmailID"].ToString().Replace("'", "''").Trim();
                        // Phone and fax keep only what remains after removing parentheses, dashes
                        // and spaces. For example, "(555) 123-4567" becomes "5551234567".
                        string PharmacyPhone = dtPharmacy.Rows[0]["Phone"].ToString().Replace("'", "''").Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                        string PharmacyFax = dtPharmacy.Rows[0]["FaxNo"].ToString().Replace("'", "''").Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                        string PharmacyDEA = dtPharmacy.Rows[0]["DEA"].ToString().Replace("'", "''").Trim();
                        string StateLICDPS = dtPharmacy.Rows[0]["StateLic"].ToString().Replace("'", "''").Trim();

                        // Each table is emptied before its one row is inserted, so running this
                        // again replaces rather than adds. All four statements go in one batch
                        // with no transaction.
                        string Query = "delete from dbo.Rx_PhNcpdp;";
                        Query = Query + "insert into dbo.Rx_PhNcpdp(NCPDP, Active, NPI, DisplayText) values('" + PharmacyNCPDP + "', 1, '"+ PharmacyNPI + "', 'PRIMARY NCPDP');";

                        Query += "delete from dbo.RX_Pharmacy;";
                        // Only name, address, contact, NCPDP, NPI, DEA and state licence come from
                        // the admin row; every other column gets a fixed literal or GETDATE().
                        Query = Query + "insert into dbo.RX_Pharmacy(PharmacyID,Name, Address, City, State, Zip, EmailId, Phone, Fax, NCPDP, npi, Medicaid_Provider, DEA, State_License_DPS, Medicaid_Pin,NY_Magnetic_Supplier, NY_Magnetic_Serial, Next_Ny_Medicaid_Invoice, Last_Price_Update, Remark, IsAcceptsAssignment, SoftwareVendorID,Status, Createddate, Modifieddate, ServiceType, EzMarFacilityID, StoreNumber, SpecialityID, SS_ServiceLevel, SS_ActiveStartTime, SS_ActiveEndTime,IsSurescript, StoreName, GroupName, RePackCharges, IsCSMS, IsLockAdvrx, NickName, Trail, AdvancedRxLicense, LicenseExpireDate,IsWebTransmission, RelayHealthUrl, IsRunningMedispan, MedispanUpdateDate, IsUploadToAdvrx, TelePharmacy, WebCamKey) values('', '"+PharmacyName+"', '"+ PharmacyAddress + "', '"+ PharmacyCity + "', '"+ PharmacyState + "', '"+ PharmacyZip + "','"+ PharmacyEmail + "', '"+ PharmacyPhone + "', '"+ PharmacyFax + "', '"+ PharmacyNCPDP + "', '"+ PharmacyNPI + "', '', '"+ PharmacyDEA + "', '"+ StateLICDPS + "', '','', '', '', getdate(), '', '0', '', 1, GETDATE(), GETDATE(), 433, '', '142', 8, '2051', '01/05/2021 10:00:00 PM', '08/09/2099 9:00:00 PM',1, '"+ PharmacyName + "', '"+ PharmacyName + "', '', 1, 0, '', 0, '', '12/31/1899 10:00:00 PM',1, 'http://claims.example/eClaimRequest.aspx', '0', '03/01/2018 10:01:05 AM', 1, 0, 'YOUR_WEBCAM_KEY')";
                        
                        ExecuteQuery(Query, AdvrxConStr);

                        AddLog("Pharmacy Master Saved Successfully." + DateTime.Now.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog("Error on saving pharmacy master : \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Closes the form without undoing any step that has already run.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


    }
}
