using Client.UI.Contorls;

namespace PatentReport.Main
{
    partial class frmClassifyManager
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClassifyManager));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ilBKAdd = new Client.UI.Contorls.ImageLabel();
            this.ilBKDel = new Client.UI.Contorls.ImageLabel();
            this.ilTecDel = new Client.UI.Contorls.ImageLabel();
            this.ilTecAdd = new Client.UI.Contorls.ImageLabel();
            this.ilProDel = new Client.UI.Contorls.ImageLabel();
            this.ilProAdd = new Client.UI.Contorls.ImageLabel();
            this.ucTreeView4 = new ucTreeView();
            this.ucTreeView3 = new ucTreeView();
            this.ucTreeView2 = new ucTreeView();
            this.txtREMARK = new ucTextBox();
            this.txtTITLE = new ucTextBox();
            this.ucTreeView1 = new ucTreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_daoru = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(548, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "应用技术领域(产品类)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "应用技术领域(技术类)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "项目背景";
            // 
            // ilBKAdd
            // 
            this.ilBKAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilBKAdd.Icon = ((System.Drawing.Image)(resources.GetObject("ilBKAdd.Icon")));
            this.ilBKAdd.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilBKAdd.Location = new System.Drawing.Point(790, 57);
            this.ilBKAdd.Name = "ilBKAdd";
            this.ilBKAdd.Size = new System.Drawing.Size(20, 21);
            this.ilBKAdd.TabIndex = 17;
            this.ilBKAdd.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilBKAdd.Click += new System.EventHandler(this.ilBKAdd_Click);
            // 
            // ilBKDel
            // 
            this.ilBKDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilBKDel.Icon = ((System.Drawing.Image)(resources.GetObject("ilBKDel.Icon")));
            this.ilBKDel.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilBKDel.Location = new System.Drawing.Point(827, 57);
            this.ilBKDel.Name = "ilBKDel";
            this.ilBKDel.Size = new System.Drawing.Size(21, 21);
            this.ilBKDel.TabIndex = 18;
            this.ilBKDel.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilBKDel.Click += new System.EventHandler(this.ilBKDel_Click);
            // 
            // ilTecDel
            // 
            this.ilTecDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilTecDel.Icon = ((System.Drawing.Image)(resources.GetObject("ilTecDel.Icon")));
            this.ilTecDel.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilTecDel.Location = new System.Drawing.Point(521, 186);
            this.ilTecDel.Name = "ilTecDel";
            this.ilTecDel.Size = new System.Drawing.Size(21, 21);
            this.ilTecDel.TabIndex = 20;
            this.ilTecDel.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilTecDel.Click += new System.EventHandler(this.ilTecDel_Click);
            // 
            // ilTecAdd
            // 
            this.ilTecAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilTecAdd.Icon = ((System.Drawing.Image)(resources.GetObject("ilTecAdd.Icon")));
            this.ilTecAdd.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilTecAdd.Location = new System.Drawing.Point(484, 186);
            this.ilTecAdd.Name = "ilTecAdd";
            this.ilTecAdd.Size = new System.Drawing.Size(20, 21);
            this.ilTecAdd.TabIndex = 19;
            this.ilTecAdd.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilTecAdd.Click += new System.EventHandler(this.ilTecAdd_Click);
            // 
            // ilProDel
            // 
            this.ilProDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilProDel.Icon = ((System.Drawing.Image)(resources.GetObject("ilProDel.Icon")));
            this.ilProDel.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilProDel.Location = new System.Drawing.Point(827, 186);
            this.ilProDel.Name = "ilProDel";
            this.ilProDel.Size = new System.Drawing.Size(21, 21);
            this.ilProDel.TabIndex = 22;
            this.ilProDel.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilProDel.Click += new System.EventHandler(this.ilProDel_Click);
            // 
            // ilProAdd
            // 
            this.ilProAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilProAdd.Icon = ((System.Drawing.Image)(resources.GetObject("ilProAdd.Icon")));
            this.ilProAdd.IconPosition = new System.Drawing.Rectangle(2, 2, 17, 17);
            this.ilProAdd.Location = new System.Drawing.Point(790, 186);
            this.ilProAdd.Name = "ilProAdd";
            this.ilProAdd.Size = new System.Drawing.Size(20, 21);
            this.ilProAdd.TabIndex = 21;
            this.ilProAdd.TextFont = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.ilProAdd.Click += new System.EventHandler(this.ilProAdd_Click);
            // 
            // ucTreeView4
            // 
            this.ucTreeView4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucTreeView4.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ucTreeView4.FullRowSelect = true;
            this.ucTreeView4.HotTracking = true;
            this.ucTreeView4.ItemHeight = 23;
            this.ucTreeView4.LabelEdit = true;
            this.ucTreeView4.Location = new System.Drawing.Point(548, 218);
            this.ucTreeView4.Name = "ucTreeView4";
            this.ucTreeView4.Size = new System.Drawing.Size(305, 265);
            this.ucTreeView4.TabIndex = 25;
            this.ucTreeView4.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ucTreeView4_AfterLabelEdit);
            // 
            // ucTreeView3
            // 
            this.ucTreeView3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucTreeView3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ucTreeView3.FullRowSelect = true;
            this.ucTreeView3.HotTracking = true;
            this.ucTreeView3.ItemHeight = 23;
            this.ucTreeView3.LabelEdit = true;
            this.ucTreeView3.Location = new System.Drawing.Point(248, 218);
            this.ucTreeView3.Name = "ucTreeView3";
            this.ucTreeView3.Size = new System.Drawing.Size(299, 265);
            this.ucTreeView3.TabIndex = 24;
            this.ucTreeView3.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ucTreeView3_AfterLabelEdit);
            // 
            // ucTreeView2
            // 
            this.ucTreeView2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ucTreeView2.FullRowSelect = true;
            this.ucTreeView2.HotTracking = true;
            this.ucTreeView2.ItemHeight = 23;
            this.ucTreeView2.LabelEdit = true;
            this.ucTreeView2.Location = new System.Drawing.Point(248, 81);
            this.ucTreeView2.Name = "ucTreeView2";
            this.ucTreeView2.Size = new System.Drawing.Size(605, 99);
            this.ucTreeView2.TabIndex = 23;
            this.ucTreeView2.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ucTreeView2_AfterLabelEdit);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(247, 35);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(606, 21);
            this.txtREMARK.TabIndex = 16;
            this.txtREMARK.WaterText = "版本备注";
            // 
            // txtTITLE
            // 
            this.txtTITLE.Location = new System.Drawing.Point(247, 11);
            this.txtTITLE.Name = "txtTITLE";
            this.txtTITLE.Size = new System.Drawing.Size(606, 21);
            this.txtTITLE.TabIndex = 15;
            this.txtTITLE.WaterText = "版本名称";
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
            this.ucTreeView1.Location = new System.Drawing.Point(6, 12);
            this.ucTreeView1.Name = "ucTreeView1";
            this.ucTreeView1.Size = new System.Drawing.Size(232, 472);
            this.ucTreeView1.TabIndex = 1;
            this.ucTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_daoru});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 48);
            // 
            // tsmi_daoru
            // 
            this.tsmi_daoru.Name = "tsmi_daoru";
            this.tsmi_daoru.Size = new System.Drawing.Size(160, 22);
            this.tsmi_daoru.Text = "导入新技术分类";
            this.tsmi_daoru.Click += new System.EventHandler(this.tsmi_daoru_Click);
            // 
            // frmClassifyManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 489);
            this.Controls.Add(this.ucTreeView4);
            this.Controls.Add(this.ucTreeView3);
            this.Controls.Add(this.ucTreeView2);
            this.Controls.Add(this.ilProDel);
            this.Controls.Add(this.ilProAdd);
            this.Controls.Add(this.ilTecDel);
            this.Controls.Add(this.ilTecAdd);
            this.Controls.Add(this.ilBKDel);
            this.Controls.Add(this.ilBKAdd);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.txtTITLE);
            this.Controls.Add(this.ucTreeView1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Name = "frmClassifyManager";
            this.Text = "frmClassifyManager";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private ucTextBox txtTITLE;
        private ucTextBox txtREMARK;
        private ucTreeView ucTreeView1;
        private Client.UI.Contorls.ImageLabel ilBKAdd;
        private Client.UI.Contorls.ImageLabel ilBKDel;
        private Client.UI.Contorls.ImageLabel ilTecDel;
        private Client.UI.Contorls.ImageLabel ilTecAdd;
        private Client.UI.Contorls.ImageLabel ilProDel;
        private Client.UI.Contorls.ImageLabel ilProAdd;
        private ucTreeView ucTreeView2;
        private ucTreeView ucTreeView3;
        private ucTreeView ucTreeView4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_daoru;
    }
}
