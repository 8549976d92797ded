/*
 * Manages versions of a category scheme and the category trees of each version. The left tree
 * lists versions, and selecting one loads that version's Classify rows into ds, from which three
 * trees are built recursively, one per TYPENAME, using ROOTFLAG and PCODE. Add, delete and rename
 * on those trees go through shared Add, Delete and AfterLabelEdit methods, and a new node is only
 * written to the database when its label edit ends, which also logs a Proposes entry. A context
 * menu imports an .xls sheet as a new open version with its categories, then reloads the version
 * list and selects it. AppSettings is a separate property holder with default texts and a window
 * size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Model;
using Client.UI.Contorls;
using System.Drawing;
using Classify = PatentReport.Model.Classify;
using ClassifyVersion = PatentReport.Model.ClassifyVersion;
using Proposes = PatentReport.Model.Proposes;

namespace PatentReport.Main
{
    public partial class frmClassifyManager : Form
    {
        /// <summary>
        /// Business-layer objects built in the constructor; the SQL for each query or write is
        /// passed to them as text.
        /// </summary>
        private PatentReport.BLL.ClassifyVersion ClassifyVersionBll;
        private PatentReport.BLL.Classify ClassifyBll;

        #region 操作提案记录记录器
        /// <summary>
        /// Used only to log a Proposes entry when a new category is inserted.
        /// </summary>
        private PatentReport.BLL.Proposes ProposesBll;
        #endregion

        public frmClassifyManager()
        {
            // The null checks always pass here because the fields start null. The BLL objects must
            // exist before InitializeVersion, which queries them.
            InitializeComponent(); 

            if (ClassifyVersionBll == null) ClassifyVersionBll = new PatentReport.BLL.ClassifyVersion();

            if (ClassifyBll == null) ClassifyBll = new PatentReport.BLL.Classify();

            //操作提案记录记录器Bll创建
            if (ProposesBll == null) ProposesBll = new PatentReport.BLL.Proposes();

            //加载版本
            InitializeVersion();                        
        }

        /// <summary>
        /// 加载版本
        /// </summary>
        private void InitializeVersion()
        {
            // Each version row becomes one top-level node. Nodes are only appended, so a reload
            // must clear ucTreeView1 first, as the import handler does.
            var data = ClassifyVersionBll.SelectIn("select * from ClassifyVersion");
            TreeNode node;

            foreach (ClassifyVersion item in data)
            {
                node = new TreeNode();
                node.Text = item.TITLE;
                // The Tag holds the whole model so that AfterSelect can read title, remark and ID
                // without another query.
                node.Tag = item;
                this.ucTreeView1.Nodes.Add(node);
            }
        }

        /// <summary>
        /// 处理滴到树的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's Tag is the ClassifyVersion set by InitializeVersion.
            var item = (ClassifyVersion)ucTreeView1.SelectedNode.Tag;



            this.txtTITLE.Text = item.TITLE;
            this.txtREMARK.Text = item.REMARK;

            // Selecting a version, whether by a click or by code, reloads all three category
            // trees.
            refreshUC(item.ID.ToString());
        }

        /// <summary>
        /// 刷新数据树形列表
        /// </summary>
        public void refreshUC(string versionid)
        {
            int id;
            // If the text does not parse, id stays 0 and the query uses VERSIONID 0.
            int.TryParse(versionid, out id);

            //加载分类
            ds = ClassifyBll.SelectInDataSet("select * from Classify where VERSIONID=" + id);

            //先清除旧分类
            ucTreeView2.Nodes.Clear();
            ucTreeView3.Nodes.Clear();
            ucTreeView4.Nodes.Clear();

            //生成树形菜单
            AddTree(0, null, ucTreeView2,0, "专利项目背景");
            // Each tree is built from the same ds, filtered by a different TYPENAME. The string
            // must equal the TYPENAME stored in the rows, or that tree stays empty.
            AddTree(0, null, ucTreeView3,0, "专利应用技术领域技术类");
            AddTree(0, null, ucTreeView4,0, "专利应用技术领域产品类");
        }

        /// <summary>
        /// 动态生成树形列表
        /// </summary>
        /// <param name="ParentID">父节点ID</param>
        /// <param name="pNode">父节点</param>
        /// <param name="tv">刷新的ucTreeView</param>
        /// <param name="dtype">菜单类型</param>
        public void AddTree(int ParentID, TreeNode pNode, ucTreeView tv,int rootflag, string dtype)
        {
            // Builds one level per call. With pNode null it takes the ROOTFLAG 0 rows of type
            // dtype as roots and ignores ParentID. Otherwise it takes the ROOTFLAG 1 rows whose
            // PCODE equals ParentID, then recurses with each row's CODE as the next ParentID.
            if (ds.Tables.Count > 0)
            {
                DataView dv = new DataView(ds.Tables[0]);

                if (pNode == null) dv.RowFilter = "[ROOTFLAG]=" + rootflag + " and [TYPENAME]='" + dtype + "'";
                else dv.RowFilter = "[ROOTFLAG]=" + rootflag + " and [PCODE]=" + ParentID + " and [TYPENAME]='" + dtype + "'";

                foreach (DataRowView drv in dv)
                {
                    TreeNode tn = new TreeNode();
                    // Each node carries its row as a Classify, so Add, Delete and AfterLabelEdit
                    // work from the Tag without querying again.
                    var item = new Classify
                    {
                        ID = Convert.ToInt32(drv["ID"]),
                        CODE = Convert.ToInt32(drv["CODE"]),
                        NAME = drv["NAME"].ToString(),
                        TYPENAME = drv["TYPENAME"].ToString(),
                        PCODE = Convert.ToInt32(drv["PCODE"]),
                        VERSIONID = Convert.ToInt32(drv["VERSIONID"]),
                        ROOTFLAG = Convert.ToInt32(drv["ROOTFLAG"])
                    };

                    if (pNode == null)
                    {
                        tn.Text = drv["NAME"].ToString();
                        tn.Tag = item;
                        // Image index 0 marks top-level categories, and 1 marks child categories.
                        tn.SelectedImageIndex = 0;
                        tv.Nodes.Add(tn);
                        AddTree(Convert.ToInt32(drv["CODE"]), tn, tv,1, dtype);
                    }
                    else
                    {
                        tn.Text = drv["NAME"].ToString();
                        tn.Tag = item;
                        tn.SelectedImageIndex = 1;
                        pNode.Nodes.Add(tn);

                        // A row whose CODE equals its PCODE is a leaf. Add creates such rows, and
                        // recursing on one would match the row itself again without end. Example:
                        // root CODE 10, child CODE 11 with PCODE 10, custom row CODE 11 with PCODE
                        // 11. The recursion with ParentID 11 adds the custom row under the child
                        // and stops there.
                        if (drv["CODE"].ToString() != drv["PCODE"].ToString())
                        {
                            AddTree(Convert.ToInt32(drv["CODE"]), tn, tv, 1, dtype);
                        }
                    }
                }

                dv.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// 背景增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilBKAdd_Click(object sender, EventArgs e)
        {
            // The three button pairs and label-edit handlers differ only in the tree they pass:
            // ucTreeView2 holds 专利项目背景 rows, ucTreeView3 holds 专利应用技术领域技术类 rows and ucTreeView4
            // holds 专利应用技术领域产品类 rows.
            Add(this.ucTreeView2);
        }

        /// <summary>
        /// 背景删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilBKDel_Click(object sender, EventArgs e)
        {
            Delete(this.ucTreeView2);
        }

        /// <summary>
        /// 背景编辑按钮完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucTreeView2_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            AfterLabelEdit(e, this.ucTreeView2);
        }

        /// <summary>
        /// 技术类增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilTecAdd_Click(object sender, EventArgs e)
        {
            Add(this.ucTreeView3);
        }

        /// <summary>
        /// 技术类删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilTecDel_Click(object sender, EventArgs e)
        {
            Delete(this.ucTreeView3);
        }

        /// <summary>
        /// 技术类编辑按钮完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucTreeView3_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            AfterLabelEdit(e, this.ucTreeView3);
        }

        /// <summary>
        /// 产品类增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilProAdd_Click(object sender, EventArgs e)
        {
            Add(this.ucTreeView4);
        }

        /// <summary>
        /// 产品类删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ilProDel_Click(object sender, EventArgs e)
        {
            Delete(this.ucTreeView4);
        }

        /// <summary>
        /// 产品类编辑按钮完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucTreeView4_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            AfterLabelEdit(e, this.ucTreeView4);
        }


        #region 增删该查函数

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="MyucTreeView"></param>
        private void Add(ucTreeView MyucTreeView)
        {
            // Without a selected node there is no parent to copy CODE, TYPENAME and VERSIONID
            // from.
            if (MyucTreeView.SelectedNode == null)
            {
                MessageBox.Show("请先选中节点");
                return;
            }

            TreeNode newNode = new TreeNode();
            newNode.Text = "新增节点";

            Classify newitem = new Classify();
            // CODE and PCODE both take the parent's CODE. Delete checks this equality before it
            // allows removal, and after a reload it stops AddTree from recursing below the node.
            // Example: adding under a node with CODE 11 gives CODE 11 and PCODE 11.
            newitem.CODE = ((Classify)MyucTreeView.SelectedNode.Tag).CODE;
            newitem.PCODE = ((Classify)MyucTreeView.SelectedNode.Tag).CODE;
            newitem.NAME = "新增节点";
            newitem.TYPENAME = ((Classify)MyucTreeView.SelectedNode.Tag).TYPENAME;
            newitem.VERSIONID = ((Classify)MyucTreeView.SelectedNode.Tag).VERSIONID;
            // ROOTFLAG 1 makes AddTree load the node as a child. ID is not set here, so
            // AfterLabelEdit treats the node as new unless its ID is above zero.
            newitem.ROOTFLAG = 1;
            newNode.Tag = newitem;

            MyucTreeView.SelectedNode.Nodes.Add(newNode);
            newNode.Parent.Expand();
            // Nothing is saved yet. The row is inserted when this edit ends and the tree raises
            // AfterLabelEdit, which needs the LabelEdit flag set on the three category trees.
            newNode.BeginEdit();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="MyucTreeView"></param>
        private void Delete(ucTreeView MyucTreeView)
        {
            if (MyucTreeView.SelectedNode == null)
            {
                MessageBox.Show("请先选中节点");
                return;
            }

            // Top-level nodes (Level 0) are never deleted, and no message is shown for them.
            if (MyucTreeView.SelectedNode.Level > 0)
            {
                Classify item = (Classify)MyucTreeView.SelectedNode.Tag;
                Classify parentItem = (Classify)MyucTreeView.SelectedNode.Parent.Tag;

                // Only nodes whose CODE equals their parent's CODE, the shape that Add produces,
                // may be deleted. Rows loaded with a CODE different from their parent's are
                // refused.
                if (item.CODE == parentItem.CODE)
                {
                    //从brg界面删除节点
                    MyucTreeView.SelectedNode.Remove();
                    MyucTreeView.Refresh();

                    //从数据库删除
                    ClassifyBll.Delete("delete from Classify where ID=" + item.ID);
                }
                else
                {
                    MessageBox.Show("只允许删除自定义分类");
                }
            }
        }

        /// <summary>
        /// 编辑完成
        /// </summary>
        /// <param name="ucTreeView"></param>
        private void AfterLabelEdit(NodeLabelEditEventArgs e, ucTreeView MyucTreeView)
        {
            // The Tag is the Classify created by AddTree or Add, so changing item also changes the
            // node's model.
            var item = (Classify)e.Node.Tag;

            // Label is null when the edit is cancelled or the text is left unchanged. In that case
            // an existing category keeps its name, and a new one is stored with its default name.
            if (e.Label == null && item.ID > 0) return;
            else
            {
                item.NAME = e.Label ?? item.NAME;

                //已有的分类只改名
                if (item.ID > 0)
                {
                    // OleDb binds parameters by position, so @ID is appended last to match its
                    // place after the six SET columns.
                    List<IDataParameter> ps = GetClassifyParams(item);
                    ps.Add(new OleDbParameter("@ID", OleDbType.Integer) { Value = item.ID });
                    ClassifyBll.Update("update Classify set CODE=@CODE,NAME=@NAME,PCODE=@PCODE,TYPENAME=@TYPENAME,VERSIONID=@VERSIONID,ROOTFLAG=@ROOTFLAG where ID=@ID", ps);
                }
                //数据库增加 
                else if (ClassifyBll.Insert("insert into Classify(CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG) values (@CODE,@NAME,@PCODE,@TYPENAME,@VERSIONID,@ROOTFLAG)", GetClassifyParams(item)) > 0)
                {
                    //记下新行的ID，重新加载前删除也按此ID删除
                    item.ID = Convert.ToInt32(ClassifyBll.Select("select max(ID) from Classify"));

                    #region 添加提案记事本
                    // The log text names the tree's currently selected node as the category added
                    // to, whichever node is selected when the edit ends.
                    Proposes pp = new Proposes();
                    // Unit and user come from pub, which must hold a current organisation and user
                    // before a new category is saved.
                    pp.UNITCODE = pub.CurrentOrganizationals.UNITCODE;
                    pp.USERNAME = pub.CurrentUser.USERNAME;
                    pp.CREATEDATE = System.DateTime.Now;
                    pp.CLASSIFYVERSION = "";
                    pp.CLASSIFYVERSIONNAME = "";
                    pp.PROPOSECONTENT = "在" + ((Classify)MyucTreeView.SelectedNode.Tag).NAME + "分类中中增加了" + item.NAME;
                    ProposesBll.Insert("insert into Proposes(PROPOSECONTENT,CLASSIFYVERSION,CLASSIFYVERSIONNAME,CREATEDATE,UNITCODE,USERNAME) values (@PROPOSECONTENT,@CLASSIFYVERSION,@CLASSIFYVERSIONNAME,@CREATEDATE,@UNITCODE,@USERNAME)", GetProposesParams(pp));
                    #endregion
                }

                // EndEdit(false) ends the edit without cancelling it, so the node keeps its new
                // label.
                e.Node.EndEdit(false);
            }
        }

        /// <summary>
        /// 获得提案記事参数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private List<IDataParameter> GetProposesParams(Proposes model)
        {
            // The parameter order matches the column order of the Proposes insert, because OleDb
            // binds by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@PROPOSECONTENT", OleDbType.VarChar,255),
					new OleDbParameter("@CLASSIFYVERSION", OleDbType.VarChar,255),
					new OleDbParameter("@CLASSIFYVERSIONNAME", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@UNITCODE", OleDbType.VarChar,255),
                    new OleDbParameter("@USERNAME", OleDbType.VarChar,255)};

            parameters[0].Value = model.PROPOSECONTENT;
            parameters[1].Value = model.CLASSIFYVERSION;
            parameters[2].Value = model.CLASSIFYVERSIONNAME;
            parameters[3].Value = model.CREATEDATE;
            parameters[4].Value = model.UNITCODE;
            parameters[5].Value = model.USERNAME;

            return new List<IDataParameter>(parameters);
        }

        /// <summary>
        /// 获取分类参数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private List<IDataParameter> GetClassifyParams(Classify model)
        {
            // The six parameters follow the column order shared by the Classify insert and update
            // statements. The update adds @ID after them.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CODE", OleDbType.VarChar,255),
					new OleDbParameter("@NAME", OleDbType.VarChar,255),
					new OleDbParameter("@PCODE", OleDbType.VarChar,255),
					new OleDbParameter("@TYPENAME", OleDbType.VarChar,255),
					new OleDbParameter("@VERSIONID", OleDbType.Integer),
                    new OleDbParameter("@ROOTFLAG", OleDbType.Integer)};

            parameters[0].Value = model.CODE;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.PCODE;
            parameters[3].Value = model.TYPENAME;
            parameters[4].Value = model.VERSIONID;
            parameters[5].Value = model.ROOTFLAG;

            return new List<IDataParameter>(parameters);
        }

        /// <summary>
        /// 刷新数据树形列表
        /// </summary>
        public void RefreshTreeListView(int versionid)
        {

        }
        #endregion

        /// <summary>
        /// Holds the Classify rows of the selected version. refreshUC fills it and every AddTree
        /// call reads it, so refreshUC must run before any tree is built.
        /// </summary>
        DataSet ds;

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, for
        /// example it's becomes it''s. A null object converts to an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void tsmi_daoru_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog= new OpenFileDialog();
            fileDialog.Multiselect = false;//该值确定是否可以选择多个文件
            fileDialog.Title = "请选择要导入的Excel文件";
            // Only .xls workbooks can be chosen.
            fileDialog.Filter = "Excel 97-2003工作簿(*.xls)|*.xls";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = fileDialog.FileName;
                // The new version's title and remark are both the chosen file name with .xls
                // removed.
                string versionname =fileDialog.SafeFileName.Replace(".xls","").Replace(".xlsx","");
                // Any failure in reading or inserting is shown to the user.
                try
                {
                    //获取excel数据
                    DataTable dt = Utility.ExcelNpoiHelper.ImportExcelAllToDt(fileName);

                    //查询最大版本号
                    BLLFactory fac = new BLLFactory();
                    var lastId = fac.ClassifyVersionBll.Select("select top 1 ID from ClassifyVersion order by id desc");
                    // Every existing version is closed first, so the inserted version, with
                    // OPENFLAG 1, is the only open one.
                    fac.ClassifyVersionBll.Update("update classifyversion set openflag=0");
                    // The new ID is one more than the highest existing ID, or 1 when the table is
                    // empty. For example, a last ID of 7 gives 8.
                    int newId = 1;
                    if (lastId !=null)
                    {
                        newId = Convert.ToInt32(lastId) + 1;
                    }
                    //常作版本数据
                    fac.ClassifyVersionBll.Insert("insert into classifyversion(ID,Version,TITLE,REMARK,CREATEDATE,OPENFLAG) values("+ newId + ",'1.0','"+ SqlText(versionname) + "','"+ SqlText(versionname) + "','"+System.DateTime.Now+ "',1)");


                    //插入数据
                    exceldata db = new exceldata();
                    // Rows go through a separate exceldata connection. The finally block closes it
                    // even when a row fails, and rows already inserted stay in place.
                    db.ConnOpen();
                    try
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // The sheet must have columns named 代码, 名称, 父分类代码, 分类名称 and 是否为根节点. A
                            // missing column throws, and the catch below shows it, possibly after
                            // the version row was already inserted.
                            string sql = "insert into classify(code,name,pcode,typename,versionid,rootflag) values('" + SqlText(row["代码"]) + "','"+ SqlText(row["名称"]) + "','"+SqlText(row["父分类代码"])+ "','"+SqlText(row["分类名称"])+ "',"+ newId + ",'"+SqlText(row["是否为根节点"])+"')";
                            db.ExecuteSql(sql);
                        }
                    }
                    finally
                    {
                        db.ConnClose();
                    }

                    //刷新版本列表并打开新版本
                    ucTreeView1.Nodes.Clear();
                    // The version list is rebuilt from the database so that the new version
                    // appears.
                    InitializeVersion();
                    foreach (TreeNode node in ucTreeView1.Nodes)
                    {
                        // Setting SelectedNode raises AfterSelect, which loads the new version's
                        // three category trees.
                        if (((ClassifyVersion)node.Tag).ID == newId) ucTreeView1.SelectedNode = node;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入失败：" + ex.Message);

                }


            }
        }
    }
    /// <summary>
    /// Settings object whose System.ComponentModel attributes give display names, a category and
    /// read-only flags to any property grid or designer that reads them. Each property is a plain
    /// get and set over a field with a default.
    /// </summary>
    public class AppSettings
    {
        private string classifyVersion = "1.0";
        [ReadOnly(true),DisplayName("版本")]
        public string ClassifyVersion
        {
            get { return classifyVersion; }
            set { classifyVersion = value; }
        }

        string classifyTitle = "这里显示标题";
        [ReadOnly(true), DisplayName("标题")]
        public string ClassifyTitle
        {
            get { return classifyTitle; }
            set { classifyTitle = value; }
        }

        string classifyRemark = "这里显示备注";
        [ReadOnly(true), DisplayName("备注")]
        public string ClassifyRemark
        {
            get { return classifyRemark; }
            set { classifyRemark = value; }
        }


        /// <summary>
        /// WindowSize is grouped under 文档设置. It and Classifies are the two properties not marked
        /// read-only.
        /// </summary>
        private Size windowSize = new Size(100, 100);
        [Category("文档设置")]
        public Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }


        /// <summary>
        /// Starts null, and nothing in this class creates the list.
        /// </summary>
        List<PatentReport.Model.Classify> classifies;
        [DisplayName("列表")]
        public List<PatentReport.Model.Classify> Classifies { get => classifies; set => classifies = value; }
    }
}
