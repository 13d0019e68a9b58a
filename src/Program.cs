using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace SmsWin
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Exactly three arguments send one SMS without any UI: args[0] "1" turns on logging,
            // args[1] is the number and args[2] is the text. Any other count opens the GUI.
            if (args.Length == 3)
            {
                ServiceSms smsMaster = new ServiceSms();
                // The parameterless ServiceSms reads the login and proxy from SmsWinConfig.xml in
                // the working directory.
                int res = smsMaster._enviaSms(args[1], args[2]);
                if (args[0] == "1")
                    File.AppendAllText("SmsWinLog.txt",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + args[1] + "   " + smsMaster._msgRetorno(res) + Environment.NewLine);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //verificar se existe password automatica
                //criar o DataSet de configurações
                DataSet ds = new DataSet();
                // Both schemas are added before ReadXml so loaded columns keep their declared
                // types.
                ds.Tables.Add(Tabelas.MANAGE());
                ds.Tables.Add(Tabelas.CONFIG());
                string user = string.Empty;
                string pass = string.Empty;

                // carregar password autom
                if (File.Exists("SmsWinConfig.xml"))
                {
                    //carregar ficheiro
                    ds.ReadXml("SmsWinConfig.xml");

                    if (ds != null && ds.Tables.Contains("MANAGE") && ds.Tables["MANAGE"].Rows.Count > 0)
                    {
                        user = ds.Tables["MANAGE"].Rows[0]["USERNAME"].ToString();
                        pass = Encrypt.Desencriptar(ds.Tables["MANAGE"].Rows[0]["PASSWORD"].ToString());
                    }
                }
                else
                {
                    //criar linha vazia
                    DataRow dr = ds.Tables["MANAGE"].NewRow();
                    ds.Tables["MANAGE"].Rows.Add(dr);
                    //criar linha vazia
                    dr = ds.Tables["CONFIG"].NewRow();
                    ds.Tables["CONFIG"].Rows.Add(dr);
                }

                // User stays empty when there is no config file or no stored USERNAME, so the full
                // login form runs. Otherwise only the password prompt runs, given the stored user
                // and the decrypted password.
                if (user == string.Empty)
                {
                    Form1Time form1 = new Form1Time();
                    if (form1.ShowDialog() == DialogResult.OK)
                        Application.Run(new FormSms(ds, form1.textBox_user.Text, form1.textBox_password.Text, form1.needUpdate, form1.dsRevendedores, true));
                    form1.Dispose(); // no Mono o diálogo por libertar, dono de uma caixa de mensagem, faz falhar a saída
                }
                else
                {
                    FormPassword fp = new FormPassword(user, pass);
                    if (fp.ShowDialog() == DialogResult.OK)
                        Application.Run(new FormSms(ds, user, fp.textBox_password.Text, fp.hasUpdate, fp.dsRevendedor, false));
                    fp.Dispose(); // no Mono o diálogo por libertar, dono de uma caixa de mensagem, faz falhar a saída
                }
            }
        }
    }
}
