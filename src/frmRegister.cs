/*
 * Product registration dialog. It sends the typed key, the app name, the version and the LANGUAGE
 * resource to the licence service's register call. On a true answer it saves the key under HKLM,
 * marks the owning Form1 valid and closes. Otherwise it shows a message and stays open so the user
 * can retry.
 */
using System;
using System.Windows.Forms;
using SitemapCreator.ServiceReference2;

namespace SitemapCreator
{
    public partial class frmRegister : Form
    {
        public frmRegister()
        {
            InitializeComponent();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterPKClient client = new RegisterPKClient();
                // A false answer writes nothing to the registry and leaves IsValid untouched.
                if (!client.MultiLang_Register(ProductKey.AppName, txtProductKey.Text, ProductKey.Version, Properties.Resources.LANGUAGE))
                {
                    MessageBox.Show("製品登録に失敗しました。", "製品登録",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk,
                          MessageBoxDefaultButton.Button1);
                    return;
                }

                // Form1_Load が読む場所にキーを保存する
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\obritec\SitemapCreator\3");
                rk.SetValue("PK", txtProductKey.Text);
                rk.Close();
                ((Form1)this.Owner).IsValid = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Service, registry and cast failures all show their message here, and the dialog
                // stays open.
                MessageBox.Show(ex.Message, "エラー",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Hand,
                      MessageBoxDefaultButton.Button1);
            }
        }
    }
}
