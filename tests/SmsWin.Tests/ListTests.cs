/*
 * xUnit tests that drive FormSms through its named controls inside a Sandbox. They check the
 * contact-list files (SmsWinList<name>.txt), contact editing and filtering, the marked/total
 * counter, and the saved-message file SmsWinMsg.txt. Files are written with relative names but
 * looked up under s.Dir, so each test expects the current folder to be the sandbox folder while s
 * is open.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SmsWin.Tests.Sandbox;

namespace SmsWin.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Returns the entries of the list box as objects so they can be compared with object
        /// arrays that include the all-contacts entry.
        /// </summary>
        private static object[] Lists(FormSms f)
        {
            return Get<ListBox>(f, "listBox_send_list").Items.Cast<object>().ToArray();
        }

        /// <summary>
        /// Adds a contact the way a user would: type name and mobile, then click the new-contact
        /// button, so the form's own checks run.
        /// </summary>
        private static void AddContact(FormSms f, string name, string mobile)
        {
            Type(f, "textBox_send_name", name);
            Type(f, "textBox_send_mobile", mobile);
            Click(f, "button_send_newName");
        }

        [Fact]
        public void ListFilesAreLoadedCreatedRefreshedDeletedAndImportedAnyCase()
        {
            using (Sandbox s = new Sandbox())
            {
                File.WriteAllLines("SmsWinListAmigos.txt", new[] { "Rui;910000001" });
                FormSms f = s.Open();
                // The all-contacts entry comes first with a leading space. The list name shown is
                // the file name without the SmsWinList prefix, in upper case.
                Assert.Equal(new object[] { " < TODOS OS CONTACTOS >", "AMIGOS" }, Lists(f));
                SelectList(f, "AMIGOS");
                AddContact(f, "Ana", "920000001");
                Assert.Equal(new[] { "Rui;910000001", "Ana;920000001" }, File.ReadAllLines("SmsWinListAmigos.txt"));

                Type(f, "textBox_send_list", "clientes");
                Click(f, "button_send_newList");
                Assert.Single(Directory.GetFiles(s.Dir, "SmsWinList*.txt"), n => n.ToUpper().EndsWith("SMSWINLISTCLIENTES.TXT"));
                Click(f, "button_send_refreshList");
                s.WaitLoaded(f);
                // Counter is marked/total: nothing is marked, and the two contacts are Rui and
                // Ana, since the new list is empty.
                Assert.Equal("0/2", Counter(f));
                // Sorted because the test does not fix the order of entries after a refresh.
                Assert.Equal(new object[] { " < TODOS OS CONTACTOS >", "AMIGOS", "CLIENTES" }, Lists(f).Cast<string>().OrderBy(l => l));
                SelectList(f, "CLIENTES");
                AddContact(f, "Rita", "930000002");
                // The created file's name case is not fixed, so it is found by an upper-cased
                // match.
                Assert.Equal("Rita;930000002", File.ReadAllText(Directory.GetFiles(s.Dir, "SmsWinList*.txt").Single(n => n.ToUpper().Contains("CLIENTES"))).Trim());

                SelectList(f, "AMIGOS");
                Click(f, "button_send_delList");
                Assert.Equal("deseja remover a lista seleccionada?", s.Last);
                // The file is gone after the confirmation, so the box shown here led to removal.
                Assert.False(File.Exists("SmsWinListAmigos.txt"));
                Assert.DoesNotContain("AMIGOS", Lists(f));
                Assert.Single(Directory.GetFiles(s.Dir, "SmsWinList*.txt"));

                Click(f, "button_send_importList");
                Assert.Contains("'SmsWinListNOME DA LISTA.txt'", s.Last);
                Assert.Equal(s.Dir + "/", s.Opened().Trim());
            }
        }

        [Fact]
        public void ContactsAreAddedEditedDeletedAndFiltered()
        {
            using (Sandbox s = new Sandbox())
            {
                File.WriteAllLines("SmsWinListAMIGOS.txt", new[] { "Rui;910000001", "Sofia;960000002" });
                FormSms f = s.Open();
                AddContact(f, "Ana", "920000003");
                Assert.Equal("necessário seleccionar uma lista criada por si.", s.Last);
                SelectList(f, "AMIGOS");
                AddContact(f, "Ana", "");
                Assert.Equal("falta preencher nome e/ou telemóvel.", s.Last);
                AddContact(f, "Ana", "920000003");
                // Only the two refusals above showed boxes; the successful add showed none.
                Assert.Equal(2, s.Boxes.Count);
                Assert.Equal(new[] { "Rui;910000001", "Sofia;960000002", "Ana;920000003" }, File.ReadAllLines("SmsWinListAMIGOS.txt"));

                DataGridView grid = Get<DataGridView>(f, "dataGridView_send_contactos");
                Assert.True(grid.Columns[0].Width > 100);
                Assert.InRange(Get<Button>(f, "button_send_send").Right, 0, Get<TabPage>(f, "tabPage_send").ClientSize.Width);
                DataGridViewRow rui = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Rui");
                grid.ClearSelection();
                rui.Selected = true;
                rui.Cells[1].Value = "919999999";
                // Editing a cell writes through to the list file straight away.
                Assert.Contains("Rui;919999999", File.ReadAllLines("SmsWinListAMIGOS.txt"));

                Type(f, "textBox_send_name", "a");
                Type(f, "textBox_send_mobile", "96");
                // Both filters apply together: names containing "a" are Sofia and Ana, and of
                // those only Sofia's 960000002 matches "96", giving one row.
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("1 contacto(s)", Get<System.Windows.Forms.Label>(f, "label_send_counter_filter").Text);
                Type(f, "textBox_send_name", "");
                Type(f, "textBox_send_mobile", "");

                grid.ClearSelection();
                foreach (DataGridViewRow r in grid.Rows)
                    r.Selected = (string)r.Cells[0].Value != "Ana";
                Click(f, "button_send_delName");
                Assert.Equal("deseja remover o(s) contacto(s) seleccionado(s)?", s.Last);
                Assert.Equal(new[] { "Ana;920000003" }, File.ReadAllLines("SmsWinListAMIGOS.txt"));
            }
        }

        [Fact]
        public void MarkAllMarksARepeatedContactOnceInTheAllContactsView()
        {
            using (Sandbox s = new Sandbox())
            {
                File.WriteAllLines("SmsWinListA.txt", new[] { "Rui;910000001", "Sofia;960000002" });
                File.WriteAllLines("SmsWinListB.txt", new[] { "Rui;910000001", "Rui;930000003" });
                FormSms f = s.Open();
                Click(f, "button_send_checkAll");
                // Four rows across lists A and B; Rui;910000001 is in both, so marking all in the
                // all-contacts view marks 3, not 4.
                Assert.Equal("3/4", Counter(f));
                Click(f, "button_send_uncheckAll");
                Assert.Equal("0/4", Counter(f));
                SelectList(f, "B");
                Click(f, "button_send_checkAll");
                // In list B both entries are marked; the total stays 4 because it counts every
                // list.
                Assert.Equal("2/4", Counter(f));
            }
        }

        [Fact]
        public void SavedMessagesAreAddedChangedDeletedAndReloadedWithACounter()
        {
            using (Sandbox s = new Sandbox())
            {
                FormSms f = s.Open();
                TextBox msg = Get<TextBox>(f, "textBox_send_msg");
                ListBox msgs = Get<ListBox>(f, "listBox_send_msg");
                Type(f, "textBox_send_msg", "bom dia");
                // "bom dia" has 7 characters.
                Assert.Equal("7", Get<System.Windows.Forms.Label>(f, "label_counter").Text);
                Assert.Equal(Color.Black, msg.ForeColor);
                Click(f, "button_send_newMsg");
                Type(f, "textBox_send_msg", "boa tarde");
                Click(f, "button_send_newMsg");
                Assert.Equal(new[] { "bom dia", "boa tarde" }, File.ReadAllLines("SmsWinMsg.txt"));

                msgs.SelectedIndex = 0;
                Type(f, "textBox_send_msg", "bom dia <NOME>");
                Click(f, "button_send_saveMsg");
                Assert.Equal(new[] { "bom dia <NOME>", "boa tarde" }, File.ReadAllLines("SmsWinMsg.txt"));

                msgs.SelectedIndex = 1;
                Click(f, "button_send_delMsg");
                Assert.Equal(new[] { "bom dia <NOME>" }, File.ReadAllLines("SmsWinMsg.txt"));

                File.WriteAllLines("SmsWinMsg.txt", new[] { "a", "b" });
                Click(f, "button_send_refreshMsg");
                Assert.Equal(new object[] { "a", "b" }, msgs.Items.Cast<object>());

                Type(f, "textBox_send_msg", new string('x', 151));
                // A 151-character message turns the text red.
                Assert.Equal(Color.Red, msg.ForeColor);
                Type(f, "textBox_send_msg", "  ");
                // A message of blanks only turns the counter label red.
                Assert.Equal(Color.Red, Get<System.Windows.Forms.Label>(f, "label_counter").ForeColor);
            }
        }
    }
}
