namespace Fresh_Lead_Generator.Control
{
    partial class UC_Manage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Manage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.c_linkedin = new System.Windows.Forms.ComboBox();
            this.btn_Event = new System.Windows.Forms.Button();
            this.btn_Stop = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Save = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Delete = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Start = new Bunifu.Framework.UI.BunifuImageButton();
            this.cb_linkedin = new System.Windows.Forms.CheckBox();
            this.dgv_linkedin = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImagePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_location = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tb_message = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Message = new System.Windows.Forms.ComboBox();
            this.btn_stop1 = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Send = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Open = new Bunifu.Framework.UI.BunifuImageButton();
            this.tb_contact = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cb_duplicate = new System.Windows.Forms.CheckBox();
            this.label_limit = new System.Windows.Forms.Label();
            this.cb_message = new System.Windows.Forms.CheckBox();
            this.tb_limit = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_personalization = new System.Windows.Forms.CheckBox();
            this.tb_title = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.btn_csv = new System.Windows.Forms.Button();
            this.tb_stop = new System.Windows.Forms.TextBox();
            this.tb_start = new System.Windows.Forms.TextBox();
            this.label_count = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadSaveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLinkedinGroupMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Select = new Bunifu.Framework.UI.BunifuImageButton();
            this.cb_day = new System.Windows.Forms.ComboBox();
            this.btn_withdraw = new System.Windows.Forms.Button();
            this.bunifuCustomLabel12 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.txtAttachFile = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Open)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Select)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(131, 14);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(47, 43);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 365;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new System.Drawing.Point(20, 33);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox4.Size = new System.Drawing.Size(276, 74);
            this.groupBox4.TabIndex = 364;
            this.groupBox4.TabStop = false;
            // 
            // c_linkedin
            // 
            this.c_linkedin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_linkedin.FormattingEnabled = true;
            this.c_linkedin.Location = new System.Drawing.Point(12, 31);
            this.c_linkedin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.c_linkedin.Name = "c_linkedin";
            this.c_linkedin.Size = new System.Drawing.Size(248, 28);
            this.c_linkedin.TabIndex = 439;
            this.c_linkedin.SelectedIndexChanged += new System.EventHandler(this.c_linkedin_SelectedIndexChanged);
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new System.Drawing.Point(0, 764);
            this.btn_Event.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new System.Drawing.Size(13, 15);
            this.btn_Event.TabIndex = 379;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Stop.Image")));
            this.btn_Stop.ImageActive = null;
            this.btn_Stop.Location = new System.Drawing.Point(20, 375);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(40, 37);
            this.btn_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Stop.TabIndex = 383;
            this.btn_Stop.TabStop = false;
            this.btn_Stop.Visible = false;
            this.btn_Stop.Zoom = 10;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.Transparent;
            this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
            this.btn_Save.ImageActive = null;
            this.btn_Save.Location = new System.Drawing.Point(75, 375);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(40, 37);
            this.btn_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Save.TabIndex = 382;
            this.btn_Save.TabStop = false;
            this.btn_Save.Zoom = 10;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
            this.btn_Delete.ImageActive = null;
            this.btn_Delete.Location = new System.Drawing.Point(135, 375);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(40, 37);
            this.btn_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Delete.TabIndex = 381;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Zoom = 10;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.BackColor = System.Drawing.Color.Transparent;
            this.btn_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Start.Image")));
            this.btn_Start.ImageActive = null;
            this.btn_Start.Location = new System.Drawing.Point(20, 375);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(40, 37);
            this.btn_Start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 380;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new System.Drawing.Point(323, 47);
            this.cb_linkedin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new System.Drawing.Size(18, 17);
            this.cb_linkedin.TabIndex = 384;
            this.cb_linkedin.UseVisualStyleBackColor = true;
            this.cb_linkedin.CheckedChanged += new System.EventHandler(this.cb_linkedin_CheckedChanged);
            // 
            // dgv_linkedin
            // 
            this.dgv_linkedin.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_linkedin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_linkedin.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_linkedin.BackgroundColor = System.Drawing.Color.White;
            this.dgv_linkedin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_linkedin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.No,
            this.Image,
            this.ImagePath,
            this.UserName,
            this.Column3,
            this.Column1,
            this.Column5,
            this.Column2,
            this.Column4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_linkedin.Location = new System.Drawing.Point(316, 41);
            this.dgv_linkedin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgv_linkedin.Name = "dgv_linkedin";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.RowHeadersVisible = false;
            this.dgv_linkedin.RowHeadersWidth = 20;
            this.dgv_linkedin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_linkedin.Size = new System.Drawing.Size(1073, 730);
            this.dgv_linkedin.TabIndex = 385;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.MinimumWidth = 6;
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.Width = 20;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.MinimumWidth = 6;
            this.No.Name = "No";
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Image
            // 
            this.Image.HeaderText = "Image";
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.MinimumWidth = 6;
            this.Image.Name = "Image";
            this.Image.Width = 50;
            // 
            // ImagePath
            // 
            this.ImagePath.HeaderText = "ImagePath";
            this.ImagePath.MinimumWidth = 6;
            this.ImagePath.Name = "ImagePath";
            this.ImagePath.Visible = false;
            this.ImagePath.Width = 125;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "Name";
            this.UserName.MinimumWidth = 6;
            this.UserName.Name = "UserName";
            this.UserName.Width = 130;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Information";
            this.Column3.MinimumWidth = 6;
            this.Column3.Name = "Column3";
            this.Column3.Width = 320;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Email";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.Width = 130;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Phone";
            this.Column5.MinimumWidth = 6;
            this.Column5.Name = "Column5";
            this.Column5.Width = 125;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Link";
            this.Column2.MinimumWidth = 6;
            this.Column2.Name = "Column2";
            this.Column2.Width = 250;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Account";
            this.Column4.MinimumWidth = 6;
            this.Column4.Name = "Column4";
            this.Column4.Width = 125;
            // 
            // tb_location
            // 
            this.tb_location.Location = new System.Drawing.Point(12, 117);
            this.tb_location.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_location.Name = "tb_location";
            this.tb_location.Size = new System.Drawing.Size(248, 22);
            this.tb_location.TabIndex = 389;
            this.tb_location.TextChanged += new System.EventHandler(this.tb_location_TextChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(144, 474);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 37);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 410;
            this.pictureBox4.TabStop = false;
            // 
            // tb_message
            // 
            this.tb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_message.Location = new System.Drawing.Point(20, 571);
            this.tb_message.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_message.Multiline = true;
            this.tb_message.Name = "tb_message";
            this.tb_message.ReadOnly = true;
            this.tb_message.Size = new System.Drawing.Size(275, 91);
            this.tb_message.TabIndex = 408;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bunifuCustomLabel12);
            this.groupBox2.Controls.Add(this.txtAttachFile);
            this.groupBox2.Controls.Add(this.comboBox_Message);
            this.groupBox2.Location = new System.Drawing.Point(20, 474);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(276, 101);
            this.groupBox2.TabIndex = 409;
            this.groupBox2.TabStop = false;
            // 
            // comboBox_Message
            // 
            this.comboBox_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Message.FormattingEnabled = true;
            this.comboBox_Message.Location = new System.Drawing.Point(12, 31);
            this.comboBox_Message.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox_Message.Name = "comboBox_Message";
            this.comboBox_Message.Size = new System.Drawing.Size(248, 28);
            this.comboBox_Message.TabIndex = 63;
            this.comboBox_Message.SelectedIndexChanged += new System.EventHandler(this.comboBox_Message_SelectedIndexChanged);
            // 
            // btn_stop1
            // 
            this.btn_stop1.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_stop1.color = System.Drawing.Color.SeaGreen;
            this.btn_stop1.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_stop1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_stop1.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_stop1.ForeColor = System.Drawing.Color.White;
            this.btn_stop1.Image = ((System.Drawing.Image)(resources.GetObject("btn_stop1.Image")));
            this.btn_stop1.ImagePosition = 8;
            this.btn_stop1.ImageZoom = 50;
            this.btn_stop1.LabelPosition = 33;
            this.btn_stop1.LabelText = "Stop";
            this.btn_stop1.Location = new System.Drawing.Point(99, 672);
            this.btn_stop1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btn_stop1.Name = "btn_stop1";
            this.btn_stop1.Size = new System.Drawing.Size(107, 98);
            this.btn_stop1.TabIndex = 412;
            this.btn_stop1.Visible = false;
            this.btn_stop1.Click += new System.EventHandler(this.btn_stop1_Click);
            // 
            // btn_Send
            // 
            this.btn_Send.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_Send.color = System.Drawing.Color.SeaGreen;
            this.btn_Send.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_Send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Send.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Send.ForeColor = System.Drawing.Color.White;
            this.btn_Send.Image = ((System.Drawing.Image)(resources.GetObject("btn_Send.Image")));
            this.btn_Send.ImagePosition = 8;
            this.btn_Send.ImageZoom = 50;
            this.btn_Send.LabelPosition = 33;
            this.btn_Send.LabelText = "Message";
            this.btn_Send.Location = new System.Drawing.Point(99, 672);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(107, 98);
            this.btn_Send.TabIndex = 411;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // btn_Open
            // 
            this.btn_Open.BackColor = System.Drawing.Color.Transparent;
            this.btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("btn_Open.Image")));
            this.btn_Open.ImageActive = null;
            this.btn_Open.Location = new System.Drawing.Point(192, 375);
            this.btn_Open.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(40, 37);
            this.btn_Open.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Open.TabIndex = 428;
            this.btn_Open.TabStop = false;
            this.btn_Open.Zoom = 10;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // tb_contact
            // 
            this.tb_contact.AutoSize = true;
            this.tb_contact.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.tb_contact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.tb_contact.Location = new System.Drawing.Point(364, 6);
            this.tb_contact.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tb_contact.Name = "tb_contact";
            this.tb_contact.Size = new System.Drawing.Size(21, 22);
            this.tb_contact.TabIndex = 429;
            this.tb_contact.Text = "0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(316, 4);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 430;
            this.pictureBox1.TabStop = false;
            // 
            // cb_duplicate
            // 
            this.cb_duplicate.AutoSize = true;
            this.cb_duplicate.BackColor = System.Drawing.Color.Transparent;
            this.cb_duplicate.Location = new System.Drawing.Point(13, 73);
            this.cb_duplicate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_duplicate.Name = "cb_duplicate";
            this.cb_duplicate.Size = new System.Drawing.Size(146, 20);
            this.cb_duplicate.TabIndex = 436;
            this.cb_duplicate.Text = "Duplicate Message";
            this.cb_duplicate.UseVisualStyleBackColor = false;
            // 
            // label_limit
            // 
            this.label_limit.AutoSize = true;
            this.label_limit.BackColor = System.Drawing.Color.Transparent;
            this.label_limit.Location = new System.Drawing.Point(45, 188);
            this.label_limit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_limit.Name = "label_limit";
            this.label_limit.Size = new System.Drawing.Size(34, 16);
            this.label_limit.TabIndex = 435;
            this.label_limit.Text = "Limit";
            // 
            // cb_message
            // 
            this.cb_message.AutoSize = true;
            this.cb_message.BackColor = System.Drawing.Color.Transparent;
            this.cb_message.Location = new System.Drawing.Point(13, 23);
            this.cb_message.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_message.Name = "cb_message";
            this.cb_message.Size = new System.Drawing.Size(121, 20);
            this.cb_message.TabIndex = 434;
            this.cb_message.Text = "Send Message";
            this.cb_message.UseVisualStyleBackColor = false;
            // 
            // tb_limit
            // 
            this.tb_limit.Location = new System.Drawing.Point(115, 185);
            this.tb_limit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_limit.Name = "tb_limit";
            this.tb_limit.Size = new System.Drawing.Size(52, 22);
            this.tb_limit.TabIndex = 433;
            this.tb_limit.Text = "100";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb_personalization);
            this.groupBox3.Controls.Add(this.tb_title);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.comboBox_type);
            this.groupBox3.Controls.Add(this.btn_csv);
            this.groupBox3.Controls.Add(this.tb_stop);
            this.groupBox3.Controls.Add(this.tb_start);
            this.groupBox3.Controls.Add(this.label_count);
            this.groupBox3.Controls.Add(this.cb_message);
            this.groupBox3.Controls.Add(this.cb_duplicate);
            this.groupBox3.Controls.Add(this.tb_limit);
            this.groupBox3.Controls.Add(this.label_limit);
            this.groupBox3.Controls.Add(this.tb_location);
            this.groupBox3.Location = new System.Drawing.Point(20, 108);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(276, 262);
            this.groupBox3.TabIndex = 437;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Option";
            // 
            // cb_personalization
            // 
            this.cb_personalization.AutoSize = true;
            this.cb_personalization.BackColor = System.Drawing.Color.Transparent;
            this.cb_personalization.Location = new System.Drawing.Point(13, 48);
            this.cb_personalization.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_personalization.Name = "cb_personalization";
            this.cb_personalization.Size = new System.Drawing.Size(141, 20);
            this.cb_personalization.TabIndex = 447;
            this.cb_personalization.Text = "No personalization";
            this.cb_personalization.UseVisualStyleBackColor = false;
            // 
            // tb_title
            // 
            this.tb_title.Location = new System.Drawing.Point(176, 185);
            this.tb_title.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_title.Multiline = true;
            this.tb_title.Name = "tb_title";
            this.tb_title.Size = new System.Drawing.Size(84, 67);
            this.tb_title.TabIndex = 445;
            this.tb_title.Text = "title";
            this.tb_title.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(13, 97);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 16);
            this.label14.TabIndex = 444;
            this.label14.Text = "Location";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(4, 153);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 16);
            this.label13.TabIndex = 443;
            this.label13.Text = "Type";
            // 
            // comboBox_type
            // 
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "Default",
            "X to X Using csv file",
            "Specific Titles Using csv file"});
            this.comboBox_type.Location = new System.Drawing.Point(49, 149);
            this.comboBox_type.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(211, 24);
            this.comboBox_type.TabIndex = 442;
            this.comboBox_type.Text = "Default";
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
            // 
            // btn_csv
            // 
            this.btn_csv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_csv.Location = new System.Drawing.Point(115, 220);
            this.btn_csv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_csv.Name = "btn_csv";
            this.btn_csv.Size = new System.Drawing.Size(52, 32);
            this.btn_csv.TabIndex = 441;
            this.btn_csv.Text = "csv";
            this.btn_csv.UseVisualStyleBackColor = true;
            this.btn_csv.Visible = false;
            this.btn_csv.Click += new System.EventHandler(this.btn_csv_Click);
            // 
            // tb_stop
            // 
            this.tb_stop.Location = new System.Drawing.Point(115, 185);
            this.tb_stop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_stop.Name = "tb_stop";
            this.tb_stop.Size = new System.Drawing.Size(52, 22);
            this.tb_stop.TabIndex = 440;
            this.tb_stop.Text = "100";
            this.tb_stop.Visible = false;
            // 
            // tb_start
            // 
            this.tb_start.Location = new System.Drawing.Point(49, 185);
            this.tb_start.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_start.Name = "tb_start";
            this.tb_start.Size = new System.Drawing.Size(52, 22);
            this.tb_start.TabIndex = 439;
            this.tb_start.Text = "1";
            this.tb_start.Visible = false;
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Location = new System.Drawing.Point(49, 228);
            this.label_count.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(31, 16);
            this.label_count.TabIndex = 438;
            this.label_count.Text = "0 / 0";
            this.label_count.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSaveFileToolStripMenuItem,
            this.loadLinkedinGroupMeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(319, 56);
            // 
            // loadSaveFileToolStripMenuItem
            // 
            this.loadSaveFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadSaveFileToolStripMenuItem.Image")));
            this.loadSaveFileToolStripMenuItem.Name = "loadSaveFileToolStripMenuItem";
            this.loadSaveFileToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.loadSaveFileToolStripMenuItem.Text = "Load save file";
            this.loadSaveFileToolStripMenuItem.Click += new System.EventHandler(this.loadSaveFileToolStripMenuItem_Click);
            // 
            // loadLinkedinGroupMeToolStripMenuItem
            // 
            this.loadLinkedinGroupMeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadLinkedinGroupMeToolStripMenuItem.Image")));
            this.loadLinkedinGroupMeToolStripMenuItem.Name = "loadLinkedinGroupMeToolStripMenuItem";
            this.loadLinkedinGroupMeToolStripMenuItem.Size = new System.Drawing.Size(318, 26);
            this.loadLinkedinGroupMeToolStripMenuItem.Text = "Load Linked Group Messenger Data";
            this.loadLinkedinGroupMeToolStripMenuItem.Click += new System.EventHandler(this.loadLinkedinGroupMeToolStripMenuItem_Click);
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.Transparent;
            this.btn_Select.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select.Image")));
            this.btn_Select.ImageActive = null;
            this.btn_Select.Location = new System.Drawing.Point(256, 375);
            this.btn_Select.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(40, 37);
            this.btn_Select.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Select.TabIndex = 438;
            this.btn_Select.TabStop = false;
            this.btn_Select.Zoom = 10;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // cb_day
            // 
            this.cb_day.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_day.FormattingEnabled = true;
            this.cb_day.Items.AddRange(new object[] {
            "14 days",
            "30 days"});
            this.cb_day.Location = new System.Drawing.Point(20, 427);
            this.cb_day.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new System.Drawing.Size(115, 28);
            this.cb_day.TabIndex = 442;
            this.cb_day.Text = "14 days";
            // 
            // btn_withdraw
            // 
            this.btn_withdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_withdraw.Location = new System.Drawing.Point(144, 426);
            this.btn_withdraw.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_withdraw.Name = "btn_withdraw";
            this.btn_withdraw.Size = new System.Drawing.Size(156, 32);
            this.btn_withdraw.TabIndex = 443;
            this.btn_withdraw.Text = "Withdraw Invites";
            this.btn_withdraw.UseVisualStyleBackColor = true;
            this.btn_withdraw.Click += new System.EventHandler(this.btn_withdraw_Click);
            // 
            // bunifuCustomLabel12
            // 
            this.bunifuCustomLabel12.AutoSize = true;
            this.bunifuCustomLabel12.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel12.ForeColor = System.Drawing.Color.Black;
            this.bunifuCustomLabel12.Location = new System.Drawing.Point(-1, 73);
            this.bunifuCustomLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel12.Name = "bunifuCustomLabel12";
            this.bunifuCustomLabel12.Size = new System.Drawing.Size(100, 20);
            this.bunifuCustomLabel12.TabIndex = 558;
            this.bunifuCustomLabel12.Text = "Attach a link";
            // 
            // txtAttachFile
            // 
            this.txtAttachFile.Location = new System.Drawing.Point(107, 73);
            this.txtAttachFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtAttachFile.Name = "txtAttachFile";
            this.txtAttachFile.Size = new System.Drawing.Size(153, 22);
            this.txtAttachFile.TabIndex = 559;
            // 
            // UC_Manage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_withdraw);
            this.Controls.Add(this.cb_day);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tb_contact);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.btn_stop1);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UC_Manage";
            this.Size = new System.Drawing.Size(1413, 779);
            this.Load += new System.EventHandler(this.UC_Manage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Open)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Select)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btn_Event;
        private Bunifu.Framework.UI.BunifuImageButton btn_Stop;
        private Bunifu.Framework.UI.BunifuImageButton btn_Save;
        private Bunifu.Framework.UI.BunifuImageButton btn_Delete;
        private Bunifu.Framework.UI.BunifuImageButton btn_Start;
        private System.Windows.Forms.CheckBox cb_linkedin;
        private System.Windows.Forms.DataGridView dgv_linkedin;
        private System.Windows.Forms.TextBox tb_location;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TextBox tb_message;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox_Message;
        private Bunifu.Framework.UI.BunifuTileButton btn_stop1;
        private Bunifu.Framework.UI.BunifuTileButton btn_Send;
        private Bunifu.Framework.UI.BunifuImageButton btn_Open;
        private Bunifu.Framework.UI.BunifuCustomLabel tb_contact;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cb_duplicate;
        private System.Windows.Forms.Label label_limit;
        private System.Windows.Forms.CheckBox cb_message;
        private System.Windows.Forms.TextBox tb_limit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem loadSaveFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadLinkedinGroupMeToolStripMenuItem;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.TextBox tb_start;
        private System.Windows.Forms.TextBox tb_stop;
        private System.Windows.Forms.Button btn_csv;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_title;
        private Bunifu.Framework.UI.BunifuImageButton btn_Select;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.CheckBox cb_personalization;
        public System.Windows.Forms.ComboBox c_linkedin;
        public System.Windows.Forms.ComboBox cb_day;
        private System.Windows.Forms.Button btn_withdraw;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel12;
        private System.Windows.Forms.TextBox txtAttachFile;
    }
}
