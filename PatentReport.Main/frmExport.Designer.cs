namespace PatentReport.Main
{
    partial class frmExport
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPatent = new System.Windows.Forms.CheckBox();
            this.chkIntroPatent = new System.Windows.Forms.CheckBox();
            this.chkTrademark = new System.Windows.Forms.CheckBox();
            this.chkSoftware = new System.Windows.Forms.CheckBox();
            this.chkReport = new System.Windows.Forms.CheckBox();
            this.chkAttachment = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExportPath = new System.Windows.Forms.TextBox();
            this.btnExportBrowse = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtImportPath = new System.Windows.Forms.TextBox();
            this.btnImportBrowse = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucframeLeft1
            // 
            this.ucframeLeft1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucframeLeft1.ExpandAll = true;
            this.ucframeLeft1.IsSelectAll = true;
            this.ucframeLeft1.Location = new System.Drawing.Point(0, 0);
            this.ucframeLeft1.Name = "ucframeLeft1";
            this.ucframeLeft1.Size = new System.Drawing.Size(240, 500);
            this.ucframeLeft1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkPatent);
            this.groupBox1.Controls.Add(this.chkIntroPatent);
            this.groupBox1.Controls.Add(this.chkTrademark);
            this.groupBox1.Controls.Add(this.chkSoftware);
            this.groupBox1.Controls.Add(this.chkReport);
            this.groupBox1.Controls.Add(this.chkAttachment);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtExportPath);
            this.groupBox1.Controls.Add(this.btnExportBrowse);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Location = new System.Drawing.Point(260, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 175);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "导出";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtImportPath);
            this.groupBox2.Controls.Add(this.btnImportBrowse);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Location = new System.Drawing.Point(260, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(540, 110);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "导入";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Text = "导出内容：";
            // 
            // chkPatent
            // 
            this.chkPatent.AutoSize = true;
            this.chkPatent.Checked = true;
            this.chkPatent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPatent.Location = new System.Drawing.Point(100, 29);
            this.chkPatent.Name = "chkPatent";
            this.chkPatent.TabIndex = 0;
            this.chkPatent.Text = "自主专利";
            // 
            // chkIntroPatent
            // 
            this.chkIntroPatent.AutoSize = true;
            this.chkIntroPatent.Checked = true;
            this.chkIntroPatent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIntroPatent.Location = new System.Drawing.Point(190, 29);
            this.chkIntroPatent.Name = "chkIntroPatent";
            this.chkIntroPatent.TabIndex = 1;
            this.chkIntroPatent.Text = "引进专利";
            // 
            // chkTrademark
            // 
            this.chkTrademark.AutoSize = true;
            this.chkTrademark.Checked = true;
            this.chkTrademark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTrademark.Location = new System.Drawing.Point(280, 29);
            this.chkTrademark.Name = "chkTrademark";
            this.chkTrademark.TabIndex = 2;
            this.chkTrademark.Text = "商标";
            // 
            // chkSoftware
            // 
            this.chkSoftware.AutoSize = true;
            this.chkSoftware.Checked = true;
            this.chkSoftware.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSoftware.Location = new System.Drawing.Point(350, 29);
            this.chkSoftware.Name = "chkSoftware";
            this.chkSoftware.TabIndex = 3;
            this.chkSoftware.Text = "软件著作权";
            // 
            // chkReport
            // 
            this.chkReport.AutoSize = true;
            this.chkReport.Checked = true;
            this.chkReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReport.Location = new System.Drawing.Point(100, 59);
            this.chkReport.Name = "chkReport";
            this.chkReport.TabIndex = 4;
            this.chkReport.Text = "报表";
            // 
            // chkAttachment
            // 
            this.chkAttachment.AutoSize = true;
            this.chkAttachment.Checked = true;
            this.chkAttachment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAttachment.Location = new System.Drawing.Point(190, 59);
            this.chkAttachment.Name = "chkAttachment";
            this.chkAttachment.TabIndex = 5;
            this.chkAttachment.Text = "包含附件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 97);
            this.label2.Name = "label2";
            this.label2.Text = "保存路径：";
            // 
            // txtExportPath
            // 
            this.txtExportPath.Location = new System.Drawing.Point(100, 94);
            this.txtExportPath.Name = "txtExportPath";
            this.txtExportPath.Size = new System.Drawing.Size(330, 21);
            this.txtExportPath.TabIndex = 6;
            // 
            // btnExportBrowse
            // 
            this.btnExportBrowse.Location = new System.Drawing.Point(440, 92);
            this.btnExportBrowse.Name = "btnExportBrowse";
            this.btnExportBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnExportBrowse.TabIndex = 7;
            this.btnExportBrowse.Text = "浏览...";
            this.btnExportBrowse.Click += new System.EventHandler(this.btnExportBrowse_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(440, 130);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 25);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 33);
            this.label3.Name = "label3";
            this.label3.Text = "数据包：";
            // 
            // txtImportPath
            // 
            this.txtImportPath.Location = new System.Drawing.Point(100, 30);
            this.txtImportPath.Name = "txtImportPath";
            this.txtImportPath.Size = new System.Drawing.Size(330, 21);
            this.txtImportPath.TabIndex = 0;
            // 
            // btnImportBrowse
            // 
            this.btnImportBrowse.Location = new System.Drawing.Point(440, 28);
            this.btnImportBrowse.Name = "btnImportBrowse";
            this.btnImportBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnImportBrowse.TabIndex = 1;
            this.btnImportBrowse.Text = "浏览...";
            this.btnImportBrowse.Click += new System.EventHandler(this.btnImportBrowse_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(440, 66);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 25);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 500);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ucframeLeft1);
            this.Name = "frmExport";
            this.Text = "导入导出";
            this.Load += new System.EventHandler(this.frmExport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PatentReport.Main.ucframeLeft ucframeLeft1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkPatent;
        private System.Windows.Forms.CheckBox chkIntroPatent;
        private System.Windows.Forms.CheckBox chkTrademark;
        private System.Windows.Forms.CheckBox chkSoftware;
        private System.Windows.Forms.CheckBox chkReport;
        private System.Windows.Forms.CheckBox chkAttachment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtExportPath;
        private System.Windows.Forms.Button btnExportBrowse;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtImportPath;
        private System.Windows.Forms.Button btnImportBrowse;
        private System.Windows.Forms.Button btnImport;
    }
}
