namespace PatentReport.Main
{
    partial class frmLaw
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLaw));
            this.label2 = new System.Windows.Forms.Label();
            this.dtpAPPLICATIONDATE = new System.Windows.Forms.DateTimePicker();
            this.btn_add_pct = new System.Windows.Forms.Button();
            this.btn_del_pct = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.编号 = new System.Windows.Forms.ColumnHeader();
            this.申请进入国家 = new System.Windows.Forms.ColumnHeader();
            this.申请号 = new System.Windows.Forms.ColumnHeader();
            this.申请日期 = new System.Windows.Forms.ColumnHeader();
            this.授权号 = new System.Windows.Forms.ColumnHeader();
            this.授权日期 = new System.Windows.Forms.ColumnHeader();
            this.当前状态 = new System.Windows.Forms.ColumnHeader();
            this.cboPCTLawStatus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpChangeDate = new System.Windows.Forms.DateTimePicker();
            this.cboLawStatus = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnLawModify = new System.Windows.Forms.Button();
            this.btnLawdelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lvLaw = new System.Windows.Forms.ListView();
            this.序号 = new System.Windows.Forms.ColumnHeader();
            this.法律状态 = new System.Windows.Forms.ColumnHeader();
            this.变更日期 = new System.Windows.Forms.ColumnHeader();
            this.变更说明 = new System.Windows.Forms.ColumnHeader();
            this.txtDescription = new ucTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.cboStatement = new ucTreeComboBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.txtOAGENCYNAME = new ucTextBox();
            this.txtAPPLICATIONNUMBER = new ucTextBox();
            this.txtACCREDITNO = new ucTextBox();
            this.txtApplyNo = new ucTextBox();
            this.dtpACCREDITDATE = new ucDate();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(222, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "在先申请日";
            // 
            // dtpAPPLICATIONDATE
            // 
            this.dtpAPPLICATIONDATE.Location = new System.Drawing.Point(293, 25);
            this.dtpAPPLICATIONDATE.Name = "dtpAPPLICATIONDATE";
            this.dtpAPPLICATIONDATE.Size = new System.Drawing.Size(176, 21);
            this.dtpAPPLICATIONDATE.TabIndex = 2;
            // 
            // btn_add_pct
            // 
            this.btn_add_pct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_add_pct.BackgroundImage")));
            this.btn_add_pct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_add_pct.FlatAppearance.BorderSize = 0;
            this.btn_add_pct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_add_pct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add_pct.ForeColor = System.Drawing.Color.White;
            this.btn_add_pct.Location = new System.Drawing.Point(503, 90);
            this.btn_add_pct.Name = "btn_add_pct";
            this.btn_add_pct.Size = new System.Drawing.Size(64, 21);
            this.btn_add_pct.TabIndex = 7;
            this.btn_add_pct.Text = "新增";
            this.btn_add_pct.UseVisualStyleBackColor = true;
            this.btn_add_pct.Click += new System.EventHandler(this.btn_add_pct_Click);
            // 
            // btn_del_pct
            // 
            this.btn_del_pct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_del_pct.BackgroundImage")));
            this.btn_del_pct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_del_pct.FlatAppearance.BorderSize = 0;
            this.btn_del_pct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_del_pct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_del_pct.ForeColor = System.Drawing.Color.White;
            this.btn_del_pct.Location = new System.Drawing.Point(643, 90);
            this.btn_del_pct.Name = "btn_del_pct";
            this.btn_del_pct.Size = new System.Drawing.Size(64, 21);
            this.btn_del_pct.TabIndex = 8;
            this.btn_del_pct.Text = "删除";
            this.btn_del_pct.UseVisualStyleBackColor = true;
            this.btn_del_pct.Click += new System.EventHandler(this.btn_del_pct_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(222, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "授  权  日";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.编号,
            this.申请进入国家,
            this.申请号,
            this.申请日期,
            this.授权号,
            this.授权日期,
            this.当前状态});
            this.listView1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(18, 129);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(696, 239);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // 编号
            // 
            this.编号.Text = "编号";
            // 
            // 申请进入国家
            // 
            this.申请进入国家.Text = "申请进入国家";
            this.申请进入国家.Width = 118;
            // 
            // 申请号
            // 
            this.申请号.Text = "申请号";
            this.申请号.Width = 91;
            // 
            // 申请日期
            // 
            this.申请日期.Text = "申请日期";
            this.申请日期.Width = 100;
            // 
            // 授权号
            // 
            this.授权号.Text = "授权号";
            this.授权号.Width = 100;
            // 
            // 授权日期
            // 
            this.授权日期.Text = "授权日期";
            this.授权日期.Width = 100;
            // 
            // 当前状态
            // 
            this.当前状态.Text = "当前状态";
            this.当前状态.Width = 120;
            // 
            // cboPCTLawStatus
            // 
            this.cboPCTLawStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPCTLawStatus.ForeColor = System.Drawing.Color.Gray;
            this.cboPCTLawStatus.FormattingEnabled = true;
            this.cboPCTLawStatus.Location = new System.Drawing.Point(506, 57);
            this.cboPCTLawStatus.Name = "cboPCTLawStatus";
            this.cboPCTLawStatus.Size = new System.Drawing.Size(201, 20);
            this.cboPCTLawStatus.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "变更日期";
            // 
            // dtpChangeDate
            // 
            this.dtpChangeDate.Location = new System.Drawing.Point(286, 29);
            this.dtpChangeDate.Name = "dtpChangeDate";
            this.dtpChangeDate.Size = new System.Drawing.Size(200, 21);
            this.dtpChangeDate.TabIndex = 2;
            // 
            // cboLawStatus
            // 
            this.cboLawStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cboLawStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLawStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboLawStatus.ForeColor = System.Drawing.Color.Gray;
            this.cboLawStatus.FormattingEnabled = true;
            this.cboLawStatus.Location = new System.Drawing.Point(18, 28);
            this.cboLawStatus.Name = "cboLawStatus";
            this.cboLawStatus.Size = new System.Drawing.Size(201, 20);
            this.cboLawStatus.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // btnLawModify
            // 
            this.btnLawModify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLawModify.BackgroundImage")));
            this.btnLawModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLawModify.FlatAppearance.BorderSize = 0;
            this.btnLawModify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLawModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLawModify.ForeColor = System.Drawing.Color.White;
            this.btnLawModify.Location = new System.Drawing.Point(552, 94);
            this.btnLawModify.Name = "btnLawModify";
            this.btnLawModify.Size = new System.Drawing.Size(75, 21);
            this.btnLawModify.TabIndex = 5;
            this.btnLawModify.Text = "修改";
            this.btnLawModify.UseVisualStyleBackColor = true;
            this.btnLawModify.Click += new System.EventHandler(this.btnLawModify_Click);
            // 
            // btnLawdelete
            // 
            this.btnLawdelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLawdelete.BackgroundImage")));
            this.btnLawdelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLawdelete.FlatAppearance.BorderSize = 0;
            this.btnLawdelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLawdelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLawdelete.ForeColor = System.Drawing.Color.White;
            this.btnLawdelete.Location = new System.Drawing.Point(633, 94);
            this.btnLawdelete.Name = "btnLawdelete";
            this.btnLawdelete.Size = new System.Drawing.Size(75, 21);
            this.btnLawdelete.TabIndex = 6;
            this.btnLawdelete.Text = "删除";
            this.btnLawdelete.UseVisualStyleBackColor = true;
            this.btnLawdelete.Click += new System.EventHandler(this.btnLawdelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(471, 94);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 21);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "新增";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(743, 403);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.tabPage1.Controls.Add(this.lvLaw);
            this.tabPage1.Controls.Add(this.cboLawStatus);
            this.tabPage1.Controls.Add(this.txtDescription);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.dtpChangeDate);
            this.tabPage1.Controls.Add(this.btnLawdelete);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnLawModify);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(735, 377);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "普通专利法律状态";
            // 
            // lvLaw
            // 
            this.lvLaw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.序号,
            this.法律状态,
            this.变更日期,
            this.变更说明});
            this.lvLaw.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvLaw.FullRowSelect = true;
            this.lvLaw.Location = new System.Drawing.Point(18, 127);
            this.lvLaw.Name = "lvLaw";
            this.lvLaw.Size = new System.Drawing.Size(690, 244);
            this.lvLaw.TabIndex = 8;
            this.lvLaw.UseCompatibleStateImageBehavior = false;
            this.lvLaw.View = System.Windows.Forms.View.Details;
            this.lvLaw.SelectedIndexChanged += new System.EventHandler(this.lvLaw_SelectedIndexChanged);
            // 
            // 序号
            // 
            this.序号.Text = "序号";
            // 
            // 法律状态
            // 
            this.法律状态.Text = "法律状态";
            this.法律状态.Width = 106;
            // 
            // 变更日期
            // 
            this.变更日期.Text = "变更日期";
            this.变更日期.Width = 119;
            // 
            // 变更说明
            // 
            this.变更说明.Text = "变更说明";
            this.变更说明.Width = 377;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(18, 53);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(690, 35);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.WaterText = "变更说明";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.tabPage2.Controls.Add(this.dtpACCREDITDATE);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.cboStatement);
            this.tabPage2.Controls.Add(this.btnModify);
            this.tabPage2.Controls.Add(this.btn_add_pct);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.btn_del_pct);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.dtpAPPLICATIONDATE);
            this.tabPage2.Controls.Add(this.txtOAGENCYNAME);
            this.tabPage2.Controls.Add(this.txtAPPLICATIONNUMBER);
            this.tabPage2.Controls.Add(this.txtACCREDITNO);
            this.tabPage2.Controls.Add(this.listView1);
            this.tabPage2.Controls.Add(this.cboPCTLawStatus);
            this.tabPage2.Controls.Add(this.txtApplyNo);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(735, 377);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PCT专利法律状态";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "国别";
            // 
            // cboStatement
            // 
            this.cboStatement.CheckBoxes = false;
            this.cboStatement.ImageList = null;
            this.cboStatement.Location = new System.Drawing.Point(53, 57);
            this.cboStatement.MaxDropDownItems = 8;
            this.cboStatement.Name = "cboStatement";
            this.cboStatement.SelectedNode = null;
            this.cboStatement.ShowLines = true;
            this.cboStatement.ShowNodeToolTips = false;
            this.cboStatement.ShowPlusMinus = true;
            this.cboStatement.ShowRootLines = true;
            this.cboStatement.Size = new System.Drawing.Size(162, 21);
            this.cboStatement.TabIndex = 11;
            this.cboStatement.TextEnabled = true;
            this.cboStatement.WaterText = "";
            // 
            // btnModify
            // 
            this.btnModify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModify.BackgroundImage")));
            this.btnModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnModify.FlatAppearance.BorderSize = 0;
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify.ForeColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(573, 90);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(64, 21);
            this.btnModify.TabIndex = 10;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // txtOAGENCYNAME
            // 
            this.txtOAGENCYNAME.Location = new System.Drawing.Point(20, 25);
            this.txtOAGENCYNAME.Name = "txtOAGENCYNAME";
            this.txtOAGENCYNAME.Size = new System.Drawing.Size(195, 21);
            this.txtOAGENCYNAME.TabIndex = 0;
            this.txtOAGENCYNAME.WaterText = "原受理机构名称";
            // 
            // txtAPPLICATIONNUMBER
            // 
            this.txtAPPLICATIONNUMBER.Location = new System.Drawing.Point(506, 25);
            this.txtAPPLICATIONNUMBER.Name = "txtAPPLICATIONNUMBER";
            this.txtAPPLICATIONNUMBER.Size = new System.Drawing.Size(201, 21);
            this.txtAPPLICATIONNUMBER.TabIndex = 3;
            this.txtAPPLICATIONNUMBER.WaterText = "在先申请号";
            // 
            // txtACCREDITNO
            // 
            this.txtACCREDITNO.Location = new System.Drawing.Point(20, 90);
            this.txtACCREDITNO.Name = "txtACCREDITNO";
            this.txtACCREDITNO.Size = new System.Drawing.Size(195, 21);
            this.txtACCREDITNO.TabIndex = 2;
            this.txtACCREDITNO.WaterText = "授权号";
            // 
            // txtApplyNo
            // 
            this.txtApplyNo.Location = new System.Drawing.Point(293, 57);
            this.txtApplyNo.Name = "txtApplyNo";
            this.txtApplyNo.Size = new System.Drawing.Size(176, 21);
            this.txtApplyNo.TabIndex = 3;
            this.txtApplyNo.WaterText = "申请号";
            // 
            // dtpACCREDITDATE
            // 
            this.dtpACCREDITDATE.Location = new System.Drawing.Point(293, 90);
            this.dtpACCREDITDATE.Name = "dtpACCREDITDATE";
            this.dtpACCREDITDATE.Size = new System.Drawing.Size(176, 21);
            this.dtpACCREDITDATE.TabIndex = 13;
            // 
            // frmLaw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(743, 403);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmLaw";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "法律状态";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLaw_FormClosed);
            this.Load += new System.EventHandler(this.frmLaw_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ucTextBox txtDescription;
        private System.Windows.Forms.ComboBox cboLawStatus;
        private System.Windows.Forms.DateTimePicker dtpChangeDate;
        private System.Windows.Forms.Label label1;
        private ucTextBox txtAPPLICATIONNUMBER;
        private ucTextBox txtOAGENCYNAME;
        private ucTextBox txtApplyNo;
        private System.Windows.Forms.ComboBox cboPCTLawStatus;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpAPPLICATIONDATE;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColumnHeader 编号;
        private System.Windows.Forms.ColumnHeader 申请进入国家;
        private System.Windows.Forms.ColumnHeader 申请号;
        private System.Windows.Forms.ColumnHeader 申请日期;
        private System.Windows.Forms.ColumnHeader 授权号;
        private System.Windows.Forms.ColumnHeader 授权日期;
        private System.Windows.Forms.ColumnHeader 当前状态;
        private System.Windows.Forms.Label label4;
        private ucTextBox txtACCREDITNO;
        private System.Windows.Forms.Button btn_add_pct;
        private System.Windows.Forms.Button btn_del_pct;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLawdelete;
        private System.Windows.Forms.Button btnLawModify;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.ListView lvLaw;
        private System.Windows.Forms.ColumnHeader 序号;
        private System.Windows.Forms.ColumnHeader 法律状态;
        private System.Windows.Forms.ColumnHeader 变更日期;
        private System.Windows.Forms.ColumnHeader 变更说明;
        private ucTreeComboBox cboStatement;
        private System.Windows.Forms.Label label3;
        private ucDate dtpACCREDITDATE;
    }
}
