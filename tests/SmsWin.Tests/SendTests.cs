/*
 * Checks sending from the main window: bulk sends to a saved list, per-contact text, refusals, the
 * failure log, single sends, the sent-message search and the balances view. Tests credit the demo
 * account with Sandbox.Pack and compare the gateway's record from Sent, whose fields are login,
 * client message id, number, text, priority and date. Outcomes are read from the message-box texts
 * the Sandbox collected, with each confirmation answered Yes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SmsWin.Tests.Sandbox;

namespace SmsWin.Tests
{
    public class SendTests
    {
        /// <summary>
        /// The list file is written to the current folder before the form opens; then list AMIGOS
        /// is selected and all its contacts marked.
        /// </summary>
        private static FormSms OpenWithList(Sandbox s, params string[] contacts)
        {
            File.WriteAllLines("SmsWinListAMIGOS.txt", contacts);
            FormSms f = s.Open();
            SelectList(f, "AMIGOS");
            Click(f, "button_send_checkAll");
            return f;
        }

        [Fact]
        public void SendGoesToTheMarkedContactsWithIdPriorityAndDateAndSumsUp()
        {
            using (Sandbox s = new Sandbox())
            {
                // Pack(5) covers the three marked contacts.
                s.Pack(5);
                FormSms f = OpenWithList(s, "Rui;910000001", "Sofia;960000002", "Erro;123");
                DateTime when = DateTime.Now.AddDays(1);
                Type(f, "textBox_send_msg", "ola");
                Type(f, "textBox_send_clientMsgId", "camp");
                Get<ComboBox>(f, "comboBox_send_priority").SelectedIndex = 2;
                Get<DateTimePicker>(f, "dateTimePicker_send_toSend").Value = when;
                // The recorded date must still parse within a minute of when.
                Click(f, "button_send_send", "th-TH"); // a calendar other than the gregorian

                // Boxes[0] is the confirmation; Boxes[1] lists the invalid number 123, a blank
                // line, then the count of the two accepted.
                Assert.Equal("enviar mensagem para 3 contacto(s)?", s.Boxes[0]);
                Assert.Equal("123: nº telemóvel inválido" + Environment.NewLine + Environment.NewLine + "2 mensagens submetida(s) com sucesso.", s.Boxes[1]);
                string[][] sent = s.Sent();
                Assert.Equal(new[] { "910000001", "960000002" }, sent.Select(m => m[2]).OrderBy(n => n));
                Assert.All(sent, m => Assert.Equal("ola", m[3]));
                // "camp" plus six spaces fills ten characters before the "-".
                Assert.All(sent, m => Assert.StartsWith("camp      -", m[1]));
                // Priority index 2 is recorded as 2.
                Assert.All(sent, m => Assert.Equal("2", m[4]));
                Assert.All(sent, m => Assert.InRange(DateTime.Parse(m[5]), when.AddMinutes(-1), when.AddMinutes(1)));
                // No contact stays marked after sending: 0 of 3.
                Assert.Equal("0/3", Counter(f));
            }
        }

        [Fact]
        public void NameInTheTextSendsEachContactItsOwnMessage()
        {
            using (Sandbox s = new Sandbox())
            {
                // Two packs of 1 together cover two messages, so the balance check adds up packs.
                s.Pack(1);
                s.Pack(1);
                FormSms f = OpenWithList(s, "Rui;910000001", "Sofia;960000002");
                Type(f, "textBox_send_msg", "ola <NOME>, bom dia");
                Click(f, "button_send_send");

                // With no failures the summary starts with a bare newline.
                Assert.Equal(Environment.NewLine + "2 mensagens submetida(s) com sucesso.", s.Last);
                // <NOME> is replaced by each contact's name, one text per contact.
                Assert.Equal(new[] { "ola Rui, bom dia", "ola Sofia, bom dia" }, s.Sent().Select(m => m[3]).OrderBy(t => t));
            }
        }

        [Fact]
        public void SendIsRefusedWithoutTextMarksOrEnoughBalance()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = OpenWithList(s, "Rui;910000001", "Sofia;960000002");
                // With empty text the size check refuses first.
                Click(f, "button_send_send");
                Assert.Equal("mensagem a enviar com tamanho incorrecto.", s.Last);
                Type(f, "textBox_send_msg", "ola");
                Click(f, "button_send_send");
                // Skip(1) drops the size message; with no packs the lookup shows "sem dados" and
                // the send is refused, with no confirmation box raised.
                Assert.Equal(new[] { "sem dados", "não tem saldo suficiente para as 2 mensagens a enviar." }, s.Boxes.Skip(1));
                // One pack of 1 still falls short of 2 messages.
                s.Pack(1);
                Click(f, "button_send_send");
                Assert.Equal("não tem saldo suficiente para as 2 mensagens a enviar.", s.Last);
                Click(f, "button_send_uncheckAll");
                Click(f, "button_send_send");
                // With no marks nothing reaches the gateway.
                Assert.Equal("falta marcar contactos para enviar.", s.Last);
                Assert.Empty(s.Sent());
            }
        }

        [Fact]
        public void MoreThanTenFailuresAreWrittenToADatedLogAndOpened()
        {
            using (Sandbox s = new Sandbox())
            {
                s.Pack(20);
                // Eleven contacts with invalid numbers 121 to 1211.
                FormSms f = OpenWithList(s, Enumerable.Range(1, 11).Select(i => "Erro" + i + ";12" + i).ToArray());
                Type(f, "textBox_send_msg", "ola");
                DataGridView grid = Get<DataGridView>(f, "dataGridView_send_contactos");
                // Unmarking the first row leaves ten failures, shown in a box starting with 12,
                // and no log is written.
                grid.Rows[0].Selected = true;
                grid.Rows[0].Cells[2].Value = false;
                Click(f, "button_send_send");
                Assert.StartsWith("12", s.Last);
                Assert.Empty(Directory.GetFiles(s.Dir, "SmsWinLog_*.txt"));

                Click(f, "button_send_checkAll");
                // With all eleven marked the failures exceed ten, so they go to a log instead.
                Click(f, "button_send_send");

                string log = Directory.GetFiles(s.Dir, "SmsWinLog_*.txt").Single();
                // The log name ends in eight digits, an underscore and four digits.
                Assert.Matches(@"SmsWinLog_\d{8}_\d{4}\.txt$", log);
                Assert.Equal("resultado do envio gravado em " + Path.GetFileName(log), s.Last);
                Assert.Contains("121: nº telemóvel inválido", File.ReadAllText(log));
                // The log is launched by its bare file name, relative to the current folder.
                Assert.Equal(Path.GetFileName(log), s.Opened().Trim());
            }
        }

        [Fact]
        public void SimpleSendAnswersWithTheGatewayResult()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = s.Open();
                Tab(f, "tabPage_simple");
                Click(f, "button_simpleSend");
                Assert.Equal("mensagem a enviar com tamanho incorrecto.", s.Last);
                Type(f, "textBox_simpleTlm", "912345678");
                Type(f, "textBox_simpleMsg", "ola");
                Click(f, "button_simpleSend");
                // Without any pack the gateway answers with no active contract; a pack of 0 then
                // gives no balance.
                Assert.Equal("sem contrato activo/expirado", s.Last);
                s.Pack(0);
                Click(f, "button_simpleSend");
                Assert.Equal("sem saldo", s.Last);
                s.Pack(1);
                Type(f, "textBox_simpleTlm", "812345678");
                Click(f, "button_simpleSend");
                // A number starting with 8 is refused as invalid even with balance.
                Assert.Equal("nº telemóvel inválido", s.Last);
                Type(f, "textBox_simpleTlm", "912345678");
                // Under a non-gregorian culture the message is still accepted, and exactly one
                // reaches the gateway.
                Click(f, "button_simpleSend", "th-TH");
                Assert.Equal("mensagem submetida com sucesso.", s.Last);
                Assert.Equal("912345678", s.Sent().Single()[2]);
            }
        }

        [Fact]
        public void SentSearchCountsByStatusAndReportsEmptyOrBadRanges()
        {
            using (Sandbox s = new Sandbox())
            {
                s.Pack(5);
                FormSms f = OpenWithList(s, "Rui;910000001", "Sofia;960000002");
                Type(f, "textBox_send_msg", "amanha");
                // The two bulk messages are dated tomorrow and the single one goes now, giving 2
                // scheduled and 1 sent.
                Get<DateTimePicker>(f, "dateTimePicker_send_toSend").Value = DateTime.Now.AddDays(1);
                Click(f, "button_send_send");
                Tab(f, "tabPage_simple");
                Type(f, "textBox_simpleTlm", "912345678");
                Type(f, "textBox_simpleMsg", "agora");
                Click(f, "button_simpleSend");

                Tab(f, "tabPage_sent");
                DateTimePicker ini = Get<DateTimePicker>(f, "dateTimePicker_sent_dtIni");
                DateTimePicker fim = Get<DateTimePicker>(f, "dateTimePicker_sent_dtFim");
                // Moving the end two days ahead takes in the scheduled messages.
                fim.Value = DateTime.Now.AddDays(2);
                Click(f, "button_sent_search");
                Assert.Equal(3, Get<DataGridView>(f, "dataGridView_sent").RowCount);
                string status = Get<ToolStripStatusLabel>(f, "toolStripStatusLabel_sent").Text;
                // The status bar counts each status against the total: 1 of 3 sent, 2 of 3
                // scheduled.
                Assert.Contains("enviado: 1  /3", status);
                Assert.Contains("agendado: 2  /3", status);

                // A range wholly in the past finds nothing.
                ini.Value = DateTime.Now.AddDays(-3);
                fim.Value = DateTime.Now.AddDays(-2);
                Click(f, "button_sent_search");
                Assert.Equal("sem dados", s.Last);
                // An end before the start is refused as a bad criterion.
                fim.Value = DateTime.Now.AddDays(-4);
                Click(f, "button_sent_search");
                Assert.Equal("critério de pesquisa mal definido", s.Last);
            }
        }

        [Fact]
        public void BalancesShowTheAccountsPacks()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = s.Open();
                Tab(f, "tabPage_manage");
                Click(f, "button_manage_packsRefresh");
                // With no pack the refresh shows "sem dados".
                Assert.Equal("sem dados", s.Last);
                s.Pack(7);
                Click(f, "button_manage_packsRefresh");
                DataGridView packs = Get<DataGridView>(f, "dataGridView_packs");
                Assert.Equal(1, packs.RowCount);
                Assert.Equal("C7", packs.Rows[0].Cells[0].Value);
                Assert.Equal(7, packs.Rows[0].Cells[1].Value);
                // Expiry is compared by date only, since Pack set it 30 days from a slightly
                // earlier moment.
                Assert.Equal(DateTime.Now.AddDays(30).Date, ((DateTime)packs.Rows[0].Cells[2].Value).Date);
            }
        }
    }
}
