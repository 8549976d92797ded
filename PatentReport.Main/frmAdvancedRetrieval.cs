/*
 * Builds a patent search filter from the form's inputs as a SQL WHERE clause and opens the result
 * form with it. It also saves named filters under an organizational unit, restores them and
 * deletes them. The constructor fills the type combo boxes, the country tree and the unit tree.
 * Load then reads the saved filters into the right-hand tree and fills the three classification
 * tree combo boxes from one cached Classify DataSet. SearchCondition is the only producer of
 * filter strings, and RestoreRetrieval parses those same strings back by splitting on " AND " and
 * matching column names, so any change to one needs the same change in the other. Selecting a
 * saved filter first runs the reset handler, so only the restored conditions stay set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Model;
using PatentReport.XML;
using PatentReport.Utility.Xml;

namespace PatentReport.Main {
    public partial class frmAdvancedRetrieval : Form {
        /// <summary>
        /// Reads the organizational units shown in the left frame; the constructor assigns it
        /// before first use.
        /// </summary>
        private PatentReport.BLL.Organizationals OrganizationalsBll;

        public frmAdvancedRetrieval() {
            InitializeComponent();
            if (OrganizationalsBll == null) {
                OrganizationalsBll = new PatentReport.BLL.Organizationals();
            }
            // Each combo box is filled from its dictionary and its Text is then set to a prompt,
            // so it reads as unselected; SearchCondition adds a type filter only when
            // SelectedIndex is 0 or more.
            pub.InitializeStateName(PatentReport.Utility.Enums.DicType.专利申请类型, this.cboApplyType);
            this.cboApplyType.Text = "申请类型";
            pub.InitializeStateName(PatentReport.Utility.Enums.DicType.专利类型, this.cboPatentType);
            this.cboPatentType.Text = "专利类型";
            // The country tree must exist before any saved filter is restored, because STATENAME
            // walks its nodes.
            InitCountryTree(); RefreshTreeView();
        }
        /// <summary>
        /// Clears the left frame and reloads every unit before expanding; without Clear the reload
        /// would add to the old nodes.
        /// </summary>
        private void RefreshTreeView() {
            this.ucframeLeft1.Clear();
            this.ucframeLeft1.Refresh(OrganizationalsBll.SelectInDataSet("select * from Organizationals"));
            this.ucTreeView1.ExpandAll();
        }

        /// <summary>
        /// The result form gets the finished WHERE text and is shown modally, so this form waits
        /// until it closes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            new frmResult(SearchCondition()).ShowDialog();
        }

        /// <summary>
        /// Doubles single quotes so user text stays one literal between quotes, e.g. O'Brien
        /// becomes O''Brien; null is returned unchanged. The restore methods undo this with
        /// Replace("''", "'").
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Starts from "where 1=1" so every condition can be appended with a leading " AND "
        /// whichever comes first; a lone patent name "pump" gives "where 1=1 AND PATENTNAME LIKE
        /// '%pump%'". That same " AND " is the separator RestoreRetrieval splits on.
        /// </summary>
        private string SearchCondition() {
            StringBuilder sb = new StringBuilder("where 1=1");
            if (this.cboApplyType.SelectedIndex >= 0) {
                // Writes the bound SelectedValue, while APPLYTYPE restores by mapping that value
                // back to a fixed list index.
                sb.AppendFormat(" AND APPLYTYPE='{0}'", this.cboApplyType.SelectedValue);
            }
            if (this.cboPatentType.SelectedIndex >= 0) {
                sb.AppendFormat(" AND PATENTTYPE='{0}'", this.cboPatentType.SelectedValue);
            }
            if (!string.IsNullOrEmpty(this.ucTxtPatentName.Text)) {
                sb.AppendFormat(" AND PATENTNAME LIKE '%{0}%'", SqlText(this.ucTxtPatentName.Text));
            }
            if (this.cboDateType.SelectedIndex >= 0) {
                // The date column is chosen by the displayed item text. The start is fixed at
                // 00:00:00 and the end at 23:59:59, so the whole end day is included. Start
                // 2014-03-05 and end 2014-03-07 give "APPLYDATE >= #2014-03-05 00:00:00# AND
                // APPLYDATE <= #2014-03-07 23:59:59#". The inner " AND " splits this into two
                // pieces when restored.
                if (cboDateType.Text == "申请日期") {
                    sb.AppendFormat(" AND APPLYDATE >= #{0}# AND APPLYDATE <= #{1}#",
                        dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00"),
                        dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"));
                } else if (cboDateType.Text == "授权日期") {
                    sb.AppendFormat(" AND ACCREDITDATE >= #{0}# AND ACCREDITDATE<= #{1}#",
                        dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00"),
                        dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"));
                } else if (cboDateType.Text == "终止日期") {
                    sb.AppendFormat(" AND ENDDATE >= #{0}# AND ENDDATE<= #{1}#",
                        dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00"),
                        dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"));
                }
            }
            if (!string.IsNullOrEmpty(this.ucTxtPatentNo.Text)) {
                sb.AppendFormat(" AND PATENTNO LIKE '%{0}%'", SqlText(this.ucTxtPatentNo.Text));
            }
            // The returned unit list goes inside IN ( ) unchanged; LEGALCODE later strips its
            // quotes and splits it on commas.
            string strOrg = this.ucframeLeft1.GetSelectedUnits();
            if (!string.IsNullOrEmpty(strOrg)) {
                sb.AppendFormat(" AND LEGALCODE IN ({0})", strOrg);
            }
            string stateCodes = "";
            string style = "";
            // The country combo's Tag holds the selected codes as one comma-separated string, not
            // its Text.
            if (this.ucTcbstatename.Tag != null) {
                stateCodes = this.ucTcbstatename.Tag.ToString();
            }
            if (stateCodes != "")
            {
                // Each code is escaped and quoted and then joined with commas, e.g. Tag "A,B"
                // becomes "'A','B'"; style is empty only before the first code.
                string[] codes = stateCodes.Split(',');
                stateCodes = "";
                for (int i = 0; i < codes.Length; i++)
                {
                    stateCodes += style + "'" + SqlText(codes[i]) + "'";
                    style = ",";
                }
            }
            if (!string.IsNullOrEmpty(stateCodes))
            {
                sb.AppendFormat(" AND STATENAME IN ({0})", stateCodes);
            }
            if (!string.IsNullOrEmpty(this.ucTxtAPPLICANT.Text)) {
                sb.AppendFormat(" AND APPLICANT LIKE '%{0}%'", SqlText(this.ucTxtAPPLICANT.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtINVENTOR.Text)) {
                sb.AppendFormat(" AND INVENTOR LIKE '%{0}%'", SqlText(this.ucTxtINVENTOR.Text));
            }
            // Each selected code becomes a LIKE term, and the terms are OR-ed inside one group.
            // Tag "12,34" gives " AND (  PROJECTBACKGROUND LIKE '%12%' OR PROJECTBACKGROUND LIKE
            // '%34%')". Because the terms are joined by OR, the group stays one piece when
            // restored.
            if (this.ucTcbBack.Tag != null) {
                string[] codes = this.ucTcbBack.Tag.ToString().Split(',');
                string r = "";
                sb.Append(" AND (");
                for (int i = 0; i < codes.Length; i++) {
                    sb.AppendFormat(" {0} PROJECTBACKGROUND LIKE '%{1}%'", r, SqlText(codes[i]));
                    r = "OR";
                }
                sb.Append(")");
            }
            // Same OR-group pattern for the technology combo; APPTECHNOLOGY parses it back.
            if (this.ucTcbTec.Tag != null) {
                string[] codes = this.ucTcbTec.Tag.ToString().Split(',');
                string r = "";
                sb.Append(" AND (");
                for (int i = 0; i < codes.Length; i++) {
                    sb.AppendFormat(" {0} APPTECHNOLOGY LIKE '%{1}%'", r, SqlText(codes[i]));
                    r = "OR";
                }
                sb.Append(")");
            }
            // Same OR-group pattern for the product combo; APPPRODUCT parses it back.
            if (this.ucTcbPro.Tag != null) {
                string[] codes = this.ucTcbPro.Tag.ToString().Split(',');
                string r = "";
                sb.Append(" AND (");
                for (int i = 0; i < codes.Length; i++) {
                    sb.AppendFormat(" {0} APPPRODUCT LIKE '%{1}%'", r, SqlText(codes[i]));
                    r = "OR";
                }
                sb.Append(")");
            }
            //LEGALSTATUS
            string statuses = "";
            string style1 = "";
            // Each checked box adds its Tag unquoted, in panel3.Controls order (the designer's Add
            // order, not screen order). Two checked boxes tagged X and Y give "LEGALSTATUS IN
            // (X,Y)". Every box in panel3 needs a Tag, or ToString throws.
            foreach (Control control in panel3.Controls) {
                if (control is CheckBox) {
                    if (((CheckBox)control).Checked) {
                        statuses += style1 + ((CheckBox)control).Tag.ToString();
                        style1 = ",";
                    }
                }
            }
            if (!string.IsNullOrEmpty(statuses)) {
                sb.AppendFormat(" AND LEGALSTATUS IN ({0})", statuses);
            }
            if (!string.IsNullOrEmpty(this.ucTxtMAINSORTNO.Text)) {
                sb.AppendFormat(" AND MAINSORTNO LIKE '%{0}%'", SqlText(this.ucTxtMAINSORTNO.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtSUBSORTNO.Text)) {
                sb.AppendFormat(" AND SUBSORTNO LIKE '%{0}%'", SqlText(this.ucTxtSUBSORTNO.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtCOAPPLICANT.Text)) {
                sb.AppendFormat(" AND COAPPLICANT LIKE '%{0}%'", SqlText(this.ucTxtCOAPPLICANT.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtPRIORITY.Text)) {
                sb.AppendFormat(" AND PRIORITY LIKE '%{0}%'", SqlText(this.ucTxtPRIORITY.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtAGENCY.Text)) {
                sb.AppendFormat(" AND AGENCY LIKE '%{0}%'", SqlText(this.ucTxtAGENCY.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtBULLETINNO.Text)) {
                sb.AppendFormat(" AND BULLETINNO LIKE '%{0}%'", SqlText(this.ucTxtBULLETINNO.Text));
            }
            if (!string.IsNullOrEmpty(this.ucTxtCAPTION.Text)) {
                sb.AppendFormat(" AND CAPTION LIKE '%{0}%'", SqlText(this.ucTxtCAPTION.Text));
            }
            if (cboxLevel.Checked)
            {
                // The subquery contains no " AND ", so it survives the split as one piece; restore
                // recognises it only by the word "decrypts".
                sb.AppendFormat(" AND pguid in (select pguid from decrypts where OPERATE in('降密','解密'))");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Saving needs a unit selected in the left frame. The filter is stored under that unit's
        /// full name and legal code, with the user's label as DisplayMember and the current
        /// SearchCondition text as ValueMember. The saved tree is then rebuilt.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            try {
                if (ucframeLeft1.SelectedNode != null) {
                    frmSaveRetrieval frm = new frmSaveRetrieval();
                    if (frm.ShowDialog() == DialogResult.OK) {
                        // The left frame's node Tags are read as Model.Organizationals; any other
                        // Tag gives null here, and the failure below is caught and shown as a save
                        // error.
                        PatentReport.Model.Organizationals org = ucframeLeft1.SelectedNode.Tag as PatentReport.Model.Organizationals;
                        RetrievalUtility.Write(new RetrievalModel() {
                            Name = org.UNITFULLNAME,
                            Code = org.LEGALCODE,
                            RCList = new List<RetrievalConditionModel>() {
                            new RetrievalConditionModel() {
                                DisplayMember = frm.saveText,
                                ValueMember = SearchCondition()
                            }
                        }
                        });
                        InitRetrievalList();
                    }
                } else {
                    MessageBox.Show("请选择要保存的单位");
                    return;
                }
            } catch (Exception ex) {
                MessageBox.Show("保存失败：" + ex.Message);
            }
            
        }
        #region 初始化下拉

        /// <summary>
        /// Lazily loaded Classify rows for the version whose ClassifyVersion row has OPENFLAG=1.
        /// All three classification combos filter this one table. It is loaded once per form
        /// instance, so later changes to Classify show only in a new form.
        /// </summary>
        private DataSet _ds = null;
        public DataSet ds {

            get {
                if (_ds == null) {
                    BLLFactory bllfactory = new BLLFactory();
                    _ds = bllfactory.ClassifyBll.SelectInDataSet("select * from Classify where VERSIONID=(SELECT ID FROM ClassifyVersion WHERE OPENFLAG=1)");
                }
                return _ds;
            }

        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void refreshUC(string type, ucTreeComboBox ucbox) {
            // AddTree only appends nodes, so each box is filled once, in Load; a second call would
            // duplicate its tree.
            AddTree(0, null, ucbox, 0, type);
            ucbox.ExpandAll();
        }

        //把DataTable绑定TreeView上
        private void AddTree(int ParentID, TreeNode pNode, ucTreeComboBox tv, int rootflag, string type) {
            // Builds the tree recursively, one level per call. Roots are rows with ROOTFLAG=0 and
            // the given TYPENAME; children are ROOTFLAG=1 rows whose PCODE equals the parent's
            // CODE. Each call makes a fresh DataView over the whole table, and recursion ends when
            // a filter matches no rows. CODE must convert to an int.
            DataView d = new DataView(ds.Tables[0]);
            if (d.Count > 0) {
                if (pNode == null) {
                    d.RowFilter = "[ROOTFLAG]=" + rootflag + " and [TYPENAME]='" + type + "'"; //查询出根节点下子节点
                } else {
                    d.RowFilter = "[ROOTFLAG]=" + rootflag + " and [PCODE]=" + ParentID + "and [TYPENAME]='" + type + "'"; //查询出其它节点下子节点
                }
                foreach (DataRowView row in d) {
                    TreeNode tn = new TreeNode();
                    if (pNode == null) {//设置根节点
                        tn.Text = row["NAME"].ToString();
                        tn.Tag = row["CODE"];
                        tn.SelectedImageIndex = 0;
                        tv.Nodes.Add(tn);
                        AddTree(Convert.ToInt32(row["CODE"]), tn, tv, 1, type);
                    } else {//加载下级节点
                        tn.Text = row["NAME"].ToString();
                        tn.Tag = row["CODE"];
                        tn.SelectedImageIndex = 1;
                        pNode.Nodes.Add(tn);
                        // A row whose CODE equals its own PCODE is added but not descended into;
                        // otherwise it would match itself as its own child forever.
                        if (row["CODE"].ToString() != row["PCODE"].ToString()) {
                            AddTree(Convert.ToInt32(row["CODE"]), tn, tv, 1, type);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Loads the saved filters, then the three classification trees, each picked by its
        /// TYPENAME.
        /// </summary>
        private void frmAdvancedRetrieval_Load(object sender, EventArgs e) {
            InitRetrievalList();
            refreshUC("专利项目背景", ucTcbBack);
            refreshUC("专利应用技术领域技术类", ucTcbTec);
            refreshUC("专利应用技术领域产品类", ucTcbPro);
        }

        /// <summary>
        /// Returns every input to its empty state. ucTreeView1_AfterSelect also calls it before
        /// restoring, so values from an earlier filter never mix with the restored ones.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            // 绑定数据源的下拉框在 Mono 下第一次置 -1 会回到第 0 项，故置两次
            this.cboApplyType.SelectedIndex = this.cboApplyType.SelectedIndex = -1; this.cboApplyType.Text = "申请类型"; this.cboPatentType.SelectedIndex = this.cboPatentType.SelectedIndex = -1; this.cboPatentType.Text = "专利类别"; this.cboDateType.SelectedIndex = -1; this.cboDateType.Text = "日期类型"; this.dtpStartDate.Value = DateTime.Now; this.dtpEndDate.Value = DateTime.Now;
            this.ucTxtPatentName.Text = ""; this.ucTxtPatentNo.Text = ""; this.ucTxtAPPLICANT.Text = ""; this.ucTxtINVENTOR.Text = "";
            // Tags are cleared as well as Text, because SearchCondition reads the selected codes
            // from Tag; clearing Text alone would keep the old condition.
            this.ucTcbBack.Text = ""; this.ucTcbBack.Tag = null; this.ucTcbPro.Text = ""; this.ucTcbPro.Tag = null; this.ucTcbTec.Text = ""; this.ucTcbTec.Tag = null; this.ucTcbstatename.Text = ""; this.ucTcbstatename.Tag = null;
            ucTxtMAINSORTNO.Text = ""; ucTxtSUBSORTNO.Text = ""; ucTxtCOAPPLICANT.Text = ""; ucTxtPRIORITY.Text = ""; ucTxtAGENCY.Text = ""; ucTxtBULLETINNO.Text = "";
            ucTxtCAPTION.Text = ""; this.cboxLevel.Checked = false;
            this.checkBox1.Checked = this.checkBox14.Checked = this.checkBox20.Checked = this.checkBox21.Checked = this.checkBox26.Checked = false;
        }

        /// <summary>
        /// Passes every check change in the country tree to TreeViewCheck.CheckControl.
        /// </summary>
        private void ucTcbstatename_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeViewCheck.CheckControl(e);
        }
        #region 国别组织
        /// <summary>
        /// 初始化国别组织
        /// </summary>
        private void InitCountryTree()
        {
            // Loads all Country rows and builds the country tree from parent 0. Any failure is
            // swallowed, so the form still opens with an empty country tree.
            try
            {
                BLLFactory bllfactory = new BLLFactory();
                string sql = "select ID,statename,code,pcode from Country";
                System.Data.DataSet dsCountry = bllfactory.CountryBll.SelectInDataSet(sql);
                InitCountry.AddCountryTree(dsCountry, 0, null, this.ucTcbstatename);
            }
            catch (Exception)
            {
                
            }
            
        }
        #endregion
        /// <summary>
        /// Looks up one Country row by its escaped code and returns its statename. It returns an
        /// empty string when no row matches or the query fails, so a restore never stops on an
        /// unknown code.
        /// </summary>
        private string GetCountryNameByCode(string code)
        {
            try
            {
                BLLFactory bllfactory = new BLLFactory();
                string sql = "select ID,statename,code,pcode from Country where code='" + SqlText(code) + "'";
                PatentReport.Model.Country country = bllfactory.CountryBll.SelectByObject(sql);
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
        /// <summary>
        /// 初始检索列表
        /// </summary>
        private void InitRetrievalList() {
            // Rebuilds the saved-filter tree with three levels: a root with no Tag, one node per
            // unit tagged with its code, and one leaf per saved filter tagged with the filter
            // text. ucTreeView1_AfterSelect and tsmiDel_Click rely on this layout and on the
            // root's Tag being null.
            this.ucTreeView1.Nodes.Clear();
            List<RetrievalModel> list = RetrievalUtility.Read();

            TreeNode myNode = new TreeNode("我的检索");
            foreach (RetrievalModel item in list) {
                TreeNode prNode = new TreeNode(item.Name); prNode.Tag = item.Code;
                foreach (RetrievalConditionModel rcmodel in item.RCList) {
                    TreeNode subNode = new TreeNode(rcmodel.DisplayMember); subNode.Tag = rcmodel.ValueMember;
                    prNode.Nodes.Add(subNode);
                }
                myNode.Nodes.Add(prNode);
            }
            this.ucTreeView1.Nodes.Add(myNode);
            this.ucTreeView1.ExpandAll();
        }

        #region 检索条件还原
        private void RestoreRetrieval(string str) {
            // Splits the saved text on " AND " and passes each piece to every parser whose column
            // name it contains; the leading "where 1=1" matches none. The checks are independent
            // ifs, so a piece naming two columns would reach both parsers.
            string[] strs = str.Split(new string[] { " AND " }, StringSplitOptions.None);
            for (int i = 0; i < strs.Length; i++) {
                if (strs[i].Contains("APPLYTYPE")) {
                    APPLYTYPE(strs[i]);
                }
                if (strs[i].Contains("PATENTTYPE")) {
                    PATENTTYPE(strs[i]);
                }
                if (strs[i].Contains("PATENTNAME")) {
                    PATENTNAME(strs[i]);
                }
                if (strs[i].Contains("PATENTNO")) {
                    PATENTNO(strs[i]);
                }
                if (strs[i].Contains("LEGALCODE")) {
                    LEGALCODE(strs[i]);
                }
                if (strs[i].Contains("STATENAME")) {
                    STATENAME(strs[i]);
                }
                // "APPLICANT" also occurs inside "COAPPLICANT", so co-applicant pieces are
                // excluded here and go only to COAPPLICANT.
                if (strs[i].Contains("APPLICANT") && !strs[i].Contains("COAPPLICANT")) {
                    APPLICANT(strs[i]);
                }
                if (strs[i].Contains("INVENTOR")) {
                    INVENTOR(strs[i]);
                }
                if (strs[i].Contains("PROJECTBACKGROUND")) {
                    PROJECTBACKGROUND(strs[i]);
                }
                if (strs[i].Contains("APPTECHNOLOGY")) {
                    APPTECHNOLOGY(strs[i]);
                }
                if (strs[i].Contains("APPPRODUCT")) {
                    APPPRODUCT(strs[i]);
                }
                if (strs[i].Contains("LEGALSTATUS")) {
                    LEGALSTATUS(strs[i]);
                }
                if (strs[i].Contains("MAINSORTNO")) {
                    MAINSORTNO(strs[i]);
                }
                if (strs[i].Contains("SUBSORTNO")) {
                    SUBSORTNO(strs[i]);
                }
                if (strs[i].Contains("COAPPLICANT")) {
                    COAPPLICANT(strs[i]);
                }
                if (strs[i].Contains("PRIORITY")) {
                    PRIORITY(strs[i]);
                }
                if (strs[i].Contains("AGENCY")) {
                    AGENCY(strs[i]);
                }
                if (strs[i].Contains("BULLETINNO")) {
                    BULLETINNO(strs[i]);
                }
                if (strs[i].Contains("CAPTION")) {
                    CAPTION(strs[i]);
                }
                if (strs[i].Contains("APPLYDATE")) {
                    APPLYDATE(strs[i]);
                }
                if (strs[i].Contains("ACCREDITDATE")) {
                    ACCREDITDATE(strs[i]);
                }
                if (strs[i].Contains("ENDDATE")) {
                    ENDDATE(strs[i]);
                }
                if (strs[i].Contains("decrypts")) {
                    this.cboxLevel.Checked = true;
                }
            }


        }
        private void APPLYDATE(string str) {


            // Index 0 is the first date type the designer adds, the one SearchCondition maps to
            // APPLYDATE.
            cboDateType.SelectedIndex = 0;
            //APPLYDATE >=# 2014 - 01 - 01 00:00 : 00 #
            string date = str.Substring(str.IndexOf('#') + 1, str.LastIndexOf('#') - str.IndexOf('#') - 1);
            // Each date range comes in as two pieces. "APPLYDATE >= #2014-03-05 00:00:00#" holds
            // ">" and sets the start; "APPLYDATE <= #2014-03-07 23:59:59#" holds no ">" and sets
            // the end. The text between the first and last '#' is parsed with Convert.ToDateTime.
            if (str.Contains(">")) {
                dtpStartDate.Value = Convert.ToDateTime(date);

            } else if (str.Contains("<")) {
                dtpEndDate.Value = Convert.ToDateTime(date);

            }
        }
        private void ACCREDITDATE(string str) {
            // Same two-piece parse as APPLYDATE, with index 1 selecting the second date type.
            cboDateType.SelectedIndex = 1;
            string date = str.Substring(str.IndexOf('#') + 1, str.LastIndexOf('#') - str.IndexOf('#') - 1);
            if (str.Contains(">")) {
                dtpStartDate.Value = Convert.ToDateTime(date);

            } else if (str.Contains("<")) {
                dtpEndDate.Value = Convert.ToDateTime(date);
            }
        }
        private void ENDDATE(string str) {
            // Same two-piece parse as APPLYDATE, with index 2 selecting the third date type.
            cboDateType.SelectedIndex = 2;
            string date = str.Substring(str.IndexOf('#') + 1, str.LastIndexOf('#') - str.IndexOf('#') - 1);
            if (str.Contains(">")) {
                dtpStartDate.Value = Convert.ToDateTime(date);
            } else if (str.Contains("<")) {
                dtpEndDate.Value = Convert.ToDateTime(date);
            }
        }

        private void APPLYTYPE(string str) {
            // Maps the stored value back to a list index with fixed codes, so the bound list must
            // keep these values at indexes 0 to 2. An unmatched value leaves the box in its reset
            // state.
            if (str.Contains("10030001")) {
                this.cboApplyType.SelectedIndex = 0;
            } else if (str.Contains("10030002")) {
                this.cboApplyType.SelectedIndex = 1;
            } else if (str.Contains("10030003")) {
                this.cboApplyType.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Same value-to-index mapping as APPLYTYPE for the patent type list.
        /// </summary>
        private void PATENTTYPE(string str) {
            if (str.Contains("10040001")) {
                this.cboPatentType.SelectedIndex = 0;
            } else if (str.Contains("10040002")) {
                this.cboPatentType.SelectedIndex = 1;
            } else if (str.Contains("10040003")) {
                this.cboPatentType.SelectedIndex = 2;
            }
        }

        private void PATENTNAME(string str) {
            // Takes the text between the first and last '%' and unescapes quotes: "PATENTNAME LIKE
            // '%O''Brien%'" gives "O'Brien". The other LIKE parsers below work the same way.
            this.ucTxtPatentName.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void PATENTNO(string str) {
            this.ucTxtPatentNo.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void LEGALCODE(string str) {
            //LEGALCODE IN ('1','2','3')
            string[] codes = str.Substring(str.IndexOf('(') + 1, str.LastIndexOf(')') - str.IndexOf('(') - 1).Replace("'", "").Split(',');
            CheckUnits(this.ucframeLeft1.Nodes, codes);
        }

        /// <summary>
        /// Walks every level recursively, checking a unit only if its LEGALCODE is in the list and
        /// unchecking all others. Every node's Tag must be an Organizationals.
        /// </summary>
        private void CheckUnits(TreeNodeCollection nodes, string[] codes) {
            foreach (TreeNode item in nodes) {
                PatentReport.Model.Organizationals org = item.Tag as PatentReport.Model.Organizationals;
                item.Checked = Array.IndexOf(codes, org.LEGALCODE) >= 0;
                CheckUnits(item.Nodes, codes);
            }
        }

        private void STATENAME(string str) {
            //STATENAME IN ('1','2','3')
            string names = str.Substring(str.IndexOf('(') + 1, str.LastIndexOf(')') - str.IndexOf('(') - 1);
            // Quotes are removed so the codes can be compared and stored in the same unquoted
            // comma-separated form that SearchCondition reads from Tag.
            names = names.Replace("'", "");
            string countryNames = "";
            string style = "";
            string[] statenames = names.Split(',');
            foreach (TreeNode item in this.ucTcbstatename.Nodes)
            {
                for (int i = 0; i < statenames.Length; i++)
                {
                    this.ucTcbstatename.ErgodicTreeView(item, statenames[i]);
                }
                
            }
            // The shown text is rebuilt by looking up each code's name in the database, one query
            // per code, joined with commas.
            for (int i = 0; i < statenames.Length; i++)
            {
                countryNames += style + GetCountryNameByCode(statenames[i]);
                style = ",";
            }
            // Restoring Tag is what makes a later search include the countries again, since
            // SearchCondition ignores this box's Text.
            this.ucTcbstatename.Tag = names;
            this.ucTcbstatename.Text = countryNames;
        }

        private void APPLICANT(string str) {
            this.ucTxtAPPLICANT.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void INVENTOR(string str) {
            this.ucTxtINVENTOR.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void PROJECTBACKGROUND(string str) {
            //(PROJECTBACKGROUND LIKE '%999999992010370008%' OR PROJECTBACKGROUND LIKE '%999999997009319922%')
            str = str.Replace("(", "").Replace(")", "");
            // After the parentheses are removed, splitting on "OR" leaves one LIKE term per code,
            // and the id is the text between that term's '%' signs. Names are appended to Text, so
            // this relies on the reset having emptied it first.
            string[] codes = str.Split(new string[] { "OR" }, StringSplitOptions.None);
            string style = "";
            foreach (string item in codes) {
                string id = item.Substring(item.IndexOf('%') + 1, item.LastIndexOf('%') - item.IndexOf('%') - 1);
                string name = pub.GetTechnologyNamebyId(id);
                this.ucTcbBack.Text += style + name;
                foreach (TreeNode node in this.ucTcbBack.Nodes)
                {
                    this.ucTcbBack.ErgodicTreeView(node, id);
                }
                style = ",";
            }
        }

        private void APPTECHNOLOGY(string str) {
            str = str.Replace("(", "").Replace(")", "");
            // Same parse as PROJECTBACKGROUND for the technology combo.
            string[] codes = str.Split(new string[] { "OR" }, StringSplitOptions.None);
            string style = "";
            foreach (string item in codes) {
                string id = item.Substring(item.IndexOf('%') + 1, item.LastIndexOf('%') - item.IndexOf('%') - 1);
                string name = pub.GetTechnologyNamebyId(id);
                this.ucTcbTec.Text += style + name;
                foreach (TreeNode node in this.ucTcbTec.Nodes)
                {
                    this.ucTcbTec.ErgodicTreeView(node, id);
                }
                style = ",";
            }
        }

        private void APPPRODUCT(string str) {
            str = str.Replace("(", "").Replace(")", "");
            // Same parse as PROJECTBACKGROUND for the product combo.
            string[] codes = str.Split(new string[] { "OR" }, StringSplitOptions.None);
            string style = "";
            foreach (string item in codes) {
                string id = item.Substring(item.IndexOf('%') + 1, item.LastIndexOf('%') - item.IndexOf('%') - 1);
                string name = pub.GetTechnologyNamebyId(id);
                this.ucTcbPro.Text += style + name;
                foreach (TreeNode node in this.ucTcbPro.Nodes)
                {
                    this.ucTcbPro.ErgodicTreeView(node, id);
                }
                style = ",";
            }
        }

        private void LEGALSTATUS(string str) {
            // Values in this list are unquoted, so the split items compare directly with each
            // box's Tag. Matching boxes are checked, and the others keep the unchecked state from
            // the reset. Every control in panel3 must be a CheckBox with a Tag.
            foreach (Control item in panel3.Controls) {
                string names = str.Substring(str.IndexOf('(') + 1, str.LastIndexOf(')') - str.IndexOf('(') - 1);
                if (Array.IndexOf(names.Split(','), item.Tag.ToString()) >= 0) {
                    ((CheckBox)item).Checked = true;
                }
            }
        }


        private void MAINSORTNO(string str) {
            this.ucTxtMAINSORTNO.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }
        private void SUBSORTNO(string str) {
            this.ucTxtSUBSORTNO.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        /// <summary>
        /// Reached only for co-applicant pieces, because the APPLICANT dispatch skips them.
        /// </summary>
        private void COAPPLICANT(string str) {
            this.ucTxtCOAPPLICANT.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void PRIORITY(string str) {
            this.ucTxtPRIORITY.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }
        private void AGENCY(string str) {
            this.ucTxtAGENCY.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void BULLETINNO(string str) {
            this.ucTxtBULLETINNO.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }

        private void CAPTION(string str) {
            this.ucTxtCAPTION.Text = str.Substring(str.IndexOf('%') + 1, str.LastIndexOf('%') - str.IndexOf('%') - 1).Replace("''", "'");
        }
        #endregion

        private void ucTreeView1_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                // The root has no Tag and is ignored. For any other node the form is reset and the
                // Tag text is parsed back into the inputs. A parse failure, such as a bad date, is
                // shown in a message box, leaving the inputs only partly restored.
                if (ucTreeView1.SelectedNode.Tag == null) {
                    return;
                }
                button3_Click(sender, e);
                RestoreRetrieval(ucTreeView1.SelectedNode.Tag.ToString());
            } catch (Exception ex) {
                MessageBox.Show("还原检索条件失败：" + ex.Message);
            }
            
            
            
        }

        private void tsmiDel_Click(object sender, EventArgs e) {
            try {
                // Only a saved-filter leaf passes: the root has a null Tag, and a unit node's
                // parent is the root, whose Tag is null. The order of the tests keeps Parent from
                // being read on the root.
                if (ucTreeView1.SelectedNode == null || ucTreeView1.SelectedNode.Tag == null || ucTreeView1.SelectedNode.Parent.Tag == null) {
                    MessageBox.Show("请选择检索条件");
                    return;
                }
                string code = ucTreeView1.SelectedNode.Parent.Tag.ToString();
                string name = ucTreeView1.SelectedNode.Text;
                // Removes the entry by its unit code and display text, then rebuilds the tree from
                // storage.
                RetrievalUtility.Delete(code, name);
                InitRetrievalList();
            } catch (Exception ex) {
                MessageBox.Show("删除失败：" + ex.Message);
            }

        }

    }
}
