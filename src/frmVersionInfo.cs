/*
 * About box. After the designer layout, the constructor fills the two labels from
 * ProductKey.AppName and ProductKey.Version, and OK closes it.
 */
using System;
using System.Windows.Forms;

namespace SitemapCreator
{
    public partial class frmVersionInfo : Form
    {
        public frmVersionInfo()
        {
            InitializeComponent();
            this.lAppName.Text = ProductKey.AppName;
            this.lVersion.Text = "バージョン " + ProductKey.Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
