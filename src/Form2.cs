using System;
using System.Windows.Forms;

namespace Application_Installer
{
    /// <summary>
    /// The SQL Server login dialog. Callers prefill and read the three boxes around ShowDialog.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>Closed other than by OK, the boxes are left empty: the callers read that as a cancelled login.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                txtServerName.Text = "";
                txtUserName.Text = "";
                txtPassword.Text = "";
            }
            base.OnFormClosed(e);
        }
    }
}
