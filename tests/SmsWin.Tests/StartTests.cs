/*
 * Runs the program's startup inside a Sandbox and checks its effects. A command-line send must
 * write the gateway's answers to SmsWinLog.txt. The first-start window must reject a wrong
 * password with one message box, then save the user to the config.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SmsWin.Tests.Sandbox;

namespace SmsWin.Tests
{
    public class StartTests
    {
        [Fact]
        public void CommandLineSendLogsTheGatewayAnswerWithTheSavedAccount()
        {
            using (Sandbox s = new Sandbox())
            {
                DataSetSave("demo", "demo");
                RunMain("1", "912345678", "ola");
                s.Pack(5);
                RunMain("1", "912345678", "ola");
                RunMain("0", "912345678", "sem registo");

                // Three runs are made, but only two log lines and two sent texts are expected.
                // Field 3 of each sent record holds the message text.
                string[] log = File.ReadAllLines("SmsWinLog.txt");
                Assert.Equal(2, log.Length);
                Assert.EndsWith("   912345678   sem contrato activo/expirado", log[0]);
                Assert.EndsWith("   912345678   submetido", log[1]);
                Assert.Equal(new[] { "ola", "sem registo" }, s.Sent().Select(m => m[3]));
            }
        }

        /// <summary>
        /// Row 0 of MANAGE must already exist. The password is stored only in its Encriptar form,
        /// and the XML goes to the working directory.
        /// </summary>
        private static void DataSetSave(string user, string password)
        {
            System.Data.DataSet ds = Config();
            ds.Tables["MANAGE"].Rows[0]["USERNAME"] = user;
            ds.Tables["MANAGE"].Rows[0]["PASSWORD"] = Encrypt.Encriptar(password);
            ds.WriteXml("SmsWinConfig.xml");
        }

        [Fact]
        public void FirstStartChecksTheAccountOpensTheWindowAndSavesTheUser()
        {
            using (Sandbox s = new Sandbox())
            {
                bool stayed = false;
                bool shown = s.RunStart<Form1Time>(first =>
                {
                    first.textBox_user.Text = "demo";
                    first.textBox_password.Text = "errada";
                    Click(first, "button_ok");
                    // A rejected login must leave DialogResult at None, so the window stays open
                    // for the second try.
                    stayed = first.DialogResult == DialogResult.None;
                    first.textBox_password.Text = "demo";
                    Click(first, "button_ok");
                });

                Assert.True(shown);
                Assert.True(stayed);
                Assert.Equal(new[] { "autenticação inválida" }, s.Boxes);
                Assert.Equal("demo", Config().Tables["MANAGE"].Rows[0]["USERNAME"]);
            }
        }
    }
}
