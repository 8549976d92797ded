namespace PatentReport.Main
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Client.UI.Contorls.UIToolBarItem uiToolBarItem1 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem2 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem3 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem4 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem5 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem6 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Contorls.UIToolBarItem uiToolBarItem7 = new Client.UI.Contorls.UIToolBarItem();
            Client.UI.Base.Animations.Animation animation1 = new Client.UI.Base.Animations.Animation();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiToolBar1 = new Client.UI.Contorls.UIToolBar();
            this.uiTabControl1 = new Client.UI.Contorls.UITabControl();
            this.自主专利 = new Client.UI.Contorls.UITabPage();
            this.ucframeRight1 = new PatentReport.Main.ucframeRightPatent();
            this.引进专利 = new Client.UI.Contorls.UITabPage();
            this.ucframeRightIntroPatent1 = new PatentReport.Main.ucframeRightIntroPatent();
            this.商标 = new Client.UI.Contorls.UITabPage();
            this.ucframeRightTradeMark1 = new PatentReport.Main.ucframeRightTradeMark();
            this.软件著作权 = new Client.UI.Contorls.UITabPage();
            this.ucframeRightSoftWare1 = new PatentReport.Main.ucframeRightSoftWare();
            this.报表 = new Client.UI.Contorls.UITabPage();
            this.ucReport1 = new PatentReport.Main.ucReport();
            this.panel2.SuspendLayout();
            this.uiTabControl1.SuspendLayout();
            this.自主专利.SuspendLayout();
            this.引进专利.SuspendLayout();
            this.商标.SuspendLayout();
            this.软件著作权.SuspendLayout();
            this.报表.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.uiToolBar1);
            this.panel2.Location = new System.Drawing.Point(1, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1022, 92);
            this.panel2.TabIndex = 2;
            // 
            // uiToolBar1
            // 
            this.uiToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiToolBar1.BackColor = System.Drawing.Color.Transparent;
            this.uiToolBar1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiToolBar1.ForeColor = System.Drawing.Color.Cornsilk;
            uiToolBarItem1.Image = global::PatentReport.Main.Properties.Resources.t1;
            uiToolBarItem1.Tag = null;
            uiToolBarItem1.Text = "信息登记";
            uiToolBarItem2.Image = global::PatentReport.Main.Properties.Resources.t2;
            uiToolBarItem2.Tag = null;
            uiToolBarItem2.Text = "信息查询";
            uiToolBarItem3.Image = global::PatentReport.Main.Properties.Resources.t3;
            uiToolBarItem3.Tag = null;
            uiToolBarItem3.Text = "导入导出";
            uiToolBarItem4.Image = global::PatentReport.Main.Properties.Resources.t4;
            uiToolBarItem4.Tag = null;
            uiToolBarItem4.Text = "统计";
            uiToolBarItem5.Image = global::PatentReport.Main.Properties.Resources.t6;
            uiToolBarItem5.Tag = null;
            uiToolBarItem5.Text = "技术分类";
            uiToolBarItem6.Image = global::PatentReport.Main.Properties.Resources.t7;
            uiToolBarItem6.Tag = null;
            uiToolBarItem6.Text = "系统配置";
            uiToolBarItem7.Image = global::PatentReport.Main.Properties.Resources.t8;
            uiToolBarItem7.Tag = null;
            uiToolBarItem7.Text = "帮助";
            this.uiToolBar1.Items.Add(uiToolBarItem1);
            this.uiToolBar1.Items.Add(uiToolBarItem2);
            this.uiToolBar1.Items.Add(uiToolBarItem3);
            this.uiToolBar1.Items.Add(uiToolBarItem4);
            this.uiToolBar1.Items.Add(uiToolBarItem5);
            this.uiToolBar1.Items.Add(uiToolBarItem6);
            this.uiToolBar1.Items.Add(uiToolBarItem7);
            this.uiToolBar1.ItemSpace = 5;
            this.uiToolBar1.Location = new System.Drawing.Point(428, 3);
            this.uiToolBar1.Name = "uiToolBar1";
            this.uiToolBar1.Size = new System.Drawing.Size(565, 77);
            this.uiToolBar1.TabIndex = 3;
            this.uiToolBar1.Text = "uiToolBar1";
            this.uiToolBar1.SelectedIndexChanged += new System.EventHandler(this.uiToolBar1_SelectedIndexChanged);
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            animation1.AnimateOnlyDifferences = true;
            animation1.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.BlindCoeff")));
            animation1.LeafCoeff = 0F;
            animation1.MaxTime = 1F;
            animation1.MinTime = 0F;
            animation1.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicCoeff")));
            animation1.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicShift")));
            animation1.MosaicSize = 0;
            animation1.Padding = new System.Windows.Forms.Padding(0);
            animation1.RotateCoeff = 0F;
            animation1.RotateLimit = 0F;
            animation1.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.ScaleCoeff")));
            animation1.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.SlideCoeff")));
            animation1.TimeCoeff = 0F;
            animation1.TransparencyCoeff = 1F;
            this.uiTabControl1.Animation = animation1;
            this.uiTabControl1.AnimationStart = false;
            this.uiTabControl1.AnimatorType = Client.UI.Base.Enums.AnimationType.Transparent;
            this.uiTabControl1.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.uiTabControl1.Controls.Add(this.自主专利);
            this.uiTabControl1.Controls.Add(this.引进专利);
            this.uiTabControl1.Controls.Add(this.商标);
            this.uiTabControl1.Controls.Add(this.软件著作权);
            this.uiTabControl1.Controls.Add(this.报表);
            this.uiTabControl1.ItemSize = new System.Drawing.Size(70, 36);
            this.uiTabControl1.Location = new System.Drawing.Point(4, 117);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageArrowDown")));
            this.uiTabControl1.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageArrowHover")));
            this.uiTabControl1.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageCloseHover")));
            this.uiTabControl1.PageCloseLeftToRight = false;
            this.uiTabControl1.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageCloseNormal")));
            this.uiTabControl1.PageCloseVisble = true;
            this.uiTabControl1.PageDown = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageDown")));
            this.uiTabControl1.PageHover = ((System.Drawing.Image)(resources.GetObject("uiTabControl1.PageHover")));
            this.uiTabControl1.PageImagePosition = Client.UI.Contorls.UITabControl.ePageImagePosition.Left;
            this.uiTabControl1.PageNorml = null;
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(1019, 475);
            this.uiTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uiTabControl1.TabIndex = 4;
            this.uiTabControl1.SelectedIndexChanged += new System.EventHandler(this.uiTabControl1_SelectedIndexChanged);
            // 
            // 自主专利
            // 
            this.自主专利.BackColor = System.Drawing.Color.Transparent;
            this.自主专利.Controls.Add(this.ucframeRight1);
            this.自主专利.Location = new System.Drawing.Point(0, 36);
            this.自主专利.Name = "自主专利";
            this.自主专利.Padding = new System.Windows.Forms.Padding(3);
            this.自主专利.Size = new System.Drawing.Size(1019, 439);
            this.自主专利.TabIndex = 0;
            this.自主专利.Text = "自主专利";
            // 
            // ucframeRight1
            // 
            this.ucframeRight1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ucframeRight1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucframeRight1.Location = new System.Drawing.Point(3, 3);
            this.ucframeRight1.Name = "ucframeRight1";
            this.ucframeRight1.SelectedItem = null;
            this.ucframeRight1.Size = new System.Drawing.Size(1013, 433);
            this.ucframeRight1.TabIndex = 0;
            this.ucframeRight1.Load += new System.EventHandler(this.ucframeRight1_Load);
            // 
            // 引进专利
            // 
            this.引进专利.Controls.Add(this.ucframeRightIntroPatent1);
            this.引进专利.Location = new System.Drawing.Point(0, 36);
            this.引进专利.Name = "引进专利";
            this.引进专利.Padding = new System.Windows.Forms.Padding(3);
            this.引进专利.Size = new System.Drawing.Size(1019, 439);
            this.引进专利.TabIndex = 1;
            this.引进专利.Text = "引进专利";
            // 
            // ucframeRightIntroPatent1
            // 
            this.ucframeRightIntroPatent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ucframeRightIntroPatent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucframeRightIntroPatent1.Location = new System.Drawing.Point(3, 3);
            this.ucframeRightIntroPatent1.Name = "ucframeRightIntroPatent1";
            this.ucframeRightIntroPatent1.SelectedItem = null;
            this.ucframeRightIntroPatent1.Size = new System.Drawing.Size(1013, 433);
            this.ucframeRightIntroPatent1.TabIndex = 0;
            // 
            // 商标
            // 
            this.商标.Controls.Add(this.ucframeRightTradeMark1);
            this.商标.Location = new System.Drawing.Point(0, 36);
            this.商标.Name = "商标";
            this.商标.Padding = new System.Windows.Forms.Padding(3);
            this.商标.Size = new System.Drawing.Size(1019, 439);
            this.商标.TabIndex = 2;
            this.商标.Text = "商标";
            // 
            // ucframeRightTradeMark1
            // 
            this.ucframeRightTradeMark1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ucframeRightTradeMark1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucframeRightTradeMark1.Location = new System.Drawing.Point(3, 3);
            this.ucframeRightTradeMark1.Name = "ucframeRightTradeMark1";
            this.ucframeRightTradeMark1.SelectedItem = null;
            this.ucframeRightTradeMark1.Size = new System.Drawing.Size(1013, 433);
            this.ucframeRightTradeMark1.TabIndex = 0;
            // 
            // 软件著作权
            // 
            this.软件著作权.Controls.Add(this.ucframeRightSoftWare1);
            this.软件著作权.Location = new System.Drawing.Point(0, 36);
            this.软件著作权.Name = "软件著作权";
            this.软件著作权.Padding = new System.Windows.Forms.Padding(3);
            this.软件著作权.Size = new System.Drawing.Size(1019, 439);
            this.软件著作权.TabIndex = 3;
            this.软件著作权.Text = "软件著作权";
            // 
            // ucframeRightSoftWare1
            // 
            this.ucframeRightSoftWare1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ucframeRightSoftWare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucframeRightSoftWare1.Location = new System.Drawing.Point(3, 3);
            this.ucframeRightSoftWare1.Name = "ucframeRightSoftWare1";
            this.ucframeRightSoftWare1.SelectedItem = null;
            this.ucframeRightSoftWare1.Size = new System.Drawing.Size(1013, 433);
            this.ucframeRightSoftWare1.TabIndex = 0;
            // 
            // 报表
            // 
            this.报表.Controls.Add(this.ucReport1);
            this.报表.Location = new System.Drawing.Point(0, 36);
            this.报表.Name = "报表";
            this.报表.Size = new System.Drawing.Size(1019, 439);
            this.报表.TabIndex = 4;
            this.报表.Text = "报表";
            // 
            // ucReport1
            // 
            this.ucReport1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReport1.Location = new System.Drawing.Point(0, 0);
            this.ucReport1.Name = "ucReport1";
            this.ucReport1.Size = new System.Drawing.Size(1019, 439);
            this.ucReport1.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 594);
            this.Controls.Add(this.uiTabControl1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain1_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panel2.ResumeLayout(false);
            this.uiTabControl1.ResumeLayout(false);
            this.自主专利.ResumeLayout(false);
            this.引进专利.ResumeLayout(false);
            this.商标.ResumeLayout(false);
            this.软件著作权.ResumeLayout(false);
            this.报表.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private Client.UI.Contorls.UIToolBar uiToolBar1;
        private Client.UI.Contorls.UITabControl uiTabControl1;
        private Client.UI.Contorls.UITabPage 自主专利;
        private Client.UI.Contorls.UITabPage 引进专利;
        private Client.UI.Contorls.UITabPage 商标;
        private Client.UI.Contorls.UITabPage 软件著作权;
        private ucframeRightPatent ucframeRight1;
        private Client.UI.Contorls.UITabPage 报表;
        private ucReport ucReport1;
        private ucframeRightIntroPatent ucframeRightIntroPatent1;
        private ucframeRightTradeMark ucframeRightTradeMark1;
        private ucframeRightSoftWare ucframeRightSoftWare1;
    }
}
