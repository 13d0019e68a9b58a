/*
 * Password dialog whose user box is read-only, plus the shared login check. The check builds a
 * ServiceSms from the credentials and asks it to validate the client and return reseller data. On
 * success it also compares the service's program version with this one to set an update flag.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SmsWin
{
    internal partial class FormPassword : Form
    {
        internal bool hasUpdate = false;
        internal DataSet dsRevendedor = null;

        public FormPassword(string user, string savedPassword)
        {
            InitializeComponent();
            Icon = Properties.Resources.e3;
            textBox_user.Text = user;
            // The password box starts filled with the saved password, so pressing Enter (the
            // accept button) can submit at once.
            textBox_password.Text = savedPassword;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (validate(textBox_user.Text, textBox_password.Text, out dsRevendedor, out hasUpdate))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Both out values are reset first, so every failing path leaves null and false. Only a
        /// return code of 1 counts as valid; any other code is shown through _msgRetorno and the
        /// method returns false.
        /// </summary>
        internal static bool validate(string utilizador, string password, out DataSet dsRevendedor, out bool hasUpdate)
        {
            dsRevendedor = null;
            hasUpdate = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ServiceSms serviceSms = new ServiceSms(utilizador, password);
                int ret = serviceSms._validarCliente_BuscaRevendedor(out dsRevendedor);
                if (ret != 1)
                {
                    MessageBox.Show(serviceSms._msgRetorno(ret), "aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                string versao = null;
                if (serviceSms._buscaVersaoSmsWin(out versao))
                    hasUpdate = new Version(versao) > new Version(Application.ProductVersion);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(30)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early return and the catch, so the wait cursor
                // never stays on.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
