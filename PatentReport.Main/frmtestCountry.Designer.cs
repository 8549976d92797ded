namespace PatentReport.Main
{
    partial class frmtestCountry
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.ucContry1 = new PatentReport.Main.controls.ucContry();
            this.ucTreeComboBox1 = new ucTreeComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(56, 137);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(183, 137);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 20);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(310, 137);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(121, 20);
            this.comboBox3.TabIndex = 3;
            // 
            // ucContry1
            // 
            this.ucContry1.AreaCode = null;
            this.ucContry1.ContinentCode = null;
            this.ucContry1.CountryCode = null;
            this.ucContry1.Location = new System.Drawing.Point(100, 302);
            this.ucContry1.Name = "ucContry1";
            this.ucContry1.Size = new System.Drawing.Size(317, 29);
            this.ucContry1.TabIndex = 4;
            // 
            // ucTreeComboBox1
            // 
            this.ucTreeComboBox1.CheckBoxes = false;
            this.ucTreeComboBox1.ImageList = null;
            this.ucTreeComboBox1.Location = new System.Drawing.Point(40, 34);
            this.ucTreeComboBox1.MaxDropDownItems = 20;
            this.ucTreeComboBox1.Name = "ucTreeComboBox1";
            this.ucTreeComboBox1.SelectedNode = null;
            this.ucTreeComboBox1.ShowLines = true;
            this.ucTreeComboBox1.ShowNodeToolTips = false;
            this.ucTreeComboBox1.ShowPlusMinus = true;
            this.ucTreeComboBox1.ShowRootLines = true;
            this.ucTreeComboBox1.Size = new System.Drawing.Size(150, 21);
            this.ucTreeComboBox1.TabIndex = 0;
            this.ucTreeComboBox1.WaterText = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(132, 392);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmtestCountry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 620);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ucContry1);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.ucTreeComboBox1);
            this.Name = "frmtestCountry";
            this.Text = "frmtestCountry";
            this.ResumeLayout(false);

        }

        #endregion

        private ucTreeComboBox ucTreeComboBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private PatentReport.Main.controls.ucContry ucContry1;
        private System.Windows.Forms.Button button1;
    }
}
