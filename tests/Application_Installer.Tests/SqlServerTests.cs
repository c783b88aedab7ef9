using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class SqlServerTests
    {
        [Fact]
        public void WizardProbeFindsTheNamedInstanceWithAWindowsLogin()
        {
            using (Servers.Sql())
            {
                Ui.Run(() =>
                {
                    frmeMedzPOS wizard = new frmeMedzPOS();
                    string instance = (string)typeof(frmeMedzPOS).GetMethod("GetLocalInstanceName", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, null);
                    Assert.Equal(Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS", instance);
                });
            }
        }

        [Fact]
        public void DataMigrationListsTheServersFromTheEnumerator()
        {
            using (Servers.Sql())
            {
                Ui.Run(() =>
                {
                    Ui.Answer(f => { if (Ui.IsMessageBox(f)) Ui.Press(f, "OK"); });
                    DataMigration form = new DataMigration();
                    form.Show();
                    ComboBox servers = Ui.Get<ComboBox>(form, "ddlSqlServerName");
                    string[] names = ((DataTable)servers.DataSource).Rows.Cast<DataRow>().Select(r => r["SqlServerName"].ToString()).ToArray();
                    Assert.Contains(Environment.MachineName.ToUpperInvariant() + "\\SQLEXPRESS", names);
                });
            }
        }
    }
}
