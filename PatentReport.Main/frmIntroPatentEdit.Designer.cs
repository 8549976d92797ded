namespace PatentReport.Main
{
    partial class frmIntroPatentEdit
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
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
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
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPATENTNAME = new ucTextBox();
            this.txtPATENTNO = new ucTextBox();
            this.txtAPPLICANT = new ucTextBox();
            this.uctcbSTATENAME = new ucTreeComboBox();
            this.cboAPPLYTYPE = new System.Windows.Forms.ComboBox();
            this.cboPATENTTYPE = new System.Windows.Forms.ComboBox();
            this.dtpAPPLYDATE = new System.Windows.Forms.DateTimePicker();
            this.dtpACCREDITDATE = new System.Windows.Forms.DateTimePicker();
            this.dtpENDDATE = new System.Windows.Forms.DateTimePicker();
            this.cboLAWSTATUS = new System.Windows.Forms.ComboBox();
            this.cboINTRODUCETYPE = new System.Windows.Forms.ComboBox();
            this.dtpINTRODUCEDATE = new System.Windows.Forms.DateTimePicker();
            this.txtINTRODUCECOST = new ucTextBox();
            this.txtINTRODUCEREASON = new ucTextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "注：红色为必填项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "专利名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(400, 48);
            this.label3.Name = "label3";
            this.label3.Text = "专 利 号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(12, 83);
            this.label4.Name = "label4";
            this.label4.Text = "申请人";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(400, 83);
            this.label5.Name = "label5";
            this.label5.Text = "引进国家";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(12, 118);
            this.label6.Name = "label6";
            this.label6.Text = "申请类型";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(400, 118);
            this.label7.Name = "label7";
            this.label7.Text = "专利类型";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(12, 153);
            this.label8.Name = "label8";
            this.label8.Text = "申请日期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(400, 153);
            this.label9.Name = "label9";
            this.label9.Text = "授权日期";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(12, 188);
            this.label10.Name = "label10";
            this.label10.Text = "终止日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(400, 188);
            this.label11.Name = "label11";
            this.label11.Text = "法律状态";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(12, 223);
            this.label12.Name = "label12";
            this.label12.Text = "引进类型";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(400, 223);
            this.label13.Name = "label13";
            this.label13.Text = "引进日期";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(12, 258);
            this.label14.Name = "label14";
            this.label14.Text = "引进费用";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(12, 293);
            this.label15.Name = "label15";
            this.label15.Text = "引进原因";
            // 
            // txtPATENTNAME
            // 
            this.txtPATENTNAME.Location = new System.Drawing.Point(122, 45);
            this.txtPATENTNAME.Name = "txtPATENTNAME";
            this.txtPATENTNAME.Size = new System.Drawing.Size(250, 25);
            this.txtPATENTNAME.TabIndex = 0;
            this.txtPATENTNAME.WaterText = "专利名称";
            // 
            // txtPATENTNO
            // 
            this.txtPATENTNO.Location = new System.Drawing.Point(510, 45);
            this.txtPATENTNO.Name = "txtPATENTNO";
            this.txtPATENTNO.Size = new System.Drawing.Size(250, 25);
            this.txtPATENTNO.TabIndex = 1;
            this.txtPATENTNO.WaterText = "专利号";
            // 
            // txtAPPLICANT
            // 
            this.txtAPPLICANT.Location = new System.Drawing.Point(122, 80);
            this.txtAPPLICANT.Name = "txtAPPLICANT";
            this.txtAPPLICANT.Size = new System.Drawing.Size(250, 25);
            this.txtAPPLICANT.TabIndex = 2;
            this.txtAPPLICANT.WaterText = "申请（专利权）人";
            // 
            // uctcbSTATENAME
            // 
            this.uctcbSTATENAME.CheckBoxes = false;
            this.uctcbSTATENAME.MaxDropDownItems = 15;
            this.uctcbSTATENAME.Location = new System.Drawing.Point(510, 80);
            this.uctcbSTATENAME.Name = "uctcbSTATENAME";
            this.uctcbSTATENAME.Size = new System.Drawing.Size(250, 25);
            this.uctcbSTATENAME.TabIndex = 3;
            this.uctcbSTATENAME.WaterText = "引进国家";
            // 
            // cboAPPLYTYPE
            // 
            this.cboAPPLYTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAPPLYTYPE.FormattingEnabled = true;
            this.cboAPPLYTYPE.Location = new System.Drawing.Point(122, 115);
            this.cboAPPLYTYPE.Name = "cboAPPLYTYPE";
            this.cboAPPLYTYPE.Size = new System.Drawing.Size(250, 23);
            this.cboAPPLYTYPE.TabIndex = 4;
            // 
            // cboPATENTTYPE
            // 
            this.cboPATENTTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPATENTTYPE.FormattingEnabled = true;
            this.cboPATENTTYPE.Location = new System.Drawing.Point(510, 115);
            this.cboPATENTTYPE.Name = "cboPATENTTYPE";
            this.cboPATENTTYPE.Size = new System.Drawing.Size(250, 23);
            this.cboPATENTTYPE.TabIndex = 5;
            // 
            // dtpAPPLYDATE
            // 
            this.dtpAPPLYDATE.Location = new System.Drawing.Point(122, 150);
            this.dtpAPPLYDATE.Name = "dtpAPPLYDATE";
            this.dtpAPPLYDATE.Size = new System.Drawing.Size(250, 25);
            this.dtpAPPLYDATE.TabIndex = 6;
            // 
            // dtpACCREDITDATE
            // 
            this.dtpACCREDITDATE.Checked = false;
            this.dtpACCREDITDATE.ShowCheckBox = true;
            this.dtpACCREDITDATE.Location = new System.Drawing.Point(510, 150);
            this.dtpACCREDITDATE.Name = "dtpACCREDITDATE";
            this.dtpACCREDITDATE.Size = new System.Drawing.Size(250, 25);
            this.dtpACCREDITDATE.TabIndex = 7;
            // 
            // dtpENDDATE
            // 
            this.dtpENDDATE.Checked = false;
            this.dtpENDDATE.ShowCheckBox = true;
            this.dtpENDDATE.Location = new System.Drawing.Point(122, 185);
            this.dtpENDDATE.Name = "dtpENDDATE";
            this.dtpENDDATE.Size = new System.Drawing.Size(250, 25);
            this.dtpENDDATE.TabIndex = 8;
            // 
            // cboLAWSTATUS
            // 
            this.cboLAWSTATUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLAWSTATUS.FormattingEnabled = true;
            this.cboLAWSTATUS.Location = new System.Drawing.Point(510, 185);
            this.cboLAWSTATUS.Name = "cboLAWSTATUS";
            this.cboLAWSTATUS.Size = new System.Drawing.Size(250, 23);
            this.cboLAWSTATUS.TabIndex = 9;
            // 
            // cboINTRODUCETYPE
            // 
            this.cboINTRODUCETYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboINTRODUCETYPE.FormattingEnabled = true;
            this.cboINTRODUCETYPE.Location = new System.Drawing.Point(122, 220);
            this.cboINTRODUCETYPE.Name = "cboINTRODUCETYPE";
            this.cboINTRODUCETYPE.Size = new System.Drawing.Size(250, 23);
            this.cboINTRODUCETYPE.TabIndex = 10;
            // 
            // dtpINTRODUCEDATE
            // 
            this.dtpINTRODUCEDATE.Location = new System.Drawing.Point(510, 220);
            this.dtpINTRODUCEDATE.Name = "dtpINTRODUCEDATE";
            this.dtpINTRODUCEDATE.Size = new System.Drawing.Size(250, 25);
            this.dtpINTRODUCEDATE.TabIndex = 11;
            // 
            // txtINTRODUCECOST
            // 
            this.txtINTRODUCECOST.Location = new System.Drawing.Point(122, 255);
            this.txtINTRODUCECOST.Name = "txtINTRODUCECOST";
            this.txtINTRODUCECOST.Size = new System.Drawing.Size(250, 25);
            this.txtINTRODUCECOST.TabIndex = 12;
            this.txtINTRODUCECOST.WaterText = "引进费用";
            // 
            // txtINTRODUCEREASON
            // 
            this.txtINTRODUCEREASON.Location = new System.Drawing.Point(122, 290);
            this.txtINTRODUCEREASON.Multiline = true;
            this.txtINTRODUCEREASON.Name = "txtINTRODUCEREASON";
            this.txtINTRODUCEREASON.Size = new System.Drawing.Size(640, 70);
            this.txtINTRODUCEREASON.TabIndex = 13;
            this.txtINTRODUCEREASON.WaterText = "引进原因";
            // 
            // btn_save
            // 
            this.btn_save.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(540, 380);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 26);
            this.btn_save.TabIndex = 14;
            this.btn_save.Text = "保存";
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
            this.btn_clear.Location = new System.Drawing.Point(650, 380);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(100, 26);
            this.btn_clear.TabIndex = 15;
            this.btn_clear.Text = "取消";
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmIntroPatentEdit
            // 
            this.AcceptButton = this.btn_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.CancelButton = this.btn_clear;
            this.ClientSize = new System.Drawing.Size(780, 425);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtPATENTNAME);
            this.Controls.Add(this.txtPATENTNO);
            this.Controls.Add(this.txtAPPLICANT);
            this.Controls.Add(this.uctcbSTATENAME);
            this.Controls.Add(this.cboAPPLYTYPE);
            this.Controls.Add(this.cboPATENTTYPE);
            this.Controls.Add(this.dtpAPPLYDATE);
            this.Controls.Add(this.dtpACCREDITDATE);
            this.Controls.Add(this.dtpENDDATE);
            this.Controls.Add(this.cboLAWSTATUS);
            this.Controls.Add(this.cboINTRODUCETYPE);
            this.Controls.Add(this.dtpINTRODUCEDATE);
            this.Controls.Add(this.txtINTRODUCECOST);
            this.Controls.Add(this.txtINTRODUCEREASON);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_clear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntroPatentEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "引进专利信息登记";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private ucTextBox txtPATENTNAME;
        private ucTextBox txtPATENTNO;
        private ucTextBox txtAPPLICANT;
        private ucTreeComboBox uctcbSTATENAME;
        private System.Windows.Forms.ComboBox cboAPPLYTYPE;
        private System.Windows.Forms.ComboBox cboPATENTTYPE;
        private System.Windows.Forms.DateTimePicker dtpAPPLYDATE;
        private System.Windows.Forms.DateTimePicker dtpACCREDITDATE;
        private System.Windows.Forms.DateTimePicker dtpENDDATE;
        private System.Windows.Forms.ComboBox cboLAWSTATUS;
        private System.Windows.Forms.ComboBox cboINTRODUCETYPE;
        private System.Windows.Forms.DateTimePicker dtpINTRODUCEDATE;
        private ucTextBox txtINTRODUCECOST;
        private ucTextBox txtINTRODUCEREASON;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
