namespace PatentReport.Main
{
    partial class frmPatentEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPATENTNAME = new ucTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPATENTNO = new ucTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpAPPLYDATE = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cboAPPLYTYPE = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboPATENTTYPE = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uctcbSTATENAME = new ucTreeComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboLEGALSTATUS = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAPPLICANT = new ucTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtINVENTOR = new ucTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCOAPPLICANT = new ucTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAGENCY = new ucTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMAINSORTNO = new ucTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSUBSORTNO = new ucTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPRIORITY = new ucTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBULLETINNO = new ucTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboPLEVEL = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCAPTION = new ucTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.uctcbPROJECTBACKGROUND = new ucTreeComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPROJECTDEPARTMENT = new ucTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPROJECTNAME = new ucTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPROJECTNO = new ucTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.uctcbAPPTECHNOLOGY = new ucTreeComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.uctcbAPPPRODUCT = new ucTreeComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPRODUCTNAME = new ucTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtAPPCHILDCLASSNAME = new ucTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCOMPONENT = new ucTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtCUSTOMIZEDDATA = new ucTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtoldSummary = new ucTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btn_upload = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "注：红色为必填项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "专利名称";
            // 
            // txtPATENTNAME
            // 
            this.txtPATENTNAME.Location = new System.Drawing.Point(130, 36);
            this.txtPATENTNAME.Name = "txtPATENTNAME";
            this.txtPATENTNAME.Size = new System.Drawing.Size(740, 21);
            this.txtPATENTNAME.TabIndex = 2;
            this.txtPATENTNAME.WaterText = "专利名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 67);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "专利号";
            // 
            // txtPATENTNO
            // 
            this.txtPATENTNO.Location = new System.Drawing.Point(130, 63);
            this.txtPATENTNO.Name = "txtPATENTNO";
            this.txtPATENTNO.Size = new System.Drawing.Size(300, 21);
            this.txtPATENTNO.TabIndex = 4;
            this.txtPATENTNO.WaterText = "专利号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(450, 67);
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            this.label4.Text = "申请日期";
            // 
            // dtpAPPLYDATE
            // 
            this.dtpAPPLYDATE.Location = new System.Drawing.Point(570, 63);
            this.dtpAPPLYDATE.Name = "dtpAPPLYDATE";
            this.dtpAPPLYDATE.Size = new System.Drawing.Size(300, 21);
            this.dtpAPPLYDATE.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(16, 94);
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "申请类型";
            // 
            // cboAPPLYTYPE
            // 
            this.cboAPPLYTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAPPLYTYPE.FormattingEnabled = true;
            this.cboAPPLYTYPE.Location = new System.Drawing.Point(130, 90);
            this.cboAPPLYTYPE.Name = "cboAPPLYTYPE";
            this.cboAPPLYTYPE.Size = new System.Drawing.Size(300, 20);
            this.cboAPPLYTYPE.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(450, 94);
            this.label6.Name = "label6";
            this.label6.TabIndex = 9;
            this.label6.Text = "专利类型";
            // 
            // cboPATENTTYPE
            // 
            this.cboPATENTTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPATENTTYPE.FormattingEnabled = true;
            this.cboPATENTTYPE.Location = new System.Drawing.Point(570, 90);
            this.cboPATENTTYPE.Name = "cboPATENTTYPE";
            this.cboPATENTTYPE.Size = new System.Drawing.Size(300, 20);
            this.cboPATENTTYPE.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 121);
            this.label7.Name = "label7";
            this.label7.TabIndex = 11;
            this.label7.Text = "国别组织";
            // 
            // uctcbSTATENAME
            // 
            this.uctcbSTATENAME.CheckBoxes = false;
            this.uctcbSTATENAME.MaxDropDownItems = 15;
            this.uctcbSTATENAME.Location = new System.Drawing.Point(130, 117);
            this.uctcbSTATENAME.Name = "uctcbSTATENAME";
            this.uctcbSTATENAME.Size = new System.Drawing.Size(300, 21);
            this.uctcbSTATENAME.TabIndex = 12;
            this.uctcbSTATENAME.WaterText = "国别组织";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(450, 121);
            this.label8.Name = "label8";
            this.label8.TabIndex = 13;
            this.label8.Text = "法律状态";
            // 
            // cboLEGALSTATUS
            // 
            this.cboLEGALSTATUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLEGALSTATUS.FormattingEnabled = true;
            this.cboLEGALSTATUS.Enabled = false;
            this.cboLEGALSTATUS.Location = new System.Drawing.Point(570, 117);
            this.cboLEGALSTATUS.Name = "cboLEGALSTATUS";
            this.cboLEGALSTATUS.Size = new System.Drawing.Size(300, 20);
            this.cboLEGALSTATUS.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(16, 148);
            this.label9.Name = "label9";
            this.label9.TabIndex = 15;
            this.label9.Text = "申请(专利权)人";
            // 
            // txtAPPLICANT
            // 
            this.txtAPPLICANT.Location = new System.Drawing.Point(130, 144);
            this.txtAPPLICANT.Name = "txtAPPLICANT";
            this.txtAPPLICANT.Size = new System.Drawing.Size(300, 21);
            this.txtAPPLICANT.TabIndex = 16;
            this.txtAPPLICANT.WaterText = "申请(专利权)人";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(450, 148);
            this.label10.Name = "label10";
            this.label10.TabIndex = 17;
            this.label10.Text = "发明人";
            // 
            // txtINVENTOR
            // 
            this.txtINVENTOR.Location = new System.Drawing.Point(570, 144);
            this.txtINVENTOR.Name = "txtINVENTOR";
            this.txtINVENTOR.Size = new System.Drawing.Size(300, 21);
            this.txtINVENTOR.TabIndex = 18;
            this.txtINVENTOR.WaterText = "发明人";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 175);
            this.label11.Name = "label11";
            this.label11.TabIndex = 19;
            this.label11.Text = "联合申请人";
            // 
            // txtCOAPPLICANT
            // 
            this.txtCOAPPLICANT.Location = new System.Drawing.Point(130, 171);
            this.txtCOAPPLICANT.Name = "txtCOAPPLICANT";
            this.txtCOAPPLICANT.Size = new System.Drawing.Size(300, 21);
            this.txtCOAPPLICANT.TabIndex = 20;
            this.txtCOAPPLICANT.WaterText = "联合申请人";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(450, 175);
            this.label12.Name = "label12";
            this.label12.TabIndex = 21;
            this.label12.Text = "代理机构";
            // 
            // txtAGENCY
            // 
            this.txtAGENCY.Location = new System.Drawing.Point(570, 171);
            this.txtAGENCY.Name = "txtAGENCY";
            this.txtAGENCY.Size = new System.Drawing.Size(300, 21);
            this.txtAGENCY.TabIndex = 22;
            this.txtAGENCY.WaterText = "代理机构";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 202);
            this.label13.Name = "label13";
            this.label13.TabIndex = 23;
            this.label13.Text = "主分类号";
            // 
            // txtMAINSORTNO
            // 
            this.txtMAINSORTNO.Location = new System.Drawing.Point(130, 198);
            this.txtMAINSORTNO.Name = "txtMAINSORTNO";
            this.txtMAINSORTNO.Size = new System.Drawing.Size(300, 21);
            this.txtMAINSORTNO.TabIndex = 24;
            this.txtMAINSORTNO.WaterText = "主分类号";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(450, 202);
            this.label14.Name = "label14";
            this.label14.TabIndex = 25;
            this.label14.Text = "副分类号";
            // 
            // txtSUBSORTNO
            // 
            this.txtSUBSORTNO.Location = new System.Drawing.Point(570, 198);
            this.txtSUBSORTNO.Name = "txtSUBSORTNO";
            this.txtSUBSORTNO.Size = new System.Drawing.Size(300, 21);
            this.txtSUBSORTNO.TabIndex = 26;
            this.txtSUBSORTNO.WaterText = "副分类号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 229);
            this.label15.Name = "label15";
            this.label15.TabIndex = 27;
            this.label15.Text = "优先权";
            // 
            // txtPRIORITY
            // 
            this.txtPRIORITY.Location = new System.Drawing.Point(130, 225);
            this.txtPRIORITY.Name = "txtPRIORITY";
            this.txtPRIORITY.Size = new System.Drawing.Size(300, 21);
            this.txtPRIORITY.TabIndex = 28;
            this.txtPRIORITY.WaterText = "优先权";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(450, 229);
            this.label16.Name = "label16";
            this.label16.TabIndex = 29;
            this.label16.Text = "公开号";
            // 
            // txtBULLETINNO
            // 
            this.txtBULLETINNO.Location = new System.Drawing.Point(570, 225);
            this.txtBULLETINNO.Name = "txtBULLETINNO";
            this.txtBULLETINNO.Size = new System.Drawing.Size(300, 21);
            this.txtBULLETINNO.TabIndex = 30;
            this.txtBULLETINNO.WaterText = "公开号";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(16, 256);
            this.label17.Name = "label17";
            this.label17.TabIndex = 31;
            this.label17.Text = "密级";
            // 
            // cboPLEVEL
            // 
            this.cboPLEVEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPLEVEL.FormattingEnabled = true;
            this.cboPLEVEL.Items.AddRange(new object[] {
            "机密",
            "秘密",
            "内部",
            "公开"});
            this.cboPLEVEL.Location = new System.Drawing.Point(130, 252);
            this.cboPLEVEL.Name = "cboPLEVEL";
            this.cboPLEVEL.Size = new System.Drawing.Size(300, 20);
            this.cboPLEVEL.TabIndex = 32;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(450, 256);
            this.label18.Name = "label18";
            this.label18.TabIndex = 33;
            this.label18.Text = "说明";
            // 
            // txtCAPTION
            // 
            this.txtCAPTION.Location = new System.Drawing.Point(570, 252);
            this.txtCAPTION.Name = "txtCAPTION";
            this.txtCAPTION.Size = new System.Drawing.Size(300, 21);
            this.txtCAPTION.TabIndex = 34;
            this.txtCAPTION.WaterText = "说明";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 283);
            this.label19.Name = "label19";
            this.label19.TabIndex = 35;
            this.label19.Text = "项目背景";
            // 
            // uctcbPROJECTBACKGROUND
            // 
            this.uctcbPROJECTBACKGROUND.CheckBoxes = false;
            this.uctcbPROJECTBACKGROUND.MaxDropDownItems = 15;
            this.uctcbPROJECTBACKGROUND.Location = new System.Drawing.Point(130, 279);
            this.uctcbPROJECTBACKGROUND.Name = "uctcbPROJECTBACKGROUND";
            this.uctcbPROJECTBACKGROUND.Size = new System.Drawing.Size(300, 21);
            this.uctcbPROJECTBACKGROUND.TabIndex = 36;
            this.uctcbPROJECTBACKGROUND.WaterText = "项目背景";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(450, 283);
            this.label20.Name = "label20";
            this.label20.TabIndex = 37;
            this.label20.Text = "立项部门";
            // 
            // txtPROJECTDEPARTMENT
            // 
            this.txtPROJECTDEPARTMENT.Location = new System.Drawing.Point(570, 279);
            this.txtPROJECTDEPARTMENT.Name = "txtPROJECTDEPARTMENT";
            this.txtPROJECTDEPARTMENT.Size = new System.Drawing.Size(300, 21);
            this.txtPROJECTDEPARTMENT.TabIndex = 38;
            this.txtPROJECTDEPARTMENT.WaterText = "立项部门";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 310);
            this.label21.Name = "label21";
            this.label21.TabIndex = 39;
            this.label21.Text = "项目名称";
            // 
            // txtPROJECTNAME
            // 
            this.txtPROJECTNAME.Location = new System.Drawing.Point(130, 306);
            this.txtPROJECTNAME.Name = "txtPROJECTNAME";
            this.txtPROJECTNAME.Size = new System.Drawing.Size(300, 21);
            this.txtPROJECTNAME.TabIndex = 40;
            this.txtPROJECTNAME.WaterText = "项目名称";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(450, 310);
            this.label22.Name = "label22";
            this.label22.TabIndex = 41;
            this.label22.Text = "项目编号";
            // 
            // txtPROJECTNO
            // 
            this.txtPROJECTNO.Location = new System.Drawing.Point(570, 306);
            this.txtPROJECTNO.Name = "txtPROJECTNO";
            this.txtPROJECTNO.Size = new System.Drawing.Size(300, 21);
            this.txtPROJECTNO.TabIndex = 42;
            this.txtPROJECTNO.WaterText = "项目编号";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 337);
            this.label23.Name = "label23";
            this.label23.TabIndex = 43;
            this.label23.Text = "应用技术领域(技术类)";
            // 
            // uctcbAPPTECHNOLOGY
            // 
            this.uctcbAPPTECHNOLOGY.CheckBoxes = true;
            this.uctcbAPPTECHNOLOGY.MaxDropDownItems = 15;
            this.uctcbAPPTECHNOLOGY.Location = new System.Drawing.Point(130, 333);
            this.uctcbAPPTECHNOLOGY.Name = "uctcbAPPTECHNOLOGY";
            this.uctcbAPPTECHNOLOGY.Size = new System.Drawing.Size(300, 21);
            this.uctcbAPPTECHNOLOGY.TabIndex = 44;
            this.uctcbAPPTECHNOLOGY.WaterText = "最多三项";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(450, 337);
            this.label24.Name = "label24";
            this.label24.TabIndex = 45;
            this.label24.Text = "应用技术领域(产品类)";
            // 
            // uctcbAPPPRODUCT
            // 
            this.uctcbAPPPRODUCT.CheckBoxes = true;
            this.uctcbAPPPRODUCT.MaxDropDownItems = 15;
            this.uctcbAPPPRODUCT.Location = new System.Drawing.Point(570, 333);
            this.uctcbAPPPRODUCT.Name = "uctcbAPPPRODUCT";
            this.uctcbAPPPRODUCT.Size = new System.Drawing.Size(300, 21);
            this.uctcbAPPPRODUCT.TabIndex = 46;
            this.uctcbAPPPRODUCT.WaterText = "最多三项";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 364);
            this.label25.Name = "label25";
            this.label25.TabIndex = 47;
            this.label25.Text = "应用型号产品名称";
            // 
            // txtPRODUCTNAME
            // 
            this.txtPRODUCTNAME.Location = new System.Drawing.Point(130, 360);
            this.txtPRODUCTNAME.Name = "txtPRODUCTNAME";
            this.txtPRODUCTNAME.Size = new System.Drawing.Size(300, 21);
            this.txtPRODUCTNAME.TabIndex = 48;
            this.txtPRODUCTNAME.WaterText = "应用型号产品名称";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(450, 364);
            this.label26.Name = "label26";
            this.label26.TabIndex = 49;
            this.label26.Text = "应用分系统名称";
            // 
            // txtAPPCHILDCLASSNAME
            // 
            this.txtAPPCHILDCLASSNAME.Location = new System.Drawing.Point(570, 360);
            this.txtAPPCHILDCLASSNAME.Name = "txtAPPCHILDCLASSNAME";
            this.txtAPPCHILDCLASSNAME.Size = new System.Drawing.Size(300, 21);
            this.txtAPPCHILDCLASSNAME.TabIndex = 50;
            this.txtAPPCHILDCLASSNAME.WaterText = "应用分系统名称";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 391);
            this.label27.Name = "label27";
            this.label27.TabIndex = 51;
            this.label27.Text = "元器件及材料名称";
            // 
            // txtCOMPONENT
            // 
            this.txtCOMPONENT.Location = new System.Drawing.Point(130, 387);
            this.txtCOMPONENT.Name = "txtCOMPONENT";
            this.txtCOMPONENT.Size = new System.Drawing.Size(300, 21);
            this.txtCOMPONENT.TabIndex = 52;
            this.txtCOMPONENT.WaterText = "元器件及材料名称";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(450, 391);
            this.label28.Name = "label28";
            this.label28.TabIndex = 53;
            this.label28.Text = "自定义数据";
            // 
            // txtCUSTOMIZEDDATA
            // 
            this.txtCUSTOMIZEDDATA.Location = new System.Drawing.Point(570, 387);
            this.txtCUSTOMIZEDDATA.Name = "txtCUSTOMIZEDDATA";
            this.txtCUSTOMIZEDDATA.Size = new System.Drawing.Size(300, 21);
            this.txtCUSTOMIZEDDATA.TabIndex = 54;
            this.txtCUSTOMIZEDDATA.WaterText = "自定义数据";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 418);
            this.label29.Name = "label29";
            this.label29.TabIndex = 55;
            this.label29.Text = "摘要";
            // 
            // txtoldSummary
            // 
            this.txtoldSummary.Multiline = true;
            this.txtoldSummary.Location = new System.Drawing.Point(130, 414);
            this.txtoldSummary.Name = "txtoldSummary";
            this.txtoldSummary.Size = new System.Drawing.Size(300, 76);
            this.txtoldSummary.TabIndex = 56;
            this.txtoldSummary.WaterText = "摘要";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(450, 418);
            this.label30.Name = "label30";
            this.label30.TabIndex = 57;
            this.label30.Text = "附件";
            // 
            // btn_upload
            // 
            this.btn_upload.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_upload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_upload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_upload.ForeColor = System.Drawing.Color.White;
            this.btn_upload.Location = new System.Drawing.Point(570, 411);
            this.btn_upload.Name = "btn_upload";
            this.btn_upload.Size = new System.Drawing.Size(100, 26);
            this.btn_upload.TabIndex = 58;
            this.btn_upload.Text = "增加文件";
            this.btn_upload.Click += new System.EventHandler(this.btn_upload_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(680, 411);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.TabIndex = 59;
            this.btnDelete.Text = "删除文件";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // listView1
            // 
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.Location = new System.Drawing.Point(570, 442);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(300, 48);
            this.listView1.TabIndex = 60;
            // 
            // btn_save
            // 
            this.btn_save.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(660, 500);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 26);
            this.btn_save.TabIndex = 61;
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_clear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_clear.ForeColor = System.Drawing.Color.White;
            this.btn_clear.Location = new System.Drawing.Point(770, 500);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(100, 26);
            this.btn_clear.TabIndex = 62;
            this.btn_clear.Text = "取消";
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmPatentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(890, 540);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btn_upload);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtoldSummary);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtCUSTOMIZEDDATA);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtCOMPONENT);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtAPPCHILDCLASSNAME);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtPRODUCTNAME);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.uctcbAPPPRODUCT);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.uctcbAPPTECHNOLOGY);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtPROJECTNO);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtPROJECTNAME);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtPROJECTDEPARTMENT);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.uctcbPROJECTBACKGROUND);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtCAPTION);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cboPLEVEL);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtBULLETINNO);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtPRIORITY);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtSUBSORTNO);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtMAINSORTNO);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtAGENCY);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtCOAPPLICANT);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtINVENTOR);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtAPPLICANT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboLEGALSTATUS);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.uctcbSTATENAME);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboPATENTTYPE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboAPPLYTYPE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpAPPLYDATE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPATENTNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPATENTNAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatentEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "专利信息登记";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ucTextBox txtPATENTNAME;
        private System.Windows.Forms.Label label3;
        private ucTextBox txtPATENTNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpAPPLYDATE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboAPPLYTYPE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboPATENTTYPE;
        private System.Windows.Forms.Label label7;
        private ucTreeComboBox uctcbSTATENAME;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboLEGALSTATUS;
        private System.Windows.Forms.Label label9;
        private ucTextBox txtAPPLICANT;
        private System.Windows.Forms.Label label10;
        private ucTextBox txtINVENTOR;
        private System.Windows.Forms.Label label11;
        private ucTextBox txtCOAPPLICANT;
        private System.Windows.Forms.Label label12;
        private ucTextBox txtAGENCY;
        private System.Windows.Forms.Label label13;
        private ucTextBox txtMAINSORTNO;
        private System.Windows.Forms.Label label14;
        private ucTextBox txtSUBSORTNO;
        private System.Windows.Forms.Label label15;
        private ucTextBox txtPRIORITY;
        private System.Windows.Forms.Label label16;
        private ucTextBox txtBULLETINNO;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboPLEVEL;
        private System.Windows.Forms.Label label18;
        private ucTextBox txtCAPTION;
        private System.Windows.Forms.Label label19;
        private ucTreeComboBox uctcbPROJECTBACKGROUND;
        private System.Windows.Forms.Label label20;
        private ucTextBox txtPROJECTDEPARTMENT;
        private System.Windows.Forms.Label label21;
        private ucTextBox txtPROJECTNAME;
        private System.Windows.Forms.Label label22;
        private ucTextBox txtPROJECTNO;
        private System.Windows.Forms.Label label23;
        private ucTreeComboBox uctcbAPPTECHNOLOGY;
        private System.Windows.Forms.Label label24;
        private ucTreeComboBox uctcbAPPPRODUCT;
        private System.Windows.Forms.Label label25;
        private ucTextBox txtPRODUCTNAME;
        private System.Windows.Forms.Label label26;
        private ucTextBox txtAPPCHILDCLASSNAME;
        private System.Windows.Forms.Label label27;
        private ucTextBox txtCOMPONENT;
        private System.Windows.Forms.Label label28;
        private ucTextBox txtCUSTOMIZEDDATA;
        private System.Windows.Forms.Label label29;
        private ucTextBox txtoldSummary;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btn_upload;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
