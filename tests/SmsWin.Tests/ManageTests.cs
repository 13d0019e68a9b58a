/*
 * Checks the login dialog, the update button, account and password changes, saved settings,
 * contact imports and tray behaviour of the main window, each test inside its own Sandbox. The
 * Sandbox gives every test a fresh current folder and a gateway account demo/demo, collects the
 * texts of message boxes in Boxes, and records what is launched in opened.txt. Tests reach
 * controls and handlers by their private field and method names through Sandbox's reflection
 * helpers, so renaming a control in the form breaks them. Within a test, s.Last is read right
 * after the click that raised the box it checks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using static SmsWin.Tests.Sandbox;

namespace SmsWin.Tests
{
    public class ManageTests
    {
        [Fact]
        public void LaterStartAsksThePasswordPrefilledAndRefusesAWrongOne()
        {
            using (Sandbox s = new Sandbox())
            {
                // Config() finds no SmsWinConfig.xml in the fresh folder and returns one empty row
                // per table; filling MANAGE and writing the file gives Main a saved user whose
                // password "antiga" does not match the gateway's demo account.
                DataSet ds = Config();
                ds.Tables["MANAGE"].Rows[0]["USERNAME"] = "demo";
                ds.Tables["MANAGE"].Rows[0]["PASSWORD"] = Encrypt.Encriptar("antiga");
                ds.WriteXml("SmsWinConfig.xml");
                string prefilled = null;
                bool stayed = false;
                // RunStart runs Main and calls the lambda once on the open FormPassword: the first
                // OK sends the prefilled "antiga", is refused and leaves DialogResult at None; the
                // second OK, with "demo", lets the main window open, which RunStart closes and
                // reports as shown.
                bool shown = s.RunStart<FormPassword>(fp =>
                {
                    prefilled = fp.textBox_password.Text;
                    Click(fp, "button_ok");
                    stayed = fp.DialogResult == DialogResult.None;
                    fp.textBox_password.Text = "demo";
                    Click(fp, "button_ok");
                });

                // The file holds only the Encrypt.Encriptar form, yet the prefill is expected to
                // be the plain password.
                Assert.Equal("antiga", prefilled);
                // Exactly one box: the refused attempt raises it and the accepted one raises none.
                Assert.Equal(new[] { "autenticação inválida" }, s.Boxes);
                Assert.True(shown);
                Assert.True(stayed);
            }
        }

        [Fact]
        public void HeaderShowsTheResellerAndTheUpdateWhenANewerVersionIsServed()
        {
            using (Sandbox s = new Sandbox())
            {
                DataSet dsRevendedor;
                bool hasUpdate;
                // Serving an assembly with the program's own version makes validate report no
                // update; re-serving with ServeUpdate's default version overwrites
                // gw/update/SmsWin.exe and flips hasUpdate to true.
                s.ServeUpdate(typeof(FormSms).Assembly.GetName().Version.ToString());
                Assert.True(FormPassword.validate("demo", "demo", out dsRevendedor, out hasUpdate));
                Assert.False(hasUpdate);
                s.ServeUpdate();
                Assert.True(FormPassword.validate("demo", "demo", out dsRevendedor, out hasUpdate));
                Assert.True(hasUpdate);

                // Opens as after a first login, with the reseller DataSet from validate, so the
                // header can show the update button and the logo.
                FormSms f = s.Open(true, hasUpdate, dsRevendedor);
                Assert.True(Get<Button>(f, "button_update").Visible);
                PictureBox logo = Get<PictureBox>(f, "pictureBox");
                Assert.NotNull(logo.Image);
                // A left click on the logo is expected to launch the URL given for demo in
                // gw/contas.txt; the xdg-open script echoes it with a newline, hence the Trim.
                Call(f, "pictureBox_MouseClick", logo, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("http://localhost/revenda", s.Opened().Trim());
            }
        }

        [Fact]
        public void UpdateReplacesTheRunningProgramAndRestartsIt()
        {
            using (Sandbox s = new Sandbox())
            {
                // The program file is copied to Dir/SmsWin.exe, the path the Sandbox sets as the
                // executable path, so the update has a real file to replace.
                File.Copy(typeof(FormSms).Assembly.Location, Path.Combine(s.Dir, "SmsWin.exe"));
                FormSms f = s.Open(true, true);
                // Nothing is served yet, so the first click gets the no-update message.
                Click(f, "button_update");
                Assert.Equal("não existe actualização disponível.", s.Last);

                s.ServeUpdate();
                // With an update served, the click is expected to overwrite SmsWin.exe with the
                // served bytes, keep the previous file as SmsWin_OLD.exe, run the new file (its
                // Main writes reiniciado.txt into its current folder) and dispose the window.
                Click(f, "button_update");
                Assert.Equal(File.ReadAllBytes(Path.Combine(s.Dir, "gw", "update", "SmsWin.exe")), File.ReadAllBytes(Path.Combine(s.Dir, "SmsWin.exe")));
                Assert.True(File.Exists(Path.Combine(s.Dir, "SmsWin_OLD.exe")));
                s.WaitFor(() => File.Exists(Path.Combine(s.Dir, "reiniciado.txt")));
                Assert.True(f.IsDisposed);
            }
        }

        [Fact]
        public void ChangingTheUserIsCheckedWithTheCurrentPasswordThenSaved()
        {
            using (Sandbox s = new Sandbox())
            {
                // A second account, outro with password senha, is added before the form opens; its
                // URL differs from demo's, so the logo click below shows which account the header
                // follows.
                File.AppendAllText(Path.Combine(s.Dir, "gw", "contas.txt"), "outro;senha;3;http://localhost/outro\n");
                FormSms f = s.Open();
                Tab(f, "tabPage_manage");
                Type(f, "textBox_manage_user", "outro");
                Click(f, "button_manage_userSave");
                Assert.Equal("necessário preencher password actual.", s.Last);
                // A wrong current password is refused and the saved user stays demo.
                Type(f, "textBox_manage_currentPassword", "errada");
                Click(f, "button_manage_userSave");
                Assert.Equal("autenticação inválida", s.Last);
                Assert.Equal("demo", Config().Tables["MANAGE"].Rows[0]["USERNAME"]);

                // The accepted current password is senha, outro's and not demo's, so the check is
                // made with the new user name and the typed password.
                Type(f, "textBox_manage_currentPassword", "senha");
                Click(f, "button_manage_userSave");
                // Still two boxes: the successful save shows no message of its own.
                Assert.Equal(2, s.Boxes.Count);
                Assert.Equal("outro", Config().Tables["MANAGE"].Rows[0]["USERNAME"]);
                // The logo now opens outro's URL, so the reseller data follows the new user; the
                // handler is called with a null sender.
                Call(f, "pictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("http://localhost/outro", s.Opened().Trim());
            }
        }

        [Fact]
        public void ChangingThePasswordNeedsTheCurrentOneAndAMatchingConfirmation()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = s.Open();
                Tab(f, "tabPage_manage");
                TextBox current = Get<TextBox>(f, "textBox_manage_currentPassword");
                // The show-password button is expected to unmask the current, new and confirmation
                // boxes together, and a second click masks them again.
                Assert.True(current.UseSystemPasswordChar);
                Click(f, "button_manage_showPassword");
                Assert.False(current.UseSystemPasswordChar);
                Assert.False(Get<TextBox>(f, "textBox_manage_confirmPassword").UseSystemPasswordChar);
                Click(f, "button_manage_showPassword");
                Assert.True(Get<TextBox>(f, "textBox_manage_newPassword").UseSystemPasswordChar);

                Type(f, "textBox_manage_currentPassword", "demo");
                Type(f, "textBox_manage_newPassword", "nova");
                Type(f, "textBox_manage_confirmPassword", "outra");
                // Right current password but a different confirmation: the confirmation message is
                // shown, so the mismatch is caught even when authentication would pass.
                Click(f, "button_manage_passwordSave");
                Assert.Equal("necessário confirmar password nova.", s.Last);
                // With a matching confirmation and a wrong current password the gateway refusal is
                // shown.
                Type(f, "textBox_manage_currentPassword", "errada");
                Type(f, "textBox_manage_confirmPassword", "nova");
                Click(f, "button_manage_passwordSave");
                Assert.Equal("autenticação inválida", s.Last);
                Type(f, "textBox_manage_currentPassword", "demo");
                Click(f, "button_manage_passwordSave");
                Assert.Equal("palavra-passe: nova\nactualizada com sucesso.", s.Last);

                // The packs refresh then gets the no-packs answer rather than an authentication
                // failure, so the form goes on with the new password, while the gateway no longer
                // accepts demo/demo.
                Click(f, "button_manage_packsRefresh");
                Assert.Equal("sem dados", s.Last);
                DataSet ds;
                bool hasUpdate;
                Assert.False(FormPassword.validate("demo", "demo", out ds, out hasUpdate));
            }
        }

        [Fact]
        public void SettingsAreSavedEncryptedReadBackAndTheProxyIsUsed()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = s.Open();
                Tab(f, "tabPage_config");
                // With savePassword checked the MANAGE password is saved too; below it decrypts to
                // demo.
                Get<CheckBox>(f, "checkBox_savePassword").Checked = true;
                Type(f, "textBox_gmailEmail", "eu@gmail.com");
                Type(f, "textBox_gmailPassword", "gsenha");
                Type(f, "textBox_proxy_ip", "127.0.0.1");
                Get<NumericUpDown>(f, "numericUpDown_port").Value = 3128;
                Type(f, "textBox_proxy_username", "proxyuser");
                // The proxy password holds a non-ASCII character, which must survive encryption,
                // the XML file and the proxy credentials unchanged.
                Type(f, "textBox_proxy_password", "psenhaç");
                Click(f, "button_config_generalSave");
                f.Dispose();

                // The file is read from the current folder, Dir while the Sandbox lives; the plain
                // proxy password contains "psenha", so that check covers it.
                string xml = File.ReadAllText("SmsWinConfig.xml");
                Assert.DoesNotContain("gsenha", xml);
                Assert.DoesNotContain("psenha", xml);
                DataRow config = Config().Tables["CONFIG"].Rows[0];
                Assert.Equal("demo", Encrypt.Desencriptar(Config().Tables["MANAGE"].Rows[0]["PASSWORD"].ToString()));
                Assert.Equal("gsenha", Encrypt.Desencriptar(config["GENERAL_GMAIL_PASSWORD"].ToString()));

                // Reopened with firstTime false, as on a later start, the form is expected to fill
                // each field back from the file and pass the port to serviceSmsProxy.
                FormSms again = s.Open(false);
                Assert.Equal("eu@gmail.com", Get<TextBox>(again, "textBox_gmailEmail").Text);
                Assert.Equal("psenhaç", Get<TextBox>(again, "textBox_proxy_password").Text);
                Assert.Equal(3128, Get<NumericUpDown>(again, "numericUpDown_port").Value);
                Assert.True(Get<CheckBox>(again, "checkBox_savePassword").Checked);
                Assert.Equal(3128, Get<ServiceSms.ProxySettings>(again, "serviceSmsProxy").Port);

                // A newly built ServiceSms is expected to give its smsMaster client a WebProxy on
                // the saved address and port, with the saved password as credentials.
                WebProxy proxy = (WebProxy)Get<SmsMaster.ServicoSmsMaster>(new ServiceSms(), "smsMaster").Proxy;
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), proxy.Address);
                Assert.Equal("psenhaç", proxy.Credentials.GetCredential(proxy.Address, "Basic").Password);
            }
        }

        [Fact]
        public void OutlookContactsAreLoadedAsAListOnClickAndAtStart()
        {
            using (Sandbox s = new Sandbox())
            {
                // Each line is a name then three numbers; the expected rows keep one row per
                // non-empty number, drop the contact with none, and keep Ana with only her last
                // number.
                File.WriteAllLines("OutlookContactos.txt", new[] { "Rui Silva;910000001;220000001;230000001", "Sem Numeros;;;", "Ana;;;960000002" });
                FormSms f = s.Open();
                Tab(f, "tabPage_send");
                // The load is awaited through the loading panel before the list is selected.
                Click(f, "button_outlook");
                s.WaitLoaded(f);
                SelectList(f, " < OUTLOOK > ");
                DataGridView grid = Get<DataGridView>(f, "dataGridView_send_contactos");
                // Rows are compared sorted, so the order the form lists them in does not matter.
                Assert.Equal(new[] { "Ana;960000002", "Rui Silva;220000001", "Rui Silva;230000001", "Rui Silva;910000001" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ";" + r.Cells[1].Value).OrderBy(c => c));

                Tab(f, "tabPage_config");
                // Saving with checkBox_outlookLoad set makes the next start list " < OUTLOOK > "
                // without any click.
                Get<CheckBox>(f, "checkBox_outlookLoad").Checked = true;
                Click(f, "button_config_generalSave");
                f.Dispose();
                FormSms again = s.Open(false);
                Assert.Contains(" < OUTLOOK > ", Get<ListBox>(again, "listBox_send_list").Items.Cast<object>());
            }
        }

        [Fact]
        public void GmailContactsComeThroughTheGatewayOrTheSettingsAreShown()
        {
            using (Sandbox s = new Sandbox())
            {
                // gw/gmail.txt sits in the folder given to GatewayStub; each line is an account
                // e-mail, a name and a number, and only rows for the configured e-mail are
                // expected.
                File.WriteAllLines(Path.Combine(s.Dir, "gw", "gmail.txt"), new[] { "eu@gmail.com;Rui;910000001", "outro@gmail.com;Ana;920000002" });
                FormSms f = s.Open();
                // With no Gmail address configured the button is expected to switch to the
                // settings tab instead of loading.
                Click(f, "button_gmail");
                Assert.Same(Get<TabPage>(f, "tabPage_config"), Get<TabControl>(f, "tabControl").SelectedTab);

                Type(f, "textBox_gmailEmail", "eu@gmail.com");
                Get<CheckBox>(f, "checkBox_gmailLoad").Checked = true;
                Click(f, "button_config_generalSave");
                Tab(f, "tabPage_send");
                Click(f, "button_gmail");
                s.WaitLoaded(f);
                SelectList(f, " < GMAIL > ");
                DataGridView grid = Get<DataGridView>(f, "dataGridView_send_contactos");
                Assert.Equal("Rui;910000001", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ";" + r.Cells[1].Value).Single());

                f.Dispose();
                // checkBox_gmailLoad was saved, so the reopened form lists " < GMAIL > " at start.
                FormSms again = s.Open(false);
                Assert.Contains(" < GMAIL > ", Get<ListBox>(again, "listBox_send_list").Items.Cast<object>());
            }
        }

        [Fact]
        public void MinimisedTheWindowLeavesTheTaskBarAndATrayClickRestoresIt()
        {
            // The second using scopes an external process started for this test; the finally kills
            // it even when an assertion fails.
            using (Sandbox s = new Sandbox())
            using (System.Diagnostics.Process wm = System.Diagnostics.Process.Start("openbox"))
            try
            {
                // The list file gives the send grid rows, so its visible columns can be checked
                // after each restore.
                File.WriteAllLines("SmsWinListAmigos.txt", new[] { "Rui;910000001" });
                FormSms f = s.Open();
                Tab(f, "tabPage_send");
                DataGridView grid = Get<DataGridView>(f, "dataGridView_send_contactos");
                System.Threading.Thread.Sleep(1000);
                f.WindowState = FormWindowState.Minimized;
                // Minimising is expected to take the window off the task bar; WaitFor pumps
                // messages until that happens.
                s.WaitFor(() => !f.ShowInTaskbar);
                // The tray click handler is called directly; DoEvents lets the restore take effect
                // before the state is read.
                Call(f, "notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Application.DoEvents();
                Assert.Equal(FormWindowState.Normal, f.WindowState);
                Assert.True(f.ShowInTaskbar);
                // Restoring must bring back the same visible grid columns: name, number and an
                // untitled one.
                Assert.Equal(new[] { "Nome", "NºTelemóvel", "" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));

                f.WindowState = FormWindowState.Minimized;
                s.WaitFor(() => !f.ShowInTaskbar);
                // The balloon-tip click is the second way to restore and is held to the same
                // checks.
                Call(f, "notifyIcon_BalloonTipClicked", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(FormWindowState.Normal, f.WindowState);
                Assert.Equal(new[] { "Nome", "NºTelemóvel", "" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // No message box appears in either minimise and restore cycle.
                Assert.Empty(s.Boxes);
            }
            finally
            {
                wm.Kill();
            }
        }
    }
}
