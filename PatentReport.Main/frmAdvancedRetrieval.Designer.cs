namespace PatentReport.Main {
    partial class frmAdvancedRetrieval {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancedRetrieval));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucTcbstatename = new PatentReport.Main.ucTreeComboBox();
            this.cboxLevel = new System.Windows.Forms.CheckBox();
            this.ucTxtCAPTION = new PatentReport.Main.ucTextBox();
            this.ucTxtBULLETINNO = new PatentReport.Main.ucTextBox();
            this.ucTxtAGENCY = new PatentReport.Main.ucTextBox();
            this.ucTxtPRIORITY = new PatentReport.Main.ucTextBox();
            this.ucTxtCOAPPLICANT = new PatentReport.Main.ucTextBox();
            this.ucTxtSUBSORTNO = new PatentReport.Main.ucTextBox();
            this.ucTxtMAINSORTNO = new PatentReport.Main.ucTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.ucTcbTec = new PatentReport.Main.ucTreeComboBox();
            this.ucTcbPro = new PatentReport.Main.ucTreeComboBox();
            this.ucTcbBack = new PatentReport.Main.ucTreeComboBox();
            this.ucTxtINVENTOR = new PatentReport.Main.ucTextBox();
            this.ucTxtAPPLICANT = new PatentReport.Main.ucTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.cboDateType = new System.Windows.Forms.ComboBox();
            this.ucTxtPatentNo = new PatentReport.Main.ucTextBox();
            this.cboPatentType = new System.Windows.Forms.ComboBox();
            this.cboApplyType = new System.Windows.Forms.ComboBox();
            this.ucTxtPatentName = new PatentReport.Main.ucTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ucframeLeft1 = new PatentReport.Main.ucframeLeft();
            this.ucTreeView1 = new PatentReport.Main.ucTreeView();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.ucTcbstatename);
            this.panel1.Controls.Add(this.cboxLevel);
            this.panel1.Controls.Add(this.ucTxtCAPTION);
            this.panel1.Controls.Add(this.ucTxtBULLETINNO);
            this.panel1.Controls.Add(this.ucTxtAGENCY);
            this.panel1.Controls.Add(this.ucTxtPRIORITY);
            this.panel1.Controls.Add(this.ucTxtCOAPPLICANT);
            this.panel1.Controls.Add(this.ucTxtSUBSORTNO);
            this.panel1.Controls.Add(this.ucTxtMAINSORTNO);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.ucTcbTec);
            this.panel1.Controls.Add(this.ucTcbPro);
            this.panel1.Controls.Add(this.ucTcbBack);
            this.panel1.Controls.Add(this.ucTxtINVENTOR);
            this.panel1.Controls.Add(this.ucTxtAPPLICANT);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.dtpEndDate);
            this.panel1.Controls.Add(this.dtpStartDate);
            this.panel1.Controls.Add(this.cboDateType);
            this.panel1.Controls.Add(this.ucTxtPatentNo);
            this.panel1.Controls.Add(this.cboPatentType);
            this.panel1.Controls.Add(this.cboApplyType);
            this.panel1.Controls.Add(this.ucTxtPatentName);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new System.Drawing.Point(533, 8);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(739, 576);
            this.panel1.TabIndex = 2;
            // 
            // ucTcbstatename
            // 
            this.ucTcbstatename.CheckBoxes = true;
            this.ucTcbstatename.ImageList = null;
            this.ucTcbstatename.Location = new System.Drawing.Point(25, 136);
            this.ucTcbstatename.Margin = new System.Windows.Forms.Padding(4);
            this.ucTcbstatename.MaxDropDownItems = 13;
            this.ucTcbstatename.Name = "ucTcbstatename";
            this.ucTcbstatename.SelectedNode = null;
            this.ucTcbstatename.ShowLines = true;
            this.ucTcbstatename.ShowNodeToolTips = false;
            this.ucTcbstatename.ShowPlusMinus = true;
            this.ucTcbstatename.ShowRootLines = true;
            this.ucTcbstatename.Size = new System.Drawing.Size(237, 25);
            this.ucTcbstatename.TabIndex = 89;
            this.ucTcbstatename.TextEnabled = true;
            this.ucTcbstatename.WaterText = "";
            this.ucTcbstatename.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ucTcbstatename_AfterCheck);
            // 
            // cboxLevel
            // 
            this.cboxLevel.AutoSize = true;
            this.cboxLevel.Location = new System.Drawing.Point(24, 70);
            this.cboxLevel.Margin = new System.Windows.Forms.Padding(4);
            this.cboxLevel.Name = "cboxLevel";
            this.cboxLevel.Size = new System.Drawing.Size(119, 19);
            this.cboxLevel.TabIndex = 10;
            this.cboxLevel.Tag = "";
            this.cboxLevel.Text = "包含解密降密";
            this.cboxLevel.UseVisualStyleBackColor = true;
            // 
            // ucTxtCAPTION
            // 
            this.ucTxtCAPTION.Location = new System.Drawing.Point(24, 536);
            this.ucTxtCAPTION.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtCAPTION.Name = "ucTxtCAPTION";
            this.ucTxtCAPTION.Size = new System.Drawing.Size(564, 25);
            this.ucTxtCAPTION.TabIndex = 88;
            this.ucTxtCAPTION.WaterText = "说明";
            // 
            // ucTxtBULLETINNO
            // 
            this.ucTxtBULLETINNO.Location = new System.Drawing.Point(353, 504);
            this.ucTxtBULLETINNO.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtBULLETINNO.Name = "ucTxtBULLETINNO";
            this.ucTxtBULLETINNO.Size = new System.Drawing.Size(235, 25);
            this.ucTxtBULLETINNO.TabIndex = 86;
            this.ucTxtBULLETINNO.WaterText = "公开号";
            // 
            // ucTxtAGENCY
            // 
            this.ucTxtAGENCY.Location = new System.Drawing.Point(24, 505);
            this.ucTxtAGENCY.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtAGENCY.Name = "ucTxtAGENCY";
            this.ucTxtAGENCY.Size = new System.Drawing.Size(235, 25);
            this.ucTxtAGENCY.TabIndex = 85;
            this.ucTxtAGENCY.WaterText = "代理机构";
            // 
            // ucTxtPRIORITY
            // 
            this.ucTxtPRIORITY.Location = new System.Drawing.Point(24, 474);
            this.ucTxtPRIORITY.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtPRIORITY.Name = "ucTxtPRIORITY";
            this.ucTxtPRIORITY.Size = new System.Drawing.Size(564, 25);
            this.ucTxtPRIORITY.TabIndex = 84;
            this.ucTxtPRIORITY.WaterText = "优先权";
            // 
            // ucTxtCOAPPLICANT
            // 
            this.ucTxtCOAPPLICANT.Location = new System.Drawing.Point(24, 442);
            this.ucTxtCOAPPLICANT.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtCOAPPLICANT.Name = "ucTxtCOAPPLICANT";
            this.ucTxtCOAPPLICANT.Size = new System.Drawing.Size(564, 25);
            this.ucTxtCOAPPLICANT.TabIndex = 83;
            this.ucTxtCOAPPLICANT.WaterText = "联合申请人";
            // 
            // ucTxtSUBSORTNO
            // 
            this.ucTxtSUBSORTNO.Location = new System.Drawing.Point(353, 412);
            this.ucTxtSUBSORTNO.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtSUBSORTNO.Name = "ucTxtSUBSORTNO";
            this.ucTxtSUBSORTNO.Size = new System.Drawing.Size(235, 25);
            this.ucTxtSUBSORTNO.TabIndex = 82;
            this.ucTxtSUBSORTNO.WaterText = "副分类号";
            // 
            // ucTxtMAINSORTNO
            // 
            this.ucTxtMAINSORTNO.Location = new System.Drawing.Point(24, 411);
            this.ucTxtMAINSORTNO.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtMAINSORTNO.Name = "ucTxtMAINSORTNO";
            this.ucTxtMAINSORTNO.Size = new System.Drawing.Size(235, 25);
            this.ucTxtMAINSORTNO.TabIndex = 81;
            this.ucTxtMAINSORTNO.WaterText = "主分类号";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.checkBox1);
            this.panel3.Controls.Add(this.checkBox26);
            this.panel3.Controls.Add(this.checkBox21);
            this.panel3.Controls.Add(this.checkBox14);
            this.panel3.Controls.Add(this.checkBox20);
            this.panel3.Location = new System.Drawing.Point(24, 349);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(705, 55);
            this.panel3.TabIndex = 76;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(404, 4);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(119, 19);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Tag = "10080005";
            this.checkBox1.Text = "申请阶段失效";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox26
            // 
            this.checkBox26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox26.AutoSize = true;
            this.checkBox26.Location = new System.Drawing.Point(180, 4);
            this.checkBox26.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(59, 19);
            this.checkBox26.TabIndex = 15;
            this.checkBox26.Tag = "10080003";
            this.checkBox26.Text = "终止";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // checkBox21
            // 
            this.checkBox21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new System.Drawing.Point(283, 4);
            this.checkBox21.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(104, 19);
            this.checkBox21.TabIndex = 10;
            this.checkBox21.Tag = "10080004";
            this.checkBox21.Text = "专利权终止";
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // checkBox14
            // 
            this.checkBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(91, 4);
            this.checkBox14.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(59, 19);
            this.checkBox14.TabIndex = 6;
            this.checkBox14.Tag = "10080002";
            this.checkBox14.Text = "授予";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // checkBox20
            // 
            this.checkBox20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(5, 4);
            this.checkBox20.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(59, 19);
            this.checkBox20.TabIndex = 0;
            this.checkBox20.Tag = "10080001";
            this.checkBox20.Text = "申请";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // ucTcbTec
            // 
            this.ucTcbTec.CheckBoxes = true;
            this.ucTcbTec.ImageList = null;
            this.ucTcbTec.Location = new System.Drawing.Point(24, 256);
            this.ucTcbTec.Margin = new System.Windows.Forms.Padding(4);
            this.ucTcbTec.MaxDropDownItems = 8;
            this.ucTcbTec.Name = "ucTcbTec";
            this.ucTcbTec.SelectedNode = null;
            this.ucTcbTec.ShowLines = true;
            this.ucTcbTec.ShowNodeToolTips = false;
            this.ucTcbTec.ShowPlusMinus = true;
            this.ucTcbTec.ShowRootLines = true;
            this.ucTcbTec.Size = new System.Drawing.Size(239, 25);
            this.ucTcbTec.TabIndex = 80;
            this.ucTcbTec.TextEnabled = true;
            this.ucTcbTec.WaterText = "应用技术领域（技术类）";
            // 
            // ucTcbPro
            // 
            this.ucTcbPro.CheckBoxes = true;
            this.ucTcbPro.ImageList = null;
            this.ucTcbPro.Location = new System.Drawing.Point(351, 256);
            this.ucTcbPro.Margin = new System.Windows.Forms.Padding(4);
            this.ucTcbPro.MaxDropDownItems = 8;
            this.ucTcbPro.Name = "ucTcbPro";
            this.ucTcbPro.SelectedNode = null;
            this.ucTcbPro.ShowLines = true;
            this.ucTcbPro.ShowNodeToolTips = false;
            this.ucTcbPro.ShowPlusMinus = true;
            this.ucTcbPro.ShowRootLines = true;
            this.ucTcbPro.Size = new System.Drawing.Size(239, 25);
            this.ucTcbPro.TabIndex = 79;
            this.ucTcbPro.TextEnabled = true;
            this.ucTcbPro.WaterText = "应用技术领域（产品类）";
            // 
            // ucTcbBack
            // 
            this.ucTcbBack.CheckBoxes = true;
            this.ucTcbBack.ImageList = null;
            this.ucTcbBack.Location = new System.Drawing.Point(24, 224);
            this.ucTcbBack.Margin = new System.Windows.Forms.Padding(4);
            this.ucTcbBack.MaxDropDownItems = 8;
            this.ucTcbBack.Name = "ucTcbBack";
            this.ucTcbBack.SelectedNode = null;
            this.ucTcbBack.ShowLines = true;
            this.ucTcbBack.ShowNodeToolTips = false;
            this.ucTcbBack.ShowPlusMinus = true;
            this.ucTcbBack.ShowRootLines = true;
            this.ucTcbBack.Size = new System.Drawing.Size(239, 25);
            this.ucTcbBack.TabIndex = 78;
            this.ucTcbBack.TextEnabled = true;
            this.ucTcbBack.WaterText = "项目背景";
            // 
            // ucTxtINVENTOR
            // 
            this.ucTxtINVENTOR.Location = new System.Drawing.Point(353, 192);
            this.ucTxtINVENTOR.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtINVENTOR.Name = "ucTxtINVENTOR";
            this.ucTxtINVENTOR.Size = new System.Drawing.Size(235, 25);
            this.ucTxtINVENTOR.TabIndex = 77;
            this.ucTxtINVENTOR.WaterText = "发明人";
            // 
            // ucTxtAPPLICANT
            // 
            this.ucTxtAPPLICANT.Location = new System.Drawing.Point(24, 192);
            this.ucTxtAPPLICANT.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtAPPLICANT.Name = "ucTxtAPPLICANT";
            this.ucTxtAPPLICANT.Size = new System.Drawing.Size(237, 25);
            this.ucTxtAPPLICANT.TabIndex = 76;
            this.ucTxtAPPLICANT.WaterText = "申请人";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(25, 118);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(82, 15);
            this.label20.TabIndex = 74;
            this.label20.Text = "国别组织：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(397, 41);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(22, 15);
            this.label19.TabIndex = 72;
            this.label19.Text = "到";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(201, 41);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(22, 15);
            this.label18.TabIndex = 71;
            this.label18.Text = "从";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(428, 38);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(160, 25);
            this.dtpEndDate.TabIndex = 70;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(228, 38);
            this.dtpStartDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(160, 25);
            this.dtpStartDate.TabIndex = 69;
            // 
            // cboDateType
            // 
            this.cboDateType.ForeColor = System.Drawing.Color.Gray;
            this.cboDateType.FormattingEnabled = true;
            this.cboDateType.Items.AddRange(new object[] {
            "申请日期",
            "授权日期",
            "终止日期"});
            this.cboDateType.Location = new System.Drawing.Point(25, 38);
            this.cboDateType.Margin = new System.Windows.Forms.Padding(4);
            this.cboDateType.Name = "cboDateType";
            this.cboDateType.Size = new System.Drawing.Size(160, 23);
            this.cboDateType.TabIndex = 68;
            this.cboDateType.Text = "日期类型";
            // 
            // ucTxtPatentNo
            // 
            this.ucTxtPatentNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTxtPatentNo.Location = new System.Drawing.Point(597, 38);
            this.ucTxtPatentNo.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtPatentNo.Name = "ucTxtPatentNo";
            this.ucTxtPatentNo.Size = new System.Drawing.Size(132, 25);
            this.ucTxtPatentNo.TabIndex = 67;
            this.ucTxtPatentNo.WaterText = "专利号";
            // 
            // cboPatentType
            // 
            this.cboPatentType.ForeColor = System.Drawing.Color.Gray;
            this.cboPatentType.FormattingEnabled = true;
            this.cboPatentType.Location = new System.Drawing.Point(195, 8);
            this.cboPatentType.Margin = new System.Windows.Forms.Padding(4);
            this.cboPatentType.Name = "cboPatentType";
            this.cboPatentType.Size = new System.Drawing.Size(160, 23);
            this.cboPatentType.TabIndex = 66;
            this.cboPatentType.Text = "专利类型";
            // 
            // cboApplyType
            // 
            this.cboApplyType.ForeColor = System.Drawing.Color.Gray;
            this.cboApplyType.FormattingEnabled = true;
            this.cboApplyType.Location = new System.Drawing.Point(25, 8);
            this.cboApplyType.Margin = new System.Windows.Forms.Padding(4);
            this.cboApplyType.Name = "cboApplyType";
            this.cboApplyType.Size = new System.Drawing.Size(160, 23);
            this.cboApplyType.TabIndex = 65;
            this.cboApplyType.Text = "申请类型";
            // 
            // ucTxtPatentName
            // 
            this.ucTxtPatentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTxtPatentName.Location = new System.Drawing.Point(373, 8);
            this.ucTxtPatentName.Margin = new System.Windows.Forms.Padding(4);
            this.ucTxtPatentName.Name = "ucTxtPatentName";
            this.ucTxtPatentName.Size = new System.Drawing.Size(356, 25);
            this.ucTxtPatentName.TabIndex = 64;
            this.ucTxtPatentName.WaterText = "专利名称";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(25, 330);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 15);
            this.label17.TabIndex = 63;
            this.label17.Text = "法律状态";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(620, 68);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(111, 38);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(501, 68);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(111, 38);
            this.button3.TabIndex = 13;
            this.button3.Text = "重置";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(347, 68);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(147, 38);
            this.button1.TabIndex = 11;
            this.button1.Text = "保存检索式";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 28);
            // 
            // tsmiDel
            // 
            this.tsmiDel.Name = "tsmiDel";
            this.tsmiDel.Size = new System.Drawing.Size(108, 24);
            this.tsmiDel.Text = "删除";
            this.tsmiDel.Click += new System.EventHandler(this.tsmiDel_Click);
            // 
            // ucframeLeft1
            // 
            this.ucframeLeft1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ucframeLeft1.ExpandAll = false;
            this.ucframeLeft1.IsSelectAll = false;
            this.ucframeLeft1.Location = new System.Drawing.Point(8, 8);
            this.ucframeLeft1.Margin = new System.Windows.Forms.Padding(5);
            this.ucframeLeft1.Name = "ucframeLeft1";
            this.ucframeLeft1.Size = new System.Drawing.Size(307, 576);
            this.ucframeLeft1.TabIndex = 3;
            // 
            // ucTreeView1
            // 
            this.ucTreeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ucTreeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.ucTreeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ucTreeView1.FullRowSelect = true;
            this.ucTreeView1.HotTracking = true;
            this.ucTreeView1.ItemHeight = 23;
            this.ucTreeView1.LabelEdit = true;
            this.ucTreeView1.Location = new System.Drawing.Point(327, 8);
            this.ucTreeView1.Margin = new System.Windows.Forms.Padding(4);
            this.ucTreeView1.Name = "ucTreeView1";
            this.ucTreeView1.Size = new System.Drawing.Size(197, 575);
            this.ucTreeView1.TabIndex = 4;
            this.ucTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucTreeView1_AfterSelect);
            // 
            // frmAdvancedRetrieval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 586);
            this.Controls.Add(this.ucframeLeft1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucTreeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAdvancedRetrieval";
            this.Text = "高级检索";
            this.Load += new System.EventHandler(this.frmAdvancedRetrieval_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label17;
        private ucframeLeft ucframeLeft1;
        private ucTreeView ucTreeView1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.ComboBox cboDateType;
        private ucTextBox ucTxtPatentNo;
        private System.Windows.Forms.ComboBox cboPatentType;
        private System.Windows.Forms.ComboBox cboApplyType;
        private ucTextBox ucTxtPatentName;
        private ucTreeComboBox ucTcbBack;
        private ucTextBox ucTxtINVENTOR;
        private ucTextBox ucTxtAPPLICANT;
        private ucTreeComboBox ucTcbTec;
        private ucTreeComboBox ucTcbPro;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox20;
        private ucTextBox ucTxtCAPTION;
        private ucTextBox ucTxtBULLETINNO;
        private ucTextBox ucTxtAGENCY;
        private ucTextBox ucTxtPRIORITY;
        private ucTextBox ucTxtCOAPPLICANT;
        private ucTextBox ucTxtSUBSORTNO;
        private ucTextBox ucTxtMAINSORTNO;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDel;
        private System.Windows.Forms.CheckBox cboxLevel;
        private ucTreeComboBox ucTcbstatename;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
