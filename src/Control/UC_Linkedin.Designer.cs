namespace Fresh_Lead_Generator.Control
{
    partial class UC_Linkedin
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Linkedin));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.c_linkedin = new System.Windows.Forms.ComboBox();
            this.btn_Stop = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Save = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Delete = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Start = new Bunifu.Framework.UI.BunifuImageButton();
            this.tb_limit = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel2 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_linkedin = new System.Windows.Forms.CheckBox();
            this.dgv_linkedin = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImagePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Event = new System.Windows.Forms.Button();
            this.n_ques = new System.Windows.Forms.NumericUpDown();
            this.bunifuCustomLabel4 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_users = new System.Windows.Forms.TextBox();
            this.tb_keyword = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel5 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tb_message = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Message = new System.Windows.Forms.ComboBox();
            this.btn_Msg_Stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Msg_Start = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Refresh = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_group_stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_group_start = new Bunifu.Framework.UI.BunifuTileButton();
            this.bunifuCustomLabel3 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_location = new System.Windows.Forms.TextBox();
            this.tb_age = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel6 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.btn_Select = new Bunifu.Framework.UI.BunifuImageButton();
            this.cb_message = new System.Windows.Forms.CheckBox();
            this.bunifuCustomLabel7 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.l_view = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_image = new System.Windows.Forms.CheckBox();
            this.btn_Open = new Bunifu.Framework.UI.BunifuImageButton();
            this.bunifuCustomLabel1 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_page = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel12 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.txtAttachFile = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_ques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Open)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(136, 18);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(47, 43);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 363;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new System.Drawing.Point(25, 38);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(276, 89);
            this.groupBox4.TabIndex = 362;
            this.groupBox4.TabStop = false;
            // 
            // c_linkedin
            // 
            this.c_linkedin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_linkedin.FormattingEnabled = true;
            this.c_linkedin.Location = new System.Drawing.Point(12, 34);
            this.c_linkedin.Margin = new System.Windows.Forms.Padding(4);
            this.c_linkedin.Name = "c_linkedin";
            this.c_linkedin.Size = new System.Drawing.Size(248, 28);
            this.c_linkedin.TabIndex = 63;
            this.c_linkedin.SelectedIndexChanged += new System.EventHandler(this.c_linkedin_SelectedIndexChanged);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Stop.Image")));
            this.btn_Stop.ImageActive = null;
            this.btn_Stop.Location = new System.Drawing.Point(32, 391);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(40, 37);
            this.btn_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Stop.TabIndex = 369;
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
            this.btn_Save.Location = new System.Drawing.Point(88, 391);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(40, 37);
            this.btn_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Save.TabIndex = 368;
            this.btn_Save.TabStop = false;
            this.btn_Save.Zoom = 10;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
            this.btn_Delete.ImageActive = null;
            this.btn_Delete.Location = new System.Drawing.Point(200, 391);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(40, 37);
            this.btn_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Delete.TabIndex = 367;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Zoom = 10;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.BackColor = System.Drawing.Color.Transparent;
            this.btn_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Start.Image")));
            this.btn_Start.ImageActive = null;
            this.btn_Start.Location = new System.Drawing.Point(32, 391);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(40, 37);
            this.btn_Start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 364;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // tb_limit
            // 
            this.tb_limit.Location = new System.Drawing.Point(224, 293);
            this.tb_limit.Margin = new System.Windows.Forms.Padding(4);
            this.tb_limit.Name = "tb_limit";
            this.tb_limit.Size = new System.Drawing.Size(71, 22);
            this.tb_limit.TabIndex = 374;
            this.tb_limit.Text = "10";
            this.tb_limit.Visible = false;
            this.tb_limit.TextChanged += new System.EventHandler(this.tb_limit_TextChanged);
            // 
            // bunifuCustomLabel2
            // 
            this.bunifuCustomLabel2.AutoSize = true;
            this.bunifuCustomLabel2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel2.Location = new System.Drawing.Point(21, 294);
            this.bunifuCustomLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel2.Name = "bunifuCustomLabel2";
            this.bunifuCustomLabel2.Size = new System.Drawing.Size(46, 21);
            this.bunifuCustomLabel2.TabIndex = 373;
            this.bunifuCustomLabel2.Text = "Limit";
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new System.Drawing.Point(328, 25);
            this.cb_linkedin.Margin = new System.Windows.Forms.Padding(4);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new System.Drawing.Size(18, 17);
            this.cb_linkedin.TabIndex = 375;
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_linkedin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_linkedin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.No,
            this.Image,
            this.ImagePath,
            this.UserName,
            this.Url,
            this.Column6,
            this.Email,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column1,
            this.Column5,
            this.Column7});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.Location = new System.Drawing.Point(323, 18);
            this.dgv_linkedin.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_linkedin.Name = "dgv_linkedin";
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_linkedin.RowHeadersVisible = false;
            this.dgv_linkedin.RowHeadersWidth = 20;
            this.dgv_linkedin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_linkedin.Size = new System.Drawing.Size(1073, 745);
            this.dgv_linkedin.TabIndex = 376;
            this.dgv_linkedin.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellContentClick);
            this.dgv_linkedin.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellMouseEnter);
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
            this.UserName.Width = 120;
            // 
            // Url
            // 
            this.Url.HeaderText = "Linkedin";
            this.Url.MinimumWidth = 6;
            this.Url.Name = "Url";
            this.Url.Width = 200;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Age";
            this.Column6.MinimumWidth = 6;
            this.Column6.Name = "Column6";
            this.Column6.Width = 50;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.MinimumWidth = 6;
            this.Email.Name = "Email";
            this.Email.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "GroupName";
            this.Column2.MinimumWidth = 6;
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "GroupLink";
            this.Column3.MinimumWidth = 6;
            this.Column3.Name = "Column3";
            this.Column3.Width = 125;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Influencers";
            this.Column4.MinimumWidth = 6;
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            this.Column4.Width = 125;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Keyword";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.Width = 125;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Profile";
            this.Column5.MinimumWidth = 6;
            this.Column5.Name = "Column5";
            this.Column5.Visible = false;
            this.Column5.Width = 125;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Account";
            this.Column7.MinimumWidth = 6;
            this.Column7.Name = "Column7";
            this.Column7.Width = 125;
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new System.Drawing.Point(0, 764);
            this.btn_Event.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new System.Drawing.Size(13, 15);
            this.btn_Event.TabIndex = 378;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // n_ques
            // 
            this.n_ques.Location = new System.Drawing.Point(173, 143);
            this.n_ques.Margin = new System.Windows.Forms.Padding(4);
            this.n_ques.Name = "n_ques";
            this.n_ques.Size = new System.Drawing.Size(128, 22);
            this.n_ques.TabIndex = 399;
            this.n_ques.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_ques.ValueChanged += new System.EventHandler(this.n_ques_ValueChanged);
            // 
            // bunifuCustomLabel4
            // 
            this.bunifuCustomLabel4.AutoSize = true;
            this.bunifuCustomLabel4.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel4.Location = new System.Drawing.Point(21, 143);
            this.bunifuCustomLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel4.Name = "bunifuCustomLabel4";
            this.bunifuCustomLabel4.Size = new System.Drawing.Size(125, 21);
            this.bunifuCustomLabel4.TabIndex = 398;
            this.bunifuCustomLabel4.Text = "Questionnaire";
            // 
            // tb_users
            // 
            this.tb_users.Location = new System.Drawing.Point(79, 293);
            this.tb_users.Margin = new System.Windows.Forms.Padding(4);
            this.tb_users.Name = "tb_users";
            this.tb_users.Size = new System.Drawing.Size(71, 22);
            this.tb_users.TabIndex = 400;
            this.tb_users.Text = "1000";
            this.tb_users.TextChanged += new System.EventHandler(this.tb_users_TextChanged);
            // 
            // tb_keyword
            // 
            this.tb_keyword.Enabled = false;
            this.tb_keyword.Location = new System.Drawing.Point(136, 183);
            this.tb_keyword.Margin = new System.Windows.Forms.Padding(4);
            this.tb_keyword.Name = "tb_keyword";
            this.tb_keyword.Size = new System.Drawing.Size(164, 22);
            this.tb_keyword.TabIndex = 402;
            // 
            // bunifuCustomLabel5
            // 
            this.bunifuCustomLabel5.AutoSize = true;
            this.bunifuCustomLabel5.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel5.Location = new System.Drawing.Point(21, 185);
            this.bunifuCustomLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel5.Name = "bunifuCustomLabel5";
            this.bunifuCustomLabel5.Size = new System.Drawing.Size(81, 21);
            this.bunifuCustomLabel5.TabIndex = 401;
            this.bunifuCustomLabel5.Text = "Keyword";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(149, 436);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 37);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 407;
            this.pictureBox4.TabStop = false;
            // 
            // tb_message
            // 
            this.tb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_message.Location = new System.Drawing.Point(24, 597);
            this.tb_message.Margin = new System.Windows.Forms.Padding(4);
            this.tb_message.Multiline = true;
            this.tb_message.Name = "tb_message";
            this.tb_message.ReadOnly = true;
            this.tb_message.Size = new System.Drawing.Size(275, 60);
            this.tb_message.TabIndex = 405;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_Message);
            this.groupBox2.Location = new System.Drawing.Point(25, 447);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(276, 89);
            this.groupBox2.TabIndex = 406;
            this.groupBox2.TabStop = false;
            // 
            // comboBox_Message
            // 
            this.comboBox_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Message.FormattingEnabled = true;
            this.comboBox_Message.Location = new System.Drawing.Point(12, 31);
            this.comboBox_Message.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Message.Name = "comboBox_Message";
            this.comboBox_Message.Size = new System.Drawing.Size(248, 28);
            this.comboBox_Message.TabIndex = 63;
            this.comboBox_Message.SelectedIndexChanged += new System.EventHandler(this.comboBox_Message_SelectedIndexChanged);
            // 
            // btn_Msg_Stop
            // 
            this.btn_Msg_Stop.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Stop.color = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Stop.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_Msg_Stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Msg_Stop.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Msg_Stop.ForeColor = System.Drawing.Color.White;
            this.btn_Msg_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Msg_Stop.Image")));
            this.btn_Msg_Stop.ImagePosition = 7;
            this.btn_Msg_Stop.ImageZoom = 50;
            this.btn_Msg_Stop.LabelPosition = 29;
            this.btn_Msg_Stop.LabelText = "Stop";
            this.btn_Msg_Stop.Location = new System.Drawing.Point(100, 665);
            this.btn_Msg_Stop.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btn_Msg_Stop.Name = "btn_Msg_Stop";
            this.btn_Msg_Stop.Size = new System.Drawing.Size(107, 98);
            this.btn_Msg_Stop.TabIndex = 409;
            this.btn_Msg_Stop.Visible = false;
            this.btn_Msg_Stop.Click += new System.EventHandler(this.btn_Msg_Stop_Click);
            // 
            // btn_Msg_Start
            // 
            this.btn_Msg_Start.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Start.color = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Start.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_Msg_Start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Msg_Start.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Msg_Start.ForeColor = System.Drawing.Color.White;
            this.btn_Msg_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Msg_Start.Image")));
            this.btn_Msg_Start.ImagePosition = 7;
            this.btn_Msg_Start.ImageZoom = 50;
            this.btn_Msg_Start.LabelPosition = 29;
            this.btn_Msg_Start.LabelText = "Invite";
            this.btn_Msg_Start.Location = new System.Drawing.Point(100, 665);
            this.btn_Msg_Start.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btn_Msg_Start.Name = "btn_Msg_Start";
            this.btn_Msg_Start.Size = new System.Drawing.Size(107, 98);
            this.btn_Msg_Start.TabIndex = 408;
            this.btn_Msg_Start.Click += new System.EventHandler(this.btn_Msg_Start_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.BackColor = System.Drawing.Color.Transparent;
            this.btn_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.Image")));
            this.btn_Refresh.ImageActive = null;
            this.btn_Refresh.Location = new System.Drawing.Point(291, 4);
            this.btn_Refresh.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(29, 27);
            this.btn_Refresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Refresh.TabIndex = 426;
            this.btn_Refresh.TabStop = false;
            this.btn_Refresh.Zoom = 10;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // btn_group_stop
            // 
            this.btn_group_stop.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_group_stop.color = System.Drawing.Color.SeaGreen;
            this.btn_group_stop.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_group_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_group_stop.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_group_stop.ForeColor = System.Drawing.Color.White;
            this.btn_group_stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_group_stop.Image")));
            this.btn_group_stop.ImagePosition = 8;
            this.btn_group_stop.ImageZoom = 50;
            this.btn_group_stop.LabelPosition = 33;
            this.btn_group_stop.LabelText = "Stop";
            this.btn_group_stop.Location = new System.Drawing.Point(241, 665);
            this.btn_group_stop.Margin = new System.Windows.Forms.Padding(5);
            this.btn_group_stop.Name = "btn_group_stop";
            this.btn_group_stop.Size = new System.Drawing.Size(107, 98);
            this.btn_group_stop.TabIndex = 428;
            this.btn_group_stop.Visible = false;
            this.btn_group_stop.Click += new System.EventHandler(this.btn_group_stop_Click);
            // 
            // btn_group_start
            // 
            this.btn_group_start.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_group_start.color = System.Drawing.Color.SeaGreen;
            this.btn_group_start.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_group_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_group_start.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_group_start.ForeColor = System.Drawing.Color.White;
            this.btn_group_start.Image = ((System.Drawing.Image)(resources.GetObject("btn_group_start.Image")));
            this.btn_group_start.ImagePosition = 8;
            this.btn_group_start.ImageZoom = 50;
            this.btn_group_start.LabelPosition = 33;
            this.btn_group_start.LabelText = "Message";
            this.btn_group_start.Location = new System.Drawing.Point(240, 665);
            this.btn_group_start.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_group_start.Name = "btn_group_start";
            this.btn_group_start.Size = new System.Drawing.Size(107, 98);
            this.btn_group_start.TabIndex = 427;
            this.btn_group_start.Visible = false;
            this.btn_group_start.Click += new System.EventHandler(this.btn_group_start_Click);
            // 
            // bunifuCustomLabel3
            // 
            this.bunifuCustomLabel3.AutoSize = true;
            this.bunifuCustomLabel3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel3.Location = new System.Drawing.Point(21, 223);
            this.bunifuCustomLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel3.Name = "bunifuCustomLabel3";
            this.bunifuCustomLabel3.Size = new System.Drawing.Size(83, 21);
            this.bunifuCustomLabel3.TabIndex = 429;
            this.bunifuCustomLabel3.Text = "Location";
            // 
            // tb_location
            // 
            this.tb_location.Enabled = false;
            this.tb_location.Location = new System.Drawing.Point(136, 222);
            this.tb_location.Margin = new System.Windows.Forms.Padding(4);
            this.tb_location.Name = "tb_location";
            this.tb_location.Size = new System.Drawing.Size(164, 22);
            this.tb_location.TabIndex = 430;
            // 
            // tb_age
            // 
            this.tb_age.Enabled = false;
            this.tb_age.Location = new System.Drawing.Point(136, 258);
            this.tb_age.Margin = new System.Windows.Forms.Padding(4);
            this.tb_age.Name = "tb_age";
            this.tb_age.Size = new System.Drawing.Size(164, 22);
            this.tb_age.TabIndex = 432;
            // 
            // bunifuCustomLabel6
            // 
            this.bunifuCustomLabel6.AutoSize = true;
            this.bunifuCustomLabel6.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel6.Location = new System.Drawing.Point(21, 260);
            this.bunifuCustomLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel6.Name = "bunifuCustomLabel6";
            this.bunifuCustomLabel6.Size = new System.Drawing.Size(45, 21);
            this.bunifuCustomLabel6.TabIndex = 431;
            this.bunifuCustomLabel6.Text = "Age";
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.Transparent;
            this.btn_Select.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select.Image")));
            this.btn_Select.ImageActive = null;
            this.btn_Select.Location = new System.Drawing.Point(256, 391);
            this.btn_Select.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(40, 37);
            this.btn_Select.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Select.TabIndex = 476;
            this.btn_Select.TabStop = false;
            this.btn_Select.Zoom = 10;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // cb_message
            // 
            this.cb_message.AutoSize = true;
            this.cb_message.BackColor = System.Drawing.Color.Transparent;
            this.cb_message.Location = new System.Drawing.Point(24, 540);
            this.cb_message.Margin = new System.Windows.Forms.Padding(4);
            this.cb_message.Name = "cb_message";
            this.cb_message.Size = new System.Drawing.Size(107, 20);
            this.cb_message.TabIndex = 478;
            this.cb_message.Text = "No Message";
            this.cb_message.UseVisualStyleBackColor = false;
            // 
            // bunifuCustomLabel7
            // 
            this.bunifuCustomLabel7.AutoSize = true;
            this.bunifuCustomLabel7.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel7.Location = new System.Drawing.Point(21, 329);
            this.bunifuCustomLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel7.Name = "bunifuCustomLabel7";
            this.bunifuCustomLabel7.Size = new System.Drawing.Size(112, 21);
            this.bunifuCustomLabel7.TabIndex = 480;
            this.bunifuCustomLabel7.Text = "Profie Count";
            this.bunifuCustomLabel7.Visible = false;
            // 
            // l_view
            // 
            this.l_view.AutoSize = true;
            this.l_view.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_view.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.l_view.Location = new System.Drawing.Point(197, 329);
            this.l_view.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_view.Name = "l_view";
            this.l_view.Size = new System.Drawing.Size(19, 21);
            this.l_view.TabIndex = 481;
            this.l_view.Text = "0";
            this.l_view.Visible = false;
            // 
            // cb_image
            // 
            this.cb_image.AutoSize = true;
            this.cb_image.Checked = true;
            this.cb_image.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_image.Location = new System.Drawing.Point(25, 354);
            this.cb_image.Margin = new System.Windows.Forms.Padding(4);
            this.cb_image.Name = "cb_image";
            this.cb_image.Size = new System.Drawing.Size(195, 20);
            this.cb_image.TabIndex = 482;
            this.cb_image.Text = "Load Linkedin Profile Image";
            this.cb_image.UseVisualStyleBackColor = true;
            this.cb_image.CheckedChanged += new System.EventHandler(this.cb_image_CheckedChanged);
            // 
            // btn_Open
            // 
            this.btn_Open.BackColor = System.Drawing.Color.Transparent;
            this.btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("btn_Open.Image")));
            this.btn_Open.ImageActive = null;
            this.btn_Open.Location = new System.Drawing.Point(144, 391);
            this.btn_Open.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(40, 37);
            this.btn_Open.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Open.TabIndex = 483;
            this.btn_Open.TabStop = false;
            this.btn_Open.Zoom = 10;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // bunifuCustomLabel1
            // 
            this.bunifuCustomLabel1.AutoSize = true;
            this.bunifuCustomLabel1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel1.Location = new System.Drawing.Point(163, 294);
            this.bunifuCustomLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel1.Name = "bunifuCustomLabel1";
            this.bunifuCustomLabel1.Size = new System.Drawing.Size(54, 21);
            this.bunifuCustomLabel1.TabIndex = 484;
            this.bunifuCustomLabel1.Text = "Page";
            // 
            // tb_page
            // 
            this.tb_page.Location = new System.Drawing.Point(224, 293);
            this.tb_page.Margin = new System.Windows.Forms.Padding(4);
            this.tb_page.Name = "tb_page";
            this.tb_page.Size = new System.Drawing.Size(71, 22);
            this.tb_page.TabIndex = 485;
            this.tb_page.Text = "1";
            // 
            // bunifuCustomLabel12
            // 
            this.bunifuCustomLabel12.AutoSize = true;
            this.bunifuCustomLabel12.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel12.ForeColor = System.Drawing.Color.Black;
            this.bunifuCustomLabel12.Location = new System.Drawing.Point(21, 564);
            this.bunifuCustomLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel12.Name = "bunifuCustomLabel12";
            this.bunifuCustomLabel12.Size = new System.Drawing.Size(100, 20);
            this.bunifuCustomLabel12.TabIndex = 556;
            this.bunifuCustomLabel12.Text = "Attach a link";
            // 
            // txtAttachFile
            // 
            this.txtAttachFile.Location = new System.Drawing.Point(125, 562);
            this.txtAttachFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtAttachFile.Name = "txtAttachFile";
            this.txtAttachFile.Size = new System.Drawing.Size(163, 22);
            this.txtAttachFile.TabIndex = 557;
            // 
            // UC_Linkedin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bunifuCustomLabel12);
            this.Controls.Add(this.txtAttachFile);
            this.Controls.Add(this.tb_page);
            this.Controls.Add(this.bunifuCustomLabel1);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.cb_image);
            this.Controls.Add(this.l_view);
            this.Controls.Add(this.bunifuCustomLabel7);
            this.Controls.Add(this.cb_message);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.tb_age);
            this.Controls.Add(this.bunifuCustomLabel6);
            this.Controls.Add(this.tb_location);
            this.Controls.Add(this.bunifuCustomLabel3);
            this.Controls.Add(this.btn_group_stop);
            this.Controls.Add(this.btn_group_start);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.btn_Msg_Stop);
            this.Controls.Add(this.btn_Msg_Start);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tb_keyword);
            this.Controls.Add(this.bunifuCustomLabel5);
            this.Controls.Add(this.tb_users);
            this.Controls.Add(this.n_ques);
            this.Controls.Add(this.bunifuCustomLabel4);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.tb_limit);
            this.Controls.Add(this.bunifuCustomLabel2);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Linkedin";
            this.Size = new System.Drawing.Size(1413, 779);
            this.Load += new System.EventHandler(this.UC_Linkedin_Load);
            this.SizeChanged += new System.EventHandler(this.UC_Linkedin_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_ques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Open)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox c_linkedin;
        private Bunifu.Framework.UI.BunifuImageButton btn_Stop;
        private Bunifu.Framework.UI.BunifuImageButton btn_Save;
        private Bunifu.Framework.UI.BunifuImageButton btn_Delete;
        private Bunifu.Framework.UI.BunifuImageButton btn_Start;
        private System.Windows.Forms.TextBox tb_limit;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel2;
        private System.Windows.Forms.CheckBox cb_linkedin;
        private System.Windows.Forms.DataGridView dgv_linkedin;
        private System.Windows.Forms.Button btn_Event;
        private System.Windows.Forms.NumericUpDown n_ques;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel4;
        private System.Windows.Forms.TextBox tb_users;
        private System.Windows.Forms.TextBox tb_keyword;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TextBox tb_message;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox_Message;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Start;
        private Bunifu.Framework.UI.BunifuImageButton btn_Refresh;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_start;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel3;
        private System.Windows.Forms.TextBox tb_location;
        private System.Windows.Forms.TextBox tb_age;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel6;
        private Bunifu.Framework.UI.BunifuImageButton btn_Select;
        private System.Windows.Forms.CheckBox cb_message;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel7;
        private Bunifu.Framework.UI.BunifuCustomLabel l_view;
        private System.Windows.Forms.CheckBox cb_image;
        private Bunifu.Framework.UI.BunifuImageButton btn_Open;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel1;
        private System.Windows.Forms.TextBox tb_page;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel12;
        private System.Windows.Forms.TextBox txtAttachFile;
    }
}
