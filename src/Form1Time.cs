/*
 * Login dialog that sends the typed user and password to FormPassword.validate and closes with OK
 * only when validation succeeds, leaving the reseller data and update flag in its fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SmsWin
{
    internal partial class Form1Time : Form
    {
        internal bool needUpdate = false;
        internal DataSet dsRevendedores = null;

        public Form1Time()
        {
            InitializeComponent();
            Icon = Properties.Resources.e3;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (FormPassword.validate(textBox_user.Text, textBox_password.Text, out dsRevendedores, out needUpdate))
                DialogResult = DialogResult.OK;
        }
    }
}
