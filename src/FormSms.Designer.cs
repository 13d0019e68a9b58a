namespace SmsWin
{
    partial class FormSms
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                notifyIcon.Visible = false; // no Mono o ícone que mostrou um balão falha ao sair se ficar visível
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSpring;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSms));
            this.labelVersion = new System.Windows.Forms.Label();
            this.label_msg = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_send = new System.Windows.Forms.TabPage();
            this.button_gmail = new System.Windows.Forms.Button();
            this.button_outlook = new System.Windows.Forms.Button();
            this.label_send_counter_filter = new System.Windows.Forms.Label();
            this.label_send_counter = new System.Windows.Forms.Label();
            this.dateTimePicker_send_toSend = new System.Windows.Forms.DateTimePicker();
            this.textBox_send_clientMsgId = new System.Windows.Forms.TextBox();
            this.dataGridView_send_contactos = new System.Windows.Forms.DataGridView();
            this.button_send_refreshMsg = new System.Windows.Forms.Button();
            this.button_send_refreshList = new System.Windows.Forms.Button();
            this.listBox_send_list = new System.Windows.Forms.ListBox();
            this.comboBox_send_priority = new System.Windows.Forms.ComboBox();
            this.button_send_uncheckAll = new System.Windows.Forms.Button();
            this.button_send_checkAll = new System.Windows.Forms.Button();
            this.button_send_importList = new System.Windows.Forms.Button();
            this.button_send_newMsg = new System.Windows.Forms.Button();
            this.button_send_delName = new System.Windows.Forms.Button();
            this.button_send_delMsg = new System.Windows.Forms.Button();
            this.button_send_newName = new System.Windows.Forms.Button();
            this.textBox_send_mobile = new System.Windows.Forms.TextBox();
            this.textBox_send_name = new System.Windows.Forms.TextBox();
            this.button_send_newList = new System.Windows.Forms.Button();
            this.button_send_delList = new System.Windows.Forms.Button();
            this.textBox_send_list = new System.Windows.Forms.TextBox();
            this.label_counter = new System.Windows.Forms.Label();
            this.button_send_saveMsg = new System.Windows.Forms.Button();
            this.textBox_send_msg = new System.Windows.Forms.TextBox();
            this.listBox_send_msg = new System.Windows.Forms.ListBox();
            this.button_send_send = new System.Windows.Forms.Button();
            this.tabPage_simple = new System.Windows.Forms.TabPage();
            this.label_counter2 = new System.Windows.Forms.Label();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.button_simpleSend = new System.Windows.Forms.Button();
            this.textBox_simpleMsg = new System.Windows.Forms.TextBox();
            this.textBox_simpleTlm = new System.Windows.Forms.TextBox();
            this.tabPage_sent = new System.Windows.Forms.TabPage();
            this.dataGridView_sent = new System.Windows.Forms.DataGridView();
            this.statusStrip_sent = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_sent = new System.Windows.Forms.ToolStripStatusLabel();
            this.dateTimePicker_sent_dtFim = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_sent_dtIni = new System.Windows.Forms.DateTimePicker();
            this.button_sent_search = new System.Windows.Forms.Button();
            this.tabPage_manage = new System.Windows.Forms.TabPage();
            this.button_manage_userSave = new System.Windows.Forms.Button();
            this.tabControl_manage_user = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox_manage_user = new System.Windows.Forms.TextBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.textBox_manage_currentPassword = new System.Windows.Forms.TextBox();
            this.tabControl_packs = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView_packs = new System.Windows.Forms.DataGridView();
            this.button_manage_packsRefresh = new System.Windows.Forms.Button();
            this.button_manage_passwordSave = new System.Windows.Forms.Button();
            this.button_manage_showPassword = new System.Windows.Forms.Button();
            this.tabControl_manage_password = new System.Windows.Forms.TabControl();
            this.tabPage_password = new System.Windows.Forms.TabPage();
            this.textBox_manage_confirmPassword = new System.Windows.Forms.TextBox();
            this.textBox_manage_newPassword = new System.Windows.Forms.TextBox();
            this.tabPage_config = new System.Windows.Forms.TabPage();
            this.button_config_generalSave = new System.Windows.Forms.Button();
            this.tabControl_config = new System.Windows.Forms.TabControl();
            this.tabPage_config_geral = new System.Windows.Forms.TabPage();
            this.tabControl_gmail = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_gmailAdd = new System.Windows.Forms.CheckBox();
            this.checkBox_gmailDelete = new System.Windows.Forms.CheckBox();
            this.checkBox_gmailUpdate = new System.Windows.Forms.CheckBox();
            this.textBox_gmailEmail = new System.Windows.Forms.TextBox();
            this.checkBox_gmailLoad = new System.Windows.Forms.CheckBox();
            this.textBox_gmailPassword = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_outlookAdd = new System.Windows.Forms.CheckBox();
            this.checkBox_outlookDelete = new System.Windows.Forms.CheckBox();
            this.checkBox_outlookUpdate = new System.Windows.Forms.CheckBox();
            this.checkBox_outlookLoad = new System.Windows.Forms.CheckBox();
            this.checkBox_savePassword = new System.Windows.Forms.CheckBox();
            this.tabPage_config_proxy = new System.Windows.Forms.TabPage();
            this.textBox_proxy_ip = new System.Windows.Forms.TextBox();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.textBox_proxy_password = new System.Windows.Forms.TextBox();
            this.textBox_proxy_username = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.button_update = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel_loading = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panelHeader = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            toolStripStatusLabelSpring = new System.Windows.Forms.ToolStripStatusLabel();
            label6 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPage_send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_send_contactos)).BeginInit();
            this.tabPage_simple.SuspendLayout();
            this.tabPage_sent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sent)).BeginInit();
            this.statusStrip_sent.SuspendLayout();
            this.tabPage_manage.SuspendLayout();
            this.tabControl_manage_user.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl_packs.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_packs)).BeginInit();
            this.tabControl_manage_password.SuspendLayout();
            this.tabPage_password.SuspendLayout();
            this.tabPage_config.SuspendLayout();
            this.tabControl_config.SuspendLayout();
            this.tabPage_config_geral.SuspendLayout();
            this.tabControl_gmail.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_config_proxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel_loading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(96, 13);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(19, 13);
            label5.TabIndex = 0;
            label5.Text = "de";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(210, 13);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(13, 13);
            label4.TabIndex = 2;
            label4.Text = "a";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 9);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(31, 13);
            label7.TabIndex = 0;
            label7.Text = "novo";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(50, 13);
            label3.TabIndex = 2;
            label3.Text = "confirmar";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(31, 13);
            label2.TabIndex = 0;
            label2.Text = "nova";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(105, 13);
            label1.TabIndex = 0;
            label1.Text = "palavra-passe actual";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(407, 439);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 13);
            label8.TabIndex = 31;
            label8.Text = "prioridade";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(186, 439);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(81, 13);
            label9.TabIndex = 29;
            label9.Text = "data para envio";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(486, 14);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(52, 13);
            label10.TabIndex = 11;
            label10.Text = "telemóvel";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(216, 15);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(33, 13);
            label11.TabIndex = 8;
            label11.Text = "nome";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(3, 439);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(69, 13);
            label12.TabIndex = 27;
            label12.Text = "mensagem id";
            // 
            // toolStripStatusLabelSpring
            // 
            toolStripStatusLabelSpring.Name = "toolStripStatusLabelSpring";
            toolStripStatusLabelSpring.Size = new System.Drawing.Size(671, 17);
            toolStripStatusLabelSpring.Spring = true;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 87);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(75, 13);
            label6.TabIndex = 6;
            label6.Text = "Palavra-Passe";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 61);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(50, 13);
            label13.TabIndex = 4;
            label13.Text = "Utilizador";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(6, 34);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(32, 13);
            label14.TabIndex = 2;
            label14.Text = "Porta";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 9);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(66, 13);
            label15.TabIndex = 0;
            label15.Text = "Endereço IP";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 35);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(73, 13);
            label16.TabIndex = 2;
            label16.Text = "palavra-passe";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 9);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(48, 13);
            label17.TabIndex = 0;
            label17.Text = "utilizador";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(41, 13);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(81, 13);
            label18.TabIndex = 0;
            label18.Text = "a carregar listas";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(8, 14);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(52, 13);
            label19.TabIndex = 35;
            label19.Text = "telemóvel";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(3, 15);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(25, 13);
            label20.TabIndex = 34;
            label20.Text = "lista";
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.Color.DimGray;
            this.labelVersion.Location = new System.Drawing.Point(538, 3);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(152, 13);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_msg
            // 
            this.label_msg.AutoSize = true;
            this.label_msg.Location = new System.Drawing.Point(3, 312);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(58, 13);
            this.label_msg.TabIndex = 19;
            this.label_msg.Text = "mensagem";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_send);
            this.tabControl.Controls.Add(this.tabPage_simple);
            this.tabControl.Controls.Add(this.tabPage_sent);
            this.tabControl.Controls.Add(this.tabPage_manage);
            this.tabControl.Controls.Add(this.tabPage_config);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 63);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(694, 497);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_send
            // 
            this.tabPage_send.Controls.Add(label20);
            this.tabPage_send.Controls.Add(this.button_gmail);
            this.tabPage_send.Controls.Add(this.button_outlook);
            this.tabPage_send.Controls.Add(this.label_send_counter_filter);
            this.tabPage_send.Controls.Add(this.label_send_counter);
            this.tabPage_send.Controls.Add(this.dateTimePicker_send_toSend);
            this.tabPage_send.Controls.Add(this.textBox_send_clientMsgId);
            this.tabPage_send.Controls.Add(label12);
            this.tabPage_send.Controls.Add(this.dataGridView_send_contactos);
            this.tabPage_send.Controls.Add(this.button_send_refreshMsg);
            this.tabPage_send.Controls.Add(this.button_send_refreshList);
            this.tabPage_send.Controls.Add(this.listBox_send_list);
            this.tabPage_send.Controls.Add(label9);
            this.tabPage_send.Controls.Add(label8);
            this.tabPage_send.Controls.Add(this.comboBox_send_priority);
            this.tabPage_send.Controls.Add(this.button_send_uncheckAll);
            this.tabPage_send.Controls.Add(label11);
            this.tabPage_send.Controls.Add(this.button_send_checkAll);
            this.tabPage_send.Controls.Add(this.button_send_importList);
            this.tabPage_send.Controls.Add(this.button_send_newMsg);
            this.tabPage_send.Controls.Add(this.button_send_delName);
            this.tabPage_send.Controls.Add(label10);
            this.tabPage_send.Controls.Add(this.button_send_delMsg);
            this.tabPage_send.Controls.Add(this.button_send_newName);
            this.tabPage_send.Controls.Add(this.textBox_send_mobile);
            this.tabPage_send.Controls.Add(this.textBox_send_name);
            this.tabPage_send.Controls.Add(this.button_send_newList);
            this.tabPage_send.Controls.Add(this.button_send_delList);
            this.tabPage_send.Controls.Add(this.textBox_send_list);
            this.tabPage_send.Controls.Add(this.label_counter);
            this.tabPage_send.Controls.Add(this.label_msg);
            this.tabPage_send.Controls.Add(this.button_send_saveMsg);
            this.tabPage_send.Controls.Add(this.textBox_send_msg);
            this.tabPage_send.Controls.Add(this.listBox_send_msg);
            this.tabPage_send.Controls.Add(this.button_send_send);
            this.tabPage_send.Controls.Add(label21);
            this.tabPage_send.ImageIndex = 2;
            this.tabPage_send.Location = new System.Drawing.Point(4, 27);
            this.tabPage_send.Name = "tabPage_send";
            this.tabPage_send.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_send.Size = new System.Drawing.Size(686, 466);
            this.tabPage_send.TabIndex = 0;
            this.tabPage_send.Text = "avançado";
            this.tabPage_send.ToolTipText = "avançado";
            this.tabPage_send.UseVisualStyleBackColor = true;
            // 
            // button_gmail
            // 
            this.button_gmail.Image = global::SmsWin.Properties.Resources.Google_gMail16;
            this.button_gmail.Location = new System.Drawing.Point(169, 180);
            this.button_gmail.Name = "button_gmail";
            this.button_gmail.Size = new System.Drawing.Size(24, 23);
            this.button_gmail.TabIndex = 7;
            this.button_gmail.UseVisualStyleBackColor = true;
            this.button_gmail.Click += new System.EventHandler(this.button_gmail_Click);
            // 
            // button_outlook
            // 
            this.button_outlook.Image = global::SmsWin.Properties.Resources.outlook__16;
            this.button_outlook.Location = new System.Drawing.Point(169, 151);
            this.button_outlook.Name = "button_outlook";
            this.button_outlook.Size = new System.Drawing.Size(24, 23);
            this.button_outlook.TabIndex = 6;
            this.button_outlook.UseVisualStyleBackColor = true;
            this.button_outlook.Click += new System.EventHandler(this.button_outlook_Click);
            // 
            // label_send_counter_filter
            // 
            this.label_send_counter_filter.Location = new System.Drawing.Point(216, 283);
            this.label_send_counter_filter.Name = "label_send_counter_filter";
            this.label_send_counter_filter.Size = new System.Drawing.Size(181, 15);
            this.label_send_counter_filter.TabIndex = 17;
            this.label_send_counter_filter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_send_counter
            // 
            this.label_send_counter.Location = new System.Drawing.Point(467, 283);
            this.label_send_counter.Name = "label_send_counter";
            this.label_send_counter.Size = new System.Drawing.Size(181, 15);
            this.label_send_counter.TabIndex = 18;
            this.label_send_counter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_send_toSend
            // 
            this.dateTimePicker_send_toSend.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dateTimePicker_send_toSend.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_send_toSend.Location = new System.Drawing.Point(276, 436);
            this.dateTimePicker_send_toSend.Name = "dateTimePicker_send_toSend";
            this.dateTimePicker_send_toSend.Size = new System.Drawing.Size(125, 20);
            this.dateTimePicker_send_toSend.TabIndex = 30;
            // 
            // textBox_send_clientMsgId
            // 
            this.textBox_send_clientMsgId.Location = new System.Drawing.Point(80, 436);
            this.textBox_send_clientMsgId.MaxLength = 10;
            this.textBox_send_clientMsgId.Name = "textBox_send_clientMsgId";
            this.textBox_send_clientMsgId.Size = new System.Drawing.Size(100, 20);
            this.textBox_send_clientMsgId.TabIndex = 28;
            // 
            // dataGridView_send_contactos
            // 
            this.dataGridView_send_contactos.AllowUserToAddRows = false;
            this.dataGridView_send_contactos.AllowUserToDeleteRows = false;
            this.dataGridView_send_contactos.AllowUserToResizeColumns = false;
            this.dataGridView_send_contactos.AllowUserToResizeRows = false;
            this.dataGridView_send_contactos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_send_contactos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_send_contactos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_send_contactos.Location = new System.Drawing.Point(219, 38);
            this.dataGridView_send_contactos.Name = "dataGridView_send_contactos";
            this.dataGridView_send_contactos.RowHeadersVisible = false;
            this.dataGridView_send_contactos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_send_contactos.Size = new System.Drawing.Size(429, 242);
            this.dataGridView_send_contactos.TabIndex = 9;
            this.dataGridView_send_contactos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_send_contactos_CellValueChanged);
            this.dataGridView_send_contactos.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_send_contactos_CurrentCellDirtyStateChanged);
            this.dataGridView_send_contactos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView_send_contactos.SelectionChanged += new System.EventHandler(this.dataGridView_send_contactos_SelectionChanged);
            // 
            // button_send_refreshMsg
            // 
            this.button_send_refreshMsg.Image = global::SmsWin.Properties.Resources.refresh;
            this.button_send_refreshMsg.Location = new System.Drawing.Point(654, 367);
            this.button_send_refreshMsg.Name = "button_send_refreshMsg";
            this.button_send_refreshMsg.Size = new System.Drawing.Size(24, 23);
            this.button_send_refreshMsg.TabIndex = 25;
            this.button_send_refreshMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_refreshMsg.UseVisualStyleBackColor = true;
            this.button_send_refreshMsg.Click += new System.EventHandler(this.button_send_refreshMsg_Click);
            // 
            // button_send_refreshList
            // 
            this.button_send_refreshList.Image = global::SmsWin.Properties.Resources.refresh;
            this.button_send_refreshList.Location = new System.Drawing.Point(169, 38);
            this.button_send_refreshList.Name = "button_send_refreshList";
            this.button_send_refreshList.Size = new System.Drawing.Size(24, 23);
            this.button_send_refreshList.TabIndex = 3;
            this.button_send_refreshList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_refreshList.UseVisualStyleBackColor = true;
            this.button_send_refreshList.Click += new System.EventHandler(this.button_send_refreshList_Click);
            // 
            // listBox_send_list
            // 
            this.listBox_send_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox_send_list.FormattingEnabled = true;
            this.listBox_send_list.IntegralHeight = false;
            this.listBox_send_list.Location = new System.Drawing.Point(5, 38);
            this.listBox_send_list.Name = "listBox_send_list";
            this.listBox_send_list.Size = new System.Drawing.Size(158, 242);
            this.listBox_send_list.TabIndex = 1;
            this.listBox_send_list.SelectedIndexChanged += new System.EventHandler(this.listBox_send_list_SelectedIndexChanged);
            // 
            // comboBox_send_priority
            // 
            this.comboBox_send_priority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_send_priority.FormattingEnabled = true;
            this.comboBox_send_priority.Items.AddRange(new object[] {
            "baixa",
            "normal",
            "alta"});
            this.comboBox_send_priority.Location = new System.Drawing.Point(467, 435);
            this.comboBox_send_priority.Name = "comboBox_send_priority";
            this.comboBox_send_priority.Size = new System.Drawing.Size(75, 21);
            this.comboBox_send_priority.TabIndex = 32;
            // 
            // button_send_uncheckAll
            // 
            this.button_send_uncheckAll.Enabled = false;
            this.button_send_uncheckAll.Image = global::SmsWin.Properties.Resources.unmark16;
            this.button_send_uncheckAll.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_send_uncheckAll.Location = new System.Drawing.Point(654, 67);
            this.button_send_uncheckAll.Name = "button_send_uncheckAll";
            this.button_send_uncheckAll.Size = new System.Drawing.Size(24, 23);
            this.button_send_uncheckAll.TabIndex = 15;
            this.button_send_uncheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_uncheckAll.UseVisualStyleBackColor = true;
            this.button_send_uncheckAll.Click += new System.EventHandler(this.button_send_uncheckAll_Click);
            // 
            // button_send_checkAll
            // 
            this.button_send_checkAll.Enabled = false;
            this.button_send_checkAll.Image = global::SmsWin.Properties.Resources.mark16;
            this.button_send_checkAll.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_send_checkAll.Location = new System.Drawing.Point(654, 38);
            this.button_send_checkAll.Name = "button_send_checkAll";
            this.button_send_checkAll.Size = new System.Drawing.Size(24, 23);
            this.button_send_checkAll.TabIndex = 14;
            this.button_send_checkAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_checkAll.UseVisualStyleBackColor = true;
            this.button_send_checkAll.Click += new System.EventHandler(this.button_send_checkAll_Click);
            // 
            // button_send_importList
            // 
            this.button_send_importList.Image = global::SmsWin.Properties.Resources.information16;
            this.button_send_importList.Location = new System.Drawing.Point(169, 67);
            this.button_send_importList.Name = "button_send_importList";
            this.button_send_importList.Size = new System.Drawing.Size(24, 23);
            this.button_send_importList.TabIndex = 4;
            this.button_send_importList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_importList.UseVisualStyleBackColor = true;
            this.button_send_importList.Click += new System.EventHandler(this.button_send_importList_Click);
            // 
            // button_send_newMsg
            // 
            this.button_send_newMsg.Enabled = false;
            this.button_send_newMsg.Image = ((System.Drawing.Image)(resources.GetObject("button_send_newMsg.Image")));
            this.button_send_newMsg.Location = new System.Drawing.Point(654, 309);
            this.button_send_newMsg.Name = "button_send_newMsg";
            this.button_send_newMsg.Size = new System.Drawing.Size(24, 23);
            this.button_send_newMsg.TabIndex = 23;
            this.button_send_newMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_newMsg.UseVisualStyleBackColor = true;
            this.button_send_newMsg.Click += new System.EventHandler(this.button_send_newMsg_Click);
            // 
            // button_send_delName
            // 
            this.button_send_delName.Enabled = false;
            this.button_send_delName.Image = ((System.Drawing.Image)(resources.GetObject("button_send_delName.Image")));
            this.button_send_delName.Location = new System.Drawing.Point(654, 96);
            this.button_send_delName.Name = "button_send_delName";
            this.button_send_delName.Size = new System.Drawing.Size(24, 23);
            this.button_send_delName.TabIndex = 16;
            this.button_send_delName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_delName.UseVisualStyleBackColor = true;
            this.button_send_delName.Click += new System.EventHandler(this.button_send_delName_Click);
            // 
            // button_send_delMsg
            // 
            this.button_send_delMsg.Enabled = false;
            this.button_send_delMsg.Image = ((System.Drawing.Image)(resources.GetObject("button_send_delMsg.Image")));
            this.button_send_delMsg.Location = new System.Drawing.Point(654, 396);
            this.button_send_delMsg.Name = "button_send_delMsg";
            this.button_send_delMsg.Size = new System.Drawing.Size(24, 23);
            this.button_send_delMsg.TabIndex = 26;
            this.button_send_delMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_delMsg.UseVisualStyleBackColor = true;
            this.button_send_delMsg.Click += new System.EventHandler(this.button_send_delMsg_Click);
            // 
            // button_send_newName
            // 
            this.button_send_newName.Image = ((System.Drawing.Image)(resources.GetObject("button_send_newName.Image")));
            this.button_send_newName.Location = new System.Drawing.Point(654, 9);
            this.button_send_newName.Name = "button_send_newName";
            this.button_send_newName.Size = new System.Drawing.Size(24, 23);
            this.button_send_newName.TabIndex = 13;
            this.button_send_newName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_newName.UseVisualStyleBackColor = true;
            this.button_send_newName.Click += new System.EventHandler(this.button_send_newName_Click);
            // 
            // textBox_send_mobile
            // 
            this.textBox_send_mobile.Location = new System.Drawing.Point(548, 11);
            this.textBox_send_mobile.Name = "textBox_send_mobile";
            this.textBox_send_mobile.Size = new System.Drawing.Size(100, 20);
            this.textBox_send_mobile.TabIndex = 12;
            this.textBox_send_mobile.TextChanged += new System.EventHandler(this.textBox_send_name_TextChanged);
            // 
            // textBox_send_name
            // 
            this.textBox_send_name.Location = new System.Drawing.Point(257, 12);
            this.textBox_send_name.Name = "textBox_send_name";
            this.textBox_send_name.Size = new System.Drawing.Size(223, 20);
            this.textBox_send_name.TabIndex = 10;
            this.textBox_send_name.TextChanged += new System.EventHandler(this.textBox_send_name_TextChanged);
            // 
            // button_send_newList
            // 
            this.button_send_newList.Enabled = false;
            this.button_send_newList.Image = ((System.Drawing.Image)(resources.GetObject("button_send_newList.Image")));
            this.button_send_newList.Location = new System.Drawing.Point(169, 9);
            this.button_send_newList.Name = "button_send_newList";
            this.button_send_newList.Size = new System.Drawing.Size(24, 23);
            this.button_send_newList.TabIndex = 2;
            this.button_send_newList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_newList.UseVisualStyleBackColor = true;
            this.button_send_newList.Click += new System.EventHandler(this.button_send_newList_Click);
            // 
            // button_send_delList
            // 
            this.button_send_delList.Enabled = false;
            this.button_send_delList.Image = ((System.Drawing.Image)(resources.GetObject("button_send_delList.Image")));
            this.button_send_delList.Location = new System.Drawing.Point(169, 96);
            this.button_send_delList.Name = "button_send_delList";
            this.button_send_delList.Size = new System.Drawing.Size(24, 23);
            this.button_send_delList.TabIndex = 5;
            this.button_send_delList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_delList.UseVisualStyleBackColor = true;
            this.button_send_delList.Click += new System.EventHandler(this.button_send_delList_Click);
            // 
            // textBox_send_list
            // 
            this.textBox_send_list.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_send_list.Location = new System.Drawing.Point(34, 11);
            this.textBox_send_list.Name = "textBox_send_list";
            this.textBox_send_list.Size = new System.Drawing.Size(129, 20);
            this.textBox_send_list.TabIndex = 0;
            this.textBox_send_list.TextChanged += new System.EventHandler(this.textBox_send_list_TextChanged);
            // 
            // label_counter
            // 
            this.label_counter.AutoSize = true;
            this.label_counter.Location = new System.Drawing.Point(3, 328);
            this.label_counter.Name = "label_counter";
            this.label_counter.Size = new System.Drawing.Size(13, 13);
            this.label_counter.TabIndex = 20;
            this.label_counter.Text = "0";
            // 
            // button_send_saveMsg
            // 
            this.button_send_saveMsg.Enabled = false;
            this.button_send_saveMsg.Image = ((System.Drawing.Image)(resources.GetObject("button_send_saveMsg.Image")));
            this.button_send_saveMsg.Location = new System.Drawing.Point(654, 338);
            this.button_send_saveMsg.Name = "button_send_saveMsg";
            this.button_send_saveMsg.Size = new System.Drawing.Size(24, 23);
            this.button_send_saveMsg.TabIndex = 24;
            this.button_send_saveMsg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_saveMsg.UseVisualStyleBackColor = true;
            this.button_send_saveMsg.Click += new System.EventHandler(this.button_send_saveMsg_Click);
            // 
            // textBox_send_msg
            // 
            this.textBox_send_msg.Location = new System.Drawing.Point(68, 309);
            this.textBox_send_msg.Multiline = true;
            this.textBox_send_msg.Name = "textBox_send_msg";
            this.textBox_send_msg.Size = new System.Drawing.Size(580, 32);
            this.textBox_send_msg.TabIndex = 22;
            this.textBox_send_msg.TextChanged += new System.EventHandler(this.textBox_send_msg_TextChanged);
            // 
            // listBox_send_msg
            // 
            this.listBox_send_msg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox_send_msg.FormattingEnabled = true;
            this.listBox_send_msg.IntegralHeight = false;
            this.listBox_send_msg.Location = new System.Drawing.Point(68, 347);
            this.listBox_send_msg.Name = "listBox_send_msg";
            this.listBox_send_msg.Size = new System.Drawing.Size(580, 72);
            this.listBox_send_msg.TabIndex = 21;
            this.listBox_send_msg.SelectedIndexChanged += new System.EventHandler(this.listBox_send_msg_SelectedIndexChanged);
            // 
            // button_send_send
            // 
            this.button_send_send.Image = global::SmsWin.Properties.Resources.arrow_right_green;
            this.button_send_send.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_send_send.Location = new System.Drawing.Point(578, 435);
            this.button_send_send.Name = "button_send_send";
            this.button_send_send.Size = new System.Drawing.Size(100, 23);
            this.button_send_send.TabIndex = 33;
            this.button_send_send.Text = "enviar";
            this.button_send_send.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_send_send.UseVisualStyleBackColor = true;
            this.button_send_send.Click += new System.EventHandler(this.button_send_send_Click);
            // 
            // tabPage_simple
            // 
            this.tabPage_simple.Controls.Add(this.label_counter2);
            this.tabPage_simple.Controls.Add(this.label_msg2);
            this.tabPage_simple.Controls.Add(label19);
            this.tabPage_simple.Controls.Add(this.button_simpleSend);
            this.tabPage_simple.Controls.Add(this.textBox_simpleMsg);
            this.tabPage_simple.Controls.Add(this.textBox_simpleTlm);
            this.tabPage_simple.ImageIndex = 11;
            this.tabPage_simple.Location = new System.Drawing.Point(4, 27);
            this.tabPage_simple.Name = "tabPage_simple";
            this.tabPage_simple.Size = new System.Drawing.Size(686, 466);
            this.tabPage_simple.TabIndex = 4;
            this.tabPage_simple.Text = "simples";
            this.tabPage_simple.ToolTipText = "simples";
            this.tabPage_simple.UseVisualStyleBackColor = true;
            // 
            // label_counter2
            // 
            this.label_counter2.AutoSize = true;
            this.label_counter2.Location = new System.Drawing.Point(8, 124);
            this.label_counter2.Name = "label_counter2";
            this.label_counter2.Size = new System.Drawing.Size(13, 13);
            this.label_counter2.TabIndex = 37;
            this.label_counter2.Text = "0";
            // 
            // label_msg2
            // 
            this.label_msg2.AutoSize = true;
            this.label_msg2.Location = new System.Drawing.Point(8, 40);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(58, 13);
            this.label_msg2.TabIndex = 36;
            this.label_msg2.Text = "mensagem";
            // 
            // button_simpleSend
            // 
            this.button_simpleSend.Image = global::SmsWin.Properties.Resources.arrow_right_green;
            this.button_simpleSend.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_simpleSend.Location = new System.Drawing.Point(218, 143);
            this.button_simpleSend.Name = "button_simpleSend";
            this.button_simpleSend.Size = new System.Drawing.Size(100, 23);
            this.button_simpleSend.TabIndex = 34;
            this.button_simpleSend.Text = "enviar";
            this.button_simpleSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_simpleSend.UseVisualStyleBackColor = true;
            this.button_simpleSend.Click += new System.EventHandler(this.button_simpleSend_Click);
            // 
            // textBox_simpleMsg
            // 
            this.textBox_simpleMsg.Location = new System.Drawing.Point(70, 37);
            this.textBox_simpleMsg.Multiline = true;
            this.textBox_simpleMsg.Name = "textBox_simpleMsg";
            this.textBox_simpleMsg.Size = new System.Drawing.Size(248, 100);
            this.textBox_simpleMsg.TabIndex = 23;
            this.textBox_simpleMsg.TextChanged += new System.EventHandler(this.textBox_simpleMsg_TextChanged);
            // 
            // textBox_simpleTlm
            // 
            this.textBox_simpleTlm.Location = new System.Drawing.Point(70, 11);
            this.textBox_simpleTlm.Name = "textBox_simpleTlm";
            this.textBox_simpleTlm.Size = new System.Drawing.Size(152, 20);
            this.textBox_simpleTlm.TabIndex = 13;
            // 
            // tabPage_sent
            // 
            this.tabPage_sent.Controls.Add(this.dataGridView_sent);
            this.tabPage_sent.Controls.Add(this.statusStrip_sent);
            this.tabPage_sent.Controls.Add(label5);
            this.tabPage_sent.Controls.Add(label4);
            this.tabPage_sent.Controls.Add(this.dateTimePicker_sent_dtFim);
            this.tabPage_sent.Controls.Add(this.dateTimePicker_sent_dtIni);
            this.tabPage_sent.Controls.Add(this.button_sent_search);
            this.tabPage_sent.ImageIndex = 3;
            this.tabPage_sent.Location = new System.Drawing.Point(4, 27);
            this.tabPage_sent.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_sent.Name = "tabPage_sent";
            this.tabPage_sent.Size = new System.Drawing.Size(686, 466);
            this.tabPage_sent.TabIndex = 1;
            this.tabPage_sent.Text = "enviados";
            this.tabPage_sent.ToolTipText = "enviados";
            this.tabPage_sent.UseVisualStyleBackColor = true;
            // 
            // dataGridView_sent
            // 
            this.dataGridView_sent.AllowUserToAddRows = false;
            this.dataGridView_sent.AllowUserToDeleteRows = false;
            this.dataGridView_sent.AllowUserToResizeColumns = false;
            this.dataGridView_sent.AllowUserToResizeRows = false;
            this.dataGridView_sent.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_sent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_sent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_sent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView_sent.Location = new System.Drawing.Point(0, 34);
            this.dataGridView_sent.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_sent.Name = "dataGridView_sent";
            this.dataGridView_sent.ReadOnly = true;
            this.dataGridView_sent.RowHeadersVisible = false;
            this.dataGridView_sent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_sent.Size = new System.Drawing.Size(686, 410);
            this.dataGridView_sent.TabIndex = 5;
            this.dataGridView_sent.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // statusStrip_sent
            // 
            this.statusStrip_sent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabelSpring,
            this.toolStripStatusLabel_sent});
            this.statusStrip_sent.Location = new System.Drawing.Point(0, 444);
            this.statusStrip_sent.Name = "statusStrip_sent";
            this.statusStrip_sent.Size = new System.Drawing.Size(686, 22);
            this.statusStrip_sent.SizingGrip = false;
            this.statusStrip_sent.TabIndex = 6;
            // 
            // toolStripStatusLabel_sent
            // 
            this.toolStripStatusLabel_sent.Name = "toolStripStatusLabel_sent";
            this.toolStripStatusLabel_sent.Size = new System.Drawing.Size(0, 17);
            // 
            // dateTimePicker_sent_dtFim
            // 
            this.dateTimePicker_sent_dtFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_sent_dtFim.Location = new System.Drawing.Point(229, 10);
            this.dateTimePicker_sent_dtFim.Name = "dateTimePicker_sent_dtFim";
            this.dateTimePicker_sent_dtFim.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker_sent_dtFim.TabIndex = 3;
            // 
            // dateTimePicker_sent_dtIni
            // 
            this.dateTimePicker_sent_dtIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_sent_dtIni.Location = new System.Drawing.Point(123, 10);
            this.dateTimePicker_sent_dtIni.Name = "dateTimePicker_sent_dtIni";
            this.dateTimePicker_sent_dtIni.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker_sent_dtIni.TabIndex = 1;
            // 
            // button_sent_search
            // 
            this.button_sent_search.Image = global::SmsWin.Properties.Resources.view;
            this.button_sent_search.Location = new System.Drawing.Point(316, 8);
            this.button_sent_search.Name = "button_sent_search";
            this.button_sent_search.Size = new System.Drawing.Size(24, 23);
            this.button_sent_search.TabIndex = 4;
            this.button_sent_search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_sent_search.UseVisualStyleBackColor = true;
            this.button_sent_search.Click += new System.EventHandler(this.button_sent_search_Click);
            // 
            // tabPage_manage
            // 
            this.tabPage_manage.Controls.Add(this.button_manage_userSave);
            this.tabPage_manage.Controls.Add(this.tabControl_manage_user);
            this.tabPage_manage.Controls.Add(this.textBox_manage_currentPassword);
            this.tabPage_manage.Controls.Add(label1);
            this.tabPage_manage.Controls.Add(this.tabControl_packs);
            this.tabPage_manage.Controls.Add(this.button_manage_packsRefresh);
            this.tabPage_manage.Controls.Add(this.button_manage_passwordSave);
            this.tabPage_manage.Controls.Add(this.button_manage_showPassword);
            this.tabPage_manage.Controls.Add(this.tabControl_manage_password);
            this.tabPage_manage.ImageIndex = 4;
            this.tabPage_manage.Location = new System.Drawing.Point(4, 27);
            this.tabPage_manage.Name = "tabPage_manage";
            this.tabPage_manage.Size = new System.Drawing.Size(686, 466);
            this.tabPage_manage.TabIndex = 2;
            this.tabPage_manage.Text = "gestão";
            this.tabPage_manage.ToolTipText = "gestão";
            this.tabPage_manage.UseVisualStyleBackColor = true;
            // 
            // button_manage_userSave
            // 
            this.button_manage_userSave.Image = global::SmsWin.Properties.Resources.disk_blue;
            this.button_manage_userSave.Location = new System.Drawing.Point(132, 41);
            this.button_manage_userSave.Name = "button_manage_userSave";
            this.button_manage_userSave.Size = new System.Drawing.Size(24, 23);
            this.button_manage_userSave.TabIndex = 3;
            this.button_manage_userSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_manage_userSave.UseVisualStyleBackColor = true;
            this.button_manage_userSave.Click += new System.EventHandler(this.button_manage_userSave_Click);
            // 
            // tabControl_manage_user
            // 
            this.tabControl_manage_user.Controls.Add(this.tabPage3);
            this.tabControl_manage_user.ImageList = this.imageList;
            this.tabControl_manage_user.Location = new System.Drawing.Point(8, 42);
            this.tabControl_manage_user.Name = "tabControl_manage_user";
            this.tabControl_manage_user.SelectedIndex = 0;
            this.tabControl_manage_user.Size = new System.Drawing.Size(310, 65);
            this.tabControl_manage_user.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.textBox_manage_user);
            this.tabPage3.Controls.Add(label7);
            this.tabPage3.ImageIndex = 5;
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(302, 34);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "alterar utilizador";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // textBox_manage_user
            // 
            this.textBox_manage_user.Location = new System.Drawing.Point(62, 6);
            this.textBox_manage_user.Name = "textBox_manage_user";
            this.textBox_manage_user.Size = new System.Drawing.Size(234, 20);
            this.textBox_manage_user.TabIndex = 1;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(20, 20);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textBox_manage_currentPassword
            // 
            this.textBox_manage_currentPassword.Location = new System.Drawing.Point(123, 10);
            this.textBox_manage_currentPassword.Name = "textBox_manage_currentPassword";
            this.textBox_manage_currentPassword.Size = new System.Drawing.Size(195, 20);
            this.textBox_manage_currentPassword.TabIndex = 1;
            this.textBox_manage_currentPassword.UseSystemPasswordChar = true;
            this.textBox_manage_currentPassword.TextChanged += new System.EventHandler(this.textBox_manage_currentPassword_TextChanged);
            // 
            // tabControl_packs
            // 
            this.tabControl_packs.Controls.Add(this.tabPage2);
            this.tabControl_packs.ImageList = this.imageList;
            this.tabControl_packs.Location = new System.Drawing.Point(8, 223);
            this.tabControl_packs.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_packs.Name = "tabControl_packs";
            this.tabControl_packs.SelectedIndex = 0;
            this.tabControl_packs.Size = new System.Drawing.Size(310, 236);
            this.tabControl_packs.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.dataGridView_packs);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(302, 205);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "saldos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView_packs
            // 
            this.dataGridView_packs.AllowUserToAddRows = false;
            this.dataGridView_packs.AllowUserToDeleteRows = false;
            this.dataGridView_packs.AllowUserToResizeColumns = false;
            this.dataGridView_packs.AllowUserToResizeRows = false;
            this.dataGridView_packs.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_packs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_packs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_packs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_packs.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_packs.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_packs.Name = "dataGridView_packs";
            this.dataGridView_packs.ReadOnly = true;
            this.dataGridView_packs.RowHeadersVisible = false;
            this.dataGridView_packs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_packs.Size = new System.Drawing.Size(302, 205);
            this.dataGridView_packs.TabIndex = 0;
            this.dataGridView_packs.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // button_manage_packsRefresh
            // 
            this.button_manage_packsRefresh.Image = global::SmsWin.Properties.Resources.refresh;
            this.button_manage_packsRefresh.Location = new System.Drawing.Point(88, 222);
            this.button_manage_packsRefresh.Name = "button_manage_packsRefresh";
            this.button_manage_packsRefresh.Size = new System.Drawing.Size(24, 23);
            this.button_manage_packsRefresh.TabIndex = 8;
            this.button_manage_packsRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_manage_packsRefresh.UseVisualStyleBackColor = true;
            this.button_manage_packsRefresh.Click += new System.EventHandler(this.button_manage_packsRefresh_Click);
            // 
            // button_manage_passwordSave
            // 
            this.button_manage_passwordSave.Image = ((System.Drawing.Image)(resources.GetObject("button_manage_passwordSave.Image")));
            this.button_manage_passwordSave.Location = new System.Drawing.Point(187, 118);
            this.button_manage_passwordSave.Name = "button_manage_passwordSave";
            this.button_manage_passwordSave.Size = new System.Drawing.Size(24, 23);
            this.button_manage_passwordSave.TabIndex = 6;
            this.button_manage_passwordSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_manage_passwordSave.UseVisualStyleBackColor = true;
            this.button_manage_passwordSave.Click += new System.EventHandler(this.button_manage_passwordSave_Click);
            // 
            // button_manage_showPassword
            // 
            this.button_manage_showPassword.Image = global::SmsWin.Properties.Resources.element_copy;
            this.button_manage_showPassword.Location = new System.Drawing.Point(157, 118);
            this.button_manage_showPassword.Name = "button_manage_showPassword";
            this.button_manage_showPassword.Size = new System.Drawing.Size(24, 23);
            this.button_manage_showPassword.TabIndex = 5;
            this.button_manage_showPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_manage_showPassword.UseVisualStyleBackColor = true;
            this.button_manage_showPassword.Click += new System.EventHandler(this.button_manage_showPassword_Click);
            // 
            // tabControl_manage_password
            // 
            this.tabControl_manage_password.Controls.Add(this.tabPage_password);
            this.tabControl_manage_password.ImageList = this.imageList;
            this.tabControl_manage_password.Location = new System.Drawing.Point(8, 119);
            this.tabControl_manage_password.Name = "tabControl_manage_password";
            this.tabControl_manage_password.SelectedIndex = 0;
            this.tabControl_manage_password.Size = new System.Drawing.Size(310, 92);
            this.tabControl_manage_password.TabIndex = 4;
            // 
            // tabPage_password
            // 
            this.tabPage_password.Controls.Add(this.textBox_manage_confirmPassword);
            this.tabPage_password.Controls.Add(label3);
            this.tabPage_password.Controls.Add(this.textBox_manage_newPassword);
            this.tabPage_password.Controls.Add(label2);
            this.tabPage_password.ImageIndex = 1;
            this.tabPage_password.Location = new System.Drawing.Point(4, 27);
            this.tabPage_password.Name = "tabPage_password";
            this.tabPage_password.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_password.Size = new System.Drawing.Size(302, 61);
            this.tabPage_password.TabIndex = 0;
            this.tabPage_password.Text = "alterar palavra-passe";
            this.tabPage_password.UseVisualStyleBackColor = true;
            // 
            // textBox_manage_confirmPassword
            // 
            this.textBox_manage_confirmPassword.Location = new System.Drawing.Point(63, 32);
            this.textBox_manage_confirmPassword.Name = "textBox_manage_confirmPassword";
            this.textBox_manage_confirmPassword.Size = new System.Drawing.Size(233, 20);
            this.textBox_manage_confirmPassword.TabIndex = 3;
            this.textBox_manage_confirmPassword.UseSystemPasswordChar = true;
            this.textBox_manage_confirmPassword.TextChanged += new System.EventHandler(this.textBox_manage_newPassword_TextChanged);
            // 
            // textBox_manage_newPassword
            // 
            this.textBox_manage_newPassword.Location = new System.Drawing.Point(63, 6);
            this.textBox_manage_newPassword.Name = "textBox_manage_newPassword";
            this.textBox_manage_newPassword.Size = new System.Drawing.Size(233, 20);
            this.textBox_manage_newPassword.TabIndex = 1;
            this.textBox_manage_newPassword.UseSystemPasswordChar = true;
            this.textBox_manage_newPassword.TextChanged += new System.EventHandler(this.textBox_manage_newPassword_TextChanged);
            // 
            // tabPage_config
            // 
            this.tabPage_config.Controls.Add(this.button_config_generalSave);
            this.tabPage_config.Controls.Add(this.tabControl_config);
            this.tabPage_config.ImageIndex = 6;
            this.tabPage_config.Location = new System.Drawing.Point(4, 27);
            this.tabPage_config.Name = "tabPage_config";
            this.tabPage_config.Padding = new System.Windows.Forms.Padding(8);
            this.tabPage_config.Size = new System.Drawing.Size(686, 466);
            this.tabPage_config.TabIndex = 3;
            this.tabPage_config.Text = "configuração";
            this.tabPage_config.ToolTipText = "configuração";
            this.tabPage_config.UseVisualStyleBackColor = true;
            // 
            // button_config_generalSave
            // 
            this.button_config_generalSave.Image = global::SmsWin.Properties.Resources.disk_blue;
            this.button_config_generalSave.Location = new System.Drawing.Point(145, 9);
            this.button_config_generalSave.Name = "button_config_generalSave";
            this.button_config_generalSave.Size = new System.Drawing.Size(24, 23);
            this.button_config_generalSave.TabIndex = 1;
            this.button_config_generalSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_config_generalSave.UseVisualStyleBackColor = true;
            this.button_config_generalSave.Click += new System.EventHandler(this.button_config_generalSave_Click);
            // 
            // tabControl_config
            // 
            this.tabControl_config.Controls.Add(this.tabPage_config_geral);
            this.tabControl_config.Controls.Add(this.tabPage_config_proxy);
            this.tabControl_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_config.ImageList = this.imageList;
            this.tabControl_config.Location = new System.Drawing.Point(8, 8);
            this.tabControl_config.Multiline = true;
            this.tabControl_config.Name = "tabControl_config";
            this.tabControl_config.SelectedIndex = 0;
            this.tabControl_config.Size = new System.Drawing.Size(670, 450);
            this.tabControl_config.TabIndex = 0;
            // 
            // tabPage_config_geral
            // 
            this.tabPage_config_geral.AutoScroll = true;
            this.tabPage_config_geral.Controls.Add(this.tabControl_gmail);
            this.tabPage_config_geral.Controls.Add(this.checkBox_savePassword);
            this.tabPage_config_geral.ImageIndex = 8;
            this.tabPage_config_geral.Location = new System.Drawing.Point(4, 27);
            this.tabPage_config_geral.Name = "tabPage_config_geral";
            this.tabPage_config_geral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_config_geral.Size = new System.Drawing.Size(662, 419);
            this.tabPage_config_geral.TabIndex = 0;
            this.tabPage_config_geral.Text = "geral";
            this.tabPage_config_geral.UseVisualStyleBackColor = true;
            // 
            // tabControl_gmail
            // 
            this.tabControl_gmail.Controls.Add(this.tabPage4);
            this.tabControl_gmail.Controls.Add(this.tabPage6);
            this.tabControl_gmail.ImageList = this.imageList;
            this.tabControl_gmail.Location = new System.Drawing.Point(8, 44);
            this.tabControl_gmail.Name = "tabControl_gmail";
            this.tabControl_gmail.SelectedIndex = 0;
            this.tabControl_gmail.Size = new System.Drawing.Size(272, 170);
            this.tabControl_gmail.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.textBox_gmailEmail);
            this.tabPage4.Controls.Add(this.checkBox_gmailLoad);
            this.tabPage4.Controls.Add(label17);
            this.tabPage4.Controls.Add(this.textBox_gmailPassword);
            this.tabPage4.Controls.Add(label16);
            this.tabPage4.ImageIndex = 9;
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(264, 139);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "gmail";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_gmailAdd);
            this.groupBox1.Controls.Add(this.checkBox_gmailDelete);
            this.groupBox1.Controls.Add(this.checkBox_gmailUpdate);
            this.groupBox1.Location = new System.Drawing.Point(9, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 45);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "sincronização dos contactos";
            this.groupBox1.Visible = false;
            // 
            // checkBox_gmailAdd
            // 
            this.checkBox_gmailAdd.AutoSize = true;
            this.checkBox_gmailAdd.Location = new System.Drawing.Point(6, 19);
            this.checkBox_gmailAdd.Name = "checkBox_gmailAdd";
            this.checkBox_gmailAdd.Size = new System.Drawing.Size(69, 17);
            this.checkBox_gmailAdd.TabIndex = 0;
            this.checkBox_gmailAdd.Text = "adicionar";
            this.checkBox_gmailAdd.UseVisualStyleBackColor = true;
            // 
            // checkBox_gmailDelete
            // 
            this.checkBox_gmailDelete.AutoSize = true;
            this.checkBox_gmailDelete.Location = new System.Drawing.Point(174, 19);
            this.checkBox_gmailDelete.Name = "checkBox_gmailDelete";
            this.checkBox_gmailDelete.Size = new System.Drawing.Size(64, 17);
            this.checkBox_gmailDelete.TabIndex = 2;
            this.checkBox_gmailDelete.Text = "remover";
            this.checkBox_gmailDelete.UseVisualStyleBackColor = true;
            // 
            // checkBox_gmailUpdate
            // 
            this.checkBox_gmailUpdate.AutoSize = true;
            this.checkBox_gmailUpdate.Location = new System.Drawing.Point(89, 19);
            this.checkBox_gmailUpdate.Name = "checkBox_gmailUpdate";
            this.checkBox_gmailUpdate.Size = new System.Drawing.Size(71, 17);
            this.checkBox_gmailUpdate.TabIndex = 1;
            this.checkBox_gmailUpdate.Text = "actualizar";
            this.checkBox_gmailUpdate.UseVisualStyleBackColor = true;
            // 
            // textBox_gmailEmail
            // 
            this.textBox_gmailEmail.Location = new System.Drawing.Point(87, 6);
            this.textBox_gmailEmail.Name = "textBox_gmailEmail";
            this.textBox_gmailEmail.Size = new System.Drawing.Size(171, 20);
            this.textBox_gmailEmail.TabIndex = 1;
            // 
            // checkBox_gmailLoad
            // 
            this.checkBox_gmailLoad.AutoSize = true;
            this.checkBox_gmailLoad.Location = new System.Drawing.Point(9, 61);
            this.checkBox_gmailLoad.Name = "checkBox_gmailLoad";
            this.checkBox_gmailLoad.Size = new System.Drawing.Size(175, 17);
            this.checkBox_gmailLoad.TabIndex = 4;
            this.checkBox_gmailLoad.Text = "carregar contactos no arranque";
            this.checkBox_gmailLoad.UseVisualStyleBackColor = true;
            // 
            // textBox_gmailPassword
            // 
            this.textBox_gmailPassword.Location = new System.Drawing.Point(87, 32);
            this.textBox_gmailPassword.Name = "textBox_gmailPassword";
            this.textBox_gmailPassword.Size = new System.Drawing.Size(171, 20);
            this.textBox_gmailPassword.TabIndex = 3;
            this.textBox_gmailPassword.UseSystemPasswordChar = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox2);
            this.tabPage6.Controls.Add(this.checkBox_outlookLoad);
            this.tabPage6.ImageIndex = 10;
            this.tabPage6.Location = new System.Drawing.Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(264, 139);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "outlook";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_outlookAdd);
            this.groupBox2.Controls.Add(this.checkBox_outlookDelete);
            this.groupBox2.Controls.Add(this.checkBox_outlookUpdate);
            this.groupBox2.Location = new System.Drawing.Point(9, 37);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 45);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "sincronização dos contactos";
            this.groupBox2.Visible = false;
            // 
            // checkBox_outlookAdd
            // 
            this.checkBox_outlookAdd.AutoSize = true;
            this.checkBox_outlookAdd.Location = new System.Drawing.Point(6, 19);
            this.checkBox_outlookAdd.Name = "checkBox_outlookAdd";
            this.checkBox_outlookAdd.Size = new System.Drawing.Size(69, 17);
            this.checkBox_outlookAdd.TabIndex = 0;
            this.checkBox_outlookAdd.Text = "adicionar";
            this.checkBox_outlookAdd.UseVisualStyleBackColor = true;
            // 
            // checkBox_outlookDelete
            // 
            this.checkBox_outlookDelete.AutoSize = true;
            this.checkBox_outlookDelete.Location = new System.Drawing.Point(174, 19);
            this.checkBox_outlookDelete.Name = "checkBox_outlookDelete";
            this.checkBox_outlookDelete.Size = new System.Drawing.Size(64, 17);
            this.checkBox_outlookDelete.TabIndex = 2;
            this.checkBox_outlookDelete.Text = "remover";
            this.checkBox_outlookDelete.UseVisualStyleBackColor = true;
            // 
            // checkBox_outlookUpdate
            // 
            this.checkBox_outlookUpdate.AutoSize = true;
            this.checkBox_outlookUpdate.Location = new System.Drawing.Point(89, 19);
            this.checkBox_outlookUpdate.Name = "checkBox_outlookUpdate";
            this.checkBox_outlookUpdate.Size = new System.Drawing.Size(71, 17);
            this.checkBox_outlookUpdate.TabIndex = 1;
            this.checkBox_outlookUpdate.Text = "actualizar";
            this.checkBox_outlookUpdate.UseVisualStyleBackColor = true;
            // 
            // checkBox_outlookLoad
            // 
            this.checkBox_outlookLoad.AutoSize = true;
            this.checkBox_outlookLoad.Location = new System.Drawing.Point(9, 9);
            this.checkBox_outlookLoad.Name = "checkBox_outlookLoad";
            this.checkBox_outlookLoad.Size = new System.Drawing.Size(175, 17);
            this.checkBox_outlookLoad.TabIndex = 0;
            this.checkBox_outlookLoad.Text = "carregar contactos no arranque";
            this.checkBox_outlookLoad.UseVisualStyleBackColor = true;
            // 
            // checkBox_savePassword
            // 
            this.checkBox_savePassword.AutoSize = true;
            this.checkBox_savePassword.Location = new System.Drawing.Point(16, 17);
            this.checkBox_savePassword.Name = "checkBox_savePassword";
            this.checkBox_savePassword.Size = new System.Drawing.Size(125, 17);
            this.checkBox_savePassword.TabIndex = 0;
            this.checkBox_savePassword.Text = "gravar palavra-passe";
            this.checkBox_savePassword.UseVisualStyleBackColor = true;
            // 
            // tabPage_config_proxy
            // 
            this.tabPage_config_proxy.Controls.Add(this.textBox_proxy_ip);
            this.tabPage_config_proxy.Controls.Add(label15);
            this.tabPage_config_proxy.Controls.Add(label14);
            this.tabPage_config_proxy.Controls.Add(this.numericUpDown_port);
            this.tabPage_config_proxy.Controls.Add(this.textBox_proxy_password);
            this.tabPage_config_proxy.Controls.Add(label6);
            this.tabPage_config_proxy.Controls.Add(this.textBox_proxy_username);
            this.tabPage_config_proxy.Controls.Add(label13);
            this.tabPage_config_proxy.ImageIndex = 7;
            this.tabPage_config_proxy.Location = new System.Drawing.Point(4, 27);
            this.tabPage_config_proxy.Name = "tabPage_config_proxy";
            this.tabPage_config_proxy.Size = new System.Drawing.Size(662, 419);
            this.tabPage_config_proxy.TabIndex = 1;
            this.tabPage_config_proxy.Text = "proxy";
            this.tabPage_config_proxy.UseVisualStyleBackColor = true;
            // 
            // textBox_proxy_ip
            // 
            this.textBox_proxy_ip.Location = new System.Drawing.Point(87, 6);
            this.textBox_proxy_ip.Name = "textBox_proxy_ip";
            this.textBox_proxy_ip.Size = new System.Drawing.Size(195, 20);
            this.textBox_proxy_ip.TabIndex = 1;
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(87, 32);
            this.numericUpDown_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(67, 20);
            this.numericUpDown_port.TabIndex = 3;
            // 
            // textBox_proxy_password
            // 
            this.textBox_proxy_password.Location = new System.Drawing.Point(87, 84);
            this.textBox_proxy_password.Name = "textBox_proxy_password";
            this.textBox_proxy_password.Size = new System.Drawing.Size(195, 20);
            this.textBox_proxy_password.TabIndex = 7;
            this.textBox_proxy_password.UseSystemPasswordChar = true;
            // 
            // textBox_proxy_username
            // 
            this.textBox_proxy_username.Location = new System.Drawing.Point(87, 58);
            this.textBox_proxy_username.Name = "textBox_proxy_username";
            this.textBox_proxy_username.Size = new System.Drawing.Size(195, 20);
            this.textBox_proxy_username.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.ImageIndex = 1;
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(192, 69);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Password";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.Text = "e-SmsWin";
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // button_update
            // 
            this.button_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_update.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_update.ForeColor = System.Drawing.Color.Firebrick;
            this.button_update.Image = global::SmsWin.Properties.Resources.replace2;
            this.button_update.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_update.Location = new System.Drawing.Point(590, 19);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(100, 23);
            this.button_update.TabIndex = 1;
            this.button_update.Text = "actualizar";
            this.button_update.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Visible = false;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(220, 57);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            // 
            // panel_loading
            // 
            this.panel_loading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_loading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_loading.Controls.Add(label18);
            this.panel_loading.Controls.Add(this.pictureBox1);
            this.panel_loading.Location = new System.Drawing.Point(278, 260);
            this.panel_loading.Name = "panel_loading";
            this.panel_loading.Size = new System.Drawing.Size(139, 40);
            this.panel_loading.TabIndex = 3;
            this.panel_loading.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SmsWin.Properties.Resources.ajax_loader;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.pictureBox);
            this.panelHeader.Controls.Add(this.labelVersion);
            this.panelHeader.Controls.Add(this.button_update);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(694, 63);
            this.panelHeader.TabIndex = 4;
            // 
            // label21
            // 
            label21.Location = new System.Drawing.Point(3, 348);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(69, 42);
            label21.TabIndex = 35;
            label21.Text = "lista de mensagens gravadas";
            // 
            // FormSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 560);
            this.Controls.Add(this.panel_loading);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "- SmsWin";
            this.Load += new System.EventHandler(this.FormSms_Load);
            this.Resize += new System.EventHandler(this.FormSms_Resize);
            this.tabControl.ResumeLayout(false);
            this.tabPage_send.ResumeLayout(false);
            this.tabPage_send.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_send_contactos)).EndInit();
            this.tabPage_simple.ResumeLayout(false);
            this.tabPage_simple.PerformLayout();
            this.tabPage_sent.ResumeLayout(false);
            this.tabPage_sent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sent)).EndInit();
            this.statusStrip_sent.ResumeLayout(false);
            this.statusStrip_sent.PerformLayout();
            this.tabPage_manage.ResumeLayout(false);
            this.tabPage_manage.PerformLayout();
            this.tabControl_manage_user.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabControl_packs.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_packs)).EndInit();
            this.tabControl_manage_password.ResumeLayout(false);
            this.tabPage_password.ResumeLayout(false);
            this.tabPage_password.PerformLayout();
            this.tabPage_config.ResumeLayout(false);
            this.tabControl_config.ResumeLayout(false);
            this.tabPage_config_geral.ResumeLayout(false);
            this.tabPage_config_geral.PerformLayout();
            this.tabControl_gmail.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_config_proxy.ResumeLayout(false);
            this.tabPage_config_proxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel_loading.ResumeLayout(false);
            this.panel_loading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_send;
        private System.Windows.Forms.TabPage tabPage_sent;
        private System.Windows.Forms.TabPage tabPage_manage;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabControl tabControl_manage_password;
        private System.Windows.Forms.TabPage tabPage_password;
        private System.Windows.Forms.TabControl tabControl_packs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button_manage_passwordSave;
        private System.Windows.Forms.Button button_manage_showPassword;
        private System.Windows.Forms.TextBox textBox_manage_confirmPassword;
        private System.Windows.Forms.TextBox textBox_manage_newPassword;
        private System.Windows.Forms.TextBox textBox_manage_currentPassword;
        private System.Windows.Forms.Button button_sent_search;
        private System.Windows.Forms.DateTimePicker dateTimePicker_sent_dtFim;
        private System.Windows.Forms.DateTimePicker dateTimePicker_sent_dtIni;
        private System.Windows.Forms.DataGridView dataGridView_sent;
        private System.Windows.Forms.DataGridView dataGridView_packs;
        private System.Windows.Forms.Button button_send_send;
        private System.Windows.Forms.TextBox textBox_send_msg;
        private System.Windows.Forms.ListBox listBox_send_msg;
        private System.Windows.Forms.Button button_send_saveMsg;
        private System.Windows.Forms.TextBox textBox_manage_user;
        private System.Windows.Forms.Label label_counter;
        private System.Windows.Forms.Button button_send_delMsg;
        private System.Windows.Forms.Button button_send_newName;
        private System.Windows.Forms.TextBox textBox_send_mobile;
        private System.Windows.Forms.TextBox textBox_send_name;
        private System.Windows.Forms.Button button_send_newList;
        private System.Windows.Forms.Button button_send_delList;
        private System.Windows.Forms.TextBox textBox_send_list;
        private System.Windows.Forms.Button button_send_newMsg;
        private System.Windows.Forms.Button button_send_delName;
        private System.Windows.Forms.Button button_send_importList;
        private System.Windows.Forms.Button button_send_checkAll;
        private System.Windows.Forms.Button button_send_uncheckAll;
        private System.Windows.Forms.Button button_manage_userSave;
        private System.Windows.Forms.Button button_manage_packsRefresh;
        private System.Windows.Forms.ComboBox comboBox_send_priority;
        private System.Windows.Forms.DateTimePicker dateTimePicker_send_toSend;
        private System.Windows.Forms.ListBox listBox_send_list;
        private System.Windows.Forms.Button button_send_refreshList;
        private System.Windows.Forms.Button button_send_refreshMsg;
        private System.Windows.Forms.DataGridView dataGridView_send_contactos;
        private System.Windows.Forms.TextBox textBox_send_clientMsgId;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.StatusStrip statusStrip_sent;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_sent;
        private System.Windows.Forms.Label label_send_counter;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label label_send_counter_filter;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.TabControl tabControl_manage_user;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage_config;
        private System.Windows.Forms.TabControl tabControl_config;
        private System.Windows.Forms.TabPage tabPage_config_geral;
        private System.Windows.Forms.TabPage tabPage_config_proxy;
        private System.Windows.Forms.TextBox textBox_proxy_ip;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private System.Windows.Forms.TextBox textBox_proxy_password;
        private System.Windows.Forms.TextBox textBox_proxy_username;
        private System.Windows.Forms.Button button_config_generalSave;
        private System.Windows.Forms.CheckBox checkBox_savePassword;
        private System.Windows.Forms.Button button_outlook;
        private System.Windows.Forms.CheckBox checkBox_outlookLoad;
        private System.Windows.Forms.Button button_gmail;
        private System.Windows.Forms.CheckBox checkBox_gmailLoad;
        private System.Windows.Forms.TextBox textBox_gmailPassword;
        private System.Windows.Forms.TextBox textBox_gmailEmail;
        private System.Windows.Forms.TabControl tabControl_gmail;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.CheckBox checkBox_gmailAdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_gmailDelete;
        private System.Windows.Forms.CheckBox checkBox_gmailUpdate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_outlookAdd;
        private System.Windows.Forms.CheckBox checkBox_outlookDelete;
        private System.Windows.Forms.CheckBox checkBox_outlookUpdate;
        private System.Windows.Forms.Panel panel_loading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TabPage tabPage_simple;
        private System.Windows.Forms.TextBox textBox_simpleTlm;
        private System.Windows.Forms.Label label_counter2;
        private System.Windows.Forms.Button button_simpleSend;
        private System.Windows.Forms.TextBox textBox_simpleMsg;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label_msg2;
    }
}
