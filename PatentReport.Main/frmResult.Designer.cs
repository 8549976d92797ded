namespace PatentReport.Main
{
    partial class frmResult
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.序号 = new System.Windows.Forms.ColumnHeader();
            this.专利名称 = new System.Windows.Forms.ColumnHeader();
            this.专利号 = new System.Windows.Forms.ColumnHeader();
            this.申请人 = new System.Windows.Forms.ColumnHeader();
            this.发明人 = new System.Windows.Forms.ColumnHeader();
            this.申请类型 = new System.Windows.Forms.ColumnHeader();
            this.专利类别 = new System.Windows.Forms.ColumnHeader();
            this.国别 = new System.Windows.Forms.ColumnHeader();
            this.申请日期 = new System.Windows.Forms.ColumnHeader();
            this.授权日期 = new System.Windows.Forms.ColumnHeader();
            this.终止日期 = new System.Windows.Forms.ColumnHeader();
            this.法律状态 = new System.Windows.Forms.ColumnHeader();
            this.应用技术领域技术类 = new System.Windows.Forms.ColumnHeader();
            this.项目背景 = new System.Windows.Forms.ColumnHeader();
            this.应用技术领域产品类 = new System.Windows.Forms.ColumnHeader();
            this.应用型号产品名称 = new System.Windows.Forms.ColumnHeader();
            this.主分类号 = new System.Windows.Forms.ColumnHeader();
            this.联合申请人 = new System.Windows.Forms.ColumnHeader();
            this.代理机构 = new System.Windows.Forms.ColumnHeader();
            this.密级 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.序号,
            this.专利名称,
            this.专利号,
            this.申请人,
            this.发明人,
            this.申请类型,
            this.专利类别,
            this.国别,
            this.申请日期,
            this.授权日期,
            this.终止日期,
            this.法律状态,
            this.应用技术领域技术类,
            this.项目背景,
            this.应用技术领域产品类,
            this.应用型号产品名称,
            this.主分类号,
            this.联合申请人,
            this.代理机构,
            this.密级});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // 序号
            // 
            this.序号.Text = "序号";
            this.序号.Width = 50;
            // 
            // 专利名称
            // 
            this.专利名称.Text = "专利名称";
            this.专利名称.Width = 216;
            // 
            // 专利号
            // 
            this.专利号.Text = "专利号";
            this.专利号.Width = 90;
            // 
            // 申请人
            // 
            this.申请人.Text = "申请人";
            this.申请人.Width = 99;
            // 
            // 发明人
            // 
            this.发明人.Text = "发明人";
            this.发明人.Width = 93;
            // 
            // 申请类型
            // 
            this.申请类型.Text = "申请类型";
            this.申请类型.Width = 60;
            // 
            // 专利类别
            // 
            this.专利类别.Text = "专利类型";
            this.专利类别.Width = 60;
            // 
            // 国别
            // 
            this.国别.Text = "国别";
            this.国别.Width = 60;
            // 
            // 申请日期
            // 
            this.申请日期.Text = "申请日期";
            this.申请日期.Width = 80;
            // 
            // 授权日期
            // 
            this.授权日期.Text = "授权日期";
            this.授权日期.Width = 93;
            // 
            // 终止日期
            // 
            this.终止日期.Text = "终止日期";
            this.终止日期.Width = 60;
            // 
            // 法律状态
            // 
            this.法律状态.Text = "当前法律状态";
            this.法律状态.Width = 60;
            // 
            // 应用技术领域技术类
            // 
            this.应用技术领域技术类.Text = "应用技术领域（技术类）";
            this.应用技术领域技术类.Width = 60;
            // 
            // 项目背景
            // 
            this.项目背景.Text = "项目背景";
            this.项目背景.Width = 60;
            // 
            // 应用技术领域产品类
            // 
            this.应用技术领域产品类.Text = "应用技术领域（产品类）";
            this.应用技术领域产品类.Width = 60;
            // 
            // 应用型号产品名称
            // 
            this.应用型号产品名称.Text = "应用型号产品名称";
            this.应用型号产品名称.Width = 60;
            // 
            // 主分类号
            // 
            this.主分类号.Text = "主分类号";
            this.主分类号.Width = 60;
            // 
            // 联合申请人
            // 
            this.联合申请人.Text = "联合申请人";
            this.联合申请人.Width = 60;
            // 
            // 代理机构
            // 
            this.代理机构.Text = "代理机构";
            this.代理机构.Width = 60;
            // 
            // 密级
            // 
            this.密级.Text = "密级";
            this.密级.Width = 79;
            // 
            // frmResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.listView1);
            this.MinimizeBox = false;
            this.Name = "frmResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检索结果";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader 序号;
        private System.Windows.Forms.ColumnHeader 专利名称;
        private System.Windows.Forms.ColumnHeader 专利号;
        private System.Windows.Forms.ColumnHeader 申请人;
        private System.Windows.Forms.ColumnHeader 发明人;
        private System.Windows.Forms.ColumnHeader 申请类型;
        private System.Windows.Forms.ColumnHeader 专利类别;
        private System.Windows.Forms.ColumnHeader 国别;
        private System.Windows.Forms.ColumnHeader 申请日期;
        private System.Windows.Forms.ColumnHeader 授权日期;
        private System.Windows.Forms.ColumnHeader 终止日期;
        private System.Windows.Forms.ColumnHeader 法律状态;
        private System.Windows.Forms.ColumnHeader 应用技术领域技术类;
        private System.Windows.Forms.ColumnHeader 项目背景;
        private System.Windows.Forms.ColumnHeader 应用技术领域产品类;
        private System.Windows.Forms.ColumnHeader 应用型号产品名称;
        private System.Windows.Forms.ColumnHeader 主分类号;
        private System.Windows.Forms.ColumnHeader 联合申请人;
        private System.Windows.Forms.ColumnHeader 代理机构;
        private System.Windows.Forms.ColumnHeader 密级;
    }
}
