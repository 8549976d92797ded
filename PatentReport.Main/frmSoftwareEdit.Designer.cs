using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;

using PatentReport.Utility;
using PatentReport.BLL;
using PatentReport.Model;


namespace PatentReport.Main
{
	partial class frmSoftwareEdit
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSoftwareEdit));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.btn_upload = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.dtpREGISTERDATE = new System.Windows.Forms.DateTimePicker();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboDROITTYPE = new System.Windows.Forms.ComboBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtCOPYRIGHTOWNER = new ucTextBox();
            this.txtPROJECTNO = new ucTextBox();
            this.txtPROJECTNAME = new ucTextBox();
            this.txtPROJECTDEPARTMENT = new ucTextBox();
            this.txtUNITDEPART = new ucTextBox();
            this.txtSOFTWARENO = new ucTextBox();
            this.txtSOFTWARENAME = new ucTextBox();
            this.uctcbPROJECTBACKGROUND = new ucTreeComboBox();
            this.label35 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 301);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 15);
            this.label10.TabIndex = 22;
            this.label10.Text = "上传文件";
            // 
            // btn_upload
            // 
            this.btn_upload.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_upload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_upload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_upload.ForeColor = System.Drawing.Color.White;
            this.btn_upload.Location = new System.Drawing.Point(476, 286);
            this.btn_upload.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_upload.Name = "btn_upload";
            this.btn_upload.Size = new System.Drawing.Size(100, 26);
            this.btn_upload.TabIndex = 21;
            this.btn_upload.Text = "增加文件";
            this.btn_upload.UseVisualStyleBackColor = true;
            this.btn_upload.Click += new System.EventHandler(this.btn_upload_Click);
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(19, 320);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(668, 188);
            this.listView1.TabIndex = 23;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // dtpREGISTERDATE
            // 
            this.dtpREGISTERDATE.Location = new System.Drawing.Point(448, 85);
            this.dtpREGISTERDATE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpREGISTERDATE.Name = "dtpREGISTERDATE";
            this.dtpREGISTERDATE.Size = new System.Drawing.Size(239, 25);
            this.dtpREGISTERDATE.TabIndex = 6;
            // 
            // btn_save
            // 
            this.btn_save.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Location = new System.Drawing.Point(364, 516);
            this.btn_save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 26);
            this.btn_save.TabIndex = 24;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_clear
            // 
            this.btn_clear.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_clear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_clear.ForeColor = System.Drawing.Color.White;
            this.btn_clear.Location = new System.Drawing.Point(588, 516);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(100, 26);
            this.btn_clear.TabIndex = 26;
            this.btn_clear.Text = "取消";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(369, 89);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "登记日期";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pdf.png");
            this.imageList1.Images.SetKeyName(1, "word.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(16, 11);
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
            this.label2.Location = new System.Drawing.Point(16, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "软件名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(16, 89);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "登记号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(16, 126);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "著作权人";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(369, 126);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "权利取得方式";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(16, 164);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 11;
            this.label7.Text = "登记部门";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(16, 200);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 13;
            this.label8.Text = "项目背景";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(16, 231);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 15;
            this.label9.Text = "立项部门";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(16, 265);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 15);
            this.label11.TabIndex = 19;
            this.label11.Text = "项目编号";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(369, 231);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 17;
            this.label12.Text = "项目名称";
            // 
            // cboDROITTYPE
            // 
            this.cboDROITTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDROITTYPE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboDROITTYPE.FormattingEnabled = true;
            this.cboDROITTYPE.Items.AddRange(new object[] {
            "原始取得",
            "继受取得"});
            this.cboDROITTYPE.Location = new System.Drawing.Point(472, 122);
            this.cboDROITTYPE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDROITTYPE.Name = "cboDROITTYPE";
            this.cboDROITTYPE.Size = new System.Drawing.Size(215, 23);
            this.cboDROITTYPE.TabIndex = 10;
            // 
            // btnCheck
            // 
            this.btnCheck.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.Enabled = false;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Location = new System.Drawing.Point(476, 516);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 26);
            this.btnCheck.TabIndex = 25;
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
            this.btnDelete.Location = new System.Drawing.Point(584, 286);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.TabIndex = 27;
            this.btnDelete.Text = "删除文件";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtCOPYRIGHTOWNER
            // 
            this.txtCOPYRIGHTOWNER.Location = new System.Drawing.Point(95, 122);
            this.txtCOPYRIGHTOWNER.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtCOPYRIGHTOWNER.Name = "txtCOPYRIGHTOWNER";
            this.txtCOPYRIGHTOWNER.Size = new System.Drawing.Size(248, 25);
            this.txtCOPYRIGHTOWNER.TabIndex = 8;
            this.txtCOPYRIGHTOWNER.WaterText = "著作权人";
            // 
            // txtPROJECTNO
            // 
            this.txtPROJECTNO.Location = new System.Drawing.Point(95, 261);
            this.txtPROJECTNO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPROJECTNO.Name = "txtPROJECTNO";
            this.txtPROJECTNO.Size = new System.Drawing.Size(251, 25);
            this.txtPROJECTNO.TabIndex = 20;
            this.txtPROJECTNO.WaterText = "项目编号";
            // 
            // txtPROJECTNAME
            // 
            this.txtPROJECTNAME.Location = new System.Drawing.Point(448, 228);
            this.txtPROJECTNAME.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPROJECTNAME.Name = "txtPROJECTNAME";
            this.txtPROJECTNAME.Size = new System.Drawing.Size(239, 25);
            this.txtPROJECTNAME.TabIndex = 18;
            this.txtPROJECTNAME.WaterText = "项目名称";
            // 
            // txtPROJECTDEPARTMENT
            // 
            this.txtPROJECTDEPARTMENT.Location = new System.Drawing.Point(95, 228);
            this.txtPROJECTDEPARTMENT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPROJECTDEPARTMENT.Name = "txtPROJECTDEPARTMENT";
            this.txtPROJECTDEPARTMENT.Size = new System.Drawing.Size(251, 25);
            this.txtPROJECTDEPARTMENT.TabIndex = 16;
            this.txtPROJECTDEPARTMENT.WaterText = "立项部门";
            // 
            // txtUNITDEPART
            // 
            this.txtUNITDEPART.Location = new System.Drawing.Point(95, 160);
            this.txtUNITDEPART.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtUNITDEPART.Name = "txtUNITDEPART";
            this.txtUNITDEPART.Size = new System.Drawing.Size(592, 25);
            this.txtUNITDEPART.TabIndex = 12;
            this.txtUNITDEPART.WaterText = "登记部门";
            // 
            // txtSOFTWARENO
            // 
            this.txtSOFTWARENO.Location = new System.Drawing.Point(95, 85);
            this.txtSOFTWARENO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSOFTWARENO.Name = "txtSOFTWARENO";
            this.txtSOFTWARENO.Size = new System.Drawing.Size(251, 25);
            this.txtSOFTWARENO.TabIndex = 4;
            this.txtSOFTWARENO.WaterText = "登记号";
            // 
            // txtSOFTWARENAME
            // 
            this.txtSOFTWARENAME.Location = new System.Drawing.Point(95, 48);
            this.txtSOFTWARENAME.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSOFTWARENAME.Name = "txtSOFTWARENAME";
            this.txtSOFTWARENAME.Size = new System.Drawing.Size(592, 25);
            this.txtSOFTWARENAME.TabIndex = 2;
            this.txtSOFTWARENAME.WaterText = "软件名称";
            // 
            // uctcbPROJECTBACKGROUND
            // 
            this.uctcbPROJECTBACKGROUND.CheckBoxes = false;
            this.uctcbPROJECTBACKGROUND.ImageList = null;
            this.uctcbPROJECTBACKGROUND.Location = new System.Drawing.Point(95, 194);
            this.uctcbPROJECTBACKGROUND.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uctcbPROJECTBACKGROUND.MaxDropDownItems = 15;
            this.uctcbPROJECTBACKGROUND.Name = "uctcbPROJECTBACKGROUND";
            this.uctcbPROJECTBACKGROUND.SelectedNode = null;
            this.uctcbPROJECTBACKGROUND.ShowLines = true;
            this.uctcbPROJECTBACKGROUND.ShowNodeToolTips = false;
            this.uctcbPROJECTBACKGROUND.ShowPlusMinus = true;
            this.uctcbPROJECTBACKGROUND.ShowRootLines = true;
            this.uctcbPROJECTBACKGROUND.Size = new System.Drawing.Size(593, 25);
            this.uctcbPROJECTBACKGROUND.TabIndex = 14;
            this.uctcbPROJECTBACKGROUND.TextEnabled = true;
            this.uctcbPROJECTBACKGROUND.WaterText = "项目背景";
            this.uctcbPROJECTBACKGROUND.DropDownClosed += new System.EventHandler(this.uctcbPROJECTBACKGROUND_DropDownClosed);
            this.uctcbPROJECTBACKGROUND.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.uctcbPROJECTBACKGROUND_AfterCollapse);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(16, 522);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(247, 15);
            this.label35.TabIndex = 64;
            this.label35.Text = "注：新建软件著作权请先保存再审核";
            // 
            // frmSoftwareEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(721, 585);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.cboDROITTYPE);
            this.Controls.Add(this.txtCOPYRIGHTOWNER);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPROJECTNO);
            this.Controls.Add(this.txtPROJECTNAME);
            this.Controls.Add(this.txtPROJECTDEPARTMENT);
            this.Controls.Add(this.txtUNITDEPART);
            this.Controls.Add(this.txtSOFTWARENO);
            this.Controls.Add(this.txtSOFTWARENAME);
            this.Controls.Add(this.uctcbPROJECTBACKGROUND);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btn_upload);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.dtpREGISTERDATE);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSoftwareEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件信息登记";
            this.Load += new System.EventHandler(this.frmSoftwareEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
