/*
 * Dialog that asks where the split sitemap parts will be published. OK hands the text to the
 * owning Form1 and ends with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace SitemapCreator
{
    public partial class frmSitemapIndexURL : Form
    {
        public frmSitemapIndexURL()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 分割したサイトマップを置くURLを、サイトマップインデックスに記載させる
            ((Form1)this.Owner).sitemapindexURL = this.txtURL.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
