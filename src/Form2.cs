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
    }
}
