namespace PatentReport.Main
{
    partial class frmImplements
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
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.cboIMPLEMENTTYPE = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEFFECTIVEDATE = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPRODUCTIONVALUE = new ucTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUNIMPLEMENTEDREASON = new ucTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLICENSEE = new ucTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboLICENSEETYPE = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLICENSEFEE = new ucTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTRANSFEREE = new ucTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboTRANSFERTYPE = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTRANSFERFEE = new ucTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtREMARKS = new ucTextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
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
            this.columnHeader2.Text = "实施方式";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "生效日期";
            this.columnHeader3.Width = 85;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "产值(万元)";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "被许可方";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "许可类别";
            this.columnHeader6.Width = 75;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "许可费(万元)";
            this.columnHeader7.Width = 85;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "受让方";
            this.columnHeader8.Width = 90;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "转让类型";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "转让费(万元)";
            this.columnHeader10.Width = 85;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "未实施原因";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "备注";
            this.columnHeader12.Width = 120;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(736, 200);
            this.listView1.TabIndex = 0;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 228);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "实施方式";
            // 
            // cboIMPLEMENTTYPE
            // 
            this.cboIMPLEMENTTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIMPLEMENTTYPE.FormattingEnabled = true;
            this.cboIMPLEMENTTYPE.Location = new System.Drawing.Point(110, 224);
            this.cboIMPLEMENTTYPE.Name = "cboIMPLEMENTTYPE";
            this.cboIMPLEMENTTYPE.Size = new System.Drawing.Size(264, 20);
            this.cboIMPLEMENTTYPE.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 228);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "生效日期";
            // 
            // dtpEFFECTIVEDATE
            // 
            this.dtpEFFECTIVEDATE.Location = new System.Drawing.Point(484, 224);
            this.dtpEFFECTIVEDATE.Name = "dtpEFFECTIVEDATE";
            this.dtpEFFECTIVEDATE.Size = new System.Drawing.Size(264, 21);
            this.dtpEFFECTIVEDATE.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 258);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "产值(万元)";
            // 
            // txtPRODUCTIONVALUE
            // 
            this.txtPRODUCTIONVALUE.Location = new System.Drawing.Point(110, 254);
            this.txtPRODUCTIONVALUE.Name = "txtPRODUCTIONVALUE";
            this.txtPRODUCTIONVALUE.Size = new System.Drawing.Size(264, 21);
            this.txtPRODUCTIONVALUE.TabIndex = 6;
            this.txtPRODUCTIONVALUE.WaterText = "产值";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 258);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "未实施原因";
            // 
            // txtUNIMPLEMENTEDREASON
            // 
            this.txtUNIMPLEMENTEDREASON.Location = new System.Drawing.Point(484, 254);
            this.txtUNIMPLEMENTEDREASON.Name = "txtUNIMPLEMENTEDREASON";
            this.txtUNIMPLEMENTEDREASON.Size = new System.Drawing.Size(264, 21);
            this.txtUNIMPLEMENTEDREASON.TabIndex = 8;
            this.txtUNIMPLEMENTEDREASON.WaterText = "未实施原因";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 288);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "被许可方";
            // 
            // txtLICENSEE
            // 
            this.txtLICENSEE.Location = new System.Drawing.Point(110, 284);
            this.txtLICENSEE.Name = "txtLICENSEE";
            this.txtLICENSEE.Size = new System.Drawing.Size(264, 21);
            this.txtLICENSEE.TabIndex = 10;
            this.txtLICENSEE.WaterText = "被许可方";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(390, 288);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "许可类别";
            // 
            // cboLICENSEETYPE
            // 
            this.cboLICENSEETYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLICENSEETYPE.FormattingEnabled = true;
            this.cboLICENSEETYPE.Location = new System.Drawing.Point(484, 284);
            this.cboLICENSEETYPE.Name = "cboLICENSEETYPE";
            this.cboLICENSEETYPE.Size = new System.Drawing.Size(264, 20);
            this.cboLICENSEETYPE.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 318);
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "许可费(万元)";
            // 
            // txtLICENSEFEE
            // 
            this.txtLICENSEFEE.Location = new System.Drawing.Point(110, 314);
            this.txtLICENSEFEE.Name = "txtLICENSEFEE";
            this.txtLICENSEFEE.Size = new System.Drawing.Size(264, 21);
            this.txtLICENSEFEE.TabIndex = 14;
            this.txtLICENSEFEE.WaterText = "许可费";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(390, 318);
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "受让方";
            // 
            // txtTRANSFEREE
            // 
            this.txtTRANSFEREE.Location = new System.Drawing.Point(484, 314);
            this.txtTRANSFEREE.Name = "txtTRANSFEREE";
            this.txtTRANSFEREE.Size = new System.Drawing.Size(264, 21);
            this.txtTRANSFEREE.TabIndex = 16;
            this.txtTRANSFEREE.WaterText = "受让方";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 348);
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "转让类型";
            // 
            // cboTRANSFERTYPE
            // 
            this.cboTRANSFERTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTRANSFERTYPE.FormattingEnabled = true;
            this.cboTRANSFERTYPE.Location = new System.Drawing.Point(110, 344);
            this.cboTRANSFERTYPE.Name = "cboTRANSFERTYPE";
            this.cboTRANSFERTYPE.Size = new System.Drawing.Size(264, 20);
            this.cboTRANSFERTYPE.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(390, 348);
            this.label10.Name = "label10";
            this.label10.TabIndex = 19;
            this.label10.Text = "转让费(万元)";
            // 
            // txtTRANSFERFEE
            // 
            this.txtTRANSFERFEE.Location = new System.Drawing.Point(484, 344);
            this.txtTRANSFERFEE.Name = "txtTRANSFERFEE";
            this.txtTRANSFERFEE.Size = new System.Drawing.Size(264, 21);
            this.txtTRANSFERFEE.TabIndex = 20;
            this.txtTRANSFERFEE.WaterText = "转让费";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 378);
            this.label11.Name = "label11";
            this.label11.TabIndex = 21;
            this.label11.Text = "备注";
            // 
            // txtREMARKS
            // 
            this.txtREMARKS.Location = new System.Drawing.Point(110, 374);
            this.txtREMARKS.Name = "txtREMARKS";
            this.txtREMARKS.Size = new System.Drawing.Size(638, 21);
            this.txtREMARKS.TabIndex = 22;
            this.txtREMARKS.WaterText = "备注";
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(318, 410);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 26);
            this.btnAdd.TabIndex = 23;
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnModify.ForeColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(428, 410);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(100, 26);
            this.btnModify.TabIndex = 24;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(538, 410);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(648, 410);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmImplements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtREMARKS);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTRANSFERFEE);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboTRANSFERTYPE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTRANSFEREE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtLICENSEFEE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboLICENSEETYPE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtLICENSEE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUNIMPLEMENTEDREASON);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPRODUCTIONVALUE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpEFFECTIVEDATE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboIMPLEMENTTYPE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImplements";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "实施信息";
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
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboIMPLEMENTTYPE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEFFECTIVEDATE;
        private System.Windows.Forms.Label label3;
        private ucTextBox txtPRODUCTIONVALUE;
        private System.Windows.Forms.Label label4;
        private ucTextBox txtUNIMPLEMENTEDREASON;
        private System.Windows.Forms.Label label5;
        private ucTextBox txtLICENSEE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboLICENSEETYPE;
        private System.Windows.Forms.Label label7;
        private ucTextBox txtLICENSEFEE;
        private System.Windows.Forms.Label label8;
        private ucTextBox txtTRANSFEREE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboTRANSFERTYPE;
        private System.Windows.Forms.Label label10;
        private ucTextBox txtTRANSFERFEE;
        private System.Windows.Forms.Label label11;
        private ucTextBox txtREMARKS;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
