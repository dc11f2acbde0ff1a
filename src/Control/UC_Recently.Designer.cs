namespace Fresh_Lead_Generator.Control
{
    partial class UC_Recently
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Recently));
            this.cb_linkedin = new System.Windows.Forms.CheckBox();
            this.dgv_linkedin = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImagePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.c_linkedin = new System.Windows.Forms.ComboBox();
            this.btn_Stop = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Save = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Delete = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Start = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_stop1 = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Send = new Bunifu.Framework.UI.BunifuTileButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bunifuCustomLabel12 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.comboBox_Message = new System.Windows.Forms.ComboBox();
            this.txtAttachFile = new System.Windows.Forms.TextBox();
            this.btn_second_stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_second_start = new Bunifu.Framework.UI.BunifuTileButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bunifuCustomLabel1 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.txtAttachFile1 = new System.Windows.Forms.TextBox();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.comboBox_second = new System.Windows.Forms.ComboBox();
            this.cb_days = new System.Windows.Forms.ComboBox();
            this.cb_message = new System.Windows.Forms.CheckBox();
            this.btn_Event = new System.Windows.Forms.Button();
            this.btn_move = new Bunifu.Framework.UI.BunifuFlatButton();
            this.cb_personalization = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new System.Drawing.Point(323, 20);
            this.cb_linkedin.Margin = new System.Windows.Forms.Padding(4);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new System.Drawing.Size(18, 17);
            this.cb_linkedin.TabIndex = 388;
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
            this.Column3,
            this.Column1,
            this.Column6,
            this.Column2,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.Location = new System.Drawing.Point(316, 14);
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
            this.dgv_linkedin.TabIndex = 389;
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
            this.UserName.Width = 150;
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
            this.Column1.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Phone";
            this.Column6.MinimumWidth = 6;
            this.Column6.Name = "Column6";
            this.Column6.Width = 125;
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
            this.Column4.HeaderText = "Reply";
            this.Column4.MinimumWidth = 6;
            this.Column4.Name = "Column4";
            this.Column4.Width = 125;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Account";
            this.Column5.MinimumWidth = 6;
            this.Column5.Name = "Column5";
            this.Column5.Width = 125;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(131, 18);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(47, 43);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 387;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new System.Drawing.Point(20, 38);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(276, 89);
            this.groupBox4.TabIndex = 386;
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
            this.btn_Stop.Location = new System.Drawing.Point(72, 213);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(40, 37);
            this.btn_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Stop.TabIndex = 393;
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
            this.btn_Save.Location = new System.Drawing.Point(127, 213);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(40, 37);
            this.btn_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Save.TabIndex = 392;
            this.btn_Save.TabStop = false;
            this.btn_Save.Zoom = 10;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
            this.btn_Delete.ImageActive = null;
            this.btn_Delete.Location = new System.Drawing.Point(187, 213);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(40, 37);
            this.btn_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Delete.TabIndex = 391;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Zoom = 10;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.BackColor = System.Drawing.Color.Transparent;
            this.btn_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Start.Image")));
            this.btn_Start.ImageActive = null;
            this.btn_Start.Location = new System.Drawing.Point(72, 213);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(40, 37);
            this.btn_Start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 390;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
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
            this.btn_stop1.Location = new System.Drawing.Point(100, 414);
            this.btn_stop1.Margin = new System.Windows.Forms.Padding(5);
            this.btn_stop1.Name = "btn_stop1";
            this.btn_stop1.Size = new System.Drawing.Size(107, 98);
            this.btn_stop1.TabIndex = 417;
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
            this.btn_Send.Location = new System.Drawing.Point(100, 414);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(107, 98);
            this.btn_Send.TabIndex = 416;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bunifuCustomLabel12);
            this.groupBox2.Controls.Add(this.comboBox_Message);
            this.groupBox2.Controls.Add(this.txtAttachFile);
            this.groupBox2.Location = new System.Drawing.Point(20, 324);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(276, 81);
            this.groupBox2.TabIndex = 414;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Message";
            // 
            // bunifuCustomLabel12
            // 
            this.bunifuCustomLabel12.AutoSize = true;
            this.bunifuCustomLabel12.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel12.ForeColor = System.Drawing.Color.Black;
            this.bunifuCustomLabel12.Location = new System.Drawing.Point(8, 59);
            this.bunifuCustomLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel12.Name = "bunifuCustomLabel12";
            this.bunifuCustomLabel12.Size = new System.Drawing.Size(100, 20);
            this.bunifuCustomLabel12.TabIndex = 556;
            this.bunifuCustomLabel12.Text = "Attach a link";
            // 
            // comboBox_Message
            // 
            this.comboBox_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Message.FormattingEnabled = true;
            this.comboBox_Message.Location = new System.Drawing.Point(20, 23);
            this.comboBox_Message.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Message.Name = "comboBox_Message";
            this.comboBox_Message.Size = new System.Drawing.Size(248, 28);
            this.comboBox_Message.TabIndex = 63;
            // 
            // txtAttachFile
            // 
            this.txtAttachFile.Location = new System.Drawing.Point(115, 59);
            this.txtAttachFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtAttachFile.Name = "txtAttachFile";
            this.txtAttachFile.Size = new System.Drawing.Size(153, 22);
            this.txtAttachFile.TabIndex = 557;
            // 
            // btn_second_stop
            // 
            this.btn_second_stop.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_second_stop.color = System.Drawing.Color.SeaGreen;
            this.btn_second_stop.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_second_stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_second_stop.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_second_stop.ForeColor = System.Drawing.Color.White;
            this.btn_second_stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_second_stop.Image")));
            this.btn_second_stop.ImagePosition = 8;
            this.btn_second_stop.ImageZoom = 50;
            this.btn_second_stop.LabelPosition = 33;
            this.btn_second_stop.LabelText = "Stop";
            this.btn_second_stop.Location = new System.Drawing.Point(100, 660);
            this.btn_second_stop.Margin = new System.Windows.Forms.Padding(5);
            this.btn_second_stop.Name = "btn_second_stop";
            this.btn_second_stop.Size = new System.Drawing.Size(107, 98);
            this.btn_second_stop.TabIndex = 422;
            this.btn_second_stop.Visible = false;
            this.btn_second_stop.Click += new System.EventHandler(this.btn_second_stop_Click);
            // 
            // btn_second_start
            // 
            this.btn_second_start.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_second_start.color = System.Drawing.Color.SeaGreen;
            this.btn_second_start.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_second_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_second_start.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_second_start.ForeColor = System.Drawing.Color.White;
            this.btn_second_start.Image = ((System.Drawing.Image)(resources.GetObject("btn_second_start.Image")));
            this.btn_second_start.ImagePosition = 8;
            this.btn_second_start.ImageZoom = 50;
            this.btn_second_start.LabelPosition = 33;
            this.btn_second_start.LabelText = "Message";
            this.btn_second_start.Location = new System.Drawing.Point(100, 660);
            this.btn_second_start.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_second_start.Name = "btn_second_start";
            this.btn_second_start.Size = new System.Drawing.Size(107, 98);
            this.btn_second_start.TabIndex = 421;
            this.btn_second_start.Click += new System.EventHandler(this.btn_second_start_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bunifuCustomLabel1);
            this.groupBox1.Controls.Add(this.txtAttachFile1);
            this.groupBox1.Controls.Add(this.comboBox_type);
            this.groupBox1.Controls.Add(this.comboBox_second);
            this.groupBox1.Location = new System.Drawing.Point(20, 511);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(276, 140);
            this.groupBox1.TabIndex = 419;
            this.groupBox1.TabStop = false;
            // 
            // bunifuCustomLabel1
            // 
            this.bunifuCustomLabel1.AutoSize = true;
            this.bunifuCustomLabel1.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel1.ForeColor = System.Drawing.Color.Black;
            this.bunifuCustomLabel1.Location = new System.Drawing.Point(0, 116);
            this.bunifuCustomLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bunifuCustomLabel1.Name = "bunifuCustomLabel1";
            this.bunifuCustomLabel1.Size = new System.Drawing.Size(100, 20);
            this.bunifuCustomLabel1.TabIndex = 558;
            this.bunifuCustomLabel1.Text = "Attach a link";
            // 
            // txtAttachFile1
            // 
            this.txtAttachFile1.Location = new System.Drawing.Point(107, 116);
            this.txtAttachFile1.Margin = new System.Windows.Forms.Padding(4);
            this.txtAttachFile1.Name = "txtAttachFile1";
            this.txtAttachFile1.Size = new System.Drawing.Size(153, 22);
            this.txtAttachFile1.TabIndex = 559;
            // 
            // comboBox_type
            // 
            this.comboBox_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "Second Message",
            "Third Message",
            "Fourth Message"});
            this.comboBox_type.Location = new System.Drawing.Point(12, 74);
            this.comboBox_type.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(248, 28);
            this.comboBox_type.TabIndex = 64;
            this.comboBox_type.Text = "Second Message";
            // 
            // comboBox_second
            // 
            this.comboBox_second.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_second.FormattingEnabled = true;
            this.comboBox_second.Location = new System.Drawing.Point(12, 31);
            this.comboBox_second.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_second.Name = "comboBox_second";
            this.comboBox_second.Size = new System.Drawing.Size(248, 28);
            this.comboBox_second.TabIndex = 63;
            // 
            // cb_days
            // 
            this.cb_days.FormattingEnabled = true;
            this.cb_days.Items.AddRange(new object[] {
            "1 day ago",
            "2 days ago",
            "3 days ago",
            "4 days ago",
            "5 days ago",
            "6 days ago",
            "1 week ago",
            "2 weeks ago",
            "3 weeks ago",
            "4 weeks ago",
            "1 month ago",
            "2 months ago",
            "3 months ago"});
            this.cb_days.Location = new System.Drawing.Point(20, 158);
            this.cb_days.Margin = new System.Windows.Forms.Padding(4);
            this.cb_days.Name = "cb_days";
            this.cb_days.Size = new System.Drawing.Size(120, 24);
            this.cb_days.TabIndex = 423;
            this.cb_days.Text = "1 day ago";
            // 
            // cb_message
            // 
            this.cb_message.AutoSize = true;
            this.cb_message.Location = new System.Drawing.Point(152, 145);
            this.cb_message.Margin = new System.Windows.Forms.Padding(4);
            this.cb_message.Name = "cb_message";
            this.cb_message.Size = new System.Drawing.Size(121, 20);
            this.cb_message.TabIndex = 424;
            this.cb_message.Text = "Send Message";
            this.cb_message.UseVisualStyleBackColor = true;
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new System.Drawing.Point(0, 764);
            this.btn_Event.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new System.Drawing.Size(13, 15);
            this.btn_Event.TabIndex = 425;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // btn_move
            // 
            this.btn_move.AccessibleDescription = "";
            this.btn_move.Activecolor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.btn_move.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.btn_move.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(188)))));
            this.btn_move.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_move.BorderRadius = 3;
            this.btn_move.ButtonText = "Move to Manage";
            this.btn_move.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_move.DisabledColor = System.Drawing.Color.Gray;
            this.btn_move.Iconcolor = System.Drawing.Color.Transparent;
            this.btn_move.Iconimage = ((System.Drawing.Image)(resources.GetObject("btn_move.Iconimage")));
            this.btn_move.Iconimage_right = null;
            this.btn_move.Iconimage_right_Selected = null;
            this.btn_move.Iconimage_Selected = null;
            this.btn_move.IconMarginLeft = 0;
            this.btn_move.IconMarginRight = 0;
            this.btn_move.IconRightVisible = true;
            this.btn_move.IconRightZoom = 0D;
            this.btn_move.IconVisible = true;
            this.btn_move.IconZoom = 50D;
            this.btn_move.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_move.IsTab = false;
            this.btn_move.Location = new System.Drawing.Point(53, 278);
            this.btn_move.Margin = new System.Windows.Forms.Padding(5);
            this.btn_move.Name = "btn_move";
            this.btn_move.Normalcolor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(188)))));
            this.btn_move.OnHovercolor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.btn_move.OnHoverTextColor = System.Drawing.Color.White;
            this.btn_move.selected = false;
            this.btn_move.Size = new System.Drawing.Size(192, 37);
            this.btn_move.TabIndex = 426;
            this.btn_move.Text = "Move to Manage";
            this.btn_move.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_move.Textcolor = System.Drawing.Color.White;
            this.btn_move.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_move.Click += new System.EventHandler(this.btn_move_Click);
            // 
            // cb_personalization
            // 
            this.cb_personalization.AutoSize = true;
            this.cb_personalization.BackColor = System.Drawing.Color.Transparent;
            this.cb_personalization.Location = new System.Drawing.Point(152, 174);
            this.cb_personalization.Margin = new System.Windows.Forms.Padding(4);
            this.cb_personalization.Name = "cb_personalization";
            this.cb_personalization.Size = new System.Drawing.Size(141, 20);
            this.cb_personalization.TabIndex = 448;
            this.cb_personalization.Text = "No personalization";
            this.cb_personalization.UseVisualStyleBackColor = false;
            // 
            // UC_Recently
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_personalization);
            this.Controls.Add(this.btn_move);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.cb_message);
            this.Controls.Add(this.cb_days);
            this.Controls.Add(this.btn_second_stop);
            this.Controls.Add(this.btn_second_start);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_stop1);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Recently";
            this.Size = new System.Drawing.Size(1413, 779);
            this.Load += new System.EventHandler(this.UC_Recently_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox cb_linkedin;
        private System.Windows.Forms.DataGridView dgv_linkedin;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox c_linkedin;
        private Bunifu.Framework.UI.BunifuImageButton btn_Stop;
        private Bunifu.Framework.UI.BunifuImageButton btn_Save;
        private Bunifu.Framework.UI.BunifuImageButton btn_Delete;
        private Bunifu.Framework.UI.BunifuImageButton btn_Start;
        private Bunifu.Framework.UI.BunifuTileButton btn_stop1;
        private Bunifu.Framework.UI.BunifuTileButton btn_Send;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox_Message;
        private Bunifu.Framework.UI.BunifuTileButton btn_second_stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_second_start;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox comboBox_second;
        private System.Windows.Forms.ComboBox cb_days;
        private System.Windows.Forms.CheckBox cb_message;
        private System.Windows.Forms.Button btn_Event;
        private Bunifu.Framework.UI.BunifuFlatButton btn_move;
        public System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.CheckBox cb_personalization;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel12;
        private System.Windows.Forms.TextBox txtAttachFile;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel1;
        private System.Windows.Forms.TextBox txtAttachFile1;
    }
}
