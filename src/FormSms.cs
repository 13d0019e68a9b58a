/*
 * Main window of an SMS client. It gathers contacts from local list files, from Outlook and from a
 * Gmail contacts web service into one shared DataTable, then filters and marks them in a grid and
 * sends messages through ServiceSms. FormSms_Load reads the config into the controls, builds the
 * table's columns and starts the background worker. Every reload follows the same order:
 * prepareToLoadLists clears the state, the worker runs loadLists, and RunWorkerCompleted fills the
 * list box and enables the tabs again. Selecting a list binds the grid and applies the filter.
 * Sending first refreshes the balance, then goes through sendList or sendName, and the outcome
 * passes through checkResult. Settings go back into dsLocalConfig and out to XML only through
 * button_config_generalSave_Click.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SmsWin.SmsMaster;
using System.Data;
using System.Drawing;

namespace SmsWin
{
    internal partial class FormSms : Form
    {
        /// <summary>
        /// Contact table shared by every list source. Its columns are added in FormSms_Load and are
        /// read by position everywhere else: 0 Nome, 1 NrTelemovel, 2 Sel (marked for sending), 3
        /// ID, 4 List, 5 ExternID. Rows marked as Deleted stay in it until updateCountersLabel
        /// calls AcceptChanges.
        /// </summary>
        DataTable dtContacts = new DataTable();
        /// <summary>
        /// Last RowFilter built by textBox_send_name_TextChanged. Check-all and uncheck-all reuse
        /// it, so they only touch the rows the grid is showing. An empty value means no filter.
        /// </summary>
        string dtContactsQuery = string.Empty;
        /// <summary>
        /// Next value for the ID column. Every added row takes it and then increments it, so IDs
        /// stay unique until prepareToLoadLists resets the counter to 0 before a full reload.
        /// </summary>
        private long counter = 0;
        /// <summary>
        /// Names of the built-in lists shown in the list box. Each one contains '&lt;', and the
        /// code tests for that character to tell them apart from user lists: built-in lists cannot
        /// be deleted and are never written to a file. Selecting listAll applies no List filter.
        /// </summary>
        private string listAll = " < TODOS OS CONTACTOS >";
        private string listOutlook = " < OUTLOOK > ";
        private string listGmail = " < GMAIL > ";
        /// <summary>
        /// Prefix of the list files. A file named prefix + list name + ".txt" in the executable's
        /// folder holds one list.
        /// </summary>
        private string fileList = "SmsWinList";
        /// <summary>
        /// Saved messages file, one message per line. It is a bare name, so it is resolved against
        /// the current working directory, while list files are looked up in the executable's
        /// folder.
        /// </summary>
        private string fileMsg = "SmsWinMsg.txt";
        /// <summary>
        /// Account password kept in memory and passed to every ServiceSms call. It is replaced
        /// after a successful user check or a password change.
        /// </summary>
        private string password = string.Empty;
        private string companyUrl = string.Empty;
        /// <summary>
        /// Sequence number appended to each client message id. It starts at 1 for each form and is
        /// incremented once per message sent.
        /// </summary>
        private long msgClientIdCounter = 1;
        /// <summary>
        /// Sum of all contract balances from the last balance refresh. button_send_send_Click
        /// compares it with the number of marked contacts.
        /// </summary>
        private int saldoActualTotal = 0;
        /// <summary>
        /// Config data set handed in by the caller. Load reads row 0 of its CONFIG table, and the
        /// save handler writes row 0 of MANAGE and CONFIG back and then saves everything to XML.
        /// </summary>
        DataSet dsLocalConfig = null;
        /// <summary>
        /// Proxy for the web service calls. It stays null, meaning no proxy, when no proxy IP is
        /// configured.
        /// </summary>
        ServiceSms.ProxySettings serviceSmsProxy = null;
        /// <summary>
        /// Paths of the list files found by the last loadLists run. RunWorkerCompleted turns them
        /// back into list names for the list box.
        /// </summary>
        string[] localLists = null;
        /// <summary>
        /// Flags that the background worker reads to decide whether Outlook and Gmail contacts are
        /// loaded. Each caller sets them before RunWorkerAsync.
        /// </summary>
        bool outlookLoad = false;
        bool gmailLoad = false;

        /// <summary>
        /// Keeps the config and the password, shows the version, installs the tooltips and sets the
        /// header from the update flag and the reseller data. Nothing is read from the config into
        /// the controls here; that happens in FormSms_Load.
        /// </summary>
        public FormSms(System.Data.DataSet dsConfig, string utilizador, string palavraPasse, bool hasUpdate, DataSet dsRevendedor, bool firstTime)
        {
            InitializeComponent();
            Icon = Properties.Resources.e3;           
            notifyIcon.Icon = Properties.Resources.e3; 
            dsLocalConfig = dsConfig;
            labelVersion.Text = Application.ProductVersion;
            password = palavraPasse;
            textBox_manage_user.Text = utilizador;
            // One ToolTip instance serves every control below. Its short delays make the hints
            // appear almost at once.
            ToolTip sharedToolTip = new ToolTip();
            sharedToolTip.AutomaticDelay = 50;
            sharedToolTip.AutoPopDelay = 5000;
            sharedToolTip.ReshowDelay = 100;
            sharedToolTip.InitialDelay = 10;
            sharedToolTip.SetToolTip(button_manage_userSave, "gravar utilizador");
            sharedToolTip.SetToolTip(button_manage_showPassword, "mostrar palavra-passe");
            sharedToolTip.SetToolTip(button_manage_passwordSave, "gravar nova palavra-passe");
            sharedToolTip.SetToolTip(button_manage_packsRefresh, "actualizar saldos");
            sharedToolTip.SetToolTip(button_sent_search, "pesquisa");
            sharedToolTip.SetToolTip(button_send_newList, "adicionar lista");
            sharedToolTip.SetToolTip(button_send_refreshList, "actualizar listas");
            sharedToolTip.SetToolTip(button_send_importList, "importar lista");
            sharedToolTip.SetToolTip(button_send_delList, "remover lista seleccionada");
            sharedToolTip.SetToolTip(button_send_newName, "adicionar contacto à lista seleccionada");
            sharedToolTip.SetToolTip(button_send_checkAll, "marcar todos os contactos para envio");
            sharedToolTip.SetToolTip(button_send_uncheckAll, "desmarcar todos os contactos");
            sharedToolTip.SetToolTip(button_send_delName, "remover contacto seleccionado");
            sharedToolTip.SetToolTip(button_send_newMsg, "adicionar mensagem");
            sharedToolTip.SetToolTip(button_send_saveMsg, "gravar mensagem");
            sharedToolTip.SetToolTip(button_send_refreshMsg, "actualizar mensagens");
            sharedToolTip.SetToolTip(button_send_delMsg, "remover mensagem seleccionada");
            sharedToolTip.SetToolTip(label_msg, "use <NOME> na mensagem, para ser substituido pelo nome do contacto.");
            sharedToolTip.SetToolTip(button_send_send, "enviar mensagem para contactos marcados");
            sharedToolTip.SetToolTip(button_update, "actualizar e-SmsWin");
            sharedToolTip.SetToolTip(button_outlook, "lista de contactos do outlook");            
            sharedToolTip.SetToolTip(button_gmail, "lista de contactos do gmail");            
            setHeader(hasUpdate, dsRevendedor);
            // This runs before FormSms_Load has copied the config into the controls. The values
            // saved are therefore the user name plus whatever the checkboxes and text boxes hold
            // from the designer, and with savePassword still unchecked the stored password becomes
            // DBNull.
            if (firstTime)
                button_config_generalSave_Click(new object(), new EventArgs());
        }

        private void FormSms_Load(object sender, EventArgs e)
        {
            // The columns added further down in this method mark that it has already run once.
            if (dtContacts.Columns.Count > 0)
                return; // no Mono o Load volta a correr quando a janela é recriada (ShowInTaskbar)
            try
            {
                // Applies the window size and tab caption for the tab that is selected at start.
                tabControl_SelectedIndexChanged(new object(), new EventArgs());
                // Images are appended in the order that the designer's ImageIndex values expect:
                // index 0 is information and index 11 is pda_write. For example, the send tab uses
                // 2 (pda) and the simple tab uses 11.
                imageList.Images.Add(SmsWin.Properties.Resources.information);
                imageList.Images.Add(SmsWin.Properties.Resources.key1);
                imageList.Images.Add(SmsWin.Properties.Resources.pda);
                imageList.Images.Add(SmsWin.Properties.Resources.pda2_out);
                imageList.Images.Add(SmsWin.Properties.Resources.briefcase2);
                imageList.Images.Add(SmsWin.Properties.Resources.user1);
                imageList.Images.Add(SmsWin.Properties.Resources.gear);
                imageList.Images.Add(SmsWin.Properties.Resources.environment_network);
                imageList.Images.Add(SmsWin.Properties.Resources.preferences);
                imageList.Images.Add(SmsWin.Properties.Resources.Google_gMail_20);
                imageList.Images.Add(SmsWin.Properties.Resources.outlook__20); 
                imageList.Images.Add(SmsWin.Properties.Resources.pda_write);


                // TryParse leaves false when the stored value is empty or DBNull (ToString gives
                // ""), so a missing setting loads as unchecked.
                bool savePass = false; bool.TryParse(dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_SAVE_PASSWORD"].ToString(), out savePass);
                checkBox_savePassword.Checked = savePass;
                bool loadOutlook = false; bool.TryParse(dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_LOAD_OUTLOOK"].ToString(), out loadOutlook);
                checkBox_outlookLoad.Checked = loadOutlook;

                bool loadGmail = false; bool.TryParse(dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_LOAD_GMAIL"].ToString(), out loadGmail);
                checkBox_gmailLoad.Checked = loadGmail;
                textBox_gmailEmail.Text = dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_GMAIL_EMAIL"].ToString();
                // Stored passwords are in the form produced by Encrypt.Encriptar in the save
                // handler and are reversed here for display.
                textBox_gmailPassword.Text = Encrypt.Desencriptar(dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_GMAIL_PASSWORD"].ToString());

                textBox_proxy_ip.Text = dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_IP"].ToString();
                // A missing port parses to 0. A stored value above the control's Maximum of 65535
                // would make the Value setter throw, and Load would end in the catch below.
                int porta = 0; int.TryParse(dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PORT"].ToString(), out porta);
                numericUpDown_port.Value = porta;
                textBox_proxy_username.Text = dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_USERNAME"].ToString();
                textBox_proxy_password.Text = Encrypt.Desencriptar(dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PASSWORD"].ToString());

                // The proxy object is built only here, so edited proxy settings reach the services
                // only after the form loads again.
                if (!string.IsNullOrEmpty(textBox_proxy_ip.Text))
                {
                    serviceSmsProxy = new ServiceSms.ProxySettings();
                    serviceSmsProxy.Ip = textBox_proxy_ip.Text;
                    serviceSmsProxy.Port = (int)numericUpDown_port.Value;
                    serviceSmsProxy.UserName = textBox_proxy_username.Text;
                    serviceSmsProxy.Password = textBox_proxy_password.Text;
                }

                // The save and refresh buttons sit over the header rows of these tab controls.
                // Sending the tab controls to the back keeps those buttons drawn and clickable on
                // top.
                tabControl_manage_user.SendToBack();
                tabControl_manage_password.SendToBack();
                tabControl_packs.SendToBack();

                // Column order matters because the rest of the class indexes rows and grid columns
                // by position.
                dtContacts.Columns.Add("Nome", typeof(string));
                dtContacts.Columns.Add("NrTelemovel", typeof(string));
                dtContacts.Columns.Add("Sel", typeof(bool));
                dtContacts.Columns.Add("ID", typeof(long));
                dtContacts.Columns.Add("List", typeof(string));
                dtContacts.Columns.Add("ExternID", typeof(string));
                // First pass: a synchronous load of local files only. Selecting index 0 next binds
                // the grid and creates its columns, which the Sort call needs.
                prepareToLoadLists();
                loadLists(false, false);
                // Raises listBox_send_list_SelectedIndexChanged, which binds dtContacts to the
                // grid and sets up its columns.
                listBox_send_list.SelectedIndex = 0;
                loadMessages();
                dataGridView_send_contactos.Sort(dataGridView_send_contactos.Columns[0], ListSortDirection.Ascending);
                dateTimePicker_send_toSend.Value = DateTime.Now;
                // Default search range for sent messages is today, from 00:00:00 to 23:59:59.
                dateTimePicker_sent_dtIni.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                dateTimePicker_sent_dtFim.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                // Index 1 is "normal" in the priority list (baixa, normal, alta).
                comboBox_send_priority.SelectedIndex = 1;
                // The loading panel stays visible and the tabs stay disabled until
                // RunWorkerCompleted. Disabling the tabs also keeps the reload buttons from
                // calling RunWorkerAsync while the worker is busy, which BackgroundWorker rejects
                // with an exception.
                panel_loading.Visible = true;
                tabControl.Enabled = false;

                // Second pass: clears the table and the list box again and reloads in the
                // background, this time including Outlook and Gmail as configured.
                gmailLoad = checkBox_gmailLoad.Checked;
                outlookLoad = checkBox_outlookLoad.Checked;
                prepareToLoadLists();
                backgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(1)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shows the update button and, when an update exists, a 10-second balloon. The logo is
        /// chosen from RevendedorID in the first row of the first table, and the URL is kept for
        /// clicks on the logo. An id other than "1", "2" or "3" leaves the picture as it was. The
        /// method is called from the constructor and again after a successful user check.
        /// </summary>
        private void setHeader(bool hasUpdate, DataSet dsRevendedor)
        {
            button_update.Visible = hasUpdate;
            if (hasUpdate)
                notifyIcon.ShowBalloonTip(10000, Text, "Nova Actualização Disponível.", ToolTipIcon.Warning);
            if (dsRevendedor != null && dsRevendedor.Tables.Count > 0 && dsRevendedor.Tables[0].Rows.Count > 0)
            {                
                string id = dsRevendedor.Tables[0].Rows[0]["RevendedorID"].ToString();
                companyUrl = dsRevendedor.Tables[0].Rows[0]["URL"].ToString();
                switch (id)
                {
                    case "1": pictureBox.Image = Properties.Resources.logo_teltalin25; break;
                    case "2": pictureBox.Image = Properties.Resources.slice; break;
                    case "3": pictureBox.Image = Properties.Resources.dradevia; break;

                }
            }
        }

        /// <summary>
        /// Minimizing removes the window from the taskbar and leaves the tray icon as the way back.
        /// Clicking the icon or its balloon restores the window.
        /// </summary>
        private void FormSms_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                notifyIcon.ShowBalloonTip(3000, Text, "Clique para restaurar.", ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// Clears every tab caption, then shows only the selected tab's caption (taken from its
        /// ToolTipText), so unselected tabs display only their icons. The window is resized for
        /// each tab. TopMost is reset first so that only the simple tab keeps the window above
        /// other windows.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TabPage tb in tabControl.TabPages)
                tb.Text = string.Empty;
            TopMost = false;
            if (tabControl.SelectedTab == tabPage_simple)            
                { this.Size = new Size(340, 292); TopMost = true; }
            else if (tabControl.SelectedTab == tabPage_send)
                this.Size = new Size(700, 588);
            else if (tabControl.SelectedTab == tabPage_sent)
                this.Size = new Size(450, 588);
            else if (tabControl.SelectedTab == tabPage_manage)
                this.Size = new Size(340, 588);
            else if (tabControl.SelectedTab == tabPage_config)
                this.Size = new Size(340, 588);

            tabControl.SelectedTab.Text = tabControl.SelectedTab.ToolTipText;
            this.Refresh();
        }

        /// <summary>
        /// Stops the grids from raising their default exception when a cell value cannot be
        /// converted or shown.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;            
        }

        /// <summary>
        /// Brings the window back from the tray.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            listBox_send_list_SelectedIndexChanged(sender, e); // no Mono a grelha refaz as colunas quando a janela é recriada
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            listBox_send_list_SelectedIndexChanged(sender, e); // no Mono a grelha refaz as colunas quando a janela é recriada
        }

        /// <summary>
        /// Opens the reseller URL set by setHeader. A click on the logo does nothing when no URL
        /// was supplied.
        /// </summary>
        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(companyUrl))
                openShell(companyUrl);
        }

        // abrir pasta, ficheiro ou endereço: no Linux (Mono) através do xdg-open
        private static void openShell(string path)
        {
            // On Unix the path goes to xdg-open in quotes, so spaces in it survive. Elsewhere the
            // shell opens it directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
            else
                System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Self-update. _buscaSmsWin returns an empty string on success and fills buffer with the
        /// new executable. The bytes are written as "SmsWin_NEW.exe", the running "SmsWin.exe" is
        /// renamed to "SmsWin_OLD.exe", and the new file takes the original name. The new file is
        /// then started and this form is disposed.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                byte[] buffer = null;

                // Empty credentials are passed, so the download is made without the user's login.
                ServiceSms serviceSms = new ServiceSms(string.Empty, string.Empty, serviceSmsProxy);
                string msg = serviceSms._buscaSmsWin(out buffer);
                if (msg == string.Empty)
                {
                    Stream fileStream = null;
                    try
                    {
                        string newFile = Application.ExecutablePath.Replace(".exe", "_NEW.exe");
                        string oldFile = Application.ExecutablePath.Replace(".exe", "_OLD.exe");
                        // Removes leftovers from an earlier update. File.Delete does nothing when
                        // the file does not exist.
                        File.Delete(newFile);
                        File.Delete(oldFile);

                        fileStream = File.Open(newFile, FileMode.Create, FileAccess.Write);
                        fileStream.Write(buffer, 0, buffer.Length);
                        fileStream.Flush();
                        fileStream.Close();

                        // Windows lets a running executable be renamed but not overwritten, which
                        // is why the running file is moved aside before the new file takes its
                        // name.
                        File.Move(Application.ExecutablePath, oldFile);
                        File.Move(newFile, Application.ExecutablePath);
                        System.Diagnostics.Process.Start(Application.ExecutablePath);
                        Dispose(true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "erro(20.1)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    finally
                    {
                        if (fileStream != null)
                            fileStream.Close();
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show(msg, "erro(20.2)", MessageBoxButtons.OK, MessageBoxIcon.Stop);


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(20)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the grid to an empty table so that dtContacts can be filled by the worker without
        /// a bound grid reacting from another thread. The grid is bound again when a list is
        /// selected. Rows are cleared but the columns stay, IDs restart at 0, and the list box is
        /// left holding only listAll.
        /// </summary>
        private void prepareToLoadLists()
        {
            dataGridView_send_contactos.DataSource = new DataTable();
            dtContacts.Clear();
            counter = 0;
            listBox_send_list.Items.Clear();
            listBox_send_list.Items.Add(listAll);
        }

        /// <summary>
        /// Reads every list file into dtContacts, then the Outlook and Gmail contacts if asked.
        /// Each source has its own try, so a failure in one does not stop the others. Only
        /// dtContacts and localLists change here; the list box is filled later on the UI thread.
        /// </summary>
        private void loadLists(bool outlook, bool gmail)
        {
            try
            {
                localLists = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), fileList + "*.txt");
                foreach (string file in localLists)
                {
                    // Turns the file name into the list name. For example,
                    // "SmsWinListClientes.txt" becomes "SMSWINLISTCLIENTES", and removing the
                    // upper-cased prefix leaves "CLIENTES".
                    string listName = Path.GetFileNameWithoutExtension(file).ToUpper().Replace(fileList.ToUpper(), "");
                    using (StreamReader reader = new StreamReader(file))
                    {
                        string line = string.Empty;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // A line without ';' gives a row with only a name and a DBNull number.
                            // Any fields after the second are ignored.
                            string[] nameAndNumber = line.Split(';');
                            DataRow row = dtContacts.NewRow();
                            row[0] = nameAndNumber[0];
                            if (nameAndNumber.Length>1)
                             row[1] = nameAndNumber[1].Trim();
                            row[2] = false;
                            row[3] = counter;
                            row[4] = listName;
                            dtContacts.Rows.Add(row);
                            counter++;
                        }
                    }                    
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(2)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            try
            {
                if (outlook)
                    loadOutlookContacts();
            }
            catch (Exception ex)
            {
                MessageBox.Show("não foi possivel carregar lista do outlook.\n\n" + ex.Message, "erro(2.1)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            try
            {
                if (gmail)
                    loadGmailContacts();
            }
            catch (Exception ex)
            {
                MessageBox.Show("não foi possivel carregar lista do gmail.\n\n" + ex.Message, "erro(2.2)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // as listas são mostradas em maiúsculas: o ficheiro é procurado sem distinguir maiúsculas
        private string listFile(string list)
        {
            // Finds an existing file whose name matches without regard to case. For example, list
            // "CLIENTES" finds "SmsWinListClientes.txt". When no file matches, it builds the path
            // from the name as given, which is how a new list's file gets its name.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), fileList + "*.txt"))
                if (string.Equals(Path.GetFileName(file), fileList + list + ".txt", StringComparison.OrdinalIgnoreCase))
                    return file;
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), fileList + list + ".txt");
        }

        /// <summary>
        /// Makes a value safe to place inside a quoted literal in a DataTable filter by doubling
        /// single quotes, so "D'ARC" becomes "D''ARC".
        /// </summary>
        private static string escapeFilter(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Prepares text for a LIKE pattern. Wildcards and brackets are wrapped in brackets so they
        /// match literally, and quotes are doubled. For example, "10%" becomes "10[%]" and "a*b"
        /// becomes "a[*]b".
        /// </summary>
        private static string escapeLike(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        private void textBox_send_list_TextChanged(object sender, EventArgs e)
        {
            // Enables creation only when the typed name is not blank and no contact row uses that
            // list name yet. The text box forces upper case, matching how list names are shown.
            if (dtContacts.Select("List='" + escapeFilter(textBox_send_list.Text) + "'").Length == 0 && textBox_send_list.Text.Trim() != string.Empty)
                button_send_newList.Enabled = true;
            else
                button_send_newList.Enabled = false;
        }

        private void listBox_send_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBox_send_list.SelectedItem != null)
                {
                    // Built-in lists are marked by '<' and cannot be deleted.
                    if (listBox_send_list.SelectedItem.ToString().Contains("<"))
                        button_send_delList.Enabled = false;
                    else if (listBox_send_list.SelectedIndex >= 0)
                        button_send_delList.Enabled = true;
                    else
                        button_send_delList.Enabled = false;

                    // The grid is hidden while it is rebound and its columns are set up, so the
                    // intermediate layouts are not drawn. Columns 3 to 5 (ID, List, ExternID) are
                    // hidden, and column 2 becomes the narrow Sel checkbox.
                    dataGridView_send_contactos.Visible = false;
                    dataGridView_send_contactos.DataSource = dtContacts;
                    dataGridView_send_contactos.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_send_contactos.Columns[1].HeaderText = "NºTelemóvel";
                    dataGridView_send_contactos.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_send_contactos.Columns[2].HeaderText = "";
                    dataGridView_send_contactos.Columns[2].Width = 30;
                    dataGridView_send_contactos.Columns[3].Visible = false;
                    dataGridView_send_contactos.Columns[4].Visible = false;
                    dataGridView_send_contactos.Columns[5].Visible = false;
                    dataGridView_send_contactos.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridView_send_contactos.Visible = true;
                    // Applies the filter again so the grid shows only the newly selected list.
                    textBox_send_name_TextChanged(new object(), new EventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(3)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_send_newList_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates an empty list file; the using block closes it at once. Selecting the new
                // item afterwards shows an empty grid for that list.
                using (File.CreateText(listFile(textBox_send_list.Text)))
                {
                    listBox_send_list.Items.Add(textBox_send_list.Text);
                }
                listBox_send_list.SelectedIndex = listBox_send_list.Items.Count - 1;
                button_send_newList.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(4)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_send_refreshList_Click(object sender, EventArgs e)
        {
            textBox_send_name.Text = string.Empty;
            textBox_send_mobile.Text = string.Empty;

            // Outlook and Gmail are reloaded only if their entries are already in the list box.
            outlookLoad = listBox_send_list.Items.Contains(listOutlook);
            gmailLoad = listBox_send_list.Items.Contains(listGmail);
            panel_loading.Visible = true;
            tabControl.Enabled = false;
            prepareToLoadLists();
            // The table has just been cleared, so the counter reads 0/0 until the worker finishes.
            updateCountersLabel();
            backgroundWorker.RunWorkerAsync();

        }

        private void button_send_importList_Click(object sender, EventArgs e)
        {
            // Explains the list file format and then opens the executable's folder, where new list
            // files are to be placed.
            string msg = "as listas encontram-se na mesma pasta que a aplicação.\n\npara importar uma nova lista basta colocar nesta pasta um ficheiro";
            msg += " 'SmsWinList" + "NOME DA LISTA.txt' ";
            msg += "com os contactos pretendidos em cada linha, cada contacto separado por ; entre o nome e o número de telemóvel.\n\nexemplo:\n";
            msg += "Rui Tavares;910000001\n";
            msg += "Sofia Lopes;960000002\n";
            msg += "...";
            MessageBox.Show(msg, "informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            string myDocs = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar.ToString();
            openShell(myDocs);
        }

        private void button_send_delList_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("deseja remover a lista seleccionada?", "confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Rows are only marked Deleted here. The updateCountersLabel call at the end
                    // runs AcceptChanges, which removes them for good.
                    foreach (DataRow row in dtContacts.Select("List='" + escapeFilter(listBox_send_list.SelectedItem.ToString()) + "'"))
                        row.Delete();
                    File.Delete(listFile(listBox_send_list.SelectedItem.ToString()));
                    listBox_send_list.Items.RemoveAt(listBox_send_list.SelectedIndex);
                    // Selecting index 0 shows all contacts again and rebinds the grid.
                    listBox_send_list.SelectedIndex = 0;
                    updateCountersLabel();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(5)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Builds dtContacts' RowFilter from the name box, the number box and the selected list,
        /// joined with AND. For example, "ana", "91" and list CLIENTES give Nome LIKE '%ana%' AND
        /// NrTelemovel LIKE '%91%' AND List='CLIENTES'. The number box also raises this handler.
        /// </summary>
        private void textBox_send_name_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dtContactsQuery = string.Empty;
                if (textBox_send_name.Text.Trim() != string.Empty)
                    dtContactsQuery = "Nome LIKE '%" + escapeLike(textBox_send_name.Text.Trim()) + "%'";
                if (textBox_send_mobile.Text.Trim() != string.Empty)
                {
                    if (dtContactsQuery == string.Empty)
                        dtContactsQuery = "NrTelemovel LIKE '%" + escapeLike(textBox_send_mobile.Text.Trim()) + "%'";
                    else
                        dtContactsQuery += " AND NrTelemovel LIKE '%" + escapeLike(textBox_send_mobile.Text.Trim()) + "%'";
                }
                // Expects a selected list item, so SelectedItem must not be null when this runs.
                if (listAll != listBox_send_list.SelectedItem.ToString())
                {
                    if (dtContactsQuery == string.Empty)
                        dtContactsQuery = "List='" + escapeFilter(listBox_send_list.SelectedItem.ToString()) + "'";
                    else
                        dtContactsQuery += " AND List='" + escapeFilter(listBox_send_list.SelectedItem.ToString()) + "'";
                }
                dtContacts.DefaultView.RowFilter = dtContactsQuery;
                // The label stays empty when every row is visible. Otherwise it shows the number
                // of rows the grid displays.
                if (dtContacts.Rows.Count == dataGridView_send_contactos.RowCount)
                    label_send_counter_filter.Text = string.Empty;
                else
                    label_send_counter_filter.Text = dataGridView_send_contactos.RowCount.ToString() + " contacto(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(6)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_send_newName_Click(object sender, EventArgs e)
        {
            try
            {
                string listName = listBox_send_list.SelectedItem.ToString();
                if (textBox_send_name.Text.Trim() == string.Empty || textBox_send_mobile.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("falta preencher nome e/ou telemóvel.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Contacts can only be added to user lists. The built-in lists have no file to
                // save into.
                if (listBox_send_list.SelectedItem.ToString() == listAll || listBox_send_list.SelectedItem.ToString() == listGmail || listBox_send_list.SelectedItem.ToString() == listOutlook)
                {
                    MessageBox.Show("necessário seleccionar uma lista criada por si.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The new row takes the next ID and the selected list's name, and starts unmarked.
                DataRow newRow = dtContacts.NewRow();
                newRow[0] = textBox_send_name.Text;
                newRow[1] = textBox_send_mobile.Text;
                newRow[2] = false;
                newRow[3] = counter;
                newRow[4] = listName;
                dtContacts.Rows.Add(newRow);
                counter++;
                // Rewrites the whole list file so it includes the new contact.
                saveContacts(listName);
                textBox_send_name.Text = string.Empty;
                textBox_send_mobile.Text = string.Empty;
                updateCountersLabel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(7)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_send_checkAll_Click(object sender, EventArgs e)
        {
            // When all contacts are shown (index 0), rows are sorted by number and then name so
            // that identical contacts from different lists sit next to each other.
            string orderBy = string.Empty;
            if (listBox_send_list.SelectedIndex == 0)
                orderBy = "NrTelemovel, Nome";
            DataRow[] rows = dtContacts.Select(dtContactsQuery, orderBy);
            for (int i = 0; i < rows.Length; i++)
            {
                if (orderBy == string.Empty)
                    rows[i][2] = true;
                else
                {
                    // A row with the same name and number as the row before it is left unmarked,
                    // so each duplicate contact receives one message. For example, "Ana;910000001"
                    // in two lists is marked once. The same number under different names is marked
                    // for each name.
                    if (i > 0 && rows[i - 1][0].ToString() == rows[i][0].ToString() && rows[i - 1][1].ToString() == rows[i][1].ToString())
                        rows[i][2] = false;
                    else
                        rows[i][2] = true;
                }
            }
            // Sorts the grid by number so the kept and skipped duplicates are seen together.
            if (orderBy != string.Empty)
                dataGridView_send_contactos.Sort(dataGridView_send_contactos.Columns[1], ListSortDirection.Ascending);
            updateCountersLabel();
        }

        private void button_send_uncheckAll_Click(object sender, EventArgs e)
        {
            // Unmarks only the rows the current filter shows.
            foreach (DataRow row in dtContacts.Select(dtContactsQuery))
                row[2] = false;            
            updateCountersLabel();
        }

        private void button_send_delName_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("deseja remover o(s) contacto(s) seleccionado(s)?", "confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    string listName = string.Empty;
                    foreach (DataGridViewRow row in dataGridView_send_contactos.SelectedRows)
                    {
                        // The hidden ID column locates the matching table row, since the grid rows
                        // are a sorted and filtered view.
                        long id = Convert.ToInt64(row.Cells[3].Value);
                        listName = row.Cells[4].Value.ToString();
                        dtContacts.Select("ID='" + id.ToString() + "'")[0].Delete();
                    }
                    // listName holds the list of the row handled last, and that list's file is
                    // rewritten.
                    saveContacts(listName);
                    updateCountersLabel();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(8)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void dataGridView_send_contactos_SelectionChanged(object sender, EventArgs e)
        {
            if (listBox_send_list.SelectedItem != null)
            {
                if (dataGridView_send_contactos.SelectedRows.Count > 0)
                {
                    // Contacts cannot be deleted while all contacts are shown. Check-all and
                    // uncheck-all need at least one selected row.
                    if (listAll != listBox_send_list.SelectedItem.ToString())
                        button_send_delName.Enabled = true;
                    button_send_checkAll.Enabled = true;
                    button_send_uncheckAll.Enabled = true;
                }
                else
                {
                    button_send_delName.Enabled = false;
                    button_send_checkAll.Enabled = false;
                    button_send_uncheckAll.Enabled = false;
                }
            }
        }

        private void dataGridView_send_contactos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView_send_contactos.SelectedRows.Count > 0)
                {
                    // A name or number edit is copied into the table row whose ID matches the
                    // first selected row, and that row's list file is rewritten. A checkbox change
                    // only refreshes the counter.
                    if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
                    {
                        long id = Convert.ToInt64(dataGridView_send_contactos.SelectedRows[0].Cells[3].Value);
                        string listName = dataGridView_send_contactos.SelectedRows[0].Cells[4].Value.ToString();
                        string contactName = dataGridView_send_contactos.SelectedRows[0].Cells[0].Value.ToString();
                        string contactMobile = dataGridView_send_contactos.SelectedRows[0].Cells[1].Value.ToString();
                        DataRow[] rows = dtContacts.Select("ID='" + id.ToString() + "'");
                        rows[0][0] = contactName;
                        rows[0][1] = contactMobile;
                        saveContacts(listName);
                    }
                    else if (e.ColumnIndex == 2)
                        updateCountersLabel();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(9)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void dataGridView_send_contactos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click at once. Without this, CellValueChanged would fire only
            // when the cell loses focus, and the counter would lag behind.
            if (dataGridView_send_contactos.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridView_send_contactos.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void saveContacts(string list)
        {
            try
            {
                // Built-in lists have no file and are never written.
                if (list.Contains("<"))
                    return;
                using (StreamWriter writer = File.CreateText(listFile(list)))
                {
                    // Select without a row state returns current rows only, so contacts marked
                    // Deleted but not yet accepted are left out of the file. A DBNull name or
                    // number is written as an empty string.
                    foreach (DataRow row in dtContacts.Select("List='" + escapeFilter(list) + "'"))
                        writer.WriteLine(row[0]?.ToString() + ";" + row[1]?.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(10)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void loadMessages()
        {
            try
            {
                // The list is rebuilt from the file, so unsaved edits are discarded. Save and
                // delete stay disabled until a message is selected again.
                listBox_send_msg.Items.Clear();
                if (File.Exists(fileMsg))
                {
                    using (StreamReader reader = new StreamReader(fileMsg))
                    {
                        string line = string.Empty;
                        while ((line = reader.ReadLine()) != null)
                        {
                            listBox_send_msg.Items.Add(line);
                        }
                    }
                }
                button_send_saveMsg.Enabled = false;
                button_send_delMsg.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(11)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void textBox_send_msg_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox_send_msg.Text.Trim() == string.Empty)
                    button_send_newMsg.Enabled = false;
                else
                    button_send_newMsg.Enabled = true;
                button_send_saveMsg.Enabled = false;
                // Save overwrites the selected stored message, so it is offered only while one is
                // selected.
                if (listBox_send_msg.SelectedIndex >= 0)
                    button_send_saveMsg.Enabled = true;
                // The counter uses the trimmed length. The text turns red when it is empty or
                // longer than 150 characters; for example, 151 characters shows red.
                label_counter.Text = textBox_send_msg.Text.Trim().Length.ToString();
                if (textBox_send_msg.Text.Trim().Length > 150 || textBox_send_msg.Text.Trim().Length == 0)
                {
                    textBox_send_msg.ForeColor = Color.Red;
                    label_counter.ForeColor = Color.Red;
                }
                else
                {
                    textBox_send_msg.ForeColor = Color.Black;
                    label_counter.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(12)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void listBox_send_msg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox_send_msg.SelectedIndex >= 0)
            {
                button_send_delMsg.Enabled = true;
                // Copies the stored message into the editor. The editor's TextChanged handler then
                // updates the counter and enables save.
                textBox_send_msg.Text = listBox_send_msg.SelectedItem.ToString();
            }
            else
                button_send_delMsg.Enabled = false;
        }

        private void button_send_newMsg_Click(object sender, EventArgs e)
        {
            // Line breaks become spaces so the message stays on one line of the file, which
            // loadMessages reads back line by line.
            listBox_send_msg.Items.Add(textBox_send_msg.Text.Trim().Replace("\r\n", " "));
            saveMsg();
            listBox_send_msg.SelectedIndex = listBox_send_msg.Items.Count - 1;
        }

        private void button_send_saveMsg_Click(object sender, EventArgs e)
        {
            // Replaces the selected entry in place and rewrites the file.
            listBox_send_msg.Items[listBox_send_msg.SelectedIndex] = textBox_send_msg.Text.Trim().Replace("\r\n", " ");
            saveMsg();
        }

        private void button_send_refreshMsg_Click(object sender, EventArgs e)
        {
            loadMessages();
        }

        private void button_send_delMsg_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("deseja remover a mensagem seleccionada?", "confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                listBox_send_msg.Items.RemoveAt(listBox_send_msg.SelectedIndex);
                saveMsg();
            }
        }

        private void saveMsg()
        {
            try
            {
                // Rewrites the file with every entry in the list box, in order.
                using (StreamWriter writer = File.CreateText(fileMsg))
                {
                    foreach (object msg in listBox_send_msg.Items)
                        writer.WriteLine(msg.ToString());
                }
                button_send_saveMsg.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(13)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        private void button_send_send_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty message is refused here. Messages over 150 characters are shown in
                // red but still sent.
                if (textBox_send_msg.Text.Trim().Length == 0)
                {
                    MessageBox.Show("mensagem a enviar com tamanho incorrecto.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (dtContacts.Select("Sel='" + true.ToString() + "'").Length == 0)
                {
                    MessageBox.Show("falta marcar contactos para enviar.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Refreshes saldoActualTotal. The refresh resets it to 0 first, so if it fails the
                // check below refuses any send.
                button_manage_packsRefresh_Click(new object(), new EventArgs());
                int sendCount = dtContacts.Select("Sel='" + true.ToString() + "'").Length;
                // For example, a balance of 120 with 150 marked contacts stops here before
                // anything is sent.
                if (saldoActualTotal < sendCount)
                {
                    MessageBox.Show("não tem saldo suficiente para as " + sendCount.ToString() + " mensagens a enviar.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (MessageBox.Show("enviar mensagem para " + sendCount.ToString() + " contacto(s)?", "confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    string msg = string.Empty;
                    // A message containing <NOME> needs one call per contact with that contact's
                    // name filled in. Otherwise one batch call sends the same text to everyone.
                    if (textBox_send_msg.Text.Trim().IndexOf("<NOME>") >= 0)
                        msg = sendName();
                    else
                        msg = sendList();
                    // checkResult adds this prefix when the result was written to a log file; the
                    // file is then opened.
                    if (msg.StartsWith("PATH-"))
                    {
                        MessageBox.Show("resultado do envio gravado em " + msg.Replace("PATH-", ""), "informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        openShell(msg.Replace("PATH-", ""));
                    }
                    else
                        MessageBox.Show(msg, "informação", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Resets the message id, priority and date, and unmarks every contact, not
                    // only the visible ones.
                    textBox_send_clientMsgId.Text = string.Empty;
                    comboBox_send_priority.SelectedIndex = 1;
                    dateTimePicker_send_toSend.Value = DateTime.Now;
                    foreach (DataRow row in dtContacts.Rows)
                        row[2] = false;
                    updateCountersLabel();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(14)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private string sendList()
        {
            List<ListaEnvioSMS> listIn = new List<ListaEnvioSMS>();
            foreach (DataRow row in dtContacts.Select("Sel='" + true.ToString() + "'"))
            {
                ListaEnvioSMS item = new ListaEnvioSMS();
                item.NrTelefone = row[1].ToString();
                // Client id = user id padded to 10 characters + "-" + sequence padded to 5. For
                // example, "PROMO" with counter 7 gives "PROMO     -    7". The text box allows at
                // most 10 characters.
                item.MsgClienteID = textBox_send_clientMsgId.Text.Trim().PadRight(10, ' ') + "-" + msgClientIdCounter.ToString().PadLeft(5, ' ');
                listIn.Add(item);
                msgClientIdCounter++;
            }
            ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, password, serviceSmsProxy);
            // The priority is passed as the combo index: 0 baixa, 1 normal, 2 alta.
            ListaEnvioSMS[] listOut = serviceSms._enviaSms(listIn, textBox_send_msg.Text.Trim(), comboBox_send_priority.SelectedIndex, dateTimePicker_send_toSend.Value);
            string msg = string.Empty;
            int contador = 0;
            foreach (ListaEnvioSMS item in listOut)
            {
                // A return of 4 counts as submitted. Any other code adds a line with the number
                // and the text from _msgRetorno.
                if (item.Retorno == 4)
                    contador++;
                else
                    msg += item.NrTelefone + ": " + serviceSms._msgRetorno(item.Retorno) + Environment.NewLine;
            }
            msg += Environment.NewLine + contador.ToString() + " mensagens submetida(s) com sucesso.";
            return checkResult(msg, listOut.Length, contador);
        }

        private string sendName()
        {
            ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, password, serviceSmsProxy);
            string msg = string.Empty;
            int contador = 0;
            foreach (DataRow row in dtContacts.Select("Sel='" + true.ToString() + "'"))
            {
                // Puts this contact's name in place of every <NOME> and sends one message per
                // contact.
                string msg2 = textBox_send_msg.Text.Trim().Replace("<NOME>", row[0].ToString());
                int ret = serviceSms._enviaSms(textBox_send_clientMsgId.Text.Trim().PadRight(10, ' ') + "-" + msgClientIdCounter.ToString().PadLeft(5, ' '), row[1].ToString(), msg2, comboBox_send_priority.SelectedIndex, dateTimePicker_send_toSend.Value);
                msgClientIdCounter++;
                if (ret == 4)
                    contador++;
                else
                    msg += row[1].ToString() + ": " + serviceSms._msgRetorno(ret) + Environment.NewLine;
            }
            msg += Environment.NewLine + contador.ToString() + " mensagens submetida(s) com sucesso.";
            // The total is the number of marked contacts, counted again after sending.
            return checkResult(msg, dtContacts.Select("Sel='" + true.ToString() + "'").Length, contador);
        }

        private string checkResult(string msg, int all, int contador)
        {
            // When more than 10 messages fail, the report goes to a timestamped file instead of a
            // dialog. For example, 50 sent with 35 submitted gives 15 failures, so a file is
            // written. Two runs in the same minute append to the same file, which is resolved
            // against the working directory.
            if ((all - contador) > 10)
            {
                string fileName = "SmsWinLog_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".txt";
                File.AppendAllText(fileName, msg);
                msg = "PATH-" + fileName;
            }
            return msg;
        }

        private void updateCountersLabel()
        {
            // AcceptChanges makes pending deletions final so Rows.Count counts only live rows. The
            // label shows marked/total, for example "3/120".
            dtContacts.AcceptChanges();
            label_send_counter.Text = dtContacts.Select("Sel='" + true.ToString() + "'").Length.ToString() + "/" + dtContacts.Rows.Count.ToString();
        }

        private void button_simpleSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBox_simpleMsg.Text.Trim().Length == 0)
                {
                    MessageBox.Show("mensagem a enviar com tamanho incorrecto.", "aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, password, serviceSmsProxy);
                // Ten spaces are what an empty id padded to 10 characters would be, so this id has
                // the same format as the list sends. Priority 0 and the current time are used.
                int ret = serviceSms._enviaSms("          -" + msgClientIdCounter.ToString().PadLeft(5, ' '), textBox_simpleTlm.Text, textBox_simpleMsg.Text, 0, DateTime.Now);
                msgClientIdCounter++;
                if (ret == 4)
                    MessageBox.Show("mensagem submetida com sucesso.", "informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(serviceSms._msgRetorno(ret), "informação", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(25)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void textBox_simpleMsg_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same length rule as the advanced editor: red when empty or longer than 150
                // characters.
                label_counter2.Text = textBox_simpleMsg.Text.Trim().Length.ToString();
                if (textBox_simpleMsg.Text.Trim().Length > 150 || textBox_simpleMsg.Text.Trim().Length == 0)
                {
                    textBox_simpleMsg.ForeColor = Color.Red;
                    label_counter2.ForeColor = Color.Red;
                }
                else
                {
                    textBox_simpleMsg.ForeColor = Color.Black;
                    label_counter2.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(26)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_outlook_Click(object sender, EventArgs e)
        {
            panel_loading.Visible = true;
            tabControl.Enabled = false;
            // Forces an Outlook load and keeps Gmail only if it is already listed, then reloads
            // every source in the background.
            outlookLoad = true;
            gmailLoad = listBox_send_list.Items.Contains(listGmail);            
            prepareToLoadLists();
            backgroundWorker.RunWorkerAsync();
        }

        private void loadOutlookContacts()
        {
            try
            {
                // Reads the default contacts folder of the local Outlook profile through COM.
                Outlook._Application outlook = new Outlook.ApplicationClass();
                Outlook.NameSpace outlookNameSpace = outlook.GetNamespace("MAPI");
                Outlook.MAPIFolder outlookContacts = outlookNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);                
                Outlook.Items outlookItems = outlookContacts.Items;                
                Outlook.ContactItem outlookContact;
                // Outlook collections start at index 1, hence the loop bounds.
                for (int index = 1; index < outlookItems.Count + 1; index++)
                {
                    try
                    {
                        // An item that is not a ContactItem fails this cast, and the inner catch
                        // skips it without stopping the loop.
                        outlookContact = (Outlook.ContactItem)outlookItems[index];
                        // Each filled number among mobile, home and business becomes its own row
                        // under the same name, so one contact can give up to three rows.
                        if (!string.IsNullOrEmpty(outlookContact.MobileTelephoneNumber))
                        {
                            addOutlookContact(outlookContact.FullNameAndCompany, outlookContact.MobileTelephoneNumber, listOutlook);
                        }
                        if (!string.IsNullOrEmpty(outlookContact.HomeTelephoneNumber))
                            addOutlookContact(outlookContact.FullNameAndCompany, outlookContact.HomeTelephoneNumber, listOutlook);
                        if (!string.IsNullOrEmpty(outlookContact.BusinessTelephoneNumber))
                            addOutlookContact(outlookContact.FullNameAndCompany, outlookContact.BusinessTelephoneNumber, listOutlook);
                    }
                    catch (Exception) { } 
                }    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(22)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void addOutlookContact(string name, string phone, string listName)
        {
            // Adds a row with the next ID. ExternID is not set.
            DataRow newRow = dtContacts.NewRow();
            newRow[0] = name;
            newRow[1] = phone;
            newRow[2] = false;
            newRow[3] = counter;
            newRow[4] = listName;
            dtContacts.Rows.Add(newRow);
            counter++;
        }

        private void button_gmail_Click(object sender, EventArgs e)
        {
            // With no Gmail address configured, the user is taken to the settings instead of
            // loading.
            if (textBox_gmailEmail.Text.Trim() == string.Empty)
            {
                tabControl.SelectedTab = tabPage_config;
                tabControl_config.SelectedTab = tabPage_config_geral;
                textBox_gmailEmail.Focus();
            }
            else
            {
                panel_loading.Visible = true;
                tabControl.Enabled = false;
                // Forces a Gmail load and keeps Outlook only if it is already listed.
                gmailLoad = true;
                outlookLoad = listBox_send_list.Items.Contains(listOutlook);
                prepareToLoadLists();
                backgroundWorker.RunWorkerAsync();                
            }
        }        

        private void loadGmailContacts()
        {
            try
            {
                SmsWin.SmsMaster.ServicoSmsMaster serviceSms = new SmsWin.SmsMaster.ServicoSmsMaster();
                SmsWin.SmsMaster.ValidacaoSoapHeader soapH = new SmsWin.SmsMaster.ValidacaoSoapHeader();
                // The Gmail address and password travel in the SOAP header, through the same proxy
                // as the other service calls.
                soapH.Login = textBox_gmailEmail.Text;
                soapH.Password = textBox_gmailPassword.Text;
                serviceSms.ValidacaoSoapHeaderValue = soapH;
                if (serviceSmsProxy != null)
                    serviceSms.Proxy = ServiceSms.webProxy(serviceSmsProxy);
                DataTable contatos = null;
                // An empty string means success. The first two columns of the returned table are
                // read as name and number.
                string msg = serviceSms.BuscaContactosGmail(out contatos);
                if (msg == string.Empty)
                {
                    foreach(DataRow row in contatos.Rows)
                    {
                        DataRow newRow = dtContacts.NewRow();
                        newRow[0] = row[0].ToString();
                        newRow[1] = row[1].ToString();
                        newRow[2] = false;
                        newRow[3] = counter;
                        newRow[4] = listGmail;
                        newRow[5] = string.Empty;
                        dtContacts.Rows.Add(newRow);
                        counter++;
                    }
                }
                else
                    MessageBox.Show(msg, "erro(23.1)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(23)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_sent_search_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, password, serviceSmsProxy);
                CriterioPesquisaDetalheSMS cri = new CriterioPesquisaDetalheSMS();
                cri.DataInicio = dateTimePicker_sent_dtIni.Value;
                cri.DataFim = dateTimePicker_sent_dtFim.Value;
                List<ListaDetalheSMS> detalhes;
                // A return of 1 means success and fills detalhes. Any other code is shown as a
                // warning.
                int ret = serviceSms._obterDetalheSms(cri, out detalhes);
                if (ret == 1)
                {
                    Hashtable contStatus = new Hashtable();
                    DataTable resultado = new DataTable("DETALHES");
                    resultado.Columns.Add("MsgClienteID", typeof(string));
                    resultado.Columns.Add("NrTelemovel", typeof(string));
                    resultado.Columns.Add("DataEnvio", typeof(DateTime));
                    resultado.Columns.Add("Status", typeof(string));
                    DataRow resultadoRow = null;
                    foreach (ListaDetalheSMS item in detalhes)
                    {
                        resultadoRow = resultado.NewRow();
                        resultadoRow["MsgClienteID"] = item.MsgClienteID;
                        resultadoRow["NrTelemovel"] = item.NrTelefone;
                        resultadoRow["DataEnvio"] = item.DataEnvio;
                        resultadoRow["Status"] = item.Status;
                        resultado.Rows.Add(resultadoRow);
                        // Counts messages per status. For example, 8 of one status and 2 of
                        // another in 10 results give two entries with values 8 and 2.
                        if (contStatus.ContainsKey(item.Status))
                            contStatus[item.Status] = (int)contStatus[item.Status] + 1;
                        else
                            contStatus.Add(item.Status, 1);
                    }                    
                    
                    dataGridView_sent.DataSource = resultado;
                    dataGridView_sent.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_sent.Columns[0].HeaderText = "Mensagem Id";
                    dataGridView_sent.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_sent.Columns[1].HeaderText = "NºTelemóvel";
                    dataGridView_sent.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_sent.Columns[2].HeaderText = "Data Envio";
                    dataGridView_sent.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    toolStripStatusLabel_sent.Text = string.Empty;
                    foreach (DictionaryEntry item in contStatus)
                    {
                        // Each status is shown as "status: count  /total", joined without a
                        // separator, in the Hashtable's order.
                        toolStripStatusLabel_sent.Text += item.Key.ToString() + ": " + item.Value?.ToString() + "  /" + resultado.Rows.Count.ToString();
                    }
                    // Sorts the results by send date, oldest first.
                    dataGridView_sent.Sort(dataGridView_sent.Columns[2], ListSortDirection.Ascending);

                }
                else
                    MessageBox.Show(serviceSms._msgRetorno(ret), "aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);    

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(15)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void button_manage_userSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The current password must be filled in; the box is tinted until it is edited
                // again.
                if (textBox_manage_currentPassword.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("necessário preencher password actual.", "informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBox_manage_currentPassword.BackColor = Color.LightSalmon;
                    textBox_manage_currentPassword.Focus();
                    return;
                }
                
                string utilizador = textBox_manage_user.Text;
                DataSet dsRevendedor = null;
                bool hasUpdate = false;
                // On success the header is refreshed with the returned reseller data and update
                // flag, the checked password becomes the one in use, and the config is saved with
                // the user name from the box.
                if (FormPassword.validate(utilizador, textBox_manage_currentPassword.Text, out dsRevendedor, out hasUpdate))
                {                    
                    this.setHeader(hasUpdate, dsRevendedor);
                    password = textBox_manage_currentPassword.Text;
                    textBox_manage_currentPassword.Text = string.Empty;
                    button_config_generalSave_Click(new object(), new EventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(16)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_manage_showPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the current-password box's state to decide, so all three boxes always
                // switch together.
                bool show = textBox_manage_currentPassword.UseSystemPasswordChar;
                textBox_manage_currentPassword.UseSystemPasswordChar = !show;
                textBox_manage_newPassword.UseSystemPasswordChar = !show;
                textBox_manage_confirmPassword.UseSystemPasswordChar = !show;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(17)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_manage_passwordSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (textBox_manage_currentPassword.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("necessário preencher password actual.", "informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBox_manage_currentPassword.BackColor = Color.LightSalmon;
                    textBox_manage_currentPassword.Focus();
                    return;
                }
                // New and confirmation must match exactly; two empty boxes also match.
                if (textBox_manage_newPassword.Text != textBox_manage_confirmPassword.Text)
                {
                    MessageBox.Show("necessário confirmar password nova.", "informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBox_manage_confirmPassword.BackColor = Color.LightSalmon;
                    textBox_manage_confirmPassword.Focus();
                    return;
                }
                
                // Authenticates with the current password typed here, not the one kept in memory.
                ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, textBox_manage_currentPassword.Text, serviceSmsProxy);
                int ret = serviceSms._alterarPassword(textBox_manage_newPassword.Text);
                if (ret == 1)
                {
                    // The new password is used in memory for later service calls.
                    password = textBox_manage_newPassword.Text;
                    MessageBox.Show("palavra-passe: " + password + "\nactualizada com sucesso.", "informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBox_manage_currentPassword.Text = string.Empty;
                    textBox_manage_newPassword.Text = string.Empty;
                    textBox_manage_newPassword.BackColor = Color.White;
                    textBox_manage_confirmPassword.Text = string.Empty;
                    textBox_manage_confirmPassword.BackColor = Color.White;
                }
                else
                    MessageBox.Show(serviceSms._msgRetorno(ret), "aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(18)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void button_manage_packsRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reset before the call, so a failed refresh leaves a total of 0.
                saldoActualTotal = 0;
                ServiceSms serviceSms = new ServiceSms(textBox_manage_user.Text, password, serviceSmsProxy);
                List<ListaSaldoSMS> saldos = null;
                int ret = serviceSms._verificaSaldo(out saldos);
                if (ret == 1)
                {
                    DataTable saldosDT = new DataTable("SALDOS");
                    saldosDT.Columns.Add("Contrato", typeof(string));
                    saldosDT.Columns.Add("Saldo", typeof(int));
                    saldosDT.Columns.Add("Validade", typeof(DateTime));
                    DataRow saldoRow = null;
                    foreach (ListaSaldoSMS item in saldos)
                    {
                        saldoRow = saldosDT.NewRow();
                        saldoRow["Contrato"] = item.Contrato;
                        saldoRow["Saldo"] = item.Saldo;
                        saldoRow["Validade"] = item.Validade;
                        saldosDT.Rows.Add(saldoRow);
                        // Sums every contract's balance. For example, 100 and 250 give 350.
                        saldoActualTotal += item.Saldo;
                    }
                    dataGridView_packs.DataSource = saldosDT;
                    dataGridView_packs.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView_packs.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridView_packs.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                else MessageBox.Show(serviceSms._msgRetorno(ret), "aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "erro(19)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void textBox_manage_currentPassword_TextChanged(object sender, EventArgs e)
        {
            // Clears the warning tint set by the save handlers.
            textBox_manage_currentPassword.BackColor = Color.White;
        }

        private void textBox_manage_newPassword_TextChanged(object sender, EventArgs e)
        {
            // Both boxes turn green while they match, including when both are empty.
            if (textBox_manage_newPassword.Text == textBox_manage_confirmPassword.Text)
            {
                textBox_manage_newPassword.BackColor = Color.LightGreen;
                textBox_manage_confirmPassword.BackColor = Color.LightGreen;
            }
            else
            {
                textBox_manage_newPassword.BackColor = Color.White;
                textBox_manage_confirmPassword.BackColor = Color.White;
            }
        }

        private void button_config_generalSave_Click(object sender, EventArgs e)
        {
            // Writes the controls back into row 0 of MANAGE and CONFIG.
            dsLocalConfig.Tables["MANAGE"].Rows[0]["USERNAME"] = textBox_manage_user.Text;
            // The password is cleared and stored again, encrypted, only when saving is checked.
            dsLocalConfig.Tables["MANAGE"].Rows[0]["PASSWORD"] = DBNull.Value;
            if (checkBox_savePassword.Checked)
                dsLocalConfig.Tables["MANAGE"].Rows[0]["PASSWORD"] = Encrypt.Encriptar(password);

            dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_SAVE_PASSWORD"] = checkBox_savePassword.Checked;

            dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_LOAD_OUTLOOK"] = checkBox_outlookLoad.Checked;

            dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_GMAIL_EMAIL"] = textBox_gmailEmail.Text;
            dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_GMAIL_PASSWORD"] = Encrypt.Encriptar(textBox_gmailPassword.Text);
            dsLocalConfig.Tables["CONFIG"].Rows[0]["GENERAL_LOAD_GMAIL"] = checkBox_gmailLoad.Checked;

            // An empty IP clears all four proxy fields.
            if (textBox_proxy_ip.Text == string.Empty)
            {
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_IP"] = DBNull.Value;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PORT"] = DBNull.Value;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_USERNAME"] = DBNull.Value;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PASSWORD"] = DBNull.Value;
            }
            else
            {
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_IP"] = textBox_proxy_ip.Text;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PORT"] = numericUpDown_port.Value;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_USERNAME"] = textBox_proxy_username.Text;
                dsLocalConfig.Tables["CONFIG"].Rows[0]["PROXY_PASSWORD"] = Encrypt.Encriptar(textBox_proxy_password.Text);
            }

            // AcceptChanges then WriteXml saves the data set to "SmsWinConfig.xml", resolved
            // against the working directory.
            dsLocalConfig.AcceptChanges();
            dsLocalConfig.WriteXml("SmsWinConfig.xml");            
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs off the UI thread. It only fills dtContacts and localLists, which the grid and
            // list box read after completion.
            loadLists(outlookLoad, gmailLoad);
        }

        /// <summary>
        /// Runs on the UI thread. The list box gets all contacts first, then file lists in the
        /// order found, then Outlook and Gmail if they were loaded.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            foreach (string file in localLists)
            {
                string listName = Path.GetFileNameWithoutExtension(file).ToUpper().Replace(fileList.ToUpper(), "");
                listBox_send_list.Items.Add(listName);
            }
            if (outlookLoad)
                listBox_send_list.Items.Add(listOutlook);
            if (gmailLoad)
                listBox_send_list.Items.Add(listGmail);
            // Selecting all contacts rebinds the grid to the table the worker filled.
            listBox_send_list.SelectedIndex = 0;            
            updateCountersLabel();
            panel_loading.Visible = false;
            tabControl.Enabled = true;
            // With no stored user name, the manage tab opens with the user and password sub-tabs
            // disabled and the cursor in the current-password box.
            if (textBox_manage_user.Text == string.Empty)
            {
                tabControl.SelectedTab = tabPage_manage;
                tabControl_manage_user.Enabled = false;
                tabControl_manage_password.Enabled = false;                
                textBox_manage_currentPassword.Focus();
            }
        }
    }
}
