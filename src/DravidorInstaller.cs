/*
 * Launcher form with one button per installer. Five buttons open their form modeless through
 * OpenForm, which hides the launcher and shows it again when that form closes. The AdvancedRx
 * Client button instead shows its dialog modally and then reports the values the dialog collected.
 * Closing the launcher exits the application.
 */
using System;
using System.Windows.Forms;

namespace Application_Installer
{
    public partial class DravidorInstaller : Form
    {
        public DravidorInstaller()
        {
            InitializeComponent();
        }

        #region Custom Methods

        /// <summary>
        /// Hides the launcher and shows the form modeless; the launcher comes back when it closes.
        /// </summary>
        private void OpenForm(Form frm)
        {
            // The handler is attached before Show and to a fresh form on every call, so handlers
            // never pile up on one form.
            frm.FormClosed += delegate { this.Show(); };
            this.Hide();
            frm.Show();
        }

        /// <summary>
        /// Closing a launcher ends the program, also when a wizard left an older one hidden.
        /// </summary>
        private void DravidorInstaller_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit also closes every other open form, so a wizard still showing is
            // closed along with the launcher.
            Application.Exit();
        }

        #endregion

        #region Button Events

        private void btnDravidorPOS_Click(object sender, EventArgs e)
        {
            OpenForm(new frmeMedzPOS());
        }

        private void btnDravidorWH_Click(object sender, EventArgs e)
        {
            OpenForm(new frmeMedzWH());
        }

        private void btneRetail_Click(object sender, EventArgs e)
        {
            OpenForm(new frmeRetail());
        }

        private void btnAdvancedRx_Click(object sender, EventArgs e)
        {
            OpenForm(new ApplicationInstaller());
        }

        private void btnDataMigration_Click(object sender, EventArgs e)
        {
            OpenForm(new DataMigration());
        }

        private void btnAdvancedRxClient_Click(object sender, EventArgs e)
        {
            AdvancedRxClientName frm = new AdvancedRxClientName();
            this.Hide();
            // ShowDialog blocks until the dialog closes; its properties are read before Dispose,
            // and the message box appears however the dialog was closed.
            frm.ShowDialog();
            this.Show();
            MessageBox.Show("Client Name : " + frm.ClientName + "\r\nSql Server Name : " + frm.SqlServerName + "\r\nDatabase Name : " + frm.SqlDBName, "AdvancedRx Client");
            frm.Dispose();
        }

        #endregion
    }
}
