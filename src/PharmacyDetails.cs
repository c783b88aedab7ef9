using System;
using System.Windows.Forms;

namespace Application_Installer
{
    /// <summary>
    /// The pharmacy details dialog of the Server System install; its caller only tests for OK.
    /// </summary>
    public partial class PharmacyDetails : Form
    {
        public PharmacyDetails()
        {
            InitializeComponent();
        }
    }
}
