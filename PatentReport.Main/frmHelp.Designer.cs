namespace PatentReport.Main
{
    partial class frmHelp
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.BackColor = System.Drawing.Color.White;
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txtHelp.Location = new System.Drawing.Point(0, 0);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(900, 560);
            this.txtHelp.TabIndex = 0;
            this.txtHelp.TabStop = false;
            this.txtHelp.Text = "使用前请先在“系统配置”中登记本单位及下属单位，登记后其他页签才能打开。\r\n" +
                "\r\n" +
                "工具栏\r\n" +
                "  信息登记：回到“自主专利”页签，登记和维护本单位的专利。\r\n" +
                "  信息查询：按专利名称、专利号、申请类型、专利类型、国别、日期、申请人、发明人、技术分类等条件组合检索专利，可保存检索式以后再用。\r\n" +
                "  导入导出：把所选单位的数据（XML 文件与附件）导出为数据包上报上级单位，或导入下级单位报来的数据包。\r\n" +
                "  统计：按所选单位和申请日期范围，统计自主专利按申请类型、法律状态的数量（不含“不计入统计”的专利），以及引进专利、商标、软件著作权的数量。\r\n" +
                "  技术分类：查看各版本的技术分类、项目背景和产品分类，增加或删除自定义分类，从 Excel 导入新版本。\r\n" +
                "  系统配置：登记、修改本单位（顶级单位）和下属单位的信息。\r\n" +
                "  帮助：显示本页。\r\n" +
                "工具栏打开的页面显示在可关闭的页签中，再次点击时切换到已打开的页签。\r\n" +
                "\r\n" +
                "页签\r\n" +
                "  自主专利：左侧勾选单位，右侧按条件查询、分页浏览专利；新增、修改、复制、删除专利；维护法律状态、PCT、实施和解密信息；查找重复专利号；设置不计入统计或重新计入统计；从 Excel 导入、导出到 Excel；批量审核。\r\n" +
                "  引进专利：登记、修改、删除、审核本单位引进的专利。\r\n" +
                "  商标：登记、修改、删除、审核注册商标，可附商标图片。\r\n" +
                "  软件著作权：登记、修改、删除、审核软件著作权，可附登记文档。\r\n" +
                "  报表：选择单位、年度和季度，查看已保存的季度报表，自动计算、修改、汇总下属单位、清空或导出报表。";
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.txtHelp);
            this.Name = "frmHelp";
            this.Text = "帮助";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
    }
}
