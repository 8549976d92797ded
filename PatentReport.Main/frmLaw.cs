/*
 * Edits the legal-status history of one patent, given as a Patents model: tabPage1 lists ordinary
 * status rows from the laws table and tabPage2 lists PCT rows from the PCTLAW table. RefreshData
 * and RefreshPCT rebuild each list from the database after changes, and every ListViewItem carries
 * its row object in Tag, which validation, duplicate checks and the edit handlers read back.
 * Selecting a row copies it into the editor fields and parks the row object on the matching modify
 * button's Tag, so the modify handlers change whatever row was last selected. Saving, changing or
 * deleting an ordinary status can also rewrite the patents row (LEGALSTATUS, LEGALDATE and a date
 * column chosen by status code) and keeps patentModel.LEGALSTATUS in step. A year of 1899 stands
 * for an empty date in both lists and both editors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PatentReport.Model;

namespace PatentReport.Main
{
    public partial class frmLaw : Form
    {
        /// <summary>
        /// Key of the patent being edited; the queries that load both lists and the ones that write
        /// the patents row filter on it, written in braces as a GUID literal.
        /// </summary>
        private Guid pguid;
        /// <summary>
        /// The caller's Patents object; its LEGALSTATUS is compared and updated by the save, modify
        /// and delete paths, and its STATENAME decides whether the PCT tab may open.
        /// </summary>
        private Patents patentModel = null;
        /// <summary>
        /// Fills both status combos, records the patent key, then loads both lists; pguid must be
        /// set before the two refresh calls because their queries use it.
        /// </summary>
        public frmLaw(Patents model)
        {
            InitializeComponent();

            patentModel = model;

            // Both combos are filled the same way, so laws and PCTLAW rows carry status codes that
            // pub.GetDictNamebyId turns back into names in the lists.
            pub.InitialzeLawstatus(false, cboLawStatus);
            cboLawStatus.Text = "法律状态";


            pub.InitialzeLawstatus(false, cboPCTLawStatus);
            cboPCTLawStatus.Text = "法律状态";
           

            this.pguid = model.PGUID;

            // These run before Load. RefreshPCT looks up country names in the database, so it does
            // not need the tree that InitCountryTree builds in Load.
            RefreshData();
            RefreshPCT();


        }

        //Model数据
        private Laws GetModel()
        {
            Laws model = new Laws();
            model.CHANGEDATE = this.dtpChangeDate.Value;
            model.DESCRIPTION = this.txtDescription.Text;
            // With no status selected, Convert.ToInt32 of a null SelectedValue gives 0; CheckInput
            // rejects that case separately through SelectedIndex.
            model.LAWSTATUS = Convert.ToInt32(this.cboLawStatus.SelectedValue);
            model.PGUID = this.pguid;
            model.USERID = pub.CurrentUser.ID;
            return model;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            try
            {
                BLLFactory factory = new BLLFactory();
                // Rows come back highest status code first, so the numbering 1, 2, 3 in the first
                // column follows descending code order, not date order.
                IList<Laws> lawsList = factory.LawsBll.SelectIn("select * from laws where pguid={" + pguid + "} order by lawstatus desc");
                this.lvLaw.Items.Clear();

                if (lawsList != null)
                {
                    this.lvLaw.BeginUpdate();
                    int index = 1;
                    foreach (Laws law in lawsList)
                    {
                        ListViewItem li = new ListViewItem();
                        // The Laws object rides in Tag; CheckInput, CheckLawStatus, CheckLawDate
                        // and the selection handler read rows back from here rather than from the
                        // database.
                        li.Tag = law;
                        li.Text = index.ToString();
                        li.SubItems.Add(pub.GetDictNamebyId(law.LAWSTATUS.ToString()));
                        // Year 1899 is the empty-date marker (the form itself writes 1899-12-30
                        // for cleared dates), so such rows show a blank date cell.
                        if (law.CHANGEDATE.Year == 1899)
                        {
                            li.SubItems.Add("");
                        }
                        else { 
                            li.SubItems.Add(law.CHANGEDATE.ToString("yyyy-MM-dd"));
                        }
                        
                        li.SubItems.Add(law.DESCRIPTION);
                        lvLaw.Items.Add(li);
                        index++;
                    }
                    this.lvLaw.EndUpdate();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns true when the input is invalid, so callers go on only when !CheckInput() holds.
        /// The missing status is marked through errorProvider1, while the order checks compare the
        /// picker with dates already in lvLaw and report through message boxes, one per conflicting
        /// row.
        /// </summary>
        private bool CheckInput()
        {
            // Clearing first drops marks left by an earlier attempt or by CheckPCTInput, which
            // shares errorProvider1.
            errorProvider1.Clear();
            bool isError = false;
            if (cboLawStatus.SelectedIndex < 0)
            {
                errorProvider1.SetError(cboLawStatus, "请选择法律状态");
                isError = true;
            }

            // Which order rules apply depends on the combo position, not the code: position 1 must
            // be no earlier than the listed 10080001 row and no later than the 10080004 row.
            // Example: a 10080001 row on day 10 and a picker on day 5 gives 10 > 5, an error.
            if (cboLawStatus.SelectedIndex == 1) {
                foreach (ListViewItem li in lvLaw.Items) {
                    Laws m = li.Tag as Laws;
                    if (m.LAWSTATUS == 10080001) {
                        if (m.CHANGEDATE > dtpChangeDate.Value) { 
                            MessageBox.Show("授权日期应在申请日期之后");
                            isError = true;
                        }
                    }

                    if (m.LAWSTATUS == 10080004)
                    {
                        if (m.CHANGEDATE < dtpChangeDate.Value)
                        {
                            MessageBox.Show("授权日期应在专利权终止日期之前");
                            isError = true;
                        }
                    }
                }
            }

            // Position 2 must not be earlier than the listed 10080002 row.
            if (cboLawStatus.SelectedIndex == 2)
            {
                foreach (ListViewItem li in lvLaw.Items)
                {
                    Laws m = li.Tag as Laws;
                    if (m.LAWSTATUS == 10080002)
                    {
                        if (m.CHANGEDATE > dtpChangeDate.Value)
                        {
                            MessageBox.Show("专利权终止日期应在授权日期之前");
                            isError = true;
                        }
                    }          
                }

            }

            // Position 3 must not be earlier than the listed 10080001 row.
            if (cboLawStatus.SelectedIndex == 3)
            {
                foreach (ListViewItem li in lvLaw.Items)
                {
                    Laws m = li.Tag as Laws;
 
                    if (m.LAWSTATUS == 10080001)
                    {
                        if (m.CHANGEDATE > dtpChangeDate.Value)
                        {
                            MessageBox.Show("申请阶段终止应在申请日期之后");
                            isError = true;
                        }
                    }
                }

            }


            return isError;
        }

        /// <summary>
        /// Adds a status, or after confirmation overwrites the listed row with the same code, then
        /// updates the patent's date column and overall status; cancelling the overwrite returns
        /// before the refresh and leaves the editor as it was.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                BLLFactory factory = new BLLFactory();
                // The model is built before validation but is only used once CheckInput passes.
                Laws model = GetModel();
                if (!CheckInput())
                {
                    // The duplicate test runs against the loaded list, so it is only as current as
                    // the last RefreshData.
                    if (CheckLawStatus())
                    {
                        if (MessageBox.Show("当前新增法律状态已经存在，是否覆盖？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                             // The overwrite matches on patent and code rather than row id, and
                             // only date and description change. Single quotes in the description
                             // are doubled so it fits the quoted SQL literal.
                             factory.LawsBll.Update("update laws set CHANGEDATE=#" + model.CHANGEDATE.ToString("yyyy-MM-dd") + "# , DESCRIPTION='" + model.DESCRIPTION.Replace("'", "''") + "' where pguid={" + pguid + "} and lawstatus=" + model.LAWSTATUS );
                             UpdatePatentDate(model.LAWSTATUS.ToString(), model.CHANGEDATE, model.PGUID);

                             // The patent's LEGALSTATUS is only raised or kept, never lowered
                             // here: it is written only when the new code is at least the stored
                             // one. patentModel.LEGALSTATUS follows each status this form writes,
                             // so a later save in the same dialog compares with the stored one.
                             if (patentModel.LEGALSTATUS <= Convert.ToInt32(cboLawStatus.SelectedValue))
                             {
                                 factory.PatentsBll.Update("update patents set LEGALSTATUS=" + Convert.ToInt32(cboLawStatus.SelectedValue) + ",LEGALDATE=#" + model.CHANGEDATE.ToString("yyyy-MM-dd") + "#  where pguid={" + model.PGUID + "}" );
                                 patentModel.LEGALSTATUS = Convert.ToInt32(cboLawStatus.SelectedValue);
                             }

                        }
                        else
                        {
                            return;
                        }

                    }
                    else {
                        // No listed row has this code yet, so a new row is inserted through
                        // LawsBll.Add.
                        factory.LawsBll.Add(model);
                        UpdatePatentDate(model.LAWSTATUS.ToString(), model.CHANGEDATE, model.PGUID);
                        // Same raise-only rule as the overwrite branch, applied after an insert.
                        if (patentModel.LEGALSTATUS <= Convert.ToInt32(cboLawStatus.SelectedValue))
                        {
                            factory.PatentsBll.Update("update patents set LEGALSTATUS=" + Convert.ToInt32(cboLawStatus.SelectedValue) + ",LEGALDATE=#" + model.CHANGEDATE.ToString("yyyy-MM-dd") + "#  where pguid={" + model.PGUID + "}");
                            patentModel.LEGALSTATUS = Convert.ToInt32(cboLawStatus.SelectedValue);
                        }

                    }

                    // Refresh comes before clearing so the new row's Tag is there for the next
                    // CheckInput and CheckLawStatus.
                    RefreshData();
                    LawClear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies a status date into the patents column tied to its code: 10080001 to APPLYDATE,
        /// 10080002 to ACCREDITDATE, 10080004 and 10080005 both to ENDDATE; any other code writes
        /// nothing. Dates go out as yyyy-MM-dd between # marks, the date-literal form the form's
        /// other queries use too.
        /// </summary>
        private void UpdatePatentDate(string lawdateType, DateTime dt, Guid pguid)
        {
            BLLFactory factory = new BLLFactory();

            switch (lawdateType)
            {
                case "10080001":
                    factory.PatentsBll.Update("update patents set APPLYDATE=#" + dt.ToString("yyyy-MM-dd") + "# where pguid={" + pguid + "}");
                    break;
                case "10080002":
                    factory.PatentsBll.Update("update patents set ACCREDITDATE=#" + dt.ToString("yyyy-MM-dd") + "# where pguid={" + pguid + "}");
                    break;
                case "10080004":
                    factory.PatentsBll.Update("update patents set ENDDATE=#" + dt.ToString("yyyy-MM-dd") + "# where pguid={" + pguid + "}");
                    break;
                case "10080005":
                    factory.PatentsBll.Update("update patents set ENDDATE=#" + dt.ToString("yyyy-MM-dd") + "# where pguid={" + pguid + "}");
                    break;

                default:
                    break;
            }
        }

        //PCT法律状态Model数据验证
        private bool CheckPCTInput()
        {
            // Every check runs even after a failure, so all empty fields are marked at once; like
            // CheckInput it returns true on error. cboStatement counts as chosen only when its Tag
            // is non-null, which listView1_Click sets to the stored country code.
            errorProvider1.Clear();
            bool isError = false;

            if (string.IsNullOrEmpty(txtOAGENCYNAME.Text))
            {
                errorProvider1.SetError(txtOAGENCYNAME, "原受理机构名称不能为空");
                isError = true;
            }
            if (string.IsNullOrEmpty(txtAPPLICATIONNUMBER.Text))
            {
                errorProvider1.SetError(txtAPPLICATIONNUMBER, "在先申请号不能为空");
                isError = true;
            }
            if (cboStatement.Tag == null)
            {
                errorProvider1.SetError(cboStatement, "请选择PCT国家");
                isError = true;
            }
            if (string.IsNullOrEmpty(txtApplyNo.Text))
            {
                errorProvider1.SetError(txtApplyNo, "申请号不能为空");
                isError = true;
            }
            if (cboPCTLawStatus.SelectedIndex < 0)
            {
                errorProvider1.SetError(cboPCTLawStatus, "请选择PCT法律状态");
                isError = true;
            }

            return isError;
        }

        /// <summary>
        /// Expects CheckPCTInput to have passed: cboStatement.Tag and cboPCTLawStatus.SelectedValue
        /// are dereferenced without null checks.
        /// </summary>
        private PCTLAW GetPCTLawModel()
        {
            PCTLAW model = new PCTLAW();
            model.AGENCYNAME = this.txtOAGENCYNAME.Text;         
            // APPLICATIONDATE is held as a yyyy-MM-dd string, which listView1_Click parses back
            // with Convert.ToDateTime.
            model.APPLICATIONDATE = this.dtpAPPLICATIONDATE.Value.ToString("yyyy-MM-dd");
            model.APPLICATIONNUMBER = this.txtAPPLICATIONNUMBER.Text;
            model.STATENAME = this.cboStatement.Tag.ToString();
            model.APPLYNO = this.txtApplyNo.Text;
            model.LAWSTATUS = this.cboPCTLawStatus.SelectedValue.ToString();
            model.ACCREDITNO =  this.txtACCREDITNO.Text;
            // An empty ucDate text becomes 1899-12-30, the value RefreshPCT and listView1_Click
            // show as blank.
            model.ACCREDITDATE = (this.dtpACCREDITDATE.Text != "" ? Convert.ToDateTime(this.dtpACCREDITDATE.Text) : Convert.ToDateTime("1899-12-30"));
            // CREATEDATE is stamped with the current time on each add and again on each modify.
            model.CREATEDATE = DateTime.Now;
            model.PGUID = pguid;
            return model;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshPCT()
        {
            // Has no handler of its own, so a query failure reaches the caller: the constructor,
            // the add and delete handlers (which ignore it) or btnModify_Click (which shows it).
            BLLFactory factory = new BLLFactory();
            IList<PCTLAW> lawsList = factory.PCTLAWBll.SelectIn("select * from PCTLAW where PGUID={" + pguid + "}");
            this.listView1.Items.Clear();
            if (lawsList == null) return;

            this.listView1.BeginUpdate();
            int index = 1;
            foreach (PCTLAW law in lawsList)
            {
                ListViewItem li = new ListViewItem();

                li.Text = index.ToString();
                // Each row makes one Country query through GetCountryNameByCode; an unknown code
                // shows as an empty cell.
                li.SubItems.Add(GetCountryNameByCode(law.STATENAME));
                li.SubItems.Add(law.APPLYNO);
                li.SubItems.Add(law.APPLICATIONDATE);
                li.SubItems.Add(law.ACCREDITNO);
                if (law.ACCREDITDATE.Year == 1899)
                {
                    li.SubItems.Add("");
                }
                else
                {
                    // Shown with the default DateTime format, time included, unlike the yyyy-MM-dd
                    // text loaded into the editor.
                    li.SubItems.Add(law.ACCREDITDATE.ToString());
                }
                li.SubItems.Add(pub.GetDictNamebyId(law.LAWSTATUS));
                li.Tag = law;
                listView1.Items.Add(li);
                index++;
            }
            this.listView1.EndUpdate();
        }

        //法律状态参数
        private List<IDataParameter> GetLawsParams(Laws model)
        {
            // OleDb binds parameters by position, not by name, so a statement using this list must
            // place its markers in this order: status, date, description, user, patent key.
            System.Data.OleDb.OleDbParameter[] parms =
            {
                new System.Data.OleDb.OleDbParameter("@LAWSTATUS", System.Data.OleDb.OleDbType.Integer,4),
                new System.Data.OleDb.OleDbParameter("@CHANGEDATE", System.Data.OleDb.OleDbType.Date),
                new System.Data.OleDb.OleDbParameter("@DESCRIPTION", System.Data.OleDb.OleDbType.VarChar,255),   
                new System.Data.OleDb.OleDbParameter("@USERID", System.Data.OleDb.OleDbType.Integer,4),   
                new System.Data.OleDb.OleDbParameter("@PGUID", System.Data.OleDb.OleDbType.Guid)
            };

            parms[0].Value = model.LAWSTATUS;
            parms[1].Value = model.CHANGEDATE;
            parms[2].Value = model.DESCRIPTION;
            parms[3].Value = model.USERID;

            parms[4].Value = model.PGUID;
            return new List<IDataParameter>(parms);
        }

        /// <summary>
        /// Inserts a new PCTLAW row from the editor when CheckPCTInput passes; exceptions are
        /// caught and ignored, leaving the list as it was.
        /// </summary>
        private void btn_add_pct_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckPCTInput())
                {
                    PCTLAW model = GetPCTLawModel();

                    BLLFactory factory = new BLLFactory();
                    factory.PCTLAWBll.Add(model);

                    RefreshPCT();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the first selected PCT row by its ID without asking for confirmation, then
        /// reloads the list; with nothing selected it does nothing.
        /// </summary>
        private void btn_del_pct_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    PCTLAW m = listView1.SelectedItems[0].Tag as PCTLAW;
                    BLLFactory factory = new BLLFactory();
                    factory.PCTLAWBll.Delete("delete from PCTLAW where id=" + m.ID);
                    RefreshPCT();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The country tree is built only here, after the constructor has already loaded both
        /// lists.
        /// </summary>
        private void frmLaw_Load(object sender, EventArgs e)
        {
            InitCountryTree();
           
        }

        /// <summary>
        /// Runs before the tab changes; when SelectedIndex is 1 and the patent's STATENAME is
        /// anything but "0701", the change is cancelled and a message explains why.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

            if (tabControl1.SelectedIndex == 1)
            {
                if (patentModel.STATENAME != "0701")
                {
                    e.Cancel = true;
                    MessageBox.Show("非PCT专利无需填写");
                }
            }   		
        }

        /// <summary>
        /// Resets status and description for the next entry; the change date keeps its value.
        /// </summary>
        private void LawClear() {
            cboLawStatus.SelectedIndex = -1;
            cboLawStatus.Text = "法律状态";
            this.txtDescription.Text = "";          
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Requires a selected row in listView1, then edits in place the PCTLAW object that
        /// listView1_Click left in btnModify.Tag and passes it to PCTLAWBll.Update. Fields are
        /// copied straight from the editor; a null cboStatement.Tag or status value throws, and the
        /// catch shows the message.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(listView1.SelectedItems.Count > 0))
                {
                    MessageBox.Show("请选择修改项");
                    return;
                }

                PCTLAW model = btnModify.Tag as PCTLAW;

                model.AGENCYNAME = this.txtOAGENCYNAME.Text;
                model.APPLICATIONDATE = this.dtpAPPLICATIONDATE.Value.ToString("yyyy-MM-dd");
                model.APPLICATIONNUMBER = this.txtAPPLICATIONNUMBER.Text;
                model.STATENAME = this.cboStatement.Tag.ToString();
                model.APPLYNO = this.txtApplyNo.Text;
                model.LAWSTATUS = this.cboPCTLawStatus.SelectedValue.ToString();
                model.ACCREDITNO = this.txtACCREDITNO.Text;
                model.ACCREDITDATE = (this.dtpACCREDITDATE.Text != "" ? Convert.ToDateTime(this.dtpACCREDITDATE.Text) : Convert.ToDateTime("1899-12-30")); 
                model.CREATEDATE = DateTime.Now;

                BLLFactory factory = new BLLFactory();
                factory.PCTLAWBll.Update(model);

                RefreshPCT();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the clicked PCT row into the editor and remembers it in btnModify.Tag for
        /// btnModify_Click.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0) {

                PCTLAW m = listView1.SelectedItems[0].Tag as PCTLAW;
                this.txtOAGENCYNAME.Text = m.AGENCYNAME;
                this.txtAPPLICATIONNUMBER.Text = m.APPLICATIONNUMBER;
                this.txtApplyNo.Text = m.APPLYNO;
                this.txtACCREDITNO.Text = m.ACCREDITNO;
                this.dtpAPPLICATIONDATE.Value = Convert.ToDateTime(m.APPLICATIONDATE);
                if (m.ACCREDITDATE.Year == 1899)
                { 
                    // An 1899 date becomes empty text, which GetPCTLawModel and btnModify_Click
                    // turn back into 1899-12-30 on save.
                    this.dtpACCREDITDATE.Text = "";             
                }
               else
                {
                    this.dtpACCREDITDATE.Text  = m.ACCREDITDATE.ToString("yyyy-MM-dd");        
                }
              
                this.cboPCTLawStatus.SelectedValue = m.LAWSTATUS;

                // The box gets the display name, ErgodicTreeView is given the code for each root
                // node, and Tag receives the code itself, which CheckPCTInput and the save paths
                // read. With an empty stored code, text and Tag keep what the previous selection
                // left.
                if (!string.IsNullOrEmpty(m.STATENAME))
                {
                    this.cboStatement.Text  = GetCountryNameByCode(m.STATENAME);

                    foreach (TreeNode node in this.cboStatement.Nodes)
                    {
                        this.cboStatement.ErgodicTreeView(node, m.STATENAME);
                    }

                    this.cboStatement.Tag = m.STATENAME;
                }

                btnModify.Tag = m;
            
            }
        }

        /// <summary>
        /// Looks up one Country row by code; a null code is treated as empty, quotes are doubled
        /// for the SQL literal, and both a missing row and any exception give an empty string.
        /// </summary>
        private string GetCountryNameByCode(string code) {
            try
            {
                BLLFactory factory = new BLLFactory();
                string  selectSql = "select ID,statename,code,pcode from Country where code='" + (code ?? "").Replace("'", "''") + "'";
                Country c = factory.CountryBll.SelectByObject(selectSql);
                if (c != null)
                {
                    return c.statename;
                }

                return "";
            }
            catch (Exception ex) {
                return "";
            }
         
        }

        /// <summary>
        /// Changes the row last selected in lvLaw, held in btnLawModify.Tag: it mutates that
        /// object, refuses a code another row of the patent already has, writes the row by id, may
        /// raise LEGALSTATUS and copies the date into the matching patents column.
        /// </summary>
        private void btnLawModify_Click(object sender, EventArgs e)
        {
            try
            {
                BLLFactory factory = new BLLFactory();
                if (!CheckInput())
                {
                    Laws model = btnLawModify.Tag as Laws;

                    model.LAWSTATUS = Convert.ToInt32(cboLawStatus.SelectedValue);
                    model.DESCRIPTION = this.txtDescription.Text;
                    model.CHANGEDATE = this.dtpChangeDate.Value;
                    //exist
                    Laws law = factory.LawsBll.SelectByObject("select * from laws where pguid={" + model.PGUID + "} and lawstatus=" + model.LAWSTATUS + " and id<>" + model.ID);

                    // The lookup above excludes this row's own id, so keeping the same code passes
                    // and only a clash with another row of the patent is refused.
                    if (law != null)
                    {
                        MessageBox.Show("不能修改为已存在的法律状态");
                         return;
                    }
                      

                    factory.LawsBll.Update("update laws set CHANGEDATE=#" + model.CHANGEDATE.ToString("yyyy-MM-dd") + "# , DESCRIPTION='" + model.DESCRIPTION.Replace("'", "''") + "',lawstatus=" + model.LAWSTATUS + " where id=" + model.ID);
                    if (patentModel.LEGALSTATUS <= Convert.ToInt32(cboLawStatus.SelectedValue))
                    {
                        factory.PatentsBll.Update("update patents set LEGALSTATUS=" + Convert.ToInt32(cboLawStatus.SelectedValue) + ",LEGALDATE=#" + model.CHANGEDATE.ToString("yyyy-MM-dd") + "#  where pguid={" + model.PGUID + "}");
                        patentModel.LEGALSTATUS = Convert.ToInt32(cboLawStatus.SelectedValue);
                    }

                    // Runs after the LEGALSTATUS step, while btnSave_Click writes the date column
                    // first; the two writes touch different columns.
                    UpdatePatentDate(model.LAWSTATUS.ToString(), model.CHANGEDATE, model.PGUID);

                    MessageBox.Show("法律状态变更成功");

                    RefreshData();
                    LawClear();

                  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rows with code 10080001 cannot be deleted; for other codes the deletion itself happens
        /// inside DeletePatentDate after confirmation, and exceptions are swallowed.
        /// </summary>
        private void btnLawdelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvLaw.SelectedItems.Count > 0)
                {
                    Laws law = lvLaw.Items[lvLaw.SelectedIndices[0]].Tag as Laws;
                    BLLFactory factory = new BLLFactory();

                    if (law.LAWSTATUS == 10080001)
                    {
                        MessageBox.Show("申请日期不能删除");
                        return;
                    }

                    if (MessageBox.Show("是否确认删除？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Only codes 10080002 to 10080005 have a deleting case in
                        // DeletePatentDate, so any other code leads to no deletion after the
                        // confirmation.
                        DeletePatentDate(law.LAWSTATUS.ToString(), law.PGUID);

                        RefreshData();

                        MessageBox.Show("删除成功");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes every laws row of the patent with the given code, then makes the highest
        /// remaining code the patent's LEGALSTATUS and LEGALDATE and resets the column that code
        /// fed to 1899-12-30. Example: with rows 10080001, 10080002 and 10080004, deleting 10080004
        /// leaves 10080002 on top, so LEGALSTATUS becomes 10080002 with its date and ENDDATE is
        /// reset. If no row remains, the patents row and patentModel stay unchanged.
        /// </summary>
        private void DeletePatentDate(string datetype, Guid pguid)
        {
            BLLFactory factory = new BLLFactory();
            Laws law;
            switch (datetype)
            {
                // Nothing is deleted for this code; btnLawdelete_Click already stops it before
                // confirmation.
                case "10080001":
                    break;
                // Resets ACCREDITDATE, the column UpdatePatentDate fills for this code.
                case "10080002":
                    //delete
                    factory.LawsBll.Delete("delete * from laws where pguid={" + pguid + "} and LAWSTATUS=" + datetype);
                    law = factory.LawsBll.SelectByObject("select top 1 * from laws where pguid={" + pguid + "} order by lawstatus desc");
                    if (law != null)
                    {
                        factory.PatentsBll.Update("update patents set LEGALSTATUS=" + law.LAWSTATUS + ",LEGALDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "#,ACCREDITDATE=#1899-12-30#  where pguid={" + pguid + "}");
                        patentModel.LEGALSTATUS = law.LAWSTATUS;
                    }
                    break;
                // This case and the two after it all reset ENDDATE.
                case "10080003":
                    //delete
                    factory.LawsBll.Delete("delete * from laws where pguid={" + pguid + "} and LAWSTATUS=" + datetype);
                    law = factory.LawsBll.SelectByObject("select top 1 * from laws where pguid={" + pguid + "} order by lawstatus desc");
                    if (law != null)
                    {
                        factory.PatentsBll.Update("update patents set LEGALSTATUS=" + law.LAWSTATUS + ",LEGALDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "#,ENDDATE=#1899-12-30#  where pguid={" + pguid + "}");
                        patentModel.LEGALSTATUS = law.LAWSTATUS;
                    }
                    break;
                case "10080004":
                    //delete
                    factory.LawsBll.Delete("delete * from laws where pguid={" + pguid + "} and LAWSTATUS=" + datetype);
                    law = factory.LawsBll.SelectByObject("select top 1 * from laws where pguid={" + pguid + "} order by lawstatus desc");
                    if (law != null)
                    {
                        factory.PatentsBll.Update("update patents set LEGALSTATUS=" + law.LAWSTATUS + ",LEGALDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "#,ENDDATE=#1899-12-30#  where pguid={" + pguid + "}");
                        patentModel.LEGALSTATUS = law.LAWSTATUS;
                    }
                    break;
                case "10080005":
                    //delete
                    factory.LawsBll.Delete("delete * from laws where pguid={" + pguid + "} and LAWSTATUS=" + datetype);
                    law = factory.LawsBll.SelectByObject("select top 1 * from laws where pguid={" + pguid + "} order by lawstatus desc");
                    if (law != null)
                    {
                        factory.PatentsBll.Update("update patents set LEGALSTATUS=" + law.LAWSTATUS + ",LEGALDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "#,ENDDATE=#1899-12-30#  where pguid={" + pguid + "}");
                        patentModel.LEGALSTATUS = law.LAWSTATUS;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the selected row into the editor and keeps it in btnLawModify.Tag for
        /// btnLawModify_Click; an empty date (year 1899) puts today in the picker instead of the
        /// marker.
        /// </summary>
        private void lvLaw_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvLaw.SelectedItems.Count > 0)
                {
                    Laws law = lvLaw.Items[lvLaw.SelectedIndices[0]].Tag as Laws;
                    cboLawStatus.SelectedValue = law.LAWSTATUS.ToString();
                    if (law.CHANGEDATE.Year == 1899)
                    {
                        dtpChangeDate.Value = DateTime.Now;
                    }
                    else
                    {
                        dtpChangeDate.Value = law.CHANGEDATE;
                    }

                    
                    txtDescription.Text = law.DESCRIPTION;

                    btnLawModify.Tag = law;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// True when any listed row falls on the picker's day; dates are compared as yyyy-MM-dd
        /// text, so the time of day is ignored.
        /// </summary>
        private bool CheckLawDate() {
            bool have = false;

            foreach (ListViewItem li in lvLaw.Items){
                Laws law = li.Tag as Laws;
                if (law.CHANGEDATE.ToString("yyyy-MM-dd") == dtpChangeDate.Value.ToString("yyyy-MM-dd")) {
                    have = true;
                    break;
                }
            }

            return have;
        }


        /// <summary>
        /// True when a listed row already has the selected code; codes are compared as strings, and
        /// SelectedValue must be non-null, which holds when CheckInput has passed first.
        /// </summary>
        private bool CheckLawStatus()
        {
            bool have = false;

            foreach (ListViewItem li in lvLaw.Items)
            {
                Laws law = li.Tag as Laws;
                if (law.LAWSTATUS.ToString() == cboLawStatus.SelectedValue.ToString())
                {
                    have = true;
                    break;
                }
            }

            return have;
        }


        /// <summary>
        /// Shows this notice on every close, whether or not anything was saved.
        /// </summary>
        private void frmLaw_FormClosed(object sender, FormClosedEventArgs e)
        {
            MessageBox.Show("法律状态更新成功，需重新打开专利编辑界面后才会显示最新状态！"); 
        }

        /// <summary>
        /// Reads every Country row and hands the set to InitCountry.AddCountryTree with
        /// cboStatement as the target; on an exception the box is left as it was.
        /// </summary>
        private void InitCountryTree()
        {
            try
            {
                BLLFactory factory = new BLLFactory();
                string selectSql = "select ID,statename,code,pcode from Country";
                DataSet ds = factory.CountryBll.SelectInDataSet(selectSql);
                InitCountry.AddCountryTree(ds, 0,null,this.cboStatement);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
