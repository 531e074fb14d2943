/*
 * xUnit tests that drive Form1 and its dialogs through the Ui helper. They check the startup
 * choices and the unregistered state, and that one form saves its settings and the next one
 * restores them. They also check registering through frmRegister against the licence service,
 * rejecting a stored key at load, and the info and close buttons. Registry writes are kept under
 * the same key path that frmRegister uses.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SitemapCreator.Tests
{
    public class ProgramTests
    {
        const string KeyPath = @"SOFTWARE\obritec\SitemapCreator\3";

        [Fact]
        public void Start_fills_the_choices_asks_for_registration_and_restores_the_last_run()
        {
            Form1 f = Ui.Open();
            // cmbFor is bound to a table, so its items are DataRowViews whose Name column holds
            // the two target choices.
            Assert.Equal(new[] { "PC用", "モバイル用" }, Ui.Get<ComboBox>(f, "cmbFor").Items.Cast<System.Data.DataRowView>().Select(r => r["Name"]));
            // There are eight change-frequency choices; index 4 is read back below as Weekly.
            Assert.Equal(8, Ui.Get<ComboBox>(f, "cmbChangeFrequency").Items.Count);
            // A fresh start is unregistered, and the create button then carries the REGISTRATION
            // resource text.
            Assert.False(f.IsValid);
            Assert.Equal(Ui.Resource("REGISTRATION"), Ui.Text(f, "btnCreate"));

            // A run saves its settings before it checks them.
            f.IsValid = true;
            Ui.Get<TextBox>(f, "txtURL").Text = "ftp://127.0.0.1/saved";
            Ui.Get<ComboBox>(f, "cmbFor").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "cmbChangeFrequency").SelectedIndex = 4;
            Ui.Get<RadioButton>(f, "rbInput").Checked = true;
            Ui.Get<TextBox>(f, "txtLastModify").Text = "2021-05-06T07:08:09";
            Ui.Get<RadioButton>(f, "rbUsePriority").Checked = true;
            Ui.Get<CheckBox>(f, "ckbImageSitemap").Checked = false;
            Ui.Get<CheckBox>(f, "ckbVideoSitemap").Checked = true;
            // The ftp URL fails the input check, so this click stores the settings and never
            // reaches a crawl or a save dialog.
            Ui.Click(f, "btnCreate");
            f.Close();

            // A second form must load every value the first one stored, with Weekly as the value
            // behind index 4.
            Form1 g = Ui.Open();
            Assert.Equal("ftp://127.0.0.1/saved", Ui.Text(g, "txtURL"));
            Assert.Equal("モバイル用", Ui.Get<ComboBox>(g, "cmbFor").SelectedValue);
            Assert.Equal("Weekly", Ui.Get<ComboBox>(g, "cmbChangeFrequency").SelectedValue);
            Assert.True(Ui.Get<RadioButton>(g, "rbInput").Checked);
            Assert.Equal("2021-05-06T07:08:09", Ui.Text(g, "txtLastModify"));
            Assert.True(Ui.Get<RadioButton>(g, "rbUsePriority").Checked);
            Assert.False(Ui.Get<CheckBox>(g, "ckbImageSitemap").Checked);
            Assert.True(Ui.Get<CheckBox>(g, "ckbVideoSitemap").Checked);
            g.Close();
        }

        /// <summary>
        /// Registers through the dialog the create button opens: the error box and the dialog's
        /// cancel answer each try.
        /// </summary>
        static Answers Register(Form1 f)
        {
            // The first handler fills frmRegister, tries Register once, then cancels; the second
            // closes each message box that appears.
            Answers a = new Answers(d =>
            {
                Assert.Same(f, d.Owner);
                Ui.Get<TextBox>(d, "txtProductKey").Text = "TEST-KEY";
                Ui.Click(d, "btnRegister");
                Ui.Click(d, "btnCancel");
            }, box => box.Close());
            // Each window that appears during the click is recorded in a.Opened as its type name
            // and title.
            Ui.Click(f, "btnCreate");
            a.Dispose();
            return a;
        }

        [Fact]
        public void Registering_a_key_the_licence_service_refuses_leaves_the_program_unregistered()
        {
            Form1 f = Ui.Open();
            // Service unreachable: the error is shown and the dialog stays open.
            Assert.Equal(new[] { "frmRegister:製品登録", "MessageBoxForm:エラー" }, Register(f).Opened);

            // Inside a StandIn scope the register call answers, and the 製品登録 failure box appears
            // instead of the error box.
            using (new StandIn())
                Assert.Equal(new[] { "frmRegister:製品登録", "MessageBoxForm:製品登録" }, Register(f).Opened);
            Assert.False(f.IsValid);
            Assert.Equal(Ui.Resource("REGISTRATION"), Ui.Text(f, "btnCreate"));
            // Neither attempt may create the key, because frmRegister writes it only after a true
            // answer.
            Assert.Null(Registry.LocalMachine.OpenSubKey(KeyPath));
            f.Close();
        }

        [Fact]
        public void A_stored_key_the_licence_service_does_not_vouch_for_leaves_the_program_unregistered()
        {
            // Plants a key at the place Form1's load reads it from.
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(KeyPath);
            rk.SetValue("PK", "TEST-KEY");
            rk.Close();
            try
            {
                Form1 f;
                // The form is opened inside the StandIn scope, so the stored key is checked there
                // during load.
                using (new StandIn())
                    f = Ui.Open();
                Assert.False(f.IsValid);
                Assert.Equal(Ui.Resource("REGISTRATION"), Ui.Text(f, "btnCreate"));
                f.Close();
            }
            finally
            {
                // Removes the planted key even after a failed assertion; false makes an already
                // missing key no error.
                Registry.LocalMachine.DeleteSubKey(KeyPath, false);
            }
        }

        [Fact]
        public void Version_info_shows_the_name_and_version()
        {
            Form1 f = Ui.Open();
            Ui.Click(f, "btnInfo");
            // The info box is still open after the click and is found among Application.OpenForms.
            frmVersionInfo v = Application.OpenForms.OfType<frmVersionInfo>().Single();
            Assert.Same(f, v.Owner);
            Assert.Equal(ProductKey.AppName, Ui.Text(v, "lAppName"));
            Assert.Contains(ProductKey.Version.ToString(), Ui.Text(v, "lVersion"));
            Ui.Click(v, "btnOK");
            // btnOK must both close the box and dispose it.
            Assert.True(v.IsDisposed);
            f.Close();
        }

        [Fact]
        public void Close_closes_the_window()
        {
            Form1 f = Ui.Open();
            Ui.Click(f, "btnClose");
            // Closing the main window disposes it.
            Assert.True(f.IsDisposed);
        }
    }
}
