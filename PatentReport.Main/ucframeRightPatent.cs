/*
 * Lists patent records for the units chosen in a tree, one page at a time, and runs the actions on
 * them: new, edit, copy, delete, law history, implementation, declassify, review and the
 * statistics flag. Each list refresh passes the filter controls through InitializeSearchCondition,
 * which builds a WHERE fragment. InitializeData then loads one page of that result into listView1
 * and stores each Patents object in its item's Tag, where every later action reads it back. Excel
 * import runs on a BackgroundWorker behind a modal wait form: rows are turned into models by name
 * lookups and checked by valid, new numbers are inserted through insertExcel, stored numbers may
 * be overwritten through updateExcel, and problems go to a shared log file. Export builds a query
 * from the same filters, turns codes back into names and writes an .xlsx file whose headers match
 * the ones the import reads. The worker inputs and the wait form are fields set on the UI thread
 * before each run starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Model;
using PatentReport.Utility;
using static PatentReport.Utility.Enums;
using PatentReport.XML;
using Patents = PatentReport.Model.Patents;
using Laws = PatentReport.Model.Laws;
using Organizationals = PatentReport.Model.Organizationals;
namespace PatentReport.Main
{
    public partial class ucframeRightPatent : UserControl
    {

        #region Private declare
        /// <summary>
        /// Import inputs handed from btnIn_Click to the worker, set before RunWorkerAsync.
        /// </summary>
        private BackgroundWorker Daoru_BackgroundWorker;
        /// <summary>
        /// The unit code of the tree node chosen in btnIn_Click. Both import worker methods read it
        /// on the worker thread, and it is written only in btnIn_Click before RunWorkerAsync, so
        /// each run sees the value from its own click.
        /// </summary>
        private string Daoru_legalcode;
        /// <summary>
        /// Full path of the .xlsx file picked in the open dialog. The worker passes it to
        /// ExcelNpoiHelper.ImportExcelAllToDt to read the whole sheet.
        /// </summary>
        private string Daoru_filepath;
        /// <summary>
        /// One field serves both import and export. Each click creates a new wait form and shows it
        /// modally. The matching RunWorkerCompleted handler closes it, which ends ShowDialog and
        /// lets the click handler go on.
        /// </summary>
        private frmWait waitForm;
        /// <summary>
        /// Export inputs handed from btnOut_Click to the worker, set before RunWorkerAsync.
        /// </summary>
        private BackgroundWorker Daochu_BackgroundWorker;
        /// <summary>
        /// Target .xlsx path from the save dialog. Daochu_BackgroundWorker_DoWork writes the
        /// finished table there.
        /// </summary>
        private string Daochu_filepath;
        #endregion Private declare

        /// <summary>
        /// Holds the Tag of the last selected list item, which InitializeData always sets to a
        /// Patents object. Within this class only listView1_SelectedIndexChanged sets it.
        /// </summary>
        public object SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }
        //选择项
        private object _selectedItem = null;
        /// <summary>
        /// The log file sits in the program folder. Both import workers share it, and each deletes
        /// it at the start.
        /// </summary>
        private string excelExportLog = System.Windows.Forms.Application.StartupPath + "\\excellog.txt";
        //设置excel log 生成的路径
        private string Daochu_where = "";
        /// <summary>
        /// The designer builds every control here. The law-status, patent-type and apply-type
        /// combos get their items only later, in InitializeDefault, so filters on them are empty
        /// until that call.
        /// </summary>
        public ucframeRightPatent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="ds">单位树结构数据集</param>
        public void InitializeDefault(DataSet ds)
        {
            // The tree is rebuilt from ds. The search later reads its selection through
            // GetSelectedUnits, and new-patent and import read SelectedNode.
            this.ucframeLeft1.Clear();
            this.ucframeLeft1.Refresh(ds);
            //初始化法律状态
            pub.InitialzeLawstatus(false, cboLawStatus);
            //专利类型
            pub.InitializeStateName(DicType.专利类型, cboPatentType);
            // 申请类型
            pub.InitializeStateName(DicType.专利申请类型, cboApplyType);
            // Each combo shows its placeholder label after its items are loaded.
            // InitializeSearchCondition adds a filter only when SelectedIndex is 0 or more, and
            // btn_clear_Click writes the same three labels back.
            cboLawStatus.Text = "法律状态";
            cboPatentType.Text = "专利类型";
            cboApplyType.Text = "申请类型";
        }

        /// <summary>
        /// Calling the base method raises the Load event, which runs ucframeRightPatent_Load to set
        /// the default date range in the pickers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);




        }


        #region 初始化


        public void InitializeData(string sqlstr)
        {
            // Loads one page of records matching sqlstr into listView1. An empty sqlstr means the
            // current screen filters.
            BLLFactory bll = new BLLFactory();
            if (sqlstr == "")
            {
                // true builds the normal filter without the duplicate-number restriction that
                // button1_Click adds.
                sqlstr = InitializeSearchCondition(true);
            }
            // Both counts come back from SelectByPage as out parameters. Only recordCount is used
            // here, to size the pager.
            int pageCount = 0;
            int recordCount = 0;
            // PageIndex starts at 1 and PageSize is 100, both set in the designer. The pager is
            // redrawn from recordCount before the list is filled.
            IList<Patents> records = bll.PatentsBll.SelectByPage("Patents", pager1.PageSize, pager1.PageIndex, sqlstr, out recordCount,out pageCount);
            this.pager1.DrawControl(recordCount);
            // The list is cleared before the null check, so an empty result shows no rows.
            this.listView1.Items.Clear();

            if (records == null)
            {
                //没有数据
                return;
            }
            // BeginUpdate stops the list from repainting while up to a page of rows is added. The
            // EndUpdate after the loop redraws it once.
            this.listView1.BeginUpdate();

            // Numbering restarts at 1 on every page, so it is a position on the page, not in the
            // whole result.
            int i = 1;

            // The lookup dictionaries are fetched once per page rather than once per row.
            Dictionary<string, string> dictTech = pub.GETTECHNOLOGY();
            // Keyed by the stored code as text. It serves apply type, patent type and legal status
            // below, so a code from any of these three must be present as a key for a name to
            // show.
            Dictionary<string, string> dictD = pub.GETDICTIONARY();
            // Maps stored country codes to display names for the 国别 column.
            Dictionary<string, string> stateNameDict = pub.GETSTATENAME();
            foreach (Patents record in records)
            {
                // Sub-items must be added in the exact order of listView1's 20 columns. Each
                // branch below adds exactly one sub-item, even when a lookup fails, so later
                // values never shift into the wrong column.
                ListViewItem value = new ListViewItem();
                // The number column is the item's own Text, so it is column 0, and every
                // SubItems.Add below fills the next column in turn.
                value.Text = i.ToString(); //序号
                value.SubItems.Add(record.PATENTNAME); //专利名称
                value.SubItems.Add(record.PATENTNO);//专利号
                value.SubItems.Add(record.APPLICANT);//申请人
                value.SubItems.Add(record.INVENTOR);//发明人
                // A code missing from the dictionary shows blank instead of stopping the whole
                // page.
                if (record.APPLYTYPE != "")
                {
                    try
                    {
                        // The dictionary indexer throws KeyNotFoundException for an unknown code.
                        // The catch turns that into a blank cell and keeps the column count.
                        value.SubItems.Add(dictD[record.APPLYTYPE]);//申请类型
                    }
                    catch (Exception)
                    {
                        value.SubItems.Add("");
                    }

                }
                else
                {
                    value.SubItems.Add("");
                }
                if (record.PATENTTYPE != "")
                {
                    try
                    {
                        value.SubItems.Add(dictD[record.PATENTTYPE]);//专利类型
                    }
                    catch (Exception)
                    {
                        value.SubItems.Add("");
                    }

                }
                else
                {
                    value.SubItems.Add("");
                }
                // An empty or "0" country code shows blank.
                if (string.IsNullOrEmpty(record.STATENAME) || record.STATENAME == "0")
                {
                    value.SubItems.Add("");
                }
                else
                {
                    // Unlike the type lookups, this one has no try, so a code absent from
                    // stateNameDict throws KeyNotFoundException out of InitializeData.
                    value.SubItems.Add(stateNameDict[record.STATENAME]);//国别
                }
                // Year 1899 is the marker the import writes for blank dates; it shows blank.
                if (record.APPLYDATE.Year == 1899)//申请日期
                {
                    value.SubItems.Add("");
                }
                else
                {
                    // Dates show as day only in yyyy-MM-dd form, so any time part in the stored
                    // value is not shown.
                    value.SubItems.Add(record.APPLYDATE.ToString("yyyy-MM-dd"));//申请日期
                }

                if (record.ACCREDITDATE.Year == 1899)//授权日期
                {
                    value.SubItems.Add("");
                }
                else
                {
                    value.SubItems.Add(record.ACCREDITDATE.ToString("yyyy-MM-dd"));//授权日期
                }
                if (record.ENDDATE.Year == 1899)//终止日期
                {
                    value.SubItems.Add("");
                }
                else
                {
                    value.SubItems.Add(record.ENDDATE.ToString("yyyy-MM-dd"));//终止日期
                }
                // 0 means no legal status.
                if (record.LEGALSTATUS.ToString() == "" || record.LEGALSTATUS == 0)
                {
                    value.SubItems.Add("");
                }
                else
                {
                    try
                    {
                        // LEGALSTATUS is an int, so it is turned into text to match the string
                        // keys of dictD.
                        value.SubItems.Add(dictD[record.LEGALSTATUS.ToString()]);//法律状态
                    }
                    catch (Exception)
                    {
                        value.SubItems.Add("");
                    }

                }

                // sb and separator are reset before each of the three code lists, so names never
                // carry over from one column into the next.
                StringBuilder sb = new StringBuilder();
                string separator = "";
                if (record.APPTECHNOLOGY != "" && record.APPTECHNOLOGY != null)
                {
                    // Stored codes are comma separated. Codes missing from dictTech are skipped,
                    // and a separator goes only between found names. For example, "A,B,Z" with
                    // Z unknown shows "nameA,nameB".
                    foreach (var item in record.APPTECHNOLOGY.Split(','))
                    {
                        try
                        {
                            sb.Append(separator + dictTech[item]);//应用技术领域（技术类）
                            separator = ",";
                        }
                        catch (Exception)
                        {

                        }

                    }
                }
                value.SubItems.Add(sb.ToString());
                sb = new StringBuilder();
                separator = "";
                // Project background codes are looked up in the same technology dictionary.
                if (record.PROJECTBACKGROUND != "" && record.PROJECTBACKGROUND != null)
                {
                    // Same skip-unknown rule as the technology list. For example, "X,Y" with only
                    // Y in dictTech shows just Y's name, with no leading comma.
                    foreach (var item in record.PROJECTBACKGROUND.Split(','))
                    {
                        try
                        {
                            sb.Append(separator + dictTech[item]);//项目背景
                            separator = ",";
                        }
                        catch (Exception)
                        {

                        }

                    }
                }
                value.SubItems.Add(sb.ToString());
                sb = new StringBuilder();
                separator = "";
                // Product codes are also looked up in dictTech, so all three code lists share one
                // dictionary.
                if (record.APPPRODUCT != "" && record.APPPRODUCT != null)
                {
                    foreach (var item in record.APPPRODUCT.Split(','))
                    {
                        try
                        {
                            sb.Append(separator + dictTech[item]);//应用技术领域（产品类）
                            separator = ",";
                        }
                        catch (Exception)
                        {

                        }

                    }
                }
                value.SubItems.Add(sb.ToString());
                // These plain text fields are added as stored, with no lookup.
                value.SubItems.Add(record.PRODUCTNAME);//应用型号产品名称
                value.SubItems.Add(record.MAINSORTNO);//主分类号
                value.SubItems.Add(record.COAPPLICANT);//联合申请人
                value.SubItems.Add(record.AGENCY);//代理机构
                // PLEVEL is matched as the text of its number. 0 to 3 get the four level names,
                // and any other value gets a blank cell.
                switch (record.PLEVEL.ToString())
                {
                    case "0":
                        value.SubItems.Add("机密");
                        break;
                    case "1":
                        value.SubItems.Add("秘密");
                        break;
                    case "2":
                        value.SubItems.Add("内部");
                        break;
                    case "3":
                        value.SubItems.Add("公开");
                        break;
                    default:
                        value.SubItems.Add("");//密级
                        break;
                }

                // All actions on the list read the record back from Tag, so every item must carry
                // its Patents object.
                value.Tag = record;
                // Unreviewed and rejected records are shown red.
                if (record.CHECKSTATE == (int)Enums.CheckState.未审核)
                {
                    value.BackColor = Color.Red;
                }
                else if (record.CHECKSTATE == (int)Enums.CheckState.审核不通过)
                {
                    value.BackColor = Color.Red;
                }
                // Items are added in result order. i counts them only for the number column.
                this.listView1.Items.Add(value);
                i++;
            }
            this.listView1.EndUpdate();

        }
        #endregion 初始化




        #region private method

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so the text can sit inside a quoted literal: it's becomes
            // it''s. Null becomes "".
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 功能：检索条件拼接函数
        /// </summary>
        private string InitializeSearchCondition(bool isdefault)
        {
            // The 1=1 seed lets every filter start with AND. isdefault false also restricts the
            // result to duplicated patent numbers.
            StringBuilder sb = new StringBuilder(" 1=1 ");
            // Each text box adds a substring LIKE. For example, typing 123 in txtNo matches any
            // patent number containing 123 anywhere. SqlText keeps a quote typed by the user from
            // ending the literal early.
            if (!string.IsNullOrEmpty(txtNo.Text))
            {
                sb.AppendFormat(" AND PATENTNO LIKE '%{0}%' ", SqlText(this.txtNo.Text));
            }
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                sb.AppendFormat(" AND PATENTNAME LIKE '%{0}%' ", SqlText(this.txtName.Text));
            }
            if (!string.IsNullOrEmpty(txtApplicant.Text))
            {
                sb.AppendFormat(" AND APPLICANT LIKE '%{0}%' ", SqlText(this.txtApplicant.Text));
            }
            //专利类型
            if (cboPatentType.SelectedIndex >= 0)
            {
                // Text codes are quoted here, while LEGALSTATUS below is compared as a number.
                sb.AppendFormat(" AND PATENTTYPE='{0}'", cboPatentType.SelectedValue);
            }
            //法律状态
            if (cboLawStatus.SelectedIndex >= 0)
            {
                // Choosing 10080004 also matches 10080003. Any other status matches exactly.
                if (cboLawStatus.SelectedValue.ToString() == "10080004")
                {
                    sb.AppendFormat(" AND LEGALSTATUS in (10080004,10080003)");
                }
                else
                {
                    // The value is written without quotes, so it must be numeric text.
                    // SelectedValue comes from the binding made by pub.InitialzeLawstatus in
                    // InitializeDefault.
                    sb.AppendFormat(" AND LEGALSTATUS={0}", cboLawStatus.SelectedValue);
                }

            }
            //专利申请类型
            if (cboApplyType.SelectedIndex >= 0)
            {
                // Apply type is quoted like patent type, matching the text codes the import stores
                // in APPLYTYPE.
                sb.AppendFormat(" AND APPLYTYPE='{0}'", cboApplyType.SelectedValue);
            }
            //密级
            if (cboLevel.SelectedIndex >= 0)
            {
                // cboLevel's item index is the PLEVEL value: 机密 0, 秘密 1, 内部 2, 公开 3. Index 4 (全部)
                // adds no filter. Display, import and export use the same 0..3 mapping, so
                // reordering the items breaks all of them together.
                if (cboLevel.SelectedIndex != 4)
                {
                    // For example, choosing 内部 (index 2) adds PLEVEL=2, and choosing 公开 (index 3)
                    // adds PLEVEL=3.
                    sb.AppendFormat(" AND PLEVEL={0}", cboLevel.SelectedIndex);
                }
            }
            //遍历节点选中的单位
            string selectUnis = this.ucframeLeft1.GetSelectedUnits();
            if (!string.IsNullOrEmpty(selectUnis))
            {
                // The value is inserted as-is inside IN (...), so GetSelectedUnits must return a
                // ready SQL list. An empty result adds no unit filter.
                sb.AppendFormat(" AND LEGALCODE IN ({0})", selectUnis);
            }
            //审核状态
            if (cboCheckState.SelectedIndex > 0)
            {
                // Index 0 is 全部审核状态 and adds no filter. Indexes 1..3 map to stored CHECKSTATE
                // 0..2.
                sb.AppendFormat(" AND CHECKSTATE={0}", cboCheckState.SelectedIndex - 1);
            }
            // The date range applies only once a date type is chosen. BETWEEN includes both ends.
            if (cboDateType.SelectedIndex >= 0)
            {
                // The type is matched by visible text, so these strings must equal cboDateType's
                // items. Any other chosen text filters on ENDDATE.
                if (cboDateType.Text == "申请日期")
                {
                    // Both pickers are written as day-only text inside # delimiters, so the time
                    // part of each picker value is dropped.
                    sb.AppendFormat(" AND APPLYDATE BETWEEN #{0}# AND #{1}#", dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
                }
                else if (cboDateType.Text == "授权日期")
                {
                    sb.AppendFormat(" AND ACCREDITDATE BETWEEN #{0}# AND #{1}#", dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
                }
                else
                {
                    sb.AppendFormat(" AND ENDDATE BETWEEN #{0}# AND #{1}#", dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
                }
            }
            if (!isdefault)
            {
                // The subquery counts across the whole table. The other filters narrow the result,
                // but a patent counts as duplicated even if its twin lies outside those filters.
                sb.AppendFormat(" AND PATENTNO IN (SELECT PATENTNO  FROM PATENTS  GROUP BY  PATENTNO HAVING COUNT(PATENTNO)>1)");
            }
            // The result is a bare condition with no WHERE keyword. InitializeData hands it to
            // SelectByPage, and the export appends it after its own WHERE.
            return sb.ToString();

        }
        /// <summary>
        /// 功能：查询结果的分页控件的单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void pager1_OnPageChanged(object sender, EventArgs e)
        {
            // Paging rebuilds the condition from the controls as they are now. Filters changed
            // without pressing search therefore take effect on the next page turn.
            string sqlstr = this.InitializeSearchCondition(true);
            // InitializeData reads pager1.PageIndex itself, so the page just chosen is the one
            // loaded.
            this.InitializeData(sqlstr);
        }
        /// <summary>
        /// 功能：查询按钮单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // A new search starts on page 1. Keeping an old index could ask a smaller result for a
            // page past its end.
            pager1.PageIndex = 1;
            string sqlstr = InitializeSearchCondition(true);
            InitializeData(sqlstr);
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Only the controls are reset. The list keeps its rows until the next search or page
            // change.
            this.txtName.Text = "";
            this.txtNo.Text = "";
            this.txtApplicant.Text = "";
            this.cboPatentType.SelectedIndex = this.cboPatentType.SelectedIndex = -1;
            cboPatentType.Text = "专利类型";
            this.cboApplyType.SelectedIndex = this.cboApplyType.SelectedIndex = -1;
            cboApplyType.Text = "申请类型";
            this.cboLawStatus.SelectedIndex = this.cboLawStatus.SelectedIndex = -1;
            cboLawStatus.Text = "法律状态";
            // Index -1 turns the date filter off in InitializeSearchCondition. The pickers stay
            // enabled if they were enabled before.
            this.cboDateType.SelectedIndex = -1;
            cboDateType.Text = "日期类型";
            // The dates go back to the whole previous calendar year, the same range as on load.
            int year = DateTime.Now.Year;
            dtpStart.Value = Convert.ToDateTime((year - 1).ToString() + "-01-01");
            dtpEnd.Value = Convert.ToDateTime((year - 1).ToString() + "-12-31");
            // Index -1 and index 0 (全部审核状态) both add no CHECKSTATE filter to the search.
            cboCheckState.SelectedIndex = -1;
            cboCheckState.Text = "审核状态";
            // Index -1 adds no PLEVEL filter, the same as choosing 全部 at index 4.
            cboLevel.SelectedIndex = -1;
            cboLevel.Text = "密级";

        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            // An empty selection returns early, so SelectedItem keeps the last selected record.
            this.SelectedItem = listView1.SelectedItems[0].Tag;
        }
        /// <summary>
        /// 功能：新建按钮单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void btn_new_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is modal, so the refresh below waits until the user closes it.
                frmPatentEdit frm = new frmPatentEdit();
                // A unit selected in the tree is handed to the edit form as the new patent's unit.
                if (ucframeLeft1.SelectedNode != null)
                {
                    // The tree node's Tag must be an Organizationals. Any other type makes the
                    // cast throw, the catch skips the dialog, and the finally block still
                    // refreshes.
                    frm.objUnit = (Organizationals)ucframeLeft1.SelectedNode.Tag;
                }
                frm.ShowDialog();
                // Reloads with the current filters at the current page index. The finally block
                // then reloads again from page 1.
                string sqlstr = InitializeSearchCondition(true);
                InitializeData(sqlstr);

            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block refreshes the list even when the dialog throws.
                btn_search_Click(sender, e);
            }

        }
        /// <summary>
        /// 功能：修改按钮单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void btn_modify_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty selection shows a prompt and returns. Because the return is inside try,
                // the finally block still refreshes the list.
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选中编辑项");
                    return;
                }
                // Only the first selected item is edited. The context menu and double click share
                // this handler.
                Form frm = new frmPatentEdit(listView1.SelectedItems[0].Tag);
                frm.ShowDialog();
                string sqlstr = InitializeSearchCondition(true);
                InitializeData(sqlstr);

            }
            catch (Exception)
            {
            }
            finally
            {
                btn_search_Click(sender, e);
            }
        }
        /// <summary>
        /// 功能：删除按钮单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                BLLFactory bll = new BLLFactory();
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选中删除项");
                    return;
                }
                // Only OK goes on. Cancel leaves every record, folder and the list untouched.
                if (MessageBox.Show("删除后，该专利相关的附件、法律状态、实施信息将同时删除，且不可恢复，请确认是否删除？", "警告", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // Every selected item is removed, each with its own statements.
                    for (int i = 0; i < listView1.SelectedItems.Count; i++)
                    {
                        // The Tag holds the Patents object loaded with the page, so ID and PGUID
                        // are the values as last listed.
                        Patents patent = (Patents)listView1.SelectedItems[i].Tag;
                        int status = bll.PatentsBll.Delete("delete from Patents where ID=" + patent.ID);
                        // Related rows are removed by PGUID only after the patent row itself was
                        // deleted.
                        if (status > 0)
                        {
                            #region 删除专利相关信息
                            // PGUID is written inside braces, the GUID literal form these
                            // statements use for the pguid column. The same form is used for all
                            // five related tables.
                            bll.LawsBll.Delete("delete from laws where pguid={" + patent.PGUID + "}");
                            bll.PCTLAWBll.Delete("delete from PCTLAW where pguid={" + patent.PGUID + "}");
                            bll.ImplementsBll.Delete("delete from implements where pguid={" + patent.PGUID + "}");
                            bll.DecryptsBll.Delete("delete from decrypts where pguid={" + patent.PGUID + "}");
                            bll.AttachmentsBll.Delete("delete from Attachments where pguid={" + patent.PGUID + "}");
                            #endregion
                            #region 删除专利附件
                            try
                            {
                                // Recursively deletes the patent's folder under the program
                                // folder. Any error, such as a missing folder, is ignored so the
                                // loop carries on.
                                System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + "\\Patents\\" + patent.PGUID.ToString(), true);
                            }
                            catch (Exception)
                            {

                            }
                            #endregion
                        }
                    }

                    // This message follows the loop after any confirmed delete. It does not report
                    // the result of each row.
                    MessageBox.Show("删除成功");
                    // The refresh keeps the current page index and the current filters.
                    string sqlstr = InitializeSearchCondition(true);
                    InitializeData(sqlstr);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        ///实施信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnI_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择操作项");
                    return;
                }
                // Only the first selected record is passed to the dialog. Any further selections
                // are ignored.
                Patents patent = (Patents)listView1.SelectedItems[0].Tag;
                frmImplements frm = new frmImplements(patent);
                // No list refresh follows this dialog.
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 法律状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLaw_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择操作项");
                    return;
                }
                Patents patent = (Patents)listView1.SelectedItems[0].Tag;
                frmLaw frm = new frmLaw(patent);
                frm.ShowDialog();
                // Reloads from page 1 so the current-status column shows what the dialog stored.
                this.btn_search_Click(sender, e);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 功能：解密按钮单击事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件</param>
        private void btnS_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择操作项");
                    return;
                }
                Patents patent = (Patents)listView1.SelectedItems[0].Tag;
                // Only apply type 10030002 can be declassified; other types stop with a message.
                if (patent.APPLYTYPE != "10030002")
                {
                    MessageBox.Show("不是国防专利，无需解密");
                    return;
                }
                // The dialog gets the Patents object from Tag. The search afterwards reloads from
                // page 1 so the list shows the stored state.
                frmDecrypt frm = new frmDecrypt(patent);
                frm.ShowDialog();
                this.btn_search_Click(sender, e);
            }
            catch (Exception)
            {
            }

        }
        #endregion private method

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择操作项");
                return;
            }
            // The second argument true is the only difference from the edit path in
            // btn_modify_Click. The menu item wired here is 复制为新专利. This handler has no try around
            // the dialog.
            Form frm = new frmPatentEdit(listView1.SelectedItems[0].Tag, true);
            frm.ShowDialog();
            this.btn_search_Click(sender, e);

        }


        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // false limits the search to patent numbers stored more than once.
                string sqlstr = InitializeSearchCondition(false);
                InitializeData(sqlstr);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 选中单位后的查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucframeLeft1_Changed(object sender, TreeViewEventArgs e)
        {
            // Changing the unit tree reruns the search with its selected units.
            btn_search_Click(sender, e);
        }

        /// <summary>
        /// 审核按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                btn_search_Click(sender, e);
                // The review dialog gets a fixed condition of its own, not the screen's filters.
                // The list is refreshed before and after it.
                frmcheckstate frm = new frmcheckstate(" 1=1 and APPLYDATE BETWEEN #2017-01-01# AND #" + DateTime.Now.ToString("yyyy-MM-dd") + "# or ACCREDITDATE BETWEEN #2017-01-01# AND #" + DateTime.Now.ToString("yyyy-MM-dd") + "# or ENDDATE BETWEEN #2017-01-01# AND #" + DateTime.Now.ToString("yyyy-MM-dd") + "#", 1);
                // CenterParent places the dialog over the window that owns this control.
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                btn_search_Click(sender, e);
            }
            catch (Exception)
            {
            }
        }

        private void ucframeLeft1_RadioChanged(object sender, EventArgs e)
        {

            // A radio change in the tree reruns the search from page 1, the same as a node change.
            btn_search_Click(sender, e);
        }



        private void btnExport_Click(object sender, EventArgs e)
        {
            // No filter or record is passed to frmexcel. It is shown modally, and nothing is
            // refreshed afterwards.
            frmexcel expexcel = new frmexcel();
            expexcel.StartPosition = FormStartPosition.CenterParent;
            expexcel.ShowDialog();
        }

        private void ucframeRightPatent_Load(object sender, EventArgs e)
        {
            // The default range is the whole previous calendar year, 1 January to 31 December.
            int year = DateTime.Now.Year;
            dtpStart.Value = Convert.ToDateTime((year - 1).ToString() + "-01-01");
            dtpEnd.Value = Convert.ToDateTime((year - 1).ToString() + "-12-31");
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double click acts only when an item is selected. It then reuses the edit handler,
            // which edits the first selected item.
            if (listView1.SelectedItems.Count > 0)
            {
                this.btn_modify_Click(sender, e);
            }
        }

        /// <summary>
        /// 国别转换
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetCountryNameByCode(string code)
        {
            try
            {
                BLLFactory bll = new BLLFactory();
                // Returns "" when the code is not found or the lookup fails.
                string sql = "select ID,statename,code,pcode from Country where code='" + SqlText(code) + "'";
                Model.Country country = bll.CountryBll.SelectByObject(sql);
                if (country != null)
                {
                    return country.statename;
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }

        }

        private void tsmi_IsStatistics_Click(object sender, EventArgs e)
        {
            // The menu text decides which way the flag is flipped. uiContextMenuStrip1_Opening
            // sets that text from the first selected record before the menu shows.
            if (tsmi_IsStatistics.Text == "不计入统计")
            {
                // The confirmation comes before the selection check, so with nothing selected the
                // user confirms first and then sees the prompt.
                if (MessageBox.Show("确定不计入统计吗？", "提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    if (listView1.SelectedItems.Count <= 0)
                    {
                        MessageBox.Show("请选择操作项");
                        return;
                    }
                    // Only the first selected record is changed.
                    Patents patent = (Patents)listView1.SelectedItems[0].Tag;
                    // IsStatistics 1 marks the patent as excluded from statistics.
                    string sql = "update patents set IsStatistics=1 where id=" + patent.ID;
                    BLLFactory bll = new BLLFactory();
                    // Updates takes a list of statements. A result above 0 is shown as success,
                    // and anything else as failure.
                    if (bll.PatentsBll.Updates(new List<string>() { sql }) > 0)
                    {
                        MessageBox.Show("操作成功");
                    }
                    else
                    {
                        MessageBox.Show("操作失败");
                    }
                    // Reloads from page 1 so the item Tags carry the new IsStatistics value, which
                    // the next menu opening reads.
                    this.btn_search_Click(sender, e);
                }
            }
            else
            {
                if (MessageBox.Show("确定重新计入统计吗？", "提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    if (listView1.SelectedItems.Count <= 0)
                    {
                        MessageBox.Show("请选择操作项");
                        return;
                    }
                    // As in the other branch, the first selected record decides both the menu text
                    // and which row is changed.
                    Patents patent = (Patents)listView1.SelectedItems[0].Tag;
                    // IsStatistics 0 counts the patent again.
                    string sql = "update patents set IsStatistics=0 where id=" + patent.ID;
                    BLLFactory bll = new BLLFactory();
                    if (bll.PatentsBll.Updates(new List<string>() { sql }) > 0)
                    {
                        MessageBox.Show("操作成功");
                    }
                    else
                    {
                        MessageBox.Show("操作失败");
                    }
                    this.btn_search_Click(sender, e);
                }
            }
        }

        private void WriteLog(string file, string str)
        {
            // Appends in UTF-8 and creates the file if needed. The file is opened and closed per
            // line, so earlier lines are kept even if the import stops.
            using (StreamWriter logfile = new StreamWriter(file, true, System.Text.Encoding.UTF8))
            {
                logfile.WriteLine(str);
                logfile.Close();
                logfile.Dispose();
            }
        }

        private bool checkDate(string s)
        {
            DateTime date;
            // Uses the current culture and accepts any text it can read as a date.
            return DateTime.TryParse(s, out date);
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Import needs a target unit, because its LEGALCODE is stamped on every imported
                // row.
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请先选择导入单位");
                    return;
                }
                int type = 1;

                // The node's Tag is cast with as. A Tag of another type gives null, and reading
                // LEGALCODE then throws into the catch, which still ends in the refresh.
                string legalcode = (this.ucframeLeft1.SelectedNode.Tag as Organizationals).LEGALCODE;
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Multiselect = false;
                fileDialog.Title = "请选择要导入的Excel文件";
                // Only .xlsx files are offered. ExcelNpoiHelper.ImportExcelAllToDt reads the
                // chosen file on the worker thread.
                fileDialog.Filter = "Excel 2007工作簿(*.xlsx)|*.xlsx";
                // Cancelling the dialog skips the import, but the finally block still reruns the
                // search.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    #region 新增

                    // Type 1 runs the add-or-overwrite import (DoWork); any other value runs the
                    // update-only import (DoWork2).
                    if (type == 1)
                    {
                        Daoru_legalcode = legalcode;
                        Daoru_filepath = fileDialog.FileName;
                        // A fresh worker is created per run. Its inputs travel through the Daoru_
                        // fields, set here on the UI thread.
                        Daoru_BackgroundWorker = new BackgroundWorker();           // 实例化后台操作对象
                        Daoru_BackgroundWorker.WorkerReportsProgress = true; // 设置可以通告进度
                        Daoru_BackgroundWorker.WorkerSupportsCancellation = true; // 设置可以取消
                        Daoru_BackgroundWorker.DoWork += Daoru_BackgroundWorker_DoWork;
                        Daoru_BackgroundWorker.RunWorkerCompleted += Daoru_BackgroundWorker_RunWorkerCompleted;
                        // RunWorkerCompleted is posted back to the UI thread and cannot run until
                        // ShowDialog below starts pumping messages. By then waitForm is assigned,
                        // which the completion handler needs in order to close it. Keep the worker
                        // start and the dialog in this order.
                        Daoru_BackgroundWorker.RunWorkerAsync(this);
                        waitForm = new frmWait();
                        waitForm.ShowDialog();
                    }
                    else
                    {
                        // Same setup as the branch above, with DoWork2 as the work method and the
                        // same completion handler.
                        Daoru_legalcode = legalcode;
                        Daoru_filepath = fileDialog.FileName;
                        Daoru_BackgroundWorker = new BackgroundWorker();           // 实例化后台操作对象
                        Daoru_BackgroundWorker.WorkerReportsProgress = true; // 设置可以通告进度
                        Daoru_BackgroundWorker.WorkerSupportsCancellation = true; // 设置可以取消
                        Daoru_BackgroundWorker.DoWork += Daoru_BackgroundWorker_DoWork2;
                        Daoru_BackgroundWorker.RunWorkerCompleted += Daoru_BackgroundWorker_RunWorkerCompleted;
                        Daoru_BackgroundWorker.RunWorkerAsync(this);
                        waitForm = new frmWait();
                        waitForm.ShowDialog();
                    }


                    #endregion
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs after the wait dialog closes, so the list reflects the finished
                // import.
                this.btn_search_Click(sender, e);
            }
        }
        /// <summary>
        /// 导入Excel完成后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Daoru_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the wait form ends the ShowDialog call in btnIn_Click.
            this.waitForm.Close();
        }
        /// <summary>
        /// 批量导入专利
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Daoru_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Deleting the log first means it holds only this run's messages, and its presence at
            // the end shows something was logged.
            if (File.Exists(excelExportLog))
            {
                File.Delete(excelExportLog);
            }
            // The sheet becomes table 0 of this DataSet, and every later step reads
            // myDataSet.Tables[0].
            DataSet myDataSet = new DataSet();
            // Every cell below is read by header name. If a sheet lacks one of these headers, the
            // DataRow indexer throws, and that row is counted as failed with the exception text
            // logged.
            myDataSet.Tables.Add(ExcelNpoiHelper.ImportExcelAllToDt(Daoru_filepath));
            BLLFactory bllfactory = new BLLFactory();
            // The lookup tables are loaded once per import and matched in memory by name.
            DataSet classify = bllfactory.ClassifyBll.SelectInDataSet("select * from Classify");
            DataSet dictlist = bllfactory.DictionaryBll.SelectInDataSet("select * from Dictionary");
            DataSet countrylist = bllfactory.CountryBll.SelectInDataSet("select * from Country");
            var dict = pub.GETDICTIONARY();
            // This exceldata wraps the connection used by existpatent. ConnClose runs before each
            // normal return below.
            exceldata excel = new exceldata();
            // This connection serves the duplicate checks below. Inserts and updates open their
            // own connections.
            excel.ConnOpen();
            // An empty sheet skips straight to ConnClose and shows no message.
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                int added = 0;//成功         
                int failure = 0;//失败  
                // Counts duplicates replaced through updateExcel, whether the user chose all of
                // them or only some.
                int overwritten = 0;//覆盖
                // Holds the rows that passed valid(). Nothing is written until every row has been
                // checked.
                List<Patents> patentList = new List<Patents>();//符合规则的专利集合
                #region 数据格式校验和构造对象
                // Rows are handled in sheet order. Each row has its own try, so one bad row cannot
                // stop the scan.
                foreach (DataRow item in myDataSet.Tables[0].Rows)
                {
                    try
                    {
                        // A fresh model per row. Every field is set from the sheet or from a
                        // default before valid() runs.
                        Patents model = new Patents();
                        model.PATENTNAME = item["专利名称"].ToString();
                        // The first Dictionary row whose DICTNAME equals the cell wins. No match
                        // leaves an empty code, which valid() reports as 填写不规范.
                        var listapttype = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["申请类型"].ToString()) + "'");
                        if (listapttype.Length > 0) { model.APPLYTYPE = listapttype[0]["DICTNO"].ToString(); }
                        else { model.APPLYTYPE = ""; }
                        var listpattype = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["专利类型"].ToString()) + "'");
                        if (listpattype.Length > 0) { model.PATENTTYPE = listpattype[0]["DICTNO"].ToString(); }
                        else { model.PATENTTYPE = ""; }
                        string plevel = item["密级"].ToString();
                        // Blank or unknown secrecy text defaults to 1 for apply type 10030002 and
                        // to 3 otherwise, so this field never fails validation.
                        switch (plevel)
                        {
                            case "机密":
                                model.PLEVEL = 0;
                                break;
                            case "秘密":
                                model.PLEVEL = 1;
                                break;
                            case "内部":
                                model.PLEVEL = 2;
                                break;
                            case "公开":
                                model.PLEVEL = 3;
                                break;
                            default:
                                if (model.APPLYTYPE == "10030002")
                                {
                                    model.PLEVEL = 1;
                                }
                                else
                                {
                                    model.PLEVEL = 3;//密级
                                }
                                break;
                        }
                        // The patent number is taken as it stands. It is the key for the duplicate
                        // check and for updateExcel's WHERE clause.
                        model.PATENTNO = item["专利号"].ToString();
                        // The country name is matched on Country.statename and stored as its code.
                        // No match leaves STATENAME empty, which valid() rejects only for apply
                        // type 10030003.
                        var statename = countrylist.Tables[0].Select("statename='" + SqlText(item["国别组织"].ToString()) + "'");
                        if (statename.Length > 0) { model.STATENAME = statename[0]["code"].ToString(); }
                        else { model.STATENAME = ""; }
                        // Apply type 10030002 always gets country code 30020001, whatever the
                        // sheet says.
                        if (model.APPLYTYPE == "10030002") { model.STATENAME = "30020001"; }
                        // checkDate and Convert.ToDateTime both parse with the current culture, so
                        // a value accepted here converts the same way. Anything else becomes the
                        // year-1899 marker.
                        if (checkDate(item["申请日期"].ToString()))
                        {
                            model.APPLYDATE = Convert.ToDateTime(item["申请日期"].ToString());
                        }
                        else
                        {
                            model.APPLYDATE = Convert.ToDateTime("1899-12-30");
                        }
                        if (checkDate(item["授权日期"].ToString()))
                        {
                            model.ACCREDITDATE = Convert.ToDateTime(item["授权日期"].ToString());
                        }
                        else
                        {
                            model.ACCREDITDATE = Convert.ToDateTime("1899-12-30");
                        }
                        if (checkDate(item["终止日期"].ToString()))
                        {
                            model.ENDDATE = Convert.ToDateTime(item["终止日期"].ToString());
                        }
                        else
                        {
                            model.ENDDATE = Convert.ToDateTime("1899-12-30");
                        }
                        model.APPLICANT = item["申请（专利权）人"].ToString();
                        model.INVENTOR = item["发明人"].ToString();
                        // Project background is matched against Classify by name. No match leaves
                        // it empty, and validation rejects it.
                        var bgdictlist = classify.Tables[0].Select("NAME='" + SqlText(item["项目背景"].ToString()) + "'");
                        if (bgdictlist.Length > 0)
                        {
                            if (bgdictlist.Length > 0) { model.PROJECTBACKGROUND = bgdictlist[0]["CODE"].ToString(); }
                        }
                        else { model.PROJECTBACKGROUND = ""; }
                        model.PROJECTDEPARTMENT = item["立项部门"].ToString();
                        model.PROJECTNO = item["项目编号"].ToString();
                        model.PROJECTNAME = item["项目名称"].ToString();
                        if (item["应用技术领域（技术类）"] != null)
                        { string classdictcode = ""; string separator = ""; foreach (var name in item["应用技术领域（技术类）"].ToString().Replace("，", ",").Split(','))
                            {
                                var classdictlist = classify.Tables[0].Select("NAME='" + SqlText(name) + "'");
                                if (classdictlist.Length > 0)
                                {
                                    // CODE comes back as an object, and concatenation writes its
                                    // text form.
                                    classdictcode += separator + classdictlist[0]["CODE"];
                                    separator = ",";
                                }
                            }
                            model.APPTECHNOLOGY = classdictcode;
                        }
                        else { model.APPTECHNOLOGY = ""; }
                        if (item["应用技术领域（产品类）"] != null)
                        { string classdictcode = ""; string separator = ""; foreach (var name in item["应用技术领域（产品类）"].ToString().Replace("，", ",").Split(','))
                            {
                                var classdictlist = classify.Tables[0].Select("NAME='" + SqlText(name) + "'");
                                if (classdictlist.Length > 0)
                                {
                                    classdictcode += separator + classdictlist[0]["CODE"];
                                    separator = ",";
                                }
                            }
                            model.APPPRODUCT = classdictcode;
                        }
                        else { model.APPPRODUCT = ""; }
                        model.PRODUCTNAME = item["应用型号产品名称"].ToString();
                        model.APPCHILDCLASSNAME = item["应用分系统名称"].ToString();
                        model.COMPONENT = item["元器件及配套材料名称"].ToString();
                        // The matched DICTNO is parsed to an int. No match gives 0, which valid()
                        // reports as not filled in correctly.
                        var listlawstatus = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["法律状态"].ToString()) + "'");
                        if (listlawstatus.Length > 0) { model.LEGALSTATUS = Convert.ToInt32(listlawstatus[0]["DICTNO"].ToString()); }
                        else { model.LEGALSTATUS = 0; }
                        // Like the apply date, a missing change date fails validation. Grant and
                        // end dates may stay blank and keep the marker.
                        if (checkDate(item["法律状态变更日期"].ToString()))
                        {
                            model.LEGALDATE = Convert.ToDateTime(item["法律状态变更日期"].ToString());
                        }
                        else
                        {
                            model.LEGALDATE = Convert.ToDateTime("1899-12-30");
                        }
                        model.MAINSORTNO = item["主分类号"].ToString();
                        model.SUBSORTNO = item["副分类号"].ToString();
                        model.COAPPLICANT = item["联合申请人"].ToString();
                        model.PRIORITY = item["优先权"].ToString();
                        model.AGENCY = item["代理机构"].ToString();
                        model.BULLETINNO = item["公开（公告）号"].ToString();
                        model.CAPTION = item["说明"].ToString();
                        // Every row goes to the unit picked in the tree, whatever the sheet says.
                        model.LEGALCODE = Daoru_legalcode;
                        // When this row later overwrites an existing patent, this fresh PGUID
                        // stays in memory only. updateExcel reads the stored PGUID back by patent
                        // number and writes the law rows against that one.
                        model.PGUID = Guid.NewGuid();
                        // Imported rows start unreviewed, which the list shows in red.
                        model.CHECKSTATE = (int)Enums.CheckState.未审核;
                        // CUSTOMIZEDDATA starts empty for every imported row.
                        model.CUSTOMIZEDDATA = "";


                        // valid() returns every broken rule at once, so one row can write several
                        // log lines.
                        List<string> list = valid(model);
                        if (list.Count > 0)
                        {
                            // A failing row is logged with its number and each broken rule. The
                            // remaining rows are still checked, so one run lists every problem.
                            WriteLog(excelExportLog, "校验未通过；专利号:" + model.PATENTNO);
                            foreach (string str in list)
                            {
                                WriteLog(excelExportLog, str);
                            }
                            failure++;//统计失败数据
                            continue;
                        }

                        patentList.Add(model);//加入集合
                    }
                    catch (Exception ex)
                    {
                        // An exception, such as a missing header, counts the row as failed just
                        // like a validation error, so the all-or-nothing check below also stops on
                        // it.
                        failure++;//统计失败数据
                        WriteLog(excelExportLog, "导入失败，系统异常;" + ex.Message);
                    }

                }
                #endregion
                // Validation is all-or-nothing. One failing row stops the import before any insert
                // or update, and the log is opened with a hint to correct the sheet against the
                // template.
                if (failure > 0)
                {
                    // Shown through the control's own thread, as frmRepeate below: under Mono two
                    // threads that draw text at once can crash the program.
                    this.Invoke(new Action(() => MessageBox.Show("数据校验失败")));
                    excel.ConnClose();
                    if (File.Exists(excelExportLog))
                    {
                        if (failure > 0)
                        {
                            WriteLog(excelExportLog, "请按照以上提示，参照Excel模板Sheet2对照表，修改完成后重新导入。");
                        }
                        // Process.Start opens the log with the program the system associates with
                        // .txt files.
                        Process.Start(excelExportLog);
                    }
                    return;
                }
                List<Patents> newPatents = new List<Patents>();
                List<Patents> repeatedPatents = new List<Patents>();
                // The split happens only after all rows passed, and each existpatent call runs on
                // the shared open connection.
                foreach (Patents model in patentList)
                {
                    // Existence is checked by patent number only.
                    if (excel.existpatent(model.PATENTNO))
                    {
                        repeatedPatents.Add(model);
                    }
                    else
                    {
                        newPatents.Add(model);
                    }
                }
                #region 新建专利
                // New numbers are inserted before the duplicate dialog is shown, so they are
                // stored whatever the user picks there.
                foreach (Patents model in newPatents)
                {
                    // insertExcel opens its own connection and returns false on any error. The row
                    // is then logged and counted as failed, and the loop goes on.
                    bool status = insertExcel(model);
                    if (!status)
                    {
                        WriteLog(excelExportLog, "导入失败；专利号：" + model.PATENTNO);
                        failure++;//统计失败数据
                        continue;
                    }
                    else
                    {
                        added++;
                    }
                }
                #endregion
                #region 更新专利
                // Numbers already stored are listed so the user can choose which to overwrite.
                if (repeatedPatents.Count > 0)
                {
                    // The argument 1 and the repeateNo list are all the dialog is given. Its
                    // result and its selectedPatentNoList drive the choice below.
                    frmRepeate frm = new frmRepeate(1);
                    List<string> repeateList = new List<string>();
                    foreach (Patents model in repeatedPatents)
                    {
                        repeateList.Add(model.PATENTNO);
                    }
                    // repeateNo lists the numbers in sheet order. A dialog result other than Yes
                    // or No overwrites none of them.
                    frm.repeateNo = repeateList;
                    // Shown through the control's own thread: under Mono a dialog that the worker thread
                    // owns takes no input.
                    DialogResult result = (DialogResult)this.Invoke(new Func<DialogResult>(frm.ShowDialog));
                    // Yes overwrites every duplicate.
                    if (result == DialogResult.Yes)
                    {
                        // Each overwrite has its own try, so one failing number does not stop the
                        // rest.
                        foreach (Patents model in repeatedPatents)
                        {
                            try
                            {
                                if (updateExcel(model)) { overwritten++; } else { failure++; }//统计成功数据
                            }
                            catch (Exception)
                            {
                                failure++;
                            }
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // No overwrites only the numbers ticked in the dialog. For example, with
                        // duplicates A, B and C and only B ticked, just B is updated, and A and C
                        // keep their stored data.
                        foreach (Patents model in repeatedPatents)
                        {
                            if (frm.selectedPatentNoList.Contains(model.PATENTNO))
                            {
                                try
                                {
                                    if (updateExcel(model)) { overwritten++; } else { failure++; }//统计成功数据
                                }
                                catch (Exception)
                                {
                                    failure++;
                                }
                            }

                        }
                    }
                }
                #endregion
                // New, overwritten and failed counts. Failed includes rows whose insert or
                // overwrite returned false.
                this.Invoke(new Action(() => MessageBox.Show(string.Format("导入完成，新增{0}条，覆盖{1}条,失败{2}条", added, overwritten, failure))));
            }
            // Reached after the summary message, or directly for an empty sheet.
            excel.ConnClose();
        }
        /// <summary>
        /// 插入excel专利
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool insertExcel(Patents model)
        {
            // Writes one new patent and its law history on a connection of its own, closed in
            // finally. Any exception returns false, and the caller counts the row as failed.
            BLLFactory bll = new BLLFactory();
            exceldata excel = new exceldata();
            excel.ConnOpen();
            try
            {
                // PatentInsert must report at least one row written. Otherwise no law rows are
                // added and the result is false.
                if (excel.PatentInsert(model) > 0)
                {
                    Laws law;
                    // Each known date becomes one law-history row: apply date with 10080001, grant
                    // date with 10080002, end date with one of 10080003..10080005. Marker dates
                    // add no row.
                    if (model.APPLYDATE != Convert.ToDateTime("1899-12-30"))
                    {
                        #region 法律状态
                        // Any existing row of the same status for this PGUID is cleared before
                        // adding, so at most one row per status is kept.
                        if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus=10080001") == 1)
                        {
                            bll.LawsBll.Delete("delete * from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus=10080001");
                        }

                        // USERID 0 and an empty DESCRIPTION are used for every law row the import
                        // writes.
                        law = new Laws();
                        law.CHANGEDATE = model.APPLYDATE;
                        law.LAWSTATUS = 10080001;
                        law.DESCRIPTION = "";
                        law.PGUID = model.PGUID;
                        law.USERID = 0;
                        excel.LawInsert(law);
                        #endregion
                    }
                    if (model.ACCREDITDATE != Convert.ToDateTime("1899-12-30"))
                    {
                        #region 法律状态
                        if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus=10080002") == 1)
                        {
                            bll.LawsBll.Delete("delete * from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus=10080002");
                        }

                        law = new Laws();
                        law.CHANGEDATE = model.ACCREDITDATE;
                        law.LAWSTATUS = 10080002;
                        law.DESCRIPTION = "";
                        law.PGUID = model.PGUID;
                        law.USERID = 0;
                        excel.LawInsert(law);
                        #endregion
                    }
                    if (model.ENDDATE != Convert.ToDateTime("1899-12-30"))
                    {
                        #region 法律状态
                        if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus in(10080003,10080004,10080005)") == 1)
                        {
                            bll.LawsBll.Delete("delete * from laws where pguid={" + model.PGUID.ToString() + "} and lawstatus in(10080003,10080004,10080005)");
                        }

                        // For example, LEGALSTATUS 10080002 with an end date writes the end-date
                        // row as 10080003, while LEGALSTATUS 10080005 writes it as 10080005.
                        law = new Laws();
                        law.CHANGEDATE = model.ENDDATE;
                        // The end-date row takes the current status when it is 10080004 or
                        // 10080005, and 10080003 otherwise.
                        if (model.LEGALSTATUS == 10080004 || model.LEGALSTATUS == 10080005)
                        {
                            law.LAWSTATUS = model.LEGALSTATUS;
                        }
                        else
                        {
                            law.LAWSTATUS = 10080003;
                        }
                        law.DESCRIPTION = "";
                        law.PGUID = model.PGUID;
                        law.USERID = 0;
                        excel.LawInsert(law);
                        #endregion
                    }
                    // When the current status is 10080003, 10080004 or 10080005, one more row
                    // carrying that status is written.
                    if (model.LEGALSTATUS == 10080003
                        || model.LEGALSTATUS == 10080004
                        || model.LEGALSTATUS == 10080005)
                    {
                        #region 法律状态
                        // Worked case: apply, grant and end dates filled, LEGALSTATUS 10080004,
                        // and a change date on the end date. This gives rows 10080001, 10080002
                        // and 10080004 from the three dates, then 10080004 again from this block,
                        // four rows in all.
                        law = new Laws();
                        // Year 1899 means no change date was given, so the row falls back to the
                        // end date.
                        if (model.LEGALDATE.Year != 1899)
                        {
                            law.CHANGEDATE = model.LEGALDATE;
                        }
                        else
                        {
                            law.CHANGEDATE = model.ENDDATE;
                        }
                        law.LAWSTATUS = model.LEGALSTATUS;
                        law.DESCRIPTION = "";
                        law.PGUID = model.PGUID;
                        law.USERID = 0;
                        excel.LawInsert(law);
                        #endregion
                    }
                    // true only after the patent row and its law rows were sent without an
                    // exception.
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The connection opened at the top is closed on every return and on every
                // exception path.
                excel.ConnClose();
            }
        }
        /// <summary>
        /// 更新专利
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool updateExcel(Patents model)
        {
            // Overwrites the stored patent with the same number from one sheet row and rebuilds
            // its law history. Returns false on any exception.
            exceldata excel = new exceldata();
            // This connection runs the UPDATE and the law inserts. The law lookups and deletes go
            // through the BLL instead.
            excel.ConnOpen();
            try
            {
                StringBuilder sb = new StringBuilder();
                // patentname is written unconditionally and ends with a comma, so the SET list
                // stays complete even when no optional field follows.
                sb.Append("update patents set patentname='" + SqlText(model.PATENTNAME) + "',");
                // Empty cells are left out of the SET list, so a blank in the sheet keeps the
                // stored value instead of erasing it. Only the name is always written. Dates
                // holding the year-1899 marker are skipped the same way below.
                if (!string.IsNullOrEmpty(model.APPLICANT))
                {
                    sb.Append(" applicant='" + SqlText(model.APPLICANT) + "',");
                }
                if (!string.IsNullOrEmpty(model.INVENTOR))
                {
                    sb.Append(" inventor='" + SqlText(model.INVENTOR) + "',");
                }
                if (!string.IsNullOrEmpty(model.PATENTTYPE))
                {
                    sb.Append(" patenttype='" + SqlText(model.PATENTTYPE) + "',");
                }
                if (!string.IsNullOrEmpty(model.APPLYTYPE))
                {
                    sb.Append(" applytype='" + SqlText(model.APPLYTYPE) + "',");
                }
                if (!string.IsNullOrEmpty(model.STATENAME))
                {
                    // STATENAME is empty when the country name was not found, so an unmatched
                    // country keeps the stored code.
                    sb.Append(" statename='" + SqlText(model.STATENAME) + "',");
                }
                if (!string.IsNullOrEmpty(model.APPTECHNOLOGY))
                {
                    // The code lists are written only when at least one name matched. A cell with
                    // only unknown names keeps the stored codes.
                    sb.Append(" APPTECHNOLOGY='" + SqlText(model.APPTECHNOLOGY) + "',");
                }
                if (!string.IsNullOrEmpty(model.PROJECTBACKGROUND))
                {
                    sb.Append(" PROJECTBACKGROUND='" + SqlText(model.PROJECTBACKGROUND) + "',");
                }

                if (!string.IsNullOrEmpty(model.PROJECTDEPARTMENT))
                {
                    sb.Append(" PROJECTDEPARTMENT='" + SqlText(model.PROJECTDEPARTMENT) + "',");
                }
                if (!string.IsNullOrEmpty(model.PROJECTNO))
                {
                    sb.Append(" PROJECTNO='" + SqlText(model.PROJECTNO) + "',");
                }
                if (!string.IsNullOrEmpty(model.PROJECTNAME))
                {
                    sb.Append(" PROJECTNAME='" + SqlText(model.PROJECTNAME) + "',");
                }

                if (!string.IsNullOrEmpty(model.APPPRODUCT))
                {
                    sb.Append(" APPPRODUCT='" + SqlText(model.APPPRODUCT) + "',");
                }

                if (!string.IsNullOrEmpty(model.PRODUCTNAME))
                {
                    sb.Append(" PRODUCTNAME='" + SqlText(model.PRODUCTNAME) + "',");
                }
                if (!string.IsNullOrEmpty(model.APPCHILDCLASSNAME))
                {
                    sb.Append(" APPCHILDCLASSNAME='" + SqlText(model.APPCHILDCLASSNAME) + "',");
                }
                if (!string.IsNullOrEmpty(model.COMPONENT))
                {
                    sb.Append(" COMPONENT='" + SqlText(model.COMPONENT) + "',");
                }
                if (!string.IsNullOrEmpty(model.MAINSORTNO))
                {
                    sb.Append(" MAINSORTNO='" + SqlText(model.MAINSORTNO) + "',");
                }

                if (!string.IsNullOrEmpty(model.SUBSORTNO))
                {
                    sb.Append(" SUBSORTNO='" + SqlText(model.SUBSORTNO) + "',");
                }
                if (!string.IsNullOrEmpty(model.COAPPLICANT))
                {
                    sb.Append(" COAPPLICANT='" + SqlText(model.COAPPLICANT) + "',");
                }
                if (!string.IsNullOrEmpty(model.PRIORITY))
                {
                    sb.Append(" PRIORITY='" + SqlText(model.PRIORITY) + "',");
                }
                if (!string.IsNullOrEmpty(model.AGENCY))
                {
                    sb.Append(" AGENCY='" + SqlText(model.AGENCY) + "',");
                }
                if (!string.IsNullOrEmpty(model.BULLETINNO))
                {
                    sb.Append(" BULLETINNO='" + SqlText(model.BULLETINNO) + "',");
                }

                if (!string.IsNullOrEmpty(model.CAPTION))
                {
                    sb.Append(" CAPTION='" + SqlText(model.CAPTION) + "',");
                }

                if (model.APPLYDATE != Convert.ToDateTime("1899-12-30"))
                {
                    // The DateTime is joined through its default ToString, which follows the
                    // current culture, inside # delimiters.
                    sb.Append(" APPLYDATE=#" + model.APPLYDATE + "#,");
                }

                if (model.ACCREDITDATE != Convert.ToDateTime("1899-12-30"))
                {
                    sb.Append(" ACCREDITDATE=#" + model.ACCREDITDATE + "#,");
                }

                if (model.ENDDATE != Convert.ToDateTime("1899-12-30"))
                {
                    sb.Append(" ENDDATE=#" + model.ENDDATE + "#,");
                }

                // An int never gives an empty string, so LEGALSTATUS is always written, including
                // 0.
                if (!string.IsNullOrEmpty(model.LEGALSTATUS.ToString()))
                {
                    sb.Append(" LEGALSTATUS=" + model.LEGALSTATUS + " ,");
                }
                if (model.LEGALDATE != Convert.ToDateTime("1899-12-30"))
                {
                    sb.Append(" LEGALDATE=#" + model.LEGALDATE + "#,");
                }
                // Every overwrite resets the review state to 0, so an overwritten patent has to be
                // reviewed again.
                sb.Append(" CHECKSTATE=0,");
                // PLEVEL is the last assignment and has no trailing comma. Every optional field
                // above keeps its own trailing comma, so any new field must be added before this
                // line.
                sb.Append(" PLEVEL=" + model.PLEVEL);


                // The update is keyed on patent number, not ID, so every stored row sharing that
                // number is overwritten at once.
                sb.Append(" where patentno='" + SqlText(model.PATENTNO) + "'");
                // The UPDATE runs before the PGUID lookup. The law rows below attach to the stored
                // PGUID, never to the fresh one in the model.
                excel.ExecuteSql(sb.ToString());
                BLLFactory bll = new BLLFactory();
                // Any exception from here on, including one while reading pguid, ends in the catch
                // with a false result.
                object pguid = bll.PatentsBll.Select("select pguid from patents where patentno='" + SqlText(model.PATENTNO) + "'");
                #region 法律状态
                Laws law;
                if (model.APPLYDATE != Convert.ToDateTime("1899-12-30"))
                {
                    // A stored 10080001 row is replaced by one dated with the sheet's apply date.
                    if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080001") == 1)
                    {
                        bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080001");
                    }

                    law = new Laws();
                    law.CHANGEDATE = model.APPLYDATE;
                    law.LAWSTATUS = 10080001;
                    law.DESCRIPTION = "";
                    // The stored value is turned back into a Guid from its text form.
                    law.PGUID = new Guid(pguid.ToString());
                    law.USERID = 0;
                    excel.LawInsert(law);
                }
                else
                {
                    // With no apply date in the sheet, the stored 10080001 row is removed, so the
                    // history follows the sheet even though the patent row keeps its date.
                    bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080001");
                }
                if (model.ACCREDITDATE != Convert.ToDateTime("1899-12-30"))
                {
                    if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080002") == 1)
                    {
                        bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080002");
                    }

                    law = new Laws();
                    law.CHANGEDATE = model.ACCREDITDATE;
                    law.LAWSTATUS = 10080002;
                    law.DESCRIPTION = "";
                    law.PGUID = new Guid(pguid.ToString());
                    law.USERID = 0;
                    excel.LawInsert(law);
                }
                else
                {
                    // With no grant date in the sheet, the stored 10080002 row is removed.
                    bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus=10080002");
                }
                // Here the end date only clears the old 10080003/10080004/10080005 rows; no
                // end-date row is added. The block below re-adds a row only when the current
                // status is one of those three.
                if (model.ENDDATE != Convert.ToDateTime("1899-12-30"))
                {
                    if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + pguid.ToString() + "} and lawstatus in(10080003,10080004,10080005)") == 1)
                    {
                        bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus in(10080003,10080004,10080005)");
                    }
                }
                else
                {
                    bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus in(10080003,10080004,10080005)");
                }
                // For example, status 10080004 with a change date gives one 10080004 row on that
                // date. With no change date, the end date is used instead.
                if (model.LEGALSTATUS == 10080003
                       || model.LEGALSTATUS == 10080004
                       || model.LEGALSTATUS == 10080005)
                {
                    #region 法律状态
                    // Any stored row with the current status is replaced, so the status is
                    // recorded once with the sheet's date.
                    if (bll.LawsBll.Exists("select count(*) from laws where pguid={" + pguid.ToString() + "} and lawstatus=" + model.LEGALSTATUS) != 0)
                    {
                        bll.LawsBll.Delete("delete * from laws where pguid={" + pguid.ToString() + "} and lawstatus=" + model.LEGALSTATUS);
                    }
                    law = new Laws();
                    if (model.LEGALDATE.Year != 1899)
                    {
                        law.CHANGEDATE = model.LEGALDATE;
                    }
                    else
                    {
                        law.CHANGEDATE = model.ENDDATE;
                    }
                    law.LAWSTATUS = model.LEGALSTATUS;
                    law.DESCRIPTION = "";
                    law.PGUID = new Guid(pguid.ToString());
                    law.USERID = 0;
                    excel.LawInsert(law);
                    #endregion
                }
                #endregion
                // true is returned once every statement above has run without an exception.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                excel.ConnClose();
            }
        }
        /// <summary>
        /// 校验专利数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private List<string> valid(Patents model)
        {
            // Returns one message per broken rule; an empty list means the row can be written. The
            // import puts the year-1899 marker in blank or unreadable dates, so the marker counts
            // as missing here.
            List<string> list = new List<string>();
            // The checks run one after another, and each failing rule adds its own message, so the
            // messages follow the order of the checks.
            if (string.IsNullOrEmpty(model.PATENTNAME))
            {
                list.Add("专利名称不能为空");
            }
            if (string.IsNullOrEmpty(model.PATENTNO))
            {
                list.Add("专利号不能为空");
            }
            if (string.IsNullOrEmpty(model.APPLICANT))
            {
                list.Add("申请（专利权）人不能为空");
            }
            if (string.IsNullOrEmpty(model.INVENTOR))
            {
                list.Add("发明人不能为空");
            }
            // APPLYTYPE and PATENTTYPE are empty only when the sheet's name had no Dictionary
            // match, so the message says 填写不规范 rather than 不能为空.
            if (string.IsNullOrEmpty(model.APPLYTYPE))
            {
                list.Add("申请类型填写不规范");
            }
            if (string.IsNullOrEmpty(model.PATENTTYPE))
            {
                list.Add("专利类型填写不规范");
            }
            // A country is required only for apply type 10030003.
            if (model.APPLYTYPE == "10030003")
            {
                if (string.IsNullOrEmpty(model.STATENAME))
                {
                    list.Add("国别组织不能为空");
                }
            }
            if (model.APPLYDATE == Convert.ToDateTime("1899-12-30"))
            {
                list.Add("申请日期不能为空");
            }
            // 0 is what the import sets when the status name is not found in Dictionary.
            if (model.LEGALSTATUS == 0)
            {
                list.Add("法律状态填写不规范");
            }
            if (model.LEGALDATE == Convert.ToDateTime("1899-12-30"))
            {
                list.Add("法律状态变更日期不能为空");
            }
            // Only the technology field and project background must resolve through Classify. The
            // product field is not checked.
            if (string.IsNullOrEmpty(model.APPTECHNOLOGY))
            {
                list.Add("应用技术领域（技术类）填写不规范");
            }
            if (string.IsNullOrEmpty(model.PROJECTBACKGROUND))
            {
                list.Add("项目背景填写不规范");
            }
            // The most advanced date given decides the rule. With an end date, the status must be
            // 10080004 or 10080005. Otherwise, with a grant date, it must be 10080002. Otherwise,
            // with an apply date, it must be 10080001. In every case the change date must fall on
            // the same day as the deciding date.
            if (model.ENDDATE.Year != 1899)
            {
                // For example, an end date with status 10080002 adds the status message. If the
                // change date also falls on another day, a second message follows.
                if (!(model.LEGALSTATUS == 10080004 || model.LEGALSTATUS == 10080005))
                {
                    list.Add("填写了终止日期，法律状态应该为【申请阶段失效】或【专利权终止】");
                }
                // Dates are compared as yyyy-MM-dd text, so a time part on either value does not
                // count as a mismatch.
                if (model.ENDDATE.ToString("yyyy-MM-dd") != model.LEGALDATE.ToString("yyyy-MM-dd"))
                {
                    list.Add("法律状态变更日期与最新法律状态变更的日期不一致");
                }
            }
            else
            {
                // Reached only when no end date was given.
                if (model.ACCREDITDATE.Year != 1899)
                {
                    if (model.LEGALSTATUS != 10080002)
                    {
                        list.Add("填写了授权日期，法律状态应该为【授权】");
                    }
                    if (model.ACCREDITDATE.ToString("yyyy-MM-dd") != model.LEGALDATE.ToString("yyyy-MM-dd"))
                    {
                        list.Add("法律状态变更日期与最新法律状态变更的日期不一致");
                    }
                }
                else
                {
                    // For example, an apply date only, status 10080001 and a change date on the
                    // same day give no message from this branch. With no apply date either, only
                    // the required-field checks above apply.
                    if (model.APPLYDATE.Year != 1899)
                    {
                        if (model.LEGALSTATUS != 10080001)
                        {
                            list.Add("填写了申请日期，法律状态应该为【申请】");
                        }
                        if (model.APPLYDATE.ToString("yyyy-MM-dd") != model.LEGALDATE.ToString("yyyy-MM-dd"))
                        {
                            list.Add("法律状态变更日期与最新法律状态变更的日期不一致");
                        }
                    }
                }
            }
            return list;
        }



        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Daoru_BackgroundWorker_DoWork2(object sender, DoWorkEventArgs e)
        {
            // Update-only import: each sheet row goes through updateExcel by patent number and
            // nothing is inserted. A row for which updateExcel returns false is counted and logged
            // as failed.
            if (File.Exists(excelExportLog))
            {
                // The log is cleared here too, because both workers share excelExportLog.
                File.Delete(excelExportLog);
            }
            DataSet myDataSet = new DataSet();
            myDataSet.Tables.Add(ExcelNpoiHelper.ImportExcelAllToDt(Daoru_filepath));
            BLLFactory bllfactory = new BLLFactory();
            DataSet classify = bllfactory.ClassifyBll.SelectInDataSet("select * from Classify");
            DataSet dictlist = bllfactory.DictionaryBll.SelectInDataSet("select * from Dictionary");
            DataSet countrylist = bllfactory.CountryBll.SelectInDataSet("select * from Country");
            exceldata excel = new exceldata();
            excel.ConnOpen();
            // An empty sheet only closes the connection and shows no message.
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                int updated = 0;//成功         
                int failure = 0;//失败  
                #region 数据格式校验和构造对象
                // Each row is built with the same lookups as the add import, with two differences:
                // the application-field cells are split on ASCII commas only, and the country code
                // is not forced for apply type 10030002.
                foreach (DataRow item in myDataSet.Tables[0].Rows)
                {
                    try
                    {
                        Patents model = new Patents();
                        model.PATENTNAME = item["专利名称"].ToString();
                        var listapttype = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["申请类型"].ToString()) + "'");
                        if (listapttype.Length > 0) { model.APPLYTYPE = listapttype[0]["DICTNO"].ToString(); }
                        else { model.APPLYTYPE = ""; }
                        var listpattype = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["专利类型"].ToString()) + "'");
                        if (listpattype.Length > 0) { model.PATENTTYPE = listpattype[0]["DICTNO"].ToString(); }
                        else { model.PATENTTYPE = ""; }
                        string plevel = item["密级"].ToString();
                        switch (plevel)
                        {
                            case "机密":
                                model.PLEVEL = 0;
                                break;
                            case "秘密":
                                model.PLEVEL = 1;
                                break;
                            case "内部":
                                model.PLEVEL = 2;
                                break;
                            case "公开":
                                model.PLEVEL = 3;
                                break;
                            default:
                                if (model.APPLYTYPE == "10030002")
                                {
                                    model.PLEVEL = 1;
                                }
                                else
                                {
                                    model.PLEVEL = 3;//密级
                                }
                                break;
                        }
                        model.PATENTNO = item["专利号"].ToString();
                        var statename = countrylist.Tables[0].Select("statename='" + SqlText(item["国别组织"].ToString()) + "'");
                        if (statename.Length > 0) { model.STATENAME = statename[0]["code"].ToString(); }
                        else { model.STATENAME = ""; }
                        if (checkDate(item["申请日期"].ToString()))
                        {
                            model.APPLYDATE = Convert.ToDateTime(item["申请日期"].ToString());
                        }
                        else
                        {
                            model.APPLYDATE = Convert.ToDateTime("1899-12-30");
                        }
                        if (checkDate(item["授权日期"].ToString()))
                        {
                            model.ACCREDITDATE = Convert.ToDateTime(item["授权日期"].ToString());
                        }
                        else
                        {
                            model.ACCREDITDATE = Convert.ToDateTime("1899-12-30");
                        }
                        if (checkDate(item["终止日期"].ToString()))
                        {
                            model.ENDDATE = Convert.ToDateTime(item["终止日期"].ToString());
                        }
                        else
                        {
                            model.ENDDATE = Convert.ToDateTime("1899-12-30");
                        }
                        model.APPLICANT = item["申请（专利权）人"].ToString();
                        model.INVENTOR = item["发明人"].ToString();
                        var bgdictlist = classify.Tables[0].Select("NAME='" + SqlText(item["项目背景"].ToString()) + "'");
                        if (bgdictlist.Length > 0)
                        {
                            if (bgdictlist.Length > 0) { model.PROJECTBACKGROUND = bgdictlist[0]["CODE"].ToString(); }
                        }
                        else { model.PROJECTBACKGROUND = ""; }
                        model.PROJECTDEPARTMENT = item["立项部门"].ToString();
                        model.PROJECTNO = item["项目编号"].ToString();
                        model.PROJECTNAME = item["项目名称"].ToString();
                        if (item["应用技术领域（技术类）"] != null)
                        { string classdictcode = ""; string separator = ""; foreach (var name in item["应用技术领域（技术类）"].ToString().Split(','))
                            {
                                var classdictlist = classify.Tables[0].Select("NAME='" + SqlText(name) + "'");
                                if (classdictlist.Length > 0)
                                {
                                    classdictcode += separator + classdictlist[0]["CODE"];
                                    separator = ",";
                                }
                            }
                            model.APPTECHNOLOGY = classdictcode;
                        }
                        else { model.APPTECHNOLOGY = ""; }
                        if (item["应用技术领域（产品类）"] != null)
                        { string classdictcode = ""; string separator = ""; foreach (var name in item["应用技术领域（产品类）"].ToString().Split(','))
                            {
                                var classdictlist = classify.Tables[0].Select("NAME='" + SqlText(name) + "'");
                                if (classdictlist.Length > 0)
                                {
                                    classdictcode += separator + classdictlist[0]["CODE"];
                                    separator = ",";
                                }
                            }
                            model.APPPRODUCT = classdictcode;
                        }
                        else { model.APPPRODUCT = ""; }
                        model.PRODUCTNAME = item["应用型号产品名称"].ToString();
                        model.APPCHILDCLASSNAME = item["应用分系统名称"].ToString();
                        model.COMPONENT = item["元器件及配套材料名称"].ToString();
                        var listlawstatus = dictlist.Tables[0].Select("DICTNAME='" + SqlText(item["法律状态"].ToString()) + "'");
                        if (listlawstatus.Length > 0) { model.LEGALSTATUS = Convert.ToInt32(listlawstatus[0]["DICTNO"].ToString()); }
                        else { model.LEGALSTATUS = 0; }
                        if (checkDate(item["法律状态变更日期"].ToString()))
                        {
                            model.LEGALDATE = Convert.ToDateTime(item["法律状态变更日期"].ToString());
                        }
                        else
                        {
                            model.LEGALDATE = Convert.ToDateTime("1899-12-30");
                        }
                        model.MAINSORTNO = item["主分类号"].ToString();
                        model.SUBSORTNO = item["副分类号"].ToString();
                        model.COAPPLICANT = item["联合申请人"].ToString();
                        model.PRIORITY = item["优先权"].ToString();
                        model.AGENCY = item["代理机构"].ToString();
                        model.BULLETINNO = item["公开（公告）号"].ToString();
                        model.CAPTION = item["说明"].ToString();
                        model.LEGALCODE = Daoru_legalcode;
                        // This new PGUID is never written. updateExcel attaches law rows to the
                        // stored one.
                        model.PGUID = Guid.NewGuid();
                        model.CHECKSTATE = (int)Enums.CheckState.未审核;
                        model.CUSTOMIZEDDATA = "";
                        List<string> list = valid(model);
                        if (list.Count > 0)
                        {
                            WriteLog(excelExportLog, "校验未通过；专利号:" + model.PATENTNO);
                            foreach (string str in list)
                            {
                                WriteLog(excelExportLog, str);
                            }
                            failure++;//统计失败数据
                        }
                        // A false result is logged with a message that names the patent number as
                        // not found.
                        if (updateExcel(model))
                            updated++;
                        else
                        {
                            failure++;//统计失败数据
                            WriteLog(excelExportLog, "数据库更新失败，以下专利号不存在：" + model.PATENTNO);
                        }
                    }
                    catch (Exception ex)
                    {
                        failure++;//统计失败数据
                        WriteLog(excelExportLog, "更新失败，系统异常;" + ex.Message);
                    }
                }
                #endregion
                // The summary is shown through the control's thread, as in the add import, before
                // the log is opened.
                this.Invoke(new Action(() => MessageBox.Show(string.Format("更新完成，成功{0}条，失败{1}条", updated, failure))));
                excel.ConnClose();
                // The log is opened only if something was written to it during this run.
                if (File.Exists(excelExportLog))
                {
                    Process.Start(excelExportLog);
                }

            }
            else
            {
                excel.ConnClose();
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel in the save dialog leaves everything as it was. Unlike import, no search
                // follows.
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel 2007工作簿(*.xlsx)|*.xlsx";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // The filter is built here on the UI thread and stored, so the worker never
                    // touches form controls. Export uses the filters as they stand when the file
                    // is chosen, even if they were edited without pressing search.
                    Daochu_where = InitializeSearchCondition(true);
                    Daochu_filepath = saveDialog.FileName;
                    Daochu_BackgroundWorker = new BackgroundWorker();           // 实例化后台操作对象
                    Daochu_BackgroundWorker.WorkerReportsProgress = true; // 设置可以通告进度
                    Daochu_BackgroundWorker.WorkerSupportsCancellation = true; // 设置可以取消
                    Daochu_BackgroundWorker.DoWork += Daochu_BackgroundWorker_DoWork;
                    Daochu_BackgroundWorker.RunWorkerCompleted += Daochu_BackgroundWorker_RunWorkerCompleted;
                    // The same start-then-ShowDialog order as the import applies here: the
                    // completion handler closes waitForm, which must already be assigned by then.
                    Daochu_BackgroundWorker.RunWorkerAsync(this);
                    waitForm = new frmWait();
                    waitForm.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        private void Daochu_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error carries any exception thrown in DoWork, so a failed query or write is
            // reported here rather than lost.
            MessageBox.Show(e.Error == null ? "导出成功" : "导出失败：" + e.Error.Message);
            // Closing the wait form ends the ShowDialog call in btnOut_Click.
            this.waitForm.Close();
        }

        private void Daochu_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The column aliases are the same header names the import reads cell by cell, so an
            // exported file can be fed back into the import. 法人代码 is an extra column that the
            // import does not read.
            sb.Append("select ");
            sb.Append("patentname as 专利名称,");
            sb.Append("patentno as 专利号,");
            sb.Append("applicant as 申请（专利权）人,");
            sb.Append("inventor as 发明人,");
            // iif turns an empty code into '0' so int() gets a number. A 0 code finds no
            // dictionary row, and the column comes out empty.
            sb.Append("(select dictname from dictionary where dictno=int(iif(applytype='','0',applytype))) as 申请类型,");
            sb.Append("(select dictname from dictionary where dictno=int(iif(patenttype='','0',patenttype))) as 专利类型,");
            // The correlated subquery turns the stored country code back into the name that the
            // import matches on.
            sb.Append("(select statename from country where code=patents.statename) as 国别组织,");
            // CStr returns text, so the zero-date check below can replace the value with "".
            sb.Append("CStr(applydate) as 申请日期,");
            sb.Append("CStr(accreditdate) as 授权日期,");
            sb.Append("CStr(enddate) as 终止日期,");
            // A 0 status finds no Dictionary row, so the column comes out empty.
            sb.Append("(select dictname from dictionary where dictno=int(iif(LEGALSTATUS=0,0,LEGALSTATUS))) as 法律状态,");
            sb.Append("CStr(LEGALDATE) as 法律状态变更日期 ,");
            sb.Append("APPTECHNOLOGY as 应用技术领域（技术类）,");
            // Project background holds a single code, so a plain lookup gives its name. The two
            // field lists hold several codes and are resolved in C# below.
            sb.Append("(select name from classify where code=int(iif(projectbackground='','0',projectbackground))) as 项目背景,");
            sb.Append("projectdepartment as 立项部门,");
            sb.Append("projectno as 项目编号,");
            sb.Append("projectname as 项目名称,");
            sb.Append("APPPRODUCT as 应用技术领域（产品类）,");
            sb.Append("PRODUCTNAME as 应用型号产品名称,");
            sb.Append("APPCHILDCLASSNAME as 应用分系统名称,");
            sb.Append("COMPONENT as 元器件及配套材料名称,");
            sb.Append("MAINSORTNO as 主分类号,");
            sb.Append("SUBSORTNO as 副分类号,");
            sb.Append("COAPPLICANT as 联合申请人,");
            sb.Append("PRIORITY as 优先权,");
            sb.Append("AGENCY as 代理机构,");
            sb.Append("BULLETINNO as 公开（公告）号,");
            sb.Append("CAPTION as 说明,");
            // cstr makes the level text, so the switch below can compare it with "0" to "3".
            sb.Append("cstr(plevel) as 密级,");
            sb.Append("LEGALCODE as 法人代码");
            sb.Append(" from patents");
            // Daochu_where starts with 1=1, so the WHERE clause is complete even when no filter is
            // set.
            sb.Append(" where ");
            sb.Append(Daochu_where);
            BLLFactory bll = new BLLFactory();
            // The result is one table. It is edited in place below and then written as it is.
            DataSet ds = bll.PatentsBll.SelectInDataSet(sb.ToString());
            // Codes are resolved against Classify, the same table the import matches names in, so
            // names round-trip.
            var classify = bll.DictionaryBll.SelectInDataSet("select * from Classify");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The empty-date marker reads back through CStr as a bare "0:00:00". Those cells
                // are blanked.
                if (dr["申请日期"].ToString() == "0:00:00")
                {
                    dr["申请日期"] = "";
                }
                if (dr["授权日期"].ToString() == "0:00:00")
                {
                    dr["授权日期"] = "";
                }
                if (dr["终止日期"].ToString() == "0:00:00")
                {
                    dr["终止日期"] = "";
                }
                if (dr["法律状态变更日期"].ToString() == "0:00:00")
                {
                    dr["法律状态变更日期"] = "";
                }
                if (dr["应用技术领域（技术类）"] != null)
                {
                    string names = ""; string separator = "";
                    // For example, a stored value of two codes, both in Classify, becomes their
                    // two names joined by a comma. An unknown code is dropped without adding a
                    // separator.
                    foreach (var code in dr["应用技术领域（技术类）"].ToString().Split(','))
                    {
                        if (code != "")
                        {
                            // Codes are compared as text. Empty pieces, such as those from a
                            // trailing comma, are skipped.
                            DataRow[] datarow = classify.Tables[0].Select("CODE='" + code + "'");
                            if (datarow.Length > 0)
                            {
                                names = names + separator + datarow[0]["NAME"].ToString();
                                separator = ",";
                            }
                        }
                    }
                    dr["应用技术领域（技术类）"] = names;
                }
                // The product field gets the same code-to-name conversion.
                if (dr["应用技术领域（产品类）"] != null)
                {
                    string names = "";
                    string separator = "";
                    foreach (var code in dr["应用技术领域（产品类）"].ToString().Split(','))
                    {
                        if (code != "")
                        {
                            DataRow[] datarow = classify.Tables[0].Select("CODE='" + code + "'");
                            if (datarow.Length > 0)
                            {
                                names = names + separator + datarow[0]["NAME"].ToString();
                                separator = ",";
                            }
                        }
                    }
                    dr["应用技术领域（产品类）"] = names;
                }
                // This uses the same 0..3 mapping as the list, cboLevel and the import.
                if (dr["密级"] != null)
                {
                    string plevel = dr["密级"].ToString();
                    switch (plevel)
                    {
                        case "0":
                            dr["密级"] = "机密";
                            break;
                        case "1":
                            dr["密级"] = "秘密";
                            break;
                        case "2":
                            dr["密级"] = "内部";
                            break;
                        case "3":
                            dr["密级"] = "公开";
                            break;
                        default:
                            dr["密级"] = "";
                            break;
                    }
                }
            }
            // Writes the finished table to the chosen .xlsx path.
            PatentReport.Utility.ExcelNpoiHelper.TableToExcelForXLSX(ds.Tables[0], Daochu_filepath);
        }

        private void uiContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With nothing selected, the menu text stays as last set, and the click handler shows
            // its own prompt.
            if (listView1.SelectedItems.Count > 0)
            {
                // Sets the menu text from the first selected record before the menu shows;
                // tsmi_IsStatistics_Click depends on it.
                Patents patent = listView1.SelectedItems[0].Tag as Patents;
                // 1 marks a patent as excluded, so the item offers to count it again.
                if (patent.IsStatistics == 1)
                {
                    this.tsmi_IsStatistics.Text = "重新计入统计";
                }
                else
                {
                    this.tsmi_IsStatistics.Text = "不计入统计";
                }
            }
        }

        private void tsmi_selectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                // Selects every item on the current page only.
                item.Selected = true;
            }
        }

        /// <summary>
        /// 日期类型 查询日期是否可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the conditions sets the index to -1, which does not disable the pickers
            // again.
            if (cboDateType.SelectedIndex >= 0)
            {
                // The pickers turn on once a date type is chosen, since the range is applied only
                // then.
                dtpStart.Enabled = true;
                dtpEnd.Enabled = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The template sits next to the program, and the import's error hint refers to its
            // Sheet2.
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "自主专利模板.xlsx");
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer parts such as imageList1, so disposing it frees them
            // together with the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private global::System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.Windows.Forms.GroupBox groupBox1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucframeRightPatent));
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOut = new System.Windows.Forms.Button();
            this.btnIn = new System.Windows.Forms.Button();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.cboCheckState = new System.Windows.Forms.ComboBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnS = new System.Windows.Forms.Button();
            this.btnLaw = new System.Windows.Forms.Button();
            this.btnI = new System.Windows.Forms.Button();
            this.cboApplyType = new System.Windows.Forms.ComboBox();
            this.cboPatentType = new System.Windows.Forms.ComboBox();
            this.cboLawStatus = new System.Windows.Forms.ComboBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_modify = new System.Windows.Forms.Button();
            this.btn_new = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_clear = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboDateType = new System.Windows.Forms.ComboBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.序号 = new global::System.Windows.Forms.ColumnHeader();
            this.专利名称 = new global::System.Windows.Forms.ColumnHeader();
            this.专利号 = new global::System.Windows.Forms.ColumnHeader();
            this.申请人 = new global::System.Windows.Forms.ColumnHeader();
            this.发明人 = new global::System.Windows.Forms.ColumnHeader();
            this.申请类型 = new global::System.Windows.Forms.ColumnHeader();
            this.专利类别 = new global::System.Windows.Forms.ColumnHeader();
            this.国别 = new global::System.Windows.Forms.ColumnHeader();
            this.申请日期 = new global::System.Windows.Forms.ColumnHeader();
            this.授权日期 = new global::System.Windows.Forms.ColumnHeader();
            this.终止日期 = new global::System.Windows.Forms.ColumnHeader();
            this.法律状态 = new global::System.Windows.Forms.ColumnHeader();
            this.应用技术领域技术类 = new global::System.Windows.Forms.ColumnHeader();
            this.项目背景 = new global::System.Windows.Forms.ColumnHeader();
            this.应用技术领域产品类 = new global::System.Windows.Forms.ColumnHeader();
            this.应用型号产品名称 = new global::System.Windows.Forms.ColumnHeader();
            this.主分类号 = new global::System.Windows.Forms.ColumnHeader();
            this.联合申请人 = new global::System.Windows.Forms.ColumnHeader();
            this.代理机构 = new global::System.Windows.Forms.ColumnHeader();
            this.密级 = new global::System.Windows.Forms.ColumnHeader();
            this.uiContextMenuStrip1 = new Client.UI.Contorls.UIContextMenuStrip();
            this.tsmi_selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_imp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_law = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_decrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_IsStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.pager1 = new PatentReport.Main.PagerControl();
            this.ucframeLeft1 = new PatentReport.Main.ucframeLeft();
            this.txtApplicant = new ucTextBox();
            this.txtName = new ucTextBox();
            this.txtNo = new ucTextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.uiContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupBox1.BackColor = global::System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(this.panel1);
            groupBox1.Controls.Add(this.pictureBox1);
            groupBox1.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            groupBox1.ForeColor = global::System.Drawing.Color.FromArgb(240, 175, 72);
            groupBox1.Location = new global::System.Drawing.Point(275, 2);
            groupBox1.Margin = new global::System.Windows.Forms.Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new global::System.Windows.Forms.Padding(4);
            groupBox1.Size = new global::System.Drawing.Size(1087, 198);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "       查询条件";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.txtApplicant);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnOut);
            this.panel1.Controls.Add(this.btnIn);
            this.panel1.Controls.Add(this.cboLevel);
            this.panel1.Controls.Add(this.cboCheckState);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnS);
            this.panel1.Controls.Add(this.btnLaw);
            this.panel1.Controls.Add(this.btnI);
            this.panel1.Controls.Add(this.cboApplyType);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.txtNo);
            this.panel1.Controls.Add(this.cboPatentType);
            this.panel1.Controls.Add(this.cboLawStatus);
            this.panel1.Controls.Add(this.btn_search);
            this.panel1.Controls.Add(this.btn_delete);
            this.panel1.Controls.Add(this.btn_modify);
            this.panel1.Controls.Add(this.btn_new);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btn_clear);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cboDateType);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 22);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1079, 172);
            this.panel1.TabIndex = 24;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(815, 106);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 15);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "excel模板";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(448, 78);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 15);
            this.label1.TabIndex = 57;
            this.label1.Text = "*选择日期前请先选择日期类型";
            // 
            // btnOut
            // 
            this.btnOut.AutoSize = true;
            this.btnOut.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnOut.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnOut.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnOut.FlatAppearance.BorderSize = 0;
            this.btnOut.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnOut.Font = new global::System.Drawing.Font("微软雅黑", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut.ForeColor = global::System.Drawing.Color.White;
            this.btnOut.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut.Location = new System.Drawing.Point(944, 123);
            this.btnOut.Margin = new System.Windows.Forms.Padding(4);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(116, 39);
            this.btnOut.TabIndex = 56;
            this.btnOut.Text = "导出Excel";
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnIn
            // 
            this.btnIn.AutoSize = true;
            this.btnIn.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnIn.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnIn.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnIn.FlatAppearance.BorderSize = 0;
            this.btnIn.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnIn.Font = new global::System.Drawing.Font("微软雅黑", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIn.ForeColor = global::System.Drawing.Color.White;
            this.btnIn.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIn.Location = new System.Drawing.Point(818, 125);
            this.btnIn.Margin = new System.Windows.Forms.Padding(4);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(109, 38);
            this.btnIn.TabIndex = 55;
            this.btnIn.Text = "导入Excel";
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // cboLevel
            // 
            this.cboLevel.ForeColor = System.Drawing.Color.Black;
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            "机密",
            "秘密",
            "内部",
            "公开",
            "全部"});
            this.cboLevel.Location = new System.Drawing.Point(283, 74);
            this.cboLevel.Margin = new System.Windows.Forms.Padding(4);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(155, 23);
            this.cboLevel.TabIndex = 54;
            this.cboLevel.Text = "密级";
            // 
            // cboCheckState
            // 
            this.cboCheckState.ForeColor = System.Drawing.Color.Black;
            this.cboCheckState.FormattingEnabled = true;
            this.cboCheckState.Items.AddRange(new object[] {
            "全部审核状态",
            "未审核",
            "审核通过",
            "审核不通过"});
            this.cboCheckState.Location = new System.Drawing.Point(32, 74);
            this.cboCheckState.Margin = new System.Windows.Forms.Padding(4);
            this.cboCheckState.Name = "cboCheckState";
            this.cboCheckState.Size = new System.Drawing.Size(241, 23);
            this.cboCheckState.TabIndex = 52;
            this.cboCheckState.Text = "审核状态";
            // 
            // btnCheck
            // 
            this.btnCheck.AutoSize = true;
            this.btnCheck.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnCheck.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnCheck.Font = new global::System.Drawing.Font("微软雅黑", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ForeColor = global::System.Drawing.Color.White;
            this.btnCheck.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new System.Drawing.Point(741, 65);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(93, 40);
            this.btnCheck.TabIndex = 50;
            this.btnCheck.Text = "审核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.button1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new global::System.Drawing.Font("微软雅黑", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = global::System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(671, 125);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(139, 38);
            this.button1.TabIndex = 51;
            this.button1.Text = "查找重复专利";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnS
            // 
            this.btnS.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnS.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnS.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnS.FlatAppearance.BorderSize = 0;
            this.btnS.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnS.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS.ForeColor = global::System.Drawing.Color.White;
            this.btnS.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnS.Location = new System.Drawing.Point(565, 124);
            this.btnS.Margin = new System.Windows.Forms.Padding(4);
            this.btnS.Name = "btnS";
            this.btnS.Size = new System.Drawing.Size(100, 38);
            this.btnS.TabIndex = 49;
            this.btnS.Text = "解密";
            this.btnS.UseVisualStyleBackColor = true;
            this.btnS.Click += new System.EventHandler(this.btnS_Click);
            // 
            // btnLaw
            // 
            this.btnLaw.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnLaw.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnLaw.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnLaw.FlatAppearance.BorderSize = 0;
            this.btnLaw.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnLaw.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaw.ForeColor = global::System.Drawing.Color.White;
            this.btnLaw.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLaw.Location = new System.Drawing.Point(446, 124);
            this.btnLaw.Margin = new System.Windows.Forms.Padding(4);
            this.btnLaw.Name = "btnLaw";
            this.btnLaw.Size = new System.Drawing.Size(113, 38);
            this.btnLaw.TabIndex = 48;
            this.btnLaw.Text = "法律状态";
            this.btnLaw.UseVisualStyleBackColor = true;
            this.btnLaw.Click += new System.EventHandler(this.btnLaw_Click);
            // 
            // btnI
            // 
            this.btnI.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btnI.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btnI.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnI.FlatAppearance.BorderSize = 0;
            this.btnI.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnI.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI.ForeColor = global::System.Drawing.Color.White;
            this.btnI.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnI.Location = new System.Drawing.Point(329, 124);
            this.btnI.Margin = new System.Windows.Forms.Padding(4);
            this.btnI.Name = "btnI";
            this.btnI.Size = new System.Drawing.Size(109, 38);
            this.btnI.TabIndex = 47;
            this.btnI.Text = "实施信息";
            this.btnI.UseVisualStyleBackColor = true;
            this.btnI.Click += new System.EventHandler(this.btnI_Click);
            // 
            // cboApplyType
            // 
            this.cboApplyType.ForeColor = System.Drawing.Color.Black;
            this.cboApplyType.FormattingEnabled = true;
            this.cboApplyType.Location = new System.Drawing.Point(32, 41);
            this.cboApplyType.Margin = new System.Windows.Forms.Padding(4);
            this.cboApplyType.Name = "cboApplyType";
            this.cboApplyType.Size = new System.Drawing.Size(241, 23);
            this.cboApplyType.TabIndex = 46;
            this.cboApplyType.Text = "申请类型";
            // 
            // cboPatentType
            // 
            this.cboPatentType.ForeColor = System.Drawing.Color.Black;
            this.cboPatentType.FormattingEnabled = true;
            this.cboPatentType.Location = new System.Drawing.Point(924, 6);
            this.cboPatentType.Margin = new System.Windows.Forms.Padding(4);
            this.cboPatentType.Name = "cboPatentType";
            this.cboPatentType.Size = new System.Drawing.Size(136, 23);
            this.cboPatentType.TabIndex = 43;
            this.cboPatentType.Text = "专利类型";
            // 
            // cboLawStatus
            // 
            this.cboLawStatus.ForeColor = System.Drawing.Color.Black;
            this.cboLawStatus.FormattingEnabled = true;
            this.cboLawStatus.Location = new System.Drawing.Point(283, 40);
            this.cboLawStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboLawStatus.Name = "cboLawStatus";
            this.cboLawStatus.Size = new System.Drawing.Size(155, 23);
            this.cboLawStatus.TabIndex = 42;
            this.cboLawStatus.Text = "法律状态";
            // 
            // btn_search
            // 
            this.btn_search.AutoSize = true;
            this.btn_search.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_search.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btn_search.FlatAppearance.BorderSize = 0;
            this.btn_search.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btn_search.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_search.ForeColor = global::System.Drawing.Color.White;
            this.btn_search.Location = new System.Drawing.Point(955, 65);
            this.btn_search.Margin = new System.Windows.Forms.Padding(4);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(105, 40);
            this.btn_search.TabIndex = 41;
            this.btn_search.Text = "查询";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_delete.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btn_delete.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_delete.FlatAppearance.BorderSize = 0;
            this.btn_delete.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btn_delete.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delete.ForeColor = global::System.Drawing.Color.White;
            this.btn_delete.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_delete.Location = new System.Drawing.Point(221, 124);
            this.btn_delete.Margin = new System.Windows.Forms.Padding(4);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(100, 38);
            this.btn_delete.TabIndex = 40;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_modify
            // 
            this.btn_modify.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_modify.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btn_modify.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_modify.FlatAppearance.BorderSize = 0;
            this.btn_modify.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btn_modify.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_modify.ForeColor = global::System.Drawing.Color.White;
            this.btn_modify.Location = new System.Drawing.Point(112, 124);
            this.btn_modify.Margin = new System.Windows.Forms.Padding(4);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(100, 38);
            this.btn_modify.TabIndex = 39;
            this.btn_modify.Text = "修改";
            this.btn_modify.UseVisualStyleBackColor = true;
            this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
            // 
            // btn_new
            // 
            this.btn_new.BackgroundImage = global::PatentReport.Main.Properties.Resources.button1;
            this.btn_new.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btn_new.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_new.FlatAppearance.BorderSize = 0;
            this.btn_new.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btn_new.Font = new global::System.Drawing.Font("微软雅黑", 11F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_new.ForeColor = global::System.Drawing.Color.White;
            this.btn_new.Location = new System.Drawing.Point(4, 124);
            this.btn_new.Margin = new System.Windows.Forms.Padding(4);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(100, 38);
            this.btn_new.TabIndex = 38;
            this.btn_new.Text = "新建";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = global::System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(820, 39);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 37;
            this.label5.Text = "结束日期";
            // 
            // btn_clear
            // 
            this.btn_clear.AutoSize = true;
            this.btn_clear.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_clear.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.btn_clear.FlatAppearance.BorderSize = 0;
            this.btn_clear.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btn_clear.Font = new global::System.Drawing.Font("微软雅黑", 10F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_clear.ForeColor = global::System.Drawing.Color.White;
            this.btn_clear.Location = new System.Drawing.Point(842, 65);
            this.btn_clear.Margin = new System.Windows.Forms.Padding(4);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(105, 40);
            this.btn_clear.TabIndex = 32;
            this.btn_clear.Text = "清空条件";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = global::System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(591, 40);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 36;
            this.label4.Text = "起始日期";
            // 
            // cboDateType
            // 
            this.cboDateType.ForeColor = System.Drawing.Color.Black;
            this.cboDateType.FormattingEnabled = true;
            this.cboDateType.Items.AddRange(new object[] {
            "申请日期",
            "授权日期",
            "终止日期"});
            this.cboDateType.Location = new System.Drawing.Point(451, 39);
            this.cboDateType.Margin = new System.Windows.Forms.Padding(4);
            this.cboDateType.Name = "cboDateType";
            this.cboDateType.Size = new System.Drawing.Size(131, 23);
            this.cboDateType.TabIndex = 33;
            this.cboDateType.Text = "日期类型";
            this.cboDateType.SelectedIndexChanged += new System.EventHandler(this.cboDateType_SelectedIndexChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(924, 39);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(136, 25);
            this.dtpEnd.TabIndex = 35;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(673, 36);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(137, 25);
            this.dtpStart.TabIndex = 34;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(8, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 26);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new global::System.Drawing.Size(28, 28);
            this.imageList1.TransparentColor = global::System.Drawing.Color.Transparent;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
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
            this.listView1.ContextMenuStrip = this.uiContextMenuStrip1;
            this.listView1.Font = new global::System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(279, 204);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1085, 283);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = global::System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new global::System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // 序号
            // 
            this.序号.Text = "序号";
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
            // 
            // 专利类别
            // 
            this.专利类别.Text = "专利类型";
            // 
            // 国别
            // 
            this.国别.Text = "国别";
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
            // 
            // 法律状态
            // 
            this.法律状态.Text = "当前法律状态";
            // 
            // 应用技术领域技术类
            // 
            this.应用技术领域技术类.Text = "应用技术领域（技术类）";
            // 
            // 项目背景
            // 
            this.项目背景.Text = "项目背景";
            // 
            // 应用技术领域产品类
            // 
            this.应用技术领域产品类.Text = "应用技术领域（产品类）";
            // 
            // 应用型号产品名称
            // 
            this.应用型号产品名称.Text = "应用型号产品名称";
            // 
            // 主分类号
            // 
            this.主分类号.Text = "主分类号";
            // 
            // 联合申请人
            // 
            this.联合申请人.Text = "联合申请人";
            // 
            // 代理机构
            // 
            this.代理机构.Text = "代理机构";
            // 
            // 密级
            // 
            this.密级.Text = "密级";
            this.密级.Width = 79;
            // 
            // uiContextMenuStrip1
            // 
            this.uiContextMenuStrip1.Arrow = global::System.Drawing.Color.Black;
            this.uiContextMenuStrip1.Back = global::System.Drawing.Color.White;
            this.uiContextMenuStrip1.BackRadius = 4;
            this.uiContextMenuStrip1.Base = global::System.Drawing.Color.FromArgb(105, 200, 254);
            this.uiContextMenuStrip1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.uiContextMenuStrip1.DropDownImageSeparator = global::System.Drawing.Color.FromArgb(197, 197, 197);
            this.uiContextMenuStrip1.Fore = global::System.Drawing.Color.Black;
            this.uiContextMenuStrip1.HoverFore = global::System.Drawing.Color.White;
            this.uiContextMenuStrip1.ItemAnamorphosis = true;
            this.uiContextMenuStrip1.ItemBorder = global::System.Drawing.Color.FromArgb(60, 148, 212);
            this.uiContextMenuStrip1.ItemBorderShow = true;
            this.uiContextMenuStrip1.ItemHover = global::System.Drawing.Color.FromArgb(60, 148, 212);
            this.uiContextMenuStrip1.ItemPressed = global::System.Drawing.Color.FromArgb(60, 148, 212);
            this.uiContextMenuStrip1.ItemRadius = 4;
            this.uiContextMenuStrip1.ItemRadiusStyle = Client.UI.Base.Enums.RoundStyle.All;
            this.uiContextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsmi_selectAll,
            this.tsmi_modify,
            this.tsmi_delete,
            this.tsmi_imp,
            this.tsmi_law,
            this.tsmi_decrypt,
            this.tsmiCopy,
            this.tsmi_IsStatistics});
            this.uiContextMenuStrip1.ItemSplitter = global::System.Drawing.Color.FromArgb(60, 148, 212);
            this.uiContextMenuStrip1.Name = "uiContextMenuStrip1";
            this.uiContextMenuStrip1.RadiusStyle = Client.UI.Base.Enums.RoundStyle.All;
            this.uiContextMenuStrip1.ShowCheckMargin = true;
            this.uiContextMenuStrip1.Size = new global::System.Drawing.Size(191, 196);
            this.uiContextMenuStrip1.TitleAnamorphosis = true;
            this.uiContextMenuStrip1.TitleColor = global::System.Drawing.Color.FromArgb(209, 228, 236);
            this.uiContextMenuStrip1.TitleRadius = 4;
            this.uiContextMenuStrip1.TitleRadiusStyle = Client.UI.Base.Enums.RoundStyle.All;
            this.uiContextMenuStrip1.Opening += new global::System.ComponentModel.CancelEventHandler(this.uiContextMenuStrip1_Opening);
            // 
            // tsmi_selectAll
            // 
            this.tsmi_selectAll.Name = "tsmi_selectAll";
            this.tsmi_selectAll.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_selectAll.Text = "全选";
            this.tsmi_selectAll.Click += new global::System.EventHandler(this.tsmi_selectAll_Click);
            // 
            // tsmi_modify
            // 
            this.tsmi_modify.Name = "tsmi_modify";
            this.tsmi_modify.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_modify.Text = "修改";
            this.tsmi_modify.Click += new global::System.EventHandler(this.btn_modify_Click);
            // 
            // tsmi_delete
            // 
            this.tsmi_delete.Name = "tsmi_delete";
            this.tsmi_delete.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_delete.Text = "删除";
            this.tsmi_delete.Click += new global::System.EventHandler(this.btn_delete_Click);
            // 
            // tsmi_imp
            // 
            this.tsmi_imp.Name = "tsmi_imp";
            this.tsmi_imp.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_imp.Text = "实施信息";
            this.tsmi_imp.Click += new global::System.EventHandler(this.btnI_Click);
            // 
            // tsmi_law
            // 
            this.tsmi_law.Name = "tsmi_law";
            this.tsmi_law.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_law.Text = "法律状态";
            this.tsmi_law.Click += new global::System.EventHandler(this.btnLaw_Click);
            // 
            // tsmi_decrypt
            // 
            this.tsmi_decrypt.Name = "tsmi_decrypt";
            this.tsmi_decrypt.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_decrypt.Text = "解密";
            this.tsmi_decrypt.Click += new global::System.EventHandler(this.btnS_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new global::System.Drawing.Size(190, 24);
            this.tsmiCopy.Text = "复制为新专利";
            this.tsmiCopy.Click += new global::System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmi_IsStatistics
            // 
            this.tsmi_IsStatistics.Name = "tsmi_IsStatistics";
            this.tsmi_IsStatistics.Size = new global::System.Drawing.Size(190, 24);
            this.tsmi_IsStatistics.Text = "不计入统计";
            this.tsmi_IsStatistics.Click += new global::System.EventHandler(this.tsmi_IsStatistics_Click);
            // 
            // pager1
            // 
            this.pager1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.pager1.BackColor = global::System.Drawing.Color.FromArgb(223, 238, 246);
            this.pager1.ForeColor = global::System.Drawing.Color.FromArgb(40, 78, 151);
            this.pager1.JumpText = "Go";
            this.pager1.Location = new System.Drawing.Point(277, 494);
            this.pager1.Margin = new global::System.Windows.Forms.Padding(5);
            this.pager1.Name = "pager1";
            this.pager1.PageIndex = 1;
            this.pager1.PageSize = 100;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new global::System.Drawing.Size(1087, 32);
            this.pager1.TabIndex = 0;
            this.pager1.OnPageChanged += new global::System.EventHandler(this.pager1_OnPageChanged);
            // 
            // ucframeLeft1
            // 
            this.ucframeLeft1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
                        | global::System.Windows.Forms.AnchorStyles.Left)));
            this.ucframeLeft1.ExpandAll = false;
            this.ucframeLeft1.IsSelectAll = true;
            this.ucframeLeft1.Location = new global::System.Drawing.Point(0, 0);
            this.ucframeLeft1.Margin = new global::System.Windows.Forms.Padding(5);
            this.ucframeLeft1.Name = "ucframeLeft1";
            this.ucframeLeft1.Size = new global::System.Drawing.Size(267, 531);
            this.ucframeLeft1.TabIndex = 2;
            this.ucframeLeft1.Changed += new PatentReport.Main.ucframeLeft.ItemSelectChangedHandler(this.ucframeLeft1_Changed);
            this.ucframeLeft1.RadioChanged += new PatentReport.Main.ucframeLeft.RadioSelectChangedHandler(this.ucframeLeft1_RadioChanged);
            // 
            // txtApplicant
            // 
            this.txtApplicant.Location = new System.Drawing.Point(731, 6);
            this.txtApplicant.Margin = new global::System.Windows.Forms.Padding(4);
            this.txtApplicant.Name = "txtApplicant";
            this.txtApplicant.Size = new global::System.Drawing.Size(156, 25);
            this.txtApplicant.TabIndex = 58;
            this.txtApplicant.WaterText = "申请人";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(283, 5);
            this.txtName.Margin = new global::System.Windows.Forms.Padding(4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new global::System.Drawing.Size(439, 25);
            this.txtName.TabIndex = 45;
            this.txtName.WaterText = "专利名称";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(32, 5);
            this.txtNo.Margin = new global::System.Windows.Forms.Padding(4);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new global::System.Drawing.Size(241, 25);
            this.txtNo.TabIndex = 44;
            this.txtNo.WaterText = "专利号";
            // 
            // ucframeRightPatent
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(223, 238, 246);
            this.Controls.Add(this.pager1);
            this.Controls.Add(this.ucframeLeft1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(groupBox1);
            this.Margin = new global::System.Windows.Forms.Padding(4);
            this.Name = "ucframeRightPatent";
            this.Size = new global::System.Drawing.Size(1365, 531);
            this.Load += new global::System.EventHandler(this.ucframeRightPatent_Load);
            groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.uiContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private declare
        /// <summary>
        /// Details view with 20 columns. Each item's Tag holds its Patents record, which every
        /// action reads back.
        /// </summary>
        private ListView listView1;
        /// <summary>
        /// Page size 100, starting at page 1. InitializeData reads PageIndex and PageSize and
        /// redraws the pager from the record count.
        /// </summary>
        private PagerControl pager1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Unit tree on the left. Its selection feeds the LEGALCODE filter, its SelectedNode
        /// supplies the unit for new patents and imports, and its change events rerun the search.
        /// </summary>
        private ucframeLeft ucframeLeft1;
        /// <summary>
        /// Context menu on listView1. Its items reuse the button handlers, and Opening sets the
        /// statistics item's text.
        /// </summary>
        private global::Client.UI.Contorls.UIContextMenuStrip uiContextMenuStrip1;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private global::System.Windows.Forms.ColumnHeader 序号;
        private global::System.Windows.Forms.ColumnHeader 专利号;
        private global::System.Windows.Forms.ColumnHeader 专利名称;
        private global::System.Windows.Forms.ColumnHeader 申请人;
        private global::System.Windows.Forms.ColumnHeader 发明人;
        private global::System.Windows.Forms.ColumnHeader 密级;
        private global::System.Windows.Forms.ColumnHeader 申请日期;
        private global::System.Windows.Forms.ColumnHeader 授权日期;
        private global::System.Windows.Forms.ColumnHeader 主分类号;
        private global::System.Windows.Forms.ColumnHeader 专利类别;
        private global::System.Windows.Forms.ColumnHeader 申请类型;
        private global::System.Windows.Forms.ColumnHeader 项目背景;
        private global::System.Windows.Forms.ColumnHeader 应用技术领域技术类;
        private global::System.Windows.Forms.ColumnHeader 联合申请人;
        private global::System.Windows.Forms.ToolStripMenuItem tsmi_modify;
        private global::System.Windows.Forms.ToolStripMenuItem tsmi_delete;
        private global::System.Windows.Forms.ToolStripMenuItem tsmi_imp;
        private global::System.Windows.Forms.ToolStripMenuItem tsmi_law;
        private global::System.Windows.Forms.ToolStripMenuItem tsmi_decrypt;
        private global::System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Items are 全部审核状态, 未审核, 审核通过 and 审核不通过. The search maps an index n above 0 to CHECKSTATE
        /// n-1.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCheckState;
        private System.Windows.Forms.Button btnCheck;
        /// <summary>
        /// The 查找重复专利 button. Its handler searches with the duplicate-number filter.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnS;
        private System.Windows.Forms.Button btnLaw;
        private System.Windows.Forms.Button btnI;
        private System.Windows.Forms.ComboBox cboApplyType;
        private ucTextBox txtName;
        private ucTextBox txtNo;
        private System.Windows.Forms.ComboBox cboPatentType;
        private System.Windows.Forms.ComboBox cboLawStatus;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_modify;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Items are 申请日期, 授权日期 and 终止日期. The search compares its Text with these exact strings.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDateType;
        /// <summary>
        /// Together with dtpStart, sets the inclusive date range that applies once a date type is
        /// chosen. Both default to the previous calendar year.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        /// <summary>
        /// Its Text is both the visible label and the state flag read by tsmi_IsStatistics_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmi_IsStatistics;
        /// <summary>
        /// For the first four items the index equals the stored PLEVEL. Index 4 is 全部.
        /// </summary>
        private System.Windows.Forms.ComboBox cboLevel;
        private global::System.Windows.Forms.ColumnHeader 国别;
        private global::System.Windows.Forms.ColumnHeader 终止日期;
        private global::System.Windows.Forms.ColumnHeader 法律状态;
        private global::System.Windows.Forms.ColumnHeader 应用技术领域产品类;
        private global::System.Windows.Forms.ColumnHeader 应用型号产品名称;
        private global::System.Windows.Forms.ColumnHeader 代理机构;
        /// <summary>
        /// Export and import buttons. Both run their work on a BackgroundWorker behind frmWait.
        /// </summary>
        private System.Windows.Forms.Button btnOut;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.ToolStripMenuItem tsmi_selectAll;
        /// <summary>
        /// Red hint asking for a date type before a date. The range applies only after one is
        /// picked.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private ucTextBox txtApplicant;
        /// <summary>
        /// Opens the import template that the import's error hint refers to.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;

        #endregion
    }
}
