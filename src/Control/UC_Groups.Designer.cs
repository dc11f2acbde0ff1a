namespace Fresh_Lead_Generator.Control {
    partial class UC_Groups {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Search_Stop();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Groups));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.c_linkedin = new System.Windows.Forms.ComboBox();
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
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tb_invite = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Invite = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dgv_group = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Group = new System.Windows.Forms.Button();
            this.btn_group_stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_group_start = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Msg_Stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Msg_Start = new Bunifu.Framework.UI.BunifuTileButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tb_message = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.c_message = new System.Windows.Forms.ComboBox();
            this.btn_Event = new System.Windows.Forms.Button();
            this.tb_limit = new System.Windows.Forms.TextBox();
            this.btn_Select = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_group_delete = new System.Windows.Forms.Button();
            this.cb_message = new System.Windows.Forms.CheckBox();
            this.cb_email = new System.Windows.Forms.CheckBox();
            this.tb_search = new System.Windows.Forms.TextBox();
            this.cb_image = new System.Windows.Forms.CheckBox();
            this.cb_allow = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_usa = new System.Windows.Forms.CheckBox();
            this.tb_title = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_1st = new System.Windows.Forms.CheckBox();
            this.label_count = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.btn_Open = new Bunifu.Framework.UI.BunifuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Open)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(102, 15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(35, 35);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 363;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new System.Drawing.Point(19, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(207, 61);
            this.groupBox4.TabIndex = 362;
            this.groupBox4.TabStop = false;
            // 
            // c_linkedin
            // 
            this.c_linkedin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_linkedin.FormattingEnabled = true;
            this.c_linkedin.Location = new System.Drawing.Point(9, 26);
            this.c_linkedin.Name = "c_linkedin";
            this.c_linkedin.Size = new System.Drawing.Size(187, 24);
            this.c_linkedin.TabIndex = 63;
            this.c_linkedin.SelectedIndexChanged += new System.EventHandler(this.c_linkedin_SelectedIndexChanged);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Stop.Image")));
            this.btn_Stop.ImageActive = null;
            this.btn_Stop.Location = new System.Drawing.Point(13, 593);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(30, 30);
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
            this.btn_Save.Location = new System.Drawing.Point(61, 593);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(30, 30);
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
            this.btn_Delete.Location = new System.Drawing.Point(205, 593);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(30, 30);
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
            this.btn_Start.Location = new System.Drawing.Point(13, 593);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(30, 30);
            this.btn_Start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 364;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new System.Drawing.Point(246, 20);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new System.Drawing.Size(15, 14);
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
            this.Column4,
            this.Information,
            this.Email,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column10,
            this.Column6});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.Location = new System.Drawing.Point(241, 15);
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
            this.dgv_linkedin.Size = new System.Drawing.Size(805, 430);
            this.dgv_linkedin.TabIndex = 376;
            this.dgv_linkedin.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellContentClick);
            this.dgv_linkedin.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellMouseEnter);
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.Width = 20;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Image
            // 
            this.Image.HeaderText = "Image";
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.Name = "Image";
            this.Image.Width = 50;
            // 
            // ImagePath
            // 
            this.ImagePath.HeaderText = "ImagePath";
            this.ImagePath.Name = "ImagePath";
            this.ImagePath.Visible = false;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "Name";
            this.UserName.Name = "UserName";
            this.UserName.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Comment";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            this.Column4.Width = 300;
            // 
            // Information
            // 
            this.Information.HeaderText = "Information";
            this.Information.Name = "Information";
            this.Information.Width = 300;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.Width = 150;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Linkedin";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "GroupName";
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "GroupLink";
            this.Column3.Name = "Column3";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Account";
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Message";
            this.Column6.Name = "Column6";
            this.Column6.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(410, 471);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(30, 30);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 407;
            this.pictureBox4.TabStop = false;
            // 
            // tb_invite
            // 
            this.tb_invite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_invite.Location = new System.Drawing.Point(319, 551);
            this.tb_invite.Multiline = true;
            this.tb_invite.Name = "tb_invite";
            this.tb_invite.ReadOnly = true;
            this.tb_invite.Size = new System.Drawing.Size(207, 72);
            this.tb_invite.TabIndex = 405;
            this.tb_invite.WordWrap = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_Invite);
            this.groupBox2.Location = new System.Drawing.Point(319, 483);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(207, 58);
            this.groupBox2.TabIndex = 406;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Invite";
            // 
            // comboBox_Invite
            // 
            this.comboBox_Invite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Invite.FormattingEnabled = true;
            this.comboBox_Invite.Location = new System.Drawing.Point(12, 24);
            this.comboBox_Invite.Name = "comboBox_Invite";
            this.comboBox_Invite.Size = new System.Drawing.Size(187, 24);
            this.comboBox_Invite.TabIndex = 63;
            this.comboBox_Invite.SelectedIndexChanged += new System.EventHandler(this.comboBox_Invite_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(25, 132);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 427;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dgv_group
            // 
            this.dgv_group.AllowUserToAddRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_group.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_group.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_group.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_group.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_group.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_group.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn9,
            this.Column5,
            this.Column8,
            this.Column9});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_group.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_group.Location = new System.Drawing.Point(19, 127);
            this.dgv_group.Name = "dgv_group";
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_group.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_group.RowHeadersVisible = false;
            this.dgv_group.RowHeadersWidth = 20;
            this.dgv_group.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_group.Size = new System.Drawing.Size(207, 207);
            this.dgv_group.TabIndex = 428;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 20;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Name";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "GroupLink";
            this.Column5.Name = "Column5";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Member";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Account";
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            // 
            // btn_Group
            // 
            this.btn_Group.Location = new System.Drawing.Point(19, 95);
            this.btn_Group.Name = "btn_Group";
            this.btn_Group.Size = new System.Drawing.Size(99, 23);
            this.btn_Group.TabIndex = 429;
            this.btn_Group.Text = "Get MyGroups";
            this.btn_Group.UseVisualStyleBackColor = true;
            this.btn_Group.Click += new System.EventHandler(this.btn_Group_Click);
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
            this.btn_group_stop.Location = new System.Drawing.Point(878, 514);
            this.btn_group_stop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_group_stop.Name = "btn_group_stop";
            this.btn_group_stop.Size = new System.Drawing.Size(80, 80);
            this.btn_group_stop.TabIndex = 435;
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
            this.btn_group_start.Location = new System.Drawing.Point(878, 514);
            this.btn_group_start.Margin = new System.Windows.Forms.Padding(2);
            this.btn_group_start.Name = "btn_group_start";
            this.btn_group_start.Size = new System.Drawing.Size(80, 80);
            this.btn_group_start.TabIndex = 434;
            this.btn_group_start.Click += new System.EventHandler(this.btn_group_start_Click);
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
            this.btn_Msg_Stop.Location = new System.Drawing.Point(543, 514);
            this.btn_Msg_Stop.Margin = new System.Windows.Forms.Padding(6);
            this.btn_Msg_Stop.Name = "btn_Msg_Stop";
            this.btn_Msg_Stop.Size = new System.Drawing.Size(80, 80);
            this.btn_Msg_Stop.TabIndex = 433;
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
            this.btn_Msg_Start.Location = new System.Drawing.Point(543, 514);
            this.btn_Msg_Start.Margin = new System.Windows.Forms.Padding(6);
            this.btn_Msg_Start.Name = "btn_Msg_Start";
            this.btn_Msg_Start.Size = new System.Drawing.Size(80, 80);
            this.btn_Msg_Start.TabIndex = 432;
            this.btn_Msg_Start.Click += new System.EventHandler(this.btn_Msg_Start_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(739, 460);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 440;
            this.pictureBox1.TabStop = false;
            // 
            // tb_message
            // 
            this.tb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_message.Location = new System.Drawing.Point(648, 551);
            this.tb_message.Multiline = true;
            this.tb_message.Name = "tb_message";
            this.tb_message.ReadOnly = true;
            this.tb_message.Size = new System.Drawing.Size(207, 72);
            this.tb_message.TabIndex = 438;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.c_message);
            this.groupBox1.Location = new System.Drawing.Point(648, 483);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 58);
            this.groupBox1.TabIndex = 439;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Message";
            // 
            // c_message
            // 
            this.c_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_message.FormattingEnabled = true;
            this.c_message.Location = new System.Drawing.Point(12, 26);
            this.c_message.Name = "c_message";
            this.c_message.Size = new System.Drawing.Size(187, 24);
            this.c_message.TabIndex = 63;
            this.c_message.SelectedIndexChanged += new System.EventHandler(this.c_message_SelectedIndexChanged);
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new System.Drawing.Point(0, 621);
            this.btn_Event.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new System.Drawing.Size(10, 12);
            this.btn_Event.TabIndex = 378;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // tb_limit
            // 
            this.tb_limit.Location = new System.Drawing.Point(68, 371);
            this.tb_limit.Name = "tb_limit";
            this.tb_limit.Size = new System.Drawing.Size(50, 20);
            this.tb_limit.TabIndex = 447;
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.Transparent;
            this.btn_Select.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select.Image")));
            this.btn_Select.ImageActive = null;
            this.btn_Select.Location = new System.Drawing.Point(109, 593);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(30, 30);
            this.btn_Select.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Select.TabIndex = 455;
            this.btn_Select.TabStop = false;
            this.btn_Select.Zoom = 10;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_group_delete
            // 
            this.btn_group_delete.Location = new System.Drawing.Point(127, 95);
            this.btn_group_delete.Name = "btn_group_delete";
            this.btn_group_delete.Size = new System.Drawing.Size(99, 23);
            this.btn_group_delete.TabIndex = 456;
            this.btn_group_delete.Text = "Delete";
            this.btn_group_delete.UseVisualStyleBackColor = true;
            this.btn_group_delete.Click += new System.EventHandler(this.btn_group_delete_Click);
            // 
            // cb_message
            // 
            this.cb_message.AutoSize = true;
            this.cb_message.Location = new System.Drawing.Point(20, 401);
            this.cb_message.Name = "cb_message";
            this.cb_message.Size = new System.Drawing.Size(69, 17);
            this.cb_message.TabIndex = 458;
            this.cb_message.Text = "Message";
            this.cb_message.UseVisualStyleBackColor = true;
            // 
            // cb_email
            // 
            this.cb_email.AutoSize = true;
            this.cb_email.Location = new System.Drawing.Point(20, 534);
            this.cb_email.Name = "cb_email";
            this.cb_email.Size = new System.Drawing.Size(86, 17);
            this.cb_email.TabIndex = 462;
            this.cb_email.Text = "Collect Email";
            this.cb_email.UseVisualStyleBackColor = true;
            this.cb_email.Visible = false;
            // 
            // tb_search
            // 
            this.tb_search.Location = new System.Drawing.Point(68, 344);
            this.tb_search.Name = "tb_search";
            this.tb_search.Size = new System.Drawing.Size(158, 20);
            this.tb_search.TabIndex = 465;
            this.tb_search.TextChanged += new System.EventHandler(this.tb_search_TextChanged);
            // 
            // cb_image
            // 
            this.cb_image.AutoSize = true;
            this.cb_image.Checked = true;
            this.cb_image.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_image.Location = new System.Drawing.Point(20, 565);
            this.cb_image.Name = "cb_image";
            this.cb_image.Size = new System.Drawing.Size(157, 17);
            this.cb_image.TabIndex = 483;
            this.cb_image.Text = "Load Linkedin Profile Image";
            this.cb_image.UseVisualStyleBackColor = true;
            this.cb_image.CheckedChanged += new System.EventHandler(this.cb_image_CheckedChanged);
            // 
            // cb_allow
            // 
            this.cb_allow.AutoSize = true;
            this.cb_allow.Location = new System.Drawing.Point(112, 401);
            this.cb_allow.Name = "cb_allow";
            this.cb_allow.Size = new System.Drawing.Size(120, 17);
            this.cb_allow.TabIndex = 485;
            this.cb_allow.Text = "Allow sending again";
            this.cb_allow.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 374);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 486;
            this.label1.Text = "Limit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 347);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 487;
            this.label2.Text = "Search";
            // 
            // cb_usa
            // 
            this.cb_usa.AutoSize = true;
            this.cb_usa.Location = new System.Drawing.Point(112, 422);
            this.cb_usa.Name = "cb_usa";
            this.cb_usa.Size = new System.Drawing.Size(115, 17);
            this.cb_usa.TabIndex = 488;
            this.cb_usa.Text = "USA only message";
            this.cb_usa.UseVisualStyleBackColor = true;
            // 
            // tb_title
            // 
            this.tb_title.Location = new System.Drawing.Point(112, 470);
            this.tb_title.Multiline = true;
            this.tb_title.Name = "tb_title";
            this.tb_title.Size = new System.Drawing.Size(114, 53);
            this.tb_title.TabIndex = 489;
            this.tb_title.TextChanged += new System.EventHandler(this.tb_title_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(54, 473);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 490;
            this.label3.Text = "Title Filter";
            // 
            // cb_1st
            // 
            this.cb_1st.AutoSize = true;
            this.cb_1st.Location = new System.Drawing.Point(112, 444);
            this.cb_1st.Name = "cb_1st";
            this.cb_1st.Size = new System.Drawing.Size(137, 17);
            this.cb_1st.TabIndex = 491;
            this.cb_1st.Text = "1st degree connections";
            this.cb_1st.UseVisualStyleBackColor = true;
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.label_count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.label_count.Location = new System.Drawing.Point(991, 549);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(17, 20);
            this.label_count.TabIndex = 492;
            this.label_count.Text = "0";
            // 
            // btn_Open
            // 
            this.btn_Open.BackColor = System.Drawing.Color.Transparent;
            this.btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("btn_Open.Image")));
            this.btn_Open.ImageActive = null;
            this.btn_Open.Location = new System.Drawing.Point(159, 593);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(30, 30);
            this.btn_Open.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Open.TabIndex = 493;
            this.btn_Open.TabStop = false;
            this.btn_Open.Zoom = 10;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // UC_Groups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.cb_1st);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_title);
            this.Controls.Add(this.cb_usa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_allow);
            this.Controls.Add(this.cb_image);
            this.Controls.Add(this.tb_search);
            this.Controls.Add(this.cb_email);
            this.Controls.Add(this.cb_message);
            this.Controls.Add(this.btn_group_delete);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.tb_limit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_group_stop);
            this.Controls.Add(this.btn_group_start);
            this.Controls.Add(this.btn_Msg_Stop);
            this.Controls.Add(this.btn_Msg_Start);
            this.Controls.Add(this.btn_Group);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dgv_group);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.tb_invite);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "UC_Groups";
            this.Size = new System.Drawing.Size(1060, 633);
            this.Load += new System.EventHandler(this.UC_Groups_Load);
            this.SizeChanged += new System.EventHandler(this.UC_Groups_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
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
        private System.Windows.Forms.CheckBox cb_linkedin;
        private System.Windows.Forms.DataGridView dgv_linkedin;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TextBox tb_invite;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox_Invite;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DataGridView dgv_group;
        private System.Windows.Forms.Button btn_Group;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_group_start;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Start;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tb_message;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox c_message;
        private System.Windows.Forms.Button btn_Event;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.TextBox tb_limit;
        private Bunifu.Framework.UI.BunifuImageButton btn_Select;
        private System.Windows.Forms.Button btn_group_delete;
        private System.Windows.Forms.CheckBox cb_message;
        private System.Windows.Forms.CheckBox cb_email;
        private System.Windows.Forms.TextBox tb_search;
        private System.Windows.Forms.CheckBox cb_image;
        private System.Windows.Forms.CheckBox cb_allow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cb_usa;
        private System.Windows.Forms.TextBox tb_title;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cb_1st;
        private Bunifu.Framework.UI.BunifuCustomLabel label_count;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Information;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private Bunifu.Framework.UI.BunifuImageButton btn_Open;
    }
}
