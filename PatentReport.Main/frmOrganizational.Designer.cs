namespace PatentReport.Main
{
    partial class frmOrganizational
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
            this.ucframeLeft1 = new PatentReport.Main.ucframeLeft();
            this.lblState = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLEGALCODE = new System.Windows.Forms.TextBox();
            this.txtUNITCODE = new System.Windows.Forms.TextBox();
            this.txtUNITFULLNAME = new System.Windows.Forms.TextBox();
            this.txtUNITSHORTNAME = new System.Windows.Forms.TextBox();
            this.cboDEPARTMENT = new System.Windows.Forms.ComboBox();
            this.txtHIGHTERUNIT = new System.Windows.Forms.TextBox();
            this.cboPROVINCE = new System.Windows.Forms.ComboBox();
            this.cboCITY = new System.Windows.Forms.ComboBox();
            this.cboCOUNTY = new System.Windows.Forms.ComboBox();
            this.numUNITORDER = new System.Windows.Forms.NumericUpDown();
            this.txtPATENTDEPARTMENT = new System.Windows.Forms.TextBox();
            this.txtPATENTDEPARTMENTPERSON = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUNITORDER)).BeginInit();
            this.SuspendLayout();
            // 
            // ucframeLeft1
            // 
            this.ucframeLeft1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucframeLeft1.ExpandAll = true;
            this.ucframeLeft1.Location = new System.Drawing.Point(0, 0);
            this.ucframeLeft1.Name = "ucframeLeft1";
            this.ucframeLeft1.Size = new System.Drawing.Size(220, 420);
            this.ucframeLeft1.TabIndex = 0;
            this.ucframeLeft1.Changed += new PatentReport.Main.ucframeLeft.ItemSelectChangedHandler(this.ucframeLeft1_Changed);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(240, 25);
            this.lblState.Name = "lblState";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 64);
            this.label1.Name = "label1";
            this.label1.Text = "法人代码：";
            // 
            // txtLEGALCODE
            // 
            this.txtLEGALCODE.Location = new System.Drawing.Point(335, 60);
            this.txtLEGALCODE.Name = "txtLEGALCODE";
            this.txtLEGALCODE.Size = new System.Drawing.Size(180, 21);
            this.txtLEGALCODE.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(540, 64);
            this.label2.Name = "label2";
            this.label2.Text = "组织机构代码：";
            // 
            // txtUNITCODE
            // 
            this.txtUNITCODE.Location = new System.Drawing.Point(635, 60);
            this.txtUNITCODE.Name = "txtUNITCODE";
            this.txtUNITCODE.Size = new System.Drawing.Size(180, 21);
            this.txtUNITCODE.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 99);
            this.label3.Name = "label3";
            this.label3.Text = "单位全称：";
            // 
            // txtUNITFULLNAME
            // 
            this.txtUNITFULLNAME.Location = new System.Drawing.Point(335, 95);
            this.txtUNITFULLNAME.Name = "txtUNITFULLNAME";
            this.txtUNITFULLNAME.Size = new System.Drawing.Size(180, 21);
            this.txtUNITFULLNAME.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(540, 99);
            this.label4.Name = "label4";
            this.label4.Text = "单位简称：";
            // 
            // txtUNITSHORTNAME
            // 
            this.txtUNITSHORTNAME.Location = new System.Drawing.Point(635, 95);
            this.txtUNITSHORTNAME.Name = "txtUNITSHORTNAME";
            this.txtUNITSHORTNAME.Size = new System.Drawing.Size(180, 21);
            this.txtUNITSHORTNAME.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 134);
            this.label5.Name = "label5";
            this.label5.Text = "主管部门：";
            // 
            // cboDEPARTMENT
            // 
            this.cboDEPARTMENT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDEPARTMENT.Location = new System.Drawing.Point(335, 130);
            this.cboDEPARTMENT.Name = "cboDEPARTMENT";
            this.cboDEPARTMENT.Size = new System.Drawing.Size(180, 21);
            this.cboDEPARTMENT.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(540, 134);
            this.label6.Name = "label6";
            this.label6.Text = "上级单位：";
            // 
            // txtHIGHTERUNIT
            // 
            this.txtHIGHTERUNIT.Location = new System.Drawing.Point(635, 130);
            this.txtHIGHTERUNIT.Name = "txtHIGHTERUNIT";
            this.txtHIGHTERUNIT.Size = new System.Drawing.Size(180, 21);
            this.txtHIGHTERUNIT.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 169);
            this.label7.Name = "label7";
            this.label7.Text = "省：";
            // 
            // cboPROVINCE
            // 
            this.cboPROVINCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPROVINCE.Location = new System.Drawing.Point(335, 165);
            this.cboPROVINCE.Name = "cboPROVINCE";
            this.cboPROVINCE.Size = new System.Drawing.Size(180, 21);
            this.cboPROVINCE.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(540, 169);
            this.label8.Name = "label8";
            this.label8.Text = "市：";
            // 
            // cboCITY
            // 
            this.cboCITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCITY.Location = new System.Drawing.Point(635, 165);
            this.cboCITY.Name = "cboCITY";
            this.cboCITY.Size = new System.Drawing.Size(180, 21);
            this.cboCITY.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(240, 204);
            this.label9.Name = "label9";
            this.label9.Text = "县：";
            // 
            // cboCOUNTY
            // 
            this.cboCOUNTY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOUNTY.Location = new System.Drawing.Point(335, 200);
            this.cboCOUNTY.Name = "cboCOUNTY";
            this.cboCOUNTY.Size = new System.Drawing.Size(180, 21);
            this.cboCOUNTY.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(540, 204);
            this.label10.Name = "label10";
            this.label10.Text = "单位排序：";
            // 
            // numUNITORDER
            // 
            this.numUNITORDER.Location = new System.Drawing.Point(635, 200);
            this.numUNITORDER.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numUNITORDER.Name = "numUNITORDER";
            this.numUNITORDER.Size = new System.Drawing.Size(180, 21);
            this.numUNITORDER.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(240, 239);
            this.label11.Name = "label11";
            this.label11.Text = "专利工作机构：";
            // 
            // txtPATENTDEPARTMENT
            // 
            this.txtPATENTDEPARTMENT.Location = new System.Drawing.Point(335, 235);
            this.txtPATENTDEPARTMENT.Name = "txtPATENTDEPARTMENT";
            this.txtPATENTDEPARTMENT.Size = new System.Drawing.Size(180, 21);
            this.txtPATENTDEPARTMENT.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(540, 239);
            this.label12.Name = "label12";
            this.label12.Text = "负责人：";
            // 
            // txtPATENTDEPARTMENTPERSON
            // 
            this.txtPATENTDEPARTMENTPERSON.Location = new System.Drawing.Point(635, 235);
            this.txtPATENTDEPARTMENTPERSON.Name = "txtPATENTDEPARTMENTPERSON";
            this.txtPATENTDEPARTMENTPERSON.Size = new System.Drawing.Size(180, 21);
            this.txtPATENTDEPARTMENTPERSON.TabIndex = 12;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(335, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(95, 25);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "新增单位";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 25);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(545, 280);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(95, 25);
            this.btnHistory.TabIndex = 16;
            this.btnHistory.Text = "历史数据迁移";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // frmOrganizational
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtPATENTDEPARTMENTPERSON);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPATENTDEPARTMENT);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numUNITORDER);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboCOUNTY);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboCITY);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboPROVINCE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHIGHTERUNIT);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboDEPARTMENT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUNITSHORTNAME);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUNITFULLNAME);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUNITCODE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLEGALCODE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.ucframeLeft1);
            this.Name = "frmOrganizational";
            this.Text = "系统配置";
            ((System.ComponentModel.ISupportInitialize)(this.numUNITORDER)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PatentReport.Main.ucframeLeft ucframeLeft1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtLEGALCODE;
        private System.Windows.Forms.TextBox txtUNITCODE;
        private System.Windows.Forms.TextBox txtUNITFULLNAME;
        private System.Windows.Forms.TextBox txtUNITSHORTNAME;
        private System.Windows.Forms.ComboBox cboDEPARTMENT;
        private System.Windows.Forms.TextBox txtHIGHTERUNIT;
        private System.Windows.Forms.ComboBox cboPROVINCE;
        private System.Windows.Forms.ComboBox cboCITY;
        private System.Windows.Forms.ComboBox cboCOUNTY;
        private System.Windows.Forms.NumericUpDown numUNITORDER;
        private System.Windows.Forms.TextBox txtPATENTDEPARTMENT;
        private System.Windows.Forms.TextBox txtPATENTDEPARTMENTPERSON;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnHistory;
    }
}
