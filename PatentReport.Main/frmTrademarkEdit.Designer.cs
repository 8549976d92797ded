namespace PatentReport.Main
{
    partial class frmTrademarkEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpTRADEMARKDATE = new System.Windows.Forms.DateTimePicker();
            this.dtpCADATE2 = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.cboTRADEMARKTYPE = new System.Windows.Forms.ComboBox();
            this.dtpCADATE1 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEXTENDVALIDITYPERIOD = new System.Windows.Forms.DateTimePicker();
            this.dtpVALIDITYPERIOD = new System.Windows.Forms.DateTimePicker();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cboxISFAMOUS1 = new System.Windows.Forms.CheckBox();
            this.cboxISFAMOUS2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnUpload = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtCACOMPANY2 = new ucTextBox();
            this.txtCACOMPANY1 = new ucTextBox();
            this.txtUNITNAME = new ucTextBox();
            this.txtSORTCODE = new ucTextBox();
            this.txtAPPLICANT = new ucTextBox();
            this.txtTRADEMARKNO = new ucTextBox();
            this.txtTRADEMARKNAME = new ucTextBox();
            this.label35 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpTRADEMARKDATE
            // 
            this.dtpTRADEMARKDATE.Location = new System.Drawing.Point(123, 199);
            this.dtpTRADEMARKDATE.Margin = new System.Windows.Forms.Padding(4);
            this.dtpTRADEMARKDATE.Name = "dtpTRADEMARKDATE";
            this.dtpTRADEMARKDATE.Size = new System.Drawing.Size(261, 25);
            this.dtpTRADEMARKDATE.TabIndex = 12;
            // 
            // dtpCADATE2
            // 
            this.dtpCADATE2.Checked = false;
            this.dtpCADATE2.CustomFormat = " ";
            this.dtpCADATE2.Enabled = false;
            this.dtpCADATE2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCADATE2.Location = new System.Drawing.Point(800, 109);
            this.dtpCADATE2.Margin = new System.Windows.Forms.Padding(4);
            this.dtpCADATE2.Name = "dtpCADATE2";
            this.dtpCADATE2.ShowCheckBox = true;
            this.dtpCADATE2.Size = new System.Drawing.Size(176, 25);
            this.dtpCADATE2.TabIndex = 21;
            this.dtpCADATE2.ValueChanged += new System.EventHandler(this.dtpCADATE2_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(667, 112);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(127, 15);
            this.label9.TabIndex = 20;
            this.label9.Text = "著名商标认定日期";
            // 
            // cboTRADEMARKTYPE
            // 
            this.cboTRADEMARKTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTRADEMARKTYPE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboTRADEMARKTYPE.FormattingEnabled = true;
            this.cboTRADEMARKTYPE.Location = new System.Drawing.Point(123, 228);
            this.cboTRADEMARKTYPE.Margin = new System.Windows.Forms.Padding(4);
            this.cboTRADEMARKTYPE.Name = "cboTRADEMARKTYPE";
            this.cboTRADEMARKTYPE.Size = new System.Drawing.Size(261, 23);
            this.cboTRADEMARKTYPE.TabIndex = 14;
            // 
            // dtpCADATE1
            // 
            this.dtpCADATE1.Checked = false;
            this.dtpCADATE1.CustomFormat = " ";
            this.dtpCADATE1.Enabled = false;
            this.dtpCADATE1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCADATE1.Location = new System.Drawing.Point(800, 49);
            this.dtpCADATE1.Margin = new System.Windows.Forms.Padding(4);
            this.dtpCADATE1.Name = "dtpCADATE1";
            this.dtpCADATE1.ShowCheckBox = true;
            this.dtpCADATE1.Size = new System.Drawing.Size(176, 25);
            this.dtpCADATE1.TabIndex = 17;
            this.dtpCADATE1.ValueChanged += new System.EventHandler(this.dtpCADATE1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(667, 51);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 15);
            this.label6.TabIndex = 16;
            this.label6.Text = "驰名商标认定日期";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(12, 230);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "商标类型";
            // 
            // dtpEXTENDVALIDITYPERIOD
            // 
            this.dtpEXTENDVALIDITYPERIOD.Location = new System.Drawing.Point(613, 199);
            this.dtpEXTENDVALIDITYPERIOD.Margin = new System.Windows.Forms.Padding(4);
            this.dtpEXTENDVALIDITYPERIOD.Name = "dtpEXTENDVALIDITYPERIOD";
            this.dtpEXTENDVALIDITYPERIOD.Size = new System.Drawing.Size(364, 25);
            this.dtpEXTENDVALIDITYPERIOD.TabIndex = 26;
            // 
            // dtpVALIDITYPERIOD
            // 
            this.dtpVALIDITYPERIOD.Location = new System.Drawing.Point(612, 169);
            this.dtpVALIDITYPERIOD.Margin = new System.Windows.Forms.Padding(4);
            this.dtpVALIDITYPERIOD.Name = "dtpVALIDITYPERIOD";
            this.dtpVALIDITYPERIOD.Size = new System.Drawing.Size(364, 25);
            this.dtpVALIDITYPERIOD.TabIndex = 24;
            // 
            // btn_save
            // 
            this.btn_save.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(661, 430);
            this.btn_save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 26);
            this.btn_save.TabIndex = 29;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_clear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_clear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_clear.ForeColor = System.Drawing.Color.White;
            this.btn_clear.Location = new System.Drawing.Point(877, 430);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(4);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(100, 26);
            this.btn_clear.TabIndex = 31;
            this.btn_clear.Text = "取消";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(548, 199);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 15);
            this.label12.TabIndex = 25;
            this.label12.Text = "延展至";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(547, 172);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 15);
            this.label11.TabIndex = 23;
            this.label11.Text = "有效期";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cboxISFAMOUS1
            // 
            this.cboxISFAMOUS1.AutoSize = true;
            this.cboxISFAMOUS1.Location = new System.Drawing.Point(548, 51);
            this.cboxISFAMOUS1.Margin = new System.Windows.Forms.Padding(4);
            this.cboxISFAMOUS1.Name = "cboxISFAMOUS1";
            this.cboxISFAMOUS1.Size = new System.Drawing.Size(89, 19);
            this.cboxISFAMOUS1.TabIndex = 15;
            this.cboxISFAMOUS1.Text = "驰名商标";
            this.cboxISFAMOUS1.UseVisualStyleBackColor = true;
            this.cboxISFAMOUS1.CheckedChanged += new System.EventHandler(this.cboxISFAMOUS1_CheckedChanged);
            // 
            // cboxISFAMOUS2
            // 
            this.cboxISFAMOUS2.AutoSize = true;
            this.cboxISFAMOUS2.Location = new System.Drawing.Point(548, 111);
            this.cboxISFAMOUS2.Margin = new System.Windows.Forms.Padding(4);
            this.cboxISFAMOUS2.Name = "cboxISFAMOUS2";
            this.cboxISFAMOUS2.Size = new System.Drawing.Size(89, 19);
            this.cboxISFAMOUS2.TabIndex = 19;
            this.cboxISFAMOUS2.Text = "著名商标";
            this.cboxISFAMOUS2.UseVisualStyleBackColor = true;
            this.cboxISFAMOUS2.CheckedChanged += new System.EventHandler(this.cboxISFAMOUS2_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 199);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "注册日期";
            // 
            // listView1
            // 
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(16, 260);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(961, 143);
            this.listView1.TabIndex = 28;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(120, 120);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUpload.ForeColor = System.Drawing.Color.White;
            this.btnUpload.Location = new System.Drawing.Point(769, 230);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 26);
            this.btnUpload.TabIndex = 27;
            this.btnUpload.Text = "上传商标";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "注：红色为必填项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "商标名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(12, 82);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 15);
            this.label5.TabIndex = 3;
            this.label5.Text = "注 册 号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(12, 112);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 15);
            this.label7.TabIndex = 5;
            this.label7.Text = "申 请 人";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(12, 142);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 7;
            this.label8.Text = "国际分类号";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(12, 172);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 15);
            this.label10.TabIndex = 9;
            this.label10.Text = "注册单位";
            // 
            // btnCheck
            // 
            this.btnCheck.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.Enabled = false;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Location = new System.Drawing.Point(769, 430);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 26);
            this.btnCheck.TabIndex = 30;
            this.btnCheck.Text = "审核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(879, 230);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.Text = "删除商标";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtCACOMPANY2
            // 
            this.txtCACOMPANY2.Enabled = false;
            this.txtCACOMPANY2.Location = new System.Drawing.Point(548, 139);
            this.txtCACOMPANY2.Margin = new System.Windows.Forms.Padding(4);
            this.txtCACOMPANY2.Name = "txtCACOMPANY2";
            this.txtCACOMPANY2.Size = new System.Drawing.Size(428, 25);
            this.txtCACOMPANY2.TabIndex = 22;
            this.txtCACOMPANY2.WaterText = "著名商标认定机构";
            // 
            // txtCACOMPANY1
            // 
            this.txtCACOMPANY1.Enabled = false;
            this.txtCACOMPANY1.Location = new System.Drawing.Point(548, 79);
            this.txtCACOMPANY1.Margin = new System.Windows.Forms.Padding(4);
            this.txtCACOMPANY1.Name = "txtCACOMPANY1";
            this.txtCACOMPANY1.Size = new System.Drawing.Size(428, 25);
            this.txtCACOMPANY1.TabIndex = 18;
            this.txtCACOMPANY1.WaterText = "驰名商标认定机构";
            // 
            // txtUNITNAME
            // 
            this.txtUNITNAME.Location = new System.Drawing.Point(123, 169);
            this.txtUNITNAME.Margin = new System.Windows.Forms.Padding(4);
            this.txtUNITNAME.Name = "txtUNITNAME";
            this.txtUNITNAME.Size = new System.Drawing.Size(371, 25);
            this.txtUNITNAME.TabIndex = 10;
            this.txtUNITNAME.WaterText = "商标注册单位";
            // 
            // txtSORTCODE
            // 
            this.txtSORTCODE.Location = new System.Drawing.Point(123, 139);
            this.txtSORTCODE.Margin = new System.Windows.Forms.Padding(4);
            this.txtSORTCODE.Name = "txtSORTCODE";
            this.txtSORTCODE.Size = new System.Drawing.Size(371, 25);
            this.txtSORTCODE.TabIndex = 8;
            this.txtSORTCODE.WaterText = "国际分类号";
            // 
            // txtAPPLICANT
            // 
            this.txtAPPLICANT.Location = new System.Drawing.Point(123, 109);
            this.txtAPPLICANT.Margin = new System.Windows.Forms.Padding(4);
            this.txtAPPLICANT.Name = "txtAPPLICANT";
            this.txtAPPLICANT.Size = new System.Drawing.Size(371, 25);
            this.txtAPPLICANT.TabIndex = 6;
            this.txtAPPLICANT.WaterText = "申请人";
            // 
            // txtTRADEMARKNO
            // 
            this.txtTRADEMARKNO.Location = new System.Drawing.Point(123, 79);
            this.txtTRADEMARKNO.Margin = new System.Windows.Forms.Padding(4);
            this.txtTRADEMARKNO.Name = "txtTRADEMARKNO";
            this.txtTRADEMARKNO.Size = new System.Drawing.Size(371, 25);
            this.txtTRADEMARKNO.TabIndex = 4;
            this.txtTRADEMARKNO.WaterText = "商标注册号";
            // 
            // txtTRADEMARKNAME
            // 
            this.txtTRADEMARKNAME.Location = new System.Drawing.Point(123, 49);
            this.txtTRADEMARKNAME.Margin = new System.Windows.Forms.Padding(4);
            this.txtTRADEMARKNAME.Name = "txtTRADEMARKNAME";
            this.txtTRADEMARKNAME.Size = new System.Drawing.Size(371, 25);
            this.txtTRADEMARKNAME.TabIndex = 2;
            this.txtTRADEMARKNAME.WaterText = "商标注册名称";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(388, 436);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(202, 15);
            this.label35.TabIndex = 64;
            this.label35.Text = "注：新建商标请先保存再审核";
            // 
            // frmTrademarkEdit
            // 
            this.AcceptButton = this.btn_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.CancelButton = this.btn_clear;
            this.ClientSize = new System.Drawing.Size(983, 478);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.txtCACOMPANY2);
            this.Controls.Add(this.txtCACOMPANY1);
            this.Controls.Add(this.txtUNITNAME);
            this.Controls.Add(this.txtSORTCODE);
            this.Controls.Add(this.txtAPPLICANT);
            this.Controls.Add(this.txtTRADEMARKNO);
            this.Controls.Add(this.txtTRADEMARKNAME);
            this.Controls.Add(this.cboxISFAMOUS2);
            this.Controls.Add(this.dtpCADATE2);
            this.Controls.Add(this.cboxISFAMOUS1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dtpCADATE1);
            this.Controls.Add(this.dtpTRADEMARKDATE);
            this.Controls.Add(this.dtpEXTENDVALIDITYPERIOD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboTRADEMARKTYPE);
            this.Controls.Add(this.dtpVALIDITYPERIOD);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrademarkEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册商标信息登记";
            this.Load += new System.EventHandler(this.frmTrademarkEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpTRADEMARKDATE;
        private System.Windows.Forms.DateTimePicker dtpCADATE2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboTRADEMARKTYPE;
        private System.Windows.Forms.DateTimePicker dtpCADATE1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEXTENDVALIDITYPERIOD;
        private System.Windows.Forms.DateTimePicker dtpVALIDITYPERIOD;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox cboxISFAMOUS2;
        private System.Windows.Forms.CheckBox cboxISFAMOUS1;
        private ucTextBox txtTRADEMARKNO;
        private ucTextBox txtTRADEMARKNAME;
        private System.Windows.Forms.Label label3;
        private ucTextBox txtAPPLICANT;
        private ucTextBox txtUNITNAME;
        private ucTextBox txtSORTCODE;
        private ucTextBox txtCACOMPANY1;
        private ucTextBox txtCACOMPANY2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label35;
    }
}
