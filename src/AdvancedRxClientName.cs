/*
 * A dialog that collects three choices (a client package, a SQL Server instance and a database on
 * that server) and hands them back through public fields. On load it fills the client list, either
 * with one fixed entry when IsTrail is set or from links in a page downloaded from the
 * ClientListUrl app setting. It then fills the server list, either by network enumeration or, when
 * IsServer is set, with the name the local server reports. Picking a server queries that server's
 * database list into the third box. The server and database lists, and the client list outside
 * IsTrail mode, start with a placeholder row at index 0, and the submit checks treat index 0 as
 * nothing chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Application_Installer
{
    public partial class AdvancedRxClientName : Form
    {
        public AdvancedRxClientName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When true, the client box gets one fixed entry with no placeholder, the client check on
        /// submit is skipped, and the database name is fixed instead of chosen. It must be set
        /// before the form loads, because Load reads it.
        /// </summary>
        public bool IsTrail = false;

        /// <summary>
        /// These three fields are the dialog's result. They are cleared on load and at the start of
        /// every submit click, and are filled only when a server is chosen and every other check
        /// passes.
        /// </summary>
        public string ClientName = "";
        public string SqlServerName = "";
        public string SqlDBName = "";
        /// <summary>
        /// When true, the server list is not enumerated across the network and offers only the name
        /// the local SQL Server returns for itself; it is read during Load.
        /// </summary>
        public bool IsServer = false;

        /// <summary>
        /// Builds both lists in order: clients first, then servers. The database list stays empty
        /// until a server is picked.
        /// </summary>
        private void AdvancedRxClientName_Load(object sender, EventArgs e)
        {
            ClientName = "";
            SqlServerName = "";
            SqlDBName = "";

            try
            {
                // The finally block puts the arrow cursor back even if filling a list throws.
                Cursor.Current = Cursors.WaitCursor;

                FillClientName();

                // Each row has a display column and a value column. Real rows hold the same string
                // in both, and the placeholder holds "0" as its value.
                DataTable dt = new DataTable();
                if (dt.Columns["SqlServerName"] == null)
                {
                    dt.Columns.Add("SqlServerName", typeof(String));
                    dt.Columns.Add("SqlServerInstance", typeof(String));
                }


                if (!IsServer)
                {
                    // The enumerator returns one row per SQL Server it finds on the network, with
                    // ServerName and InstanceName columns; this call can take several seconds.
                    DataTable tb = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                    if (dt != null)
                    {
                        string instancename = "";
                        foreach (DataRow dr in tb.Rows)
                        {
                            // A row that throws is skipped, so one bad entry does not stop the
                            // rest from being listed.
                            try
                            {
                                // A named instance is shown as server\instance: ServerName "HOST1"
                                // with InstanceName "SQLEXPRESS" gives "HOST1\SQLEXPRESS". An
                                // empty InstanceName means the default instance, which gives just
                                // "HOST1".
                                instancename = dr["InstanceName"].ToString().Trim();
                                if (instancename != "")
                                {
                                    instancename = dr["ServerName"].ToString() + @"\" + dr["InstanceName"].ToString().Trim();
                                }
                                else
                                    instancename = dr["ServerName"].ToString();


                                DataRow drow1 = dt.NewRow();
                                drow1["SqlServerName"] = instancename.Trim();
                                drow1["SqlServerInstance"] = instancename.Trim();

                                dt.Rows.Add(drow1);
                            }
                            catch
                            {
                            }
                        }

                        // The placeholder is inserted at index 0 after the real rows are added, so
                        // it heads the list. Selecting index 0 leaves the database box empty,
                        // because the change handler only loads databases for an index above 0.
                        DataRow drow = dt.NewRow();
                        drow["SqlServerInstance"] = "0";
                        drow["SqlServerName"] = "Select Sql Server Name";

                        dt.Rows.InsertAt(drow, 0);
                        dt.AcceptChanges();

                        ddlSqlServerName.DataSource = dt;
                        ddlSqlServerName.DisplayMember = "SqlServerName";
                        ddlSqlServerName.ValueMember = "SqlServerInstance";
                        ddlSqlServerName.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (dt != null)
                    {
                        // GetLocalInstanceName returns "" on any failure, in which case the list
                        // holds the placeholder and one blank row.
                        string instancename = GetLocalInstanceName();

                        DataRow drow1 = dt.NewRow();
                        drow1["SqlServerName"] = instancename.Trim();
                        drow1["SqlServerInstance"] = instancename.Trim();

                        dt.Rows.Add(drow1);
                        dt.AcceptChanges();

                        DataRow drow = dt.NewRow();
                        drow["SqlServerInstance"] = "0";
                        drow["SqlServerName"] = "Select Sql Server Name";

                        dt.Rows.InsertAt(drow, 0);
                        dt.AcceptChanges();

                        ddlSqlServerName.DataSource = dt;
                        ddlSqlServerName.DisplayMember = "SqlServerName";
                        ddlSqlServerName.ValueMember = "SqlServerInstance";
                        ddlSqlServerName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a message and the form stays open, with whichever lists
                // were filled before the error.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        #region ClientName

        /// <summary>
        /// Fills the client box. The value column, ClientPath, is what submit copies into
        /// ClientName.
        /// </summary>
        private void FillClientName()
        {
            try
            {
                string link = System.Configuration.ConfigurationManager.AppSettings["ClientListUrl"];
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(link);

                DataRow drow;
                string zipname = "";

                DataTable dtClientName = new DataTable();
                if (dtClientName.Columns["ClientName"] == null)
                {
                    dtClientName.Columns.Add("ClientName", typeof(String));
                    dtClientName.Columns.Add("ClientPath", typeof(String));
                }

                // The single fixed row sits at index 0 with no placeholder, which is why the
                // submit handler skips its index > 0 client check in this mode.
                if (IsTrail)
                {
                    DataRow desrow = dtClientName.NewRow();
                    desrow["ClientPath"] = "AdvancedRxTrail";
                    desrow["ClientName"] = "AdvancedRx";

                    dtClientName.Rows.InsertAt(desrow, 0);


                    dtClientName.AcceptChanges();

                    ddlClientName.DataSource = dtClientName;
                    ddlClientName.DisplayMember = "ClientName";
                    ddlClientName.ValueMember = "ClientPath";
                    ddlClientName.SelectedIndex = 0;
                }
                else
                {
                    using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    {
                        string html = sr.ReadToEnd();
                        // Removes the tags that a plain directory listing wraps around its links,
                        // then lowercases the whole page. Because of this, the client names and
                        // the path prefix removed below all match in lowercase, and every listed
                        // name ends up lowercase.
                        html = html.Replace("</pre>", "").Replace("<pre>", "").Replace("<br>", "").Replace("<hr>", "").ToLower();
                        // Extract returns every href or src value in the page, in page order.
                        List<string> linkList = LinkExtractor.Extract(html);

                        if (linkList != null)
                        {
                            foreach (string lnktxt in linkList)
                            {
                                // A link that throws while being processed is skipped, and the
                                // remaining links are still read.
                                try
                                {
                                    // The fixed path prefix is removed and then every remaining
                                    // slash: a link made of that prefix followed by "clienta/"
                                    // becomes "clienta". Nested paths collapse into one word, and
                                    // a link that is only slashes becomes "" and is skipped.
                                    zipname = lnktxt.Replace(@"/advancedrxpublished/", "").Replace(@"/", "").Trim();

                                    if (zipname != "")
                                    {
                                        // These three entries in the listing are excluded from the
                                        // client choices. Both sides are lowercased, so the
                                        // comparison ignores case.
                                        if (zipname.ToLower().Trim() == "AdvancedRxCloudBackupApp".ToLower())
                                            continue;

                                        if (zipname.ToLower().Trim() == "AdvancedRxCloudBackupCommonBoot.rar".ToLower())
                                            continue;

                                        if (zipname.ToLower().Trim() == "CloudBackupApp_old".ToLower())
                                            continue;

                                        drow = dtClientName.NewRow();
                                        drow["ClientName"] = zipname.Trim();
                                        drow["ClientPath"] = zipname.Trim();



                                        dtClientName.Rows.Add(drow);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // If the download throws, control reaches the outer catch before this point.
                    // The box then keeps its design-time item, with no data source and no
                    // placeholder.
                    if (dtClientName != null)
                    {
                        DataRow desrow = dtClientName.NewRow();
                        desrow["ClientPath"] = "0";
                        desrow["ClientName"] = "Select Client";

                        dtClientName.Rows.InsertAt(desrow, 0);


                        dtClientName.AcceptChanges();

                        ddlClientName.DataSource = dtClientName;
                        ddlClientName.DisplayMember = "ClientName";
                        ddlClientName.ValueMember = "ClientPath";
                        ddlClientName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Asks SQL Server for its own name through SERVERPROPERTY. The empty connection string
        /// makes GetDataTable probe for a local server. The result is "" when there are no rows or
        /// on any error.
        /// </summary>
        private string GetLocalInstanceName()
        {
            try
            {
                string serverName = @"";

                DataTable dt = GetDataTable("SELECT SERVERPROPERTY('ServerName') as 'SERVERNAME'", "");
                if (dt.Rows.Count > 0)
                {
                    serverName = dt.Rows[0]["SERVERNAME"].ToString();
                }
                return serverName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A non-empty connection string is used as given; an empty one is replaced by the local
        /// string that ReturnConnString chooses. Exceptions from opening or filling reach the
        /// caller.
        /// </summary>
        private DataTable GetDataTable(string query, string conString)
        {
            if (conString == "")
            {
                conString = ReturnConnString(query);
            }
            DataTable dtResult = new DataTable();

            using (System.Data.SqlClient.SqlConnection SqlCon = new System.Data.SqlClient.SqlConnection(conString))
            {
                using (System.Data.SqlClient.SqlDataAdapter SqlAdp = new System.Data.SqlClient.SqlDataAdapter(query, SqlCon))
                {
                    // The command timeout is in seconds, so a slow query may run for up to 500
                    // seconds before it fails.
                    SqlAdp.SelectCommand.CommandTimeout = 500;
                    try
                    {
                        SqlCon.Open();
                        SqlAdp.Fill(dtResult);


                        return dtResult;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The finally block closes the connection whether the fill succeeds or
                        // throws; the using blocks then dispose it.
                        SqlCon.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Opening a connection is the test. It tries the local named instance SQLEXPRESS with
        /// Windows authentication, then the local default instance. If both fail, the second string
        /// is still returned, so the caller's own Open throws.
        /// </summary>
        private string ReturnConnString(string query)
        {
            string conString = @"Data Source=(local)\SQLEXPRESS;Integrated Security=True;";

            try
            {
                System.Data.SqlClient.SqlConnection SqlCon = new System.Data.SqlClient.SqlConnection(conString);
                System.Data.SqlClient.SqlCommand SqlCmd = new System.Data.SqlClient.SqlCommand(query, SqlCon);
                SqlCmd.CommandTimeout = 500;
                try
                {
                    SqlCon.Open();
                    return conString;
                }
                catch
                {
                    // Fallback used when the SQLEXPRESS instance cannot be opened.
                    conString = @"Data Source=(local);Integrated Security=True;";

                    SqlCon = new System.Data.SqlClient.SqlConnection(conString);
                    SqlCmd = new System.Data.SqlClient.SqlCommand(query, SqlCon);
                    SqlCmd.CommandTimeout = 500;
                    try
                    {
                        SqlCon.Open();
                        return conString;
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    // Closes whichever connection SqlCon points to at this point, which after a
                    // fallback is the second one.
                    SqlCon.Close();
                }
                return conString;
            }
            catch
            {
                return conString;
            }
        }

        /// <summary>
        /// Connects with SQL authentication as sa and reads the "Databases" schema collection,
        /// whose database_name column feeds the database box. On failure it shows the message and
        /// returns null, which the caller treats as an invalid server.
        /// </summary>
        private DataTable GetAllDatabase(string SelectedServer)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
                sqlBuilder.DataSource = SelectedServer;
                sqlBuilder.UserID = "sa";
                sqlBuilder.Password = AdvancedRxInstallationProcess.GetSqlPassword();
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(sqlBuilder.ToString());

                conn.Open();
                DataTable databases = conn.GetSchema("Databases");
                conn.Close();

                return databases;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Checks run in the order client, server, database, and the first failure shows a message,
        /// focuses that box and leaves the result fields empty. When the form is shown with
        /// ShowDialog, the button's DialogResult.OK is not reset here, so callers tell success
        /// apart by whether the fields are filled.
        /// </summary>
        private void btnConnection_Click(object sender, EventArgs e)
        {
            ClientName = "";
            SqlServerName = "";
            SqlDBName = "";

            if (!IsTrail)
            {
                if (!(ddlClientName.SelectedIndex > 0))
                {
                    MessageBox.Show("Invalid Client Name");
                    ddlClientName.Focus();
                    ddlClientName.SelectAll();
                    return;
                }
            }

            // In IsTrail mode the database check is skipped and a fixed name is used instead.
            if (ddlSqlServerName.SelectedIndex > 0)
            {
                if (!IsTrail)
                {
                    if (ddlSqlDBName.SelectedIndex > 0)
                    {
                    }
                    else
                    {
                        MessageBox.Show("Invalid Sql DB Name");
                        ddlSqlDBName.Focus();
                        ddlSqlDBName.SelectAll();
                        return;
                    }
                }
                else
                {
                    SqlDBName = @"AdvancedRx";
                }

                // SelectedValue returns the ValueMember column: ClientPath for the client, the
                // server\instance string for the server, and database_name for the database.
                ClientName = ddlClientName.SelectedValue.ToString().Trim();
                SqlServerName = ddlSqlServerName.SelectedValue.ToString().Trim();
                if (!IsTrail)
                    SqlDBName = ddlSqlDBName.SelectedValue.ToString().Trim();
            }
            else
            {
                MessageBox.Show("Invalid Sql Server Name");
                ddlSqlServerName.Focus();
                ddlSqlServerName.SelectAll();
            }
        }

        /// <summary>
        /// Index 0 clears the database box, and any other index reloads it from the chosen server.
        /// SelectedValue here is the server\instance string, which is used directly as the data
        /// source.
        /// </summary>
        private void ddlSqlServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ddlSqlServerName.SelectedIndex > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    DataTable dtDatabase = GetAllDatabase(ddlSqlServerName.SelectedValue.ToString().Trim());
                    if (dtDatabase != null)
                    {
                        // The schema table itself becomes the data source, so the placeholder
                        // fills only database_name and leaves the other schema columns null. Both
                        // display and value come from database_name.
                        DataRow dr = dtDatabase.NewRow();
                        dr["database_name"] = "0";
                        dr["database_name"] = "Select Sql DB Name";

                        dtDatabase.Rows.InsertAt(dr, 0);
                        dtDatabase.AcceptChanges();
                        ddlSqlDBName.DataSource = dtDatabase;
                        ddlSqlDBName.DisplayMember = "database_name";
                        ddlSqlDBName.ValueMember = "database_name";
                        ddlSqlDBName.SelectedIndex = 0;
                    }
                    else
                    {
                        // GetAllDatabase has already shown the connection error; this adds a
                        // second message and empties the database box so no stale list stays
                        // selectable.
                        MessageBox.Show("Invalid Sql Server");
                        ddlSqlDBName.DataSource = null;
                        ddlSqlServerName.Focus();
                        ddlSqlServerName.SelectAll();
                    }
                    Cursor.Current = Cursors.Arrow;
                }
                else
                {
                    ddlSqlDBName.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The pattern captures the text after href= or src=, with an optional opening quote, up to
        /// the first quote or &gt;. For example, href="/a/b/" yields "/a/b/" and href=x&gt; yields
        /// "x". When nothing matches, the list is empty rather than null.
        /// </summary>
        public class LinkExtractor
        {
            public static List<string> Extract(string html)
            {
                List<string> list = new List<string>();
                Regex regex = new Regex(@"(?:href|src)=[""|']?(.*?)[""|'|>]+", RegexOptions.Singleline | RegexOptions.CultureInvariant);
                if (regex.IsMatch(html))
                    foreach (Match match in regex.Matches(html))
                        list.Add(match.Groups[1].Value);

                return list;
            }
        }
    }
}
