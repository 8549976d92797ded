namespace PatentReport.Main
{
    partial class frmDecrypt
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
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPLEVEL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboOPERATE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCURRENTLEVEL = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpCHANGEDATE = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFILENO = new ucTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDESCRIPTION = new ucTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "操作";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "密级";
            this.columnHeader3.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "变更日期";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "文号";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "说明";
            this.columnHeader6.Width = 220;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(616, 160);
            this.listView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 188);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "当前密级";
            // 
            // lblPLEVEL
            // 
            this.lblPLEVEL.AutoSize = true;
            this.lblPLEVEL.Location = new System.Drawing.Point(110, 184);
            this.lblPLEVEL.Name = "lblPLEVEL";
            this.lblPLEVEL.TabIndex = 2;
            this.lblPLEVEL.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(330, 188);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "操作";
            // 
            // cboOPERATE
            // 
            this.cboOPERATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOPERATE.FormattingEnabled = true;
            this.cboOPERATE.Items.AddRange(new object[] {
            "降密",
            "解密"});
            this.cboOPERATE.Location = new System.Drawing.Point(424, 184);
            this.cboOPERATE.Name = "cboOPERATE";
            this.cboOPERATE.Size = new System.Drawing.Size(204, 20);
            this.cboOPERATE.TabIndex = 4;
            this.cboOPERATE.SelectedIndexChanged += new System.EventHandler(this.cboOPERATE_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 218);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "新密级";
            // 
            // cboCURRENTLEVEL
            // 
            this.cboCURRENTLEVEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCURRENTLEVEL.FormattingEnabled = true;
            this.cboCURRENTLEVEL.Items.AddRange(new object[] {
            "机密",
            "秘密",
            "内部",
            "公开"});
            this.cboCURRENTLEVEL.Location = new System.Drawing.Point(110, 214);
            this.cboCURRENTLEVEL.Name = "cboCURRENTLEVEL";
            this.cboCURRENTLEVEL.Size = new System.Drawing.Size(204, 20);
            this.cboCURRENTLEVEL.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(330, 218);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "变更日期";
            // 
            // dtpCHANGEDATE
            // 
            this.dtpCHANGEDATE.Location = new System.Drawing.Point(424, 214);
            this.dtpCHANGEDATE.Name = "dtpCHANGEDATE";
            this.dtpCHANGEDATE.Size = new System.Drawing.Size(204, 21);
            this.dtpCHANGEDATE.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 248);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "文号";
            // 
            // txtFILENO
            // 
            this.txtFILENO.Location = new System.Drawing.Point(110, 244);
            this.txtFILENO.Name = "txtFILENO";
            this.txtFILENO.Size = new System.Drawing.Size(204, 21);
            this.txtFILENO.TabIndex = 10;
            this.txtFILENO.WaterText = "文号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(330, 248);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "说明";
            // 
            // txtDESCRIPTION
            // 
            this.txtDESCRIPTION.Location = new System.Drawing.Point(424, 244);
            this.txtDESCRIPTION.Name = "txtDESCRIPTION";
            this.txtDESCRIPTION.Size = new System.Drawing.Size(204, 21);
            this.txtDESCRIPTION.TabIndex = 12;
            this.txtDESCRIPTION.WaterText = "说明";
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(418, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 26);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(528, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmDecrypt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDESCRIPTION);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFILENO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpCHANGEDATE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboCURRENTLEVEL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboOPERATE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPLEVEL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDecrypt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "解密降密";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPLEVEL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboOPERATE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboCURRENTLEVEL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpCHANGEDATE;
        private System.Windows.Forms.Label label5;
        private ucTextBox txtFILENO;
        private System.Windows.Forms.Label label6;
        private ucTextBox txtDESCRIPTION;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
