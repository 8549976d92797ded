/*
 * Computes, stores, sums, shows and exports patent statistics for one organisational unit and one
 * cumulative period of a chosen year, with each figure paired with the same period one year
 * earlier. The unit tree on the left supplies the selected unit, its direct children and the unit
 * list that GetAll counts over. The year and period boxes feed GetSelectDate, which fills the four
 * date fields that getReport reads when it runs GetAll once per year. Counting replaces the unit's
 * saved row in the reports table, and collecting instead sums saved rows of child units.
 * refreshReport pushes a model into the embedded report, and the two current* fields remember the
 * last model for the edit action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using PatentReport.BLL;
using System.Drawing.Printing;
using System.IO;
using PatentReport.Model;
using PatentReport.Utility;
using Organizationals = PatentReport.Model.Organizationals;
using Reports = PatentReport.Model.Reports;

namespace PatentReport.Main
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Builds the controls, the viewer's data source and the event wiring; the year box has no
        /// items until InitializeDefault fills it.
        /// </summary>
        public ucReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start of the chosen period as text in the form "yyyy-MM-dd HH:mm:ss", written by
        /// GetSelectDate and read by getReport; GetAll wraps it in # for its date comparisons.
        /// </summary>
        private String startdate = "";
        /// <summary>
        /// End of the chosen period, always 23:59:59 on the last day, so the inclusive &lt;=
        /// comparisons in GetAll take in that whole day.
        /// </summary>
        private String enddate = "";
        /// <summary>
        /// Start of the same period one year earlier; getReport passes it to the second GetAll
        /// call, whose results become the _2 fields.
        /// </summary>
        private String laststartdate = "";
        /// <summary>
        /// End of the same period one year earlier; it uses the same month and day as enddate with
        /// the year lowered by one.
        /// </summary>
        private String lastenddate = "";
        /// <summary>
        /// Legal code of the unit whose model was last loaded, counted, collected or edited;
        /// btnModify passes it to the edit form.
        /// </summary>
        private string currentlegalcode = "";
        /// <summary>
        /// Last model shown or saved. btnModify does nothing while this is null, so the user must
        /// first select, query, count or collect a unit.
        /// </summary>
        private Reports currentreportModels = null;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string. For example a'b becomes a''b. It does nothing to values that
        /// are placed without quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the unit tree from the given data set, then fills the year box and picks default
        /// year and period; the handlers below assume this has run before a button is used.
        /// </summary>
        public void InitializeDefault(DataSet ds)
        {
            // The tree is cleared before it is refilled, so calling this again replaces the units
            // rather than adding to them.
            this.ucframeLeft1.Clear();
            this.ucframeLeft1.Refresh(ds);
            cboYear.Items.Clear();
            // Adds ten years, newest first: the current year down to nine years back. The items
            // are ints, but every reader uses cboYear.Text.
            for (int i = 0; i < 10; i++)
            {
                this.cboYear.Items.Add(DateTime.Now.Year - i);
            }
            // The default is last year, set as text, so Convert.ToInt32 in GetSelectDate reads it
            // back without any lookup in the list.
            this.cboYear.Text = (DateTime.Now.Year - 1).ToString();
            // Index 3 is the fourth item, the whole year; the handlers store it as period code "4"
            // (SelectedIndex + 1).
            this.cboQuarter.SelectedIndex = 3;
        }

        private void unReport_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the report definition, turns every figure of the model into a named string
        /// parameter, and renders it. Each figure appears twice: the plain name carries the _1
        /// field for the chosen period, and the name ending in _l carries the _2 field for a year
        /// earlier. Every caller stores the same model in currentreportModels, so the view and the
        /// edit form work on one object.
        /// </summary>
        private void refreshReport(PatentReport.Model.Reports model)
        {
            // The definition is read from the embedded resource bytes on every call, and the
            // parameters are set afterwards, because they belong to the definition that was just
            // loaded.
            MemoryStream stream = new MemoryStream(PatentReport.Main.Properties.Resources.Report2);
            this.reportViewer1.LocalReport.LoadReportDefinition(stream);

            // Each name below must match a parameter declared in the report definition. A name the
            // report does not declare makes SetParameters throw, and the caller's catch then shows
            // or drops the error.
            ReportParameter apply_all_num = new ReportParameter("apply_all_num", model.a_1_1.ToString());
            ReportParameter apply_fm_num = new ReportParameter("apply_fm_num", model.a_2_1.ToString());
            ReportParameter apply_gf_num = new ReportParameter("apply_gf_num", model.a_3_1.ToString());
            ReportParameter apply_gj_num = new ReportParameter("apply_gj_num", model.a_4_1.ToString());
            ReportParameter apply_gj_pct_num = new ReportParameter("apply_gj_pct_num", model.a_5_1.ToString());

            ReportParameter authority_all_num = new ReportParameter("authority_all_num", model.b_1_1.ToString());
            ReportParameter authority_fm_num = new ReportParameter("authority_fm_num", model.b_2_1.ToString());
            ReportParameter authority_gf_num = new ReportParameter("authority_gf_num", model.b_3_1.ToString());
            ReportParameter authority_gj_num = new ReportParameter("authority_gj_num", model.b_4_1.ToString());

            ReportParameter valid_all_num = new ReportParameter("valid_all_num", model.c_1_1.ToString());
            ReportParameter valid_fm_num = new ReportParameter("valid_fm_num", model.c_2_1.ToString());
            ReportParameter valid_gf_num = new ReportParameter("valid_gf_num", model.c_3_1.ToString());
            ReportParameter valid_gj_num = new ReportParameter("valid_gj_num", model.c_4_1.ToString());
            ReportParameter transfer_all_num = new ReportParameter("transfer_all_num", model.d_1_1.ToString());
            ReportParameter transfer_fm_num = new ReportParameter("transfer_fm_num", model.d_2_1.ToString());
            ReportParameter transfer_gf_num = new ReportParameter("transfer_gf_num", model.d_3_1.ToString());
            ReportParameter transfer_gj_num = new ReportParameter("transfer_gj_num", model.d_4_1.ToString());

            // The _l parameters take the _2 fields, which getReport fills from the same period one
            // year earlier, and which collecting fills by summing child rows.
            ReportParameter apply_all_num_l = new ReportParameter("apply_all_num_l", model.a_1_2.ToString());
            ReportParameter apply_fm_num_l = new ReportParameter("apply_fm_num_l", model.a_2_2.ToString());
            ReportParameter apply_gf_num_l = new ReportParameter("apply_gf_num_l", model.a_3_2.ToString());
            ReportParameter apply_gj_num_l = new ReportParameter("apply_gj_num_l", model.a_4_2.ToString());
            ReportParameter apply_gj_pct_num_l = new ReportParameter("apply_gj_pct_num_l", model.a_5_2.ToString());

            ReportParameter authority_all_num_l = new ReportParameter("authority_all_num_l", model.b_1_2.ToString());
            ReportParameter authority_fm_num_l = new ReportParameter("authority_fm_num_l", model.b_2_2.ToString());
            ReportParameter authority_gf_num_l = new ReportParameter("authority_gf_num_l", model.b_3_2.ToString());
            ReportParameter authority_gj_num_l = new ReportParameter("authority_gj_num_l", model.b_4_2.ToString());

            ReportParameter valid_all_num_l = new ReportParameter("valid_all_num_l", model.c_1_2.ToString());
            ReportParameter valid_fm_num_l = new ReportParameter("valid_fm_num_l", model.c_2_2.ToString());
            ReportParameter valid_gf_num_l = new ReportParameter("valid_gf_num_l", model.c_3_2.ToString());
            ReportParameter valid_gj_num_l = new ReportParameter("valid_gj_num_l", model.c_4_2.ToString());
            ReportParameter transfer_all_num_l = new ReportParameter("transfer_all_num_l", model.d_1_2.ToString());
            ReportParameter transfer_fm_num_l = new ReportParameter("transfer_fm_num_l", model.d_2_2.ToString());
            ReportParameter transfer_gf_num_l = new ReportParameter("transfer_gf_num_l", model.d_3_2.ToString());
            ReportParameter transfer_gj_num_l = new ReportParameter("transfer_gj_num_l", model.d_4_2.ToString());

            // The fee figures are doubles in the model; ToString writes them with the current
            // culture's number format.
            ReportParameter transfer_fee_all_l = new ReportParameter("transfer_fee_all_l", model.e_1_2.ToString());
            ReportParameter transfer_fee_fm_l = new ReportParameter("transfer_fee_fm_l", model.e_2_2.ToString());

            ReportParameter transfer_fee_all = new ReportParameter("transfer_fee_all", model.e_1_1.ToString());
            ReportParameter transfer_fee_fm = new ReportParameter("transfer_fee_fm", model.e_2_1.ToString());

            // f_1 and f_2 follow the same pairing: _1 for the chosen period and _l for the _2
            // fields of the year before.
            ReportParameter apply_fee = new ReportParameter("apply_fee", model.f_1_1.ToString());
            ReportParameter apply_fee_l = new ReportParameter("apply_fee_l", model.f_1_2.ToString());
            ReportParameter maintenance_fee = new ReportParameter("maintenance_fee", model.f_2_1.ToString());
            ReportParameter maintenance_fee_l = new ReportParameter("maintenance_fee_l", model.f_2_2.ToString());

            // The year goes to the report as the stored text, exactly as it was typed or picked in
            // the year box.
            ReportParameter ryear = new ReportParameter("ryear", model.ryear.ToString());

            // This switch turns the stored code into the label used in cboQuarter for display only;
            // the model keeps its code. A code outside 1 to 4 is shown as it is, and a null
            // rquarter throws when the parameter is built.
            string quarterLabel = model.rquarter;
            switch (model.rquarter)
            {
                case "1":
                    quarterLabel = "第1季度";
                    break;
                case "2":
                    quarterLabel = "上半年";
                    break;
                case "3":
                    quarterLabel = "第1-3季度";
                    break;
                case "4":
                    quarterLabel = "全年";
                    break;
            }
            // quarterLabel is already a string; it is either one of the four labels or the stored
            // code unchanged.
            ReportParameter rquarter = new ReportParameter("rquarter", quarterLabel.ToString());
            // Looks up the unit's full name by legal code for the report title. When Select
            // returns null, the parameter is an empty string and rendering goes on.
            BLLFactory bllfac = new BLLFactory();
            object fullName = bllfac.OrganizationalsBll.Select("select unitfullname from Organizationals where legalcode='" + SqlText(model.legalcode) + "'");
            ReportParameter unitfullname = new ReportParameter("unitfullname", fullName == null ? "" : fullName.ToString());

            // The xx and wg pairs are sub-type counts that sit beside the fm figures in sections
            // a, b and c; they come from the patenttype codes in GetAll.
            ReportParameter apply_xx_num = new ReportParameter("apply_xx_num", model.a_2_xx_1.ToString());
            ReportParameter apply_xx_num_l = new ReportParameter("apply_xx_num_l", model.a_2_xx_2.ToString());

            ReportParameter apply_wg_num = new ReportParameter("apply_wg_num", model.a_2_wg_1.ToString());
            ReportParameter apply_wg_num_l = new ReportParameter("apply_wg_num_l", model.a_2_wg_2.ToString());

            ReportParameter authority_xx_num = new ReportParameter("authority_xx_num", model.b_2_xx_1.ToString());
            ReportParameter authority_xx_num_l = new ReportParameter("authority_xx_num_l", model.b_2_xx_2.ToString());

            ReportParameter authority_wg_num = new ReportParameter("authority_wg_num", model.b_2_wg_1.ToString());
            ReportParameter authority_wg_num_l = new ReportParameter("authority_wg_num_l", model.b_2_wg_2.ToString());

            ReportParameter valid_xx_num = new ReportParameter("valid_xx_num", model.c_2_xx_1.ToString());
            ReportParameter valid_xx_num_l = new ReportParameter("valid_xx_num_l", model.c_2_xx_2.ToString());

            ReportParameter valid_wg_num = new ReportParameter("valid_wg_num", model.c_2_wg_1.ToString());
            ReportParameter valid_wg_num_l = new ReportParameter("valid_wg_num_l", model.c_2_wg_2.ToString());

            // getReport always sets f_3 to zero; only a collected model, which sums saved rows,
            // can carry another value here.
            ReportParameter f_3_1 = new ReportParameter("f_3_1", model.f_3_1.ToString());
            ReportParameter f_3_2 = new ReportParameter("f_3_2", model.f_3_2.ToString());

            // Parameters are set one call at a time; all of them must be set before RefreshReport
            // renders, or the report shows stale or default values.
            reportViewer1.LocalReport.SetParameters(apply_all_num);
            reportViewer1.LocalReport.SetParameters(apply_fm_num);
            reportViewer1.LocalReport.SetParameters(apply_gf_num);
            reportViewer1.LocalReport.SetParameters(apply_gj_num);
            reportViewer1.LocalReport.SetParameters(apply_gj_pct_num);

            reportViewer1.LocalReport.SetParameters(authority_all_num);
            reportViewer1.LocalReport.SetParameters(authority_fm_num);
            reportViewer1.LocalReport.SetParameters(authority_gf_num);
            reportViewer1.LocalReport.SetParameters(authority_gj_num);

            reportViewer1.LocalReport.SetParameters(valid_all_num);
            reportViewer1.LocalReport.SetParameters(valid_fm_num);
            reportViewer1.LocalReport.SetParameters(valid_gf_num);
            reportViewer1.LocalReport.SetParameters(valid_gj_num);
            reportViewer1.LocalReport.SetParameters(transfer_all_num);
            reportViewer1.LocalReport.SetParameters(transfer_fm_num);
            reportViewer1.LocalReport.SetParameters(transfer_gf_num);
            reportViewer1.LocalReport.SetParameters(transfer_gj_num);

            reportViewer1.LocalReport.SetParameters(apply_all_num_l);
            reportViewer1.LocalReport.SetParameters(apply_fm_num_l);
            reportViewer1.LocalReport.SetParameters(apply_gf_num_l);
            reportViewer1.LocalReport.SetParameters(apply_gj_num_l);
            reportViewer1.LocalReport.SetParameters(apply_gj_pct_num_l);

            reportViewer1.LocalReport.SetParameters(authority_all_num_l);
            reportViewer1.LocalReport.SetParameters(authority_fm_num_l);
            reportViewer1.LocalReport.SetParameters(authority_gf_num_l);
            reportViewer1.LocalReport.SetParameters(authority_gj_num_l);

            reportViewer1.LocalReport.SetParameters(valid_all_num_l);
            reportViewer1.LocalReport.SetParameters(valid_fm_num_l);
            reportViewer1.LocalReport.SetParameters(valid_gf_num_l);
            reportViewer1.LocalReport.SetParameters(valid_gj_num_l);
            reportViewer1.LocalReport.SetParameters(transfer_all_num_l);
            reportViewer1.LocalReport.SetParameters(transfer_fm_num_l);
            reportViewer1.LocalReport.SetParameters(transfer_gf_num_l);
            reportViewer1.LocalReport.SetParameters(transfer_gj_num_l);
            reportViewer1.LocalReport.SetParameters(transfer_fee_all_l);
            reportViewer1.LocalReport.SetParameters(transfer_fee_fm_l);
            reportViewer1.LocalReport.SetParameters(transfer_fee_all);
            reportViewer1.LocalReport.SetParameters(transfer_fee_fm);

            reportViewer1.LocalReport.SetParameters(apply_fee);
            reportViewer1.LocalReport.SetParameters(apply_fee_l);
            reportViewer1.LocalReport.SetParameters(maintenance_fee);
            reportViewer1.LocalReport.SetParameters(maintenance_fee_l);

            reportViewer1.LocalReport.SetParameters(ryear);
            reportViewer1.LocalReport.SetParameters(rquarter);
            reportViewer1.LocalReport.SetParameters(unitfullname);

            reportViewer1.LocalReport.SetParameters(apply_xx_num);
            reportViewer1.LocalReport.SetParameters(apply_xx_num_l);

            reportViewer1.LocalReport.SetParameters(apply_wg_num);
            reportViewer1.LocalReport.SetParameters(apply_wg_num_l);

            reportViewer1.LocalReport.SetParameters(authority_xx_num);
            reportViewer1.LocalReport.SetParameters(authority_xx_num_l);

            reportViewer1.LocalReport.SetParameters(authority_wg_num);
            reportViewer1.LocalReport.SetParameters(authority_wg_num_l);

            reportViewer1.LocalReport.SetParameters(valid_xx_num);
            reportViewer1.LocalReport.SetParameters(valid_xx_num_l);

            reportViewer1.LocalReport.SetParameters(valid_wg_num);
            reportViewer1.LocalReport.SetParameters(valid_wg_num_l);


            reportViewer1.LocalReport.SetParameters(f_3_1);
            reportViewer1.LocalReport.SetParameters(f_3_2);

            // Renders the loaded definition with the parameters just set. The viewer's DataSet1
            // source is bound to an attachments binding source, and none of the figures come from
            // it.
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Builds a full model by counting patents for the chosen period and for the same period
        /// one year earlier. Precondition: GetSelectDate has just run and a tree node is selected;
        /// otherwise the dates are stale or empty, or the legal code line throws.
        /// </summary>
        private Reports getReport()
        {
            // a holds counts for startdate..enddate and l holds counts for
            // laststartdate..lastenddate. Both use the unit list the tree returns at the moment of
            // the call.
            CReport a = GetAll(startdate, enddate);
            CReport l = GetAll(laststartdate, lastenddate);
            Reports model = new Reports();
            // The mapping rule for every figure: the model field ending _1 takes the value from a,
            // and the one ending _2 takes it from l. For example, 7 applications this period and 4
            // last year give a_1_1 = 7 and a_1_2 = 4.
            model.a_1_1 = a._apply_all_num;
            model.a_1_2 = l._apply_all_num;
            model.a_2_1 = a._apply_fm_num;
            model.a_2_2 = l._apply_fm_num;
            model.a_2_xx_1 = a._apply_xx_num;
            model.a_2_xx_2 = l._apply_xx_num;
            model.a_2_wg_1 = a._apply_wg_num;
            model.a_2_wg_2 = l._apply_wg_num;
            model.a_3_1 = a._apply_gf_num;
            model.a_3_2 = l._apply_gf_num;
            model.a_4_1 = a._apply_gj_num;
            model.a_4_2 = l._apply_gj_num;
            model.a_5_1 = a._apply_gj_pct_num;
            model.a_5_2 = l._apply_gj_pct_num;

            model.b_1_1 = a._authority_all_num;
            model.b_1_2 = l._authority_all_num;
            model.b_2_1 = a._authority_fm_num;
            model.b_2_2 = l._authority_fm_num;
            model.b_2_xx_1 = a._authority_xx_num;
            model.b_2_xx_2 = l._authority_xx_num;
            model.b_2_wg_1 = a._authority_wg_num;
            model.b_2_wg_2 = l._authority_wg_num;
            model.b_3_1 = a._authority_gf_num;
            model.b_3_2 = l._authority_gf_num;
            model.b_4_1 = a._authority_gj_num;
            model.b_4_2 = l._authority_gj_num;

            model.c_1_1 = a._valid_all_num;
            model.c_1_2 = l._valid_all_num;
            model.c_2_1 = a._valid_fm_num;
            model.c_2_2 = l._valid_fm_num;
            model.c_3_1 = a._valid_gf_num;
            model.c_3_2 = l._valid_gf_num;
            model.c_4_1 = a._valid_gj_num;
            model.c_4_2 = l._valid_gj_num;
            model.c_2_xx_1 = a._valid_xx_num;
            model.c_2_xx_2 = l._valid_xx_num;
            model.c_2_wg_1 = a._valid_wg_num;
            model.c_2_wg_2 = l._valid_wg_num;

            // The d_3 and d_4 pairs receive counts that GetAll gets from TransferCount, filtered
            // by applytype, while d_2 is filtered by patenttype.
            model.d_1_1 = a._transfer_all_num;
            model.d_1_2 = l._transfer_all_num;
            model.d_2_1 = a._transfer_fm_num;
            model.d_2_2 = l._transfer_fm_num;
            model.d_3_1 = a._transfer_gf_num;
            model.d_3_2 = l._transfer_gf_num;
            model.d_4_1 = a._transfer_gj_num;
            model.d_4_2 = l._transfer_gj_num;

            // Transfer fees arrive as ints from GetAll, already rounded there, and are widened
            // into the model's double fields.
            model.e_1_1 = a._transfer_fee_all;
            model.e_1_2 = l._transfer_fee_all;
            model.e_2_1 = a._transfer_fee_fm;
            model.e_2_2 = l._transfer_fee_fm;

            model.f_1_1 = a._apply_fee;
            model.f_1_2 = l._apply_fee;
            model.f_2_1 = a._maintenance_fee;
            model.f_2_2 = l._maintenance_fee;

            // Taken from the selected node's Tag. A null SelectedNode, or a Tag that is not an
            // Organizationals, throws NullReferenceException here, after all the counting has run.
            model.legalcode = (ucframeLeft1.SelectedNode.Tag as Organizationals).LEGALCODE;
            model.ryear = this.cboYear.Text;
            // The period code is the box index plus one: 0 gives "1" and 3 gives "4". With no
            // selection, -1 gives "0".
            model.rquarter = (this.cboQuarter.SelectedIndex + 1).ToString();
            model.createdate = DateTime.Now;

            // f_3 figures are not counted from patents; zero is stored so that collecting can
            // still sum them.
            model.f_3_1 = 0;
            model.f_3_2 = 0;
            return model;
        }

        /// <summary>
        /// Recomputes figures from the patent tables for the units GetSelectedUnits returns, then
        /// replaces the selected unit's saved row for the chosen year and period. Any exception
        /// ends the action with its message shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only this catch reports errors, so a failure in any query, or in the delete or the
            // add, ends the action with the exception message and leaves the viewer as it was.
            try
            {
                // Counting needs a unit; the message asks the user to select one first.
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请先选择单位");
                    return;
                }
                // Asks for confirmation, since the selected unit's saved figures for this year and
                // period will be recounted and replaced.
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("将对“" + this.ucframeLeft1.SelectedNode.Text + "”本级单位数据重新统计，数据会发生变化，是否继续？", "提示", MessageBoxButtons.OKCancel))
                {
                    // Repaints the viewer control before the queries run.
                    this.reportViewer1.Refresh();
                    // Must run before getReport, which reads the four date fields this sets.
                    GetSelectDate();
                    Reports model = getReport();
                    BLLFactory bllfac = new BLLFactory();
                    // Deletes the existing row for this unit, year and period before adding, so
                    // each combination keeps one row. If Add then reports no rows, the old row
                    // stays deleted and the viewer is not redrawn.
                    bllfac.ReportsBll.Delete("delete * from reports where  legalcode='" + SqlText(model.legalcode) + "' and ryear='" + SqlText(model.ryear) + "' and rquarter='" + SqlText(model.rquarter) + "'");
                    if (bllfac.ReportsBll.Add(model) > 0)
                    {
                        // The current fields and the view are only updated when the add reports at
                        // least one row.
                        currentlegalcode = model.legalcode;
                        currentreportModels = model;
                        refreshReport(model);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the edit form on the last model shown or saved and, when the user confirms, takes
        /// the returned model as the current one and redraws it. No database call is made in this
        /// method.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请先选择单位");
                    return;
                }
                // Asks whether to edit the data by hand; Cancel ends the action.
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("是否手动修改数据？", "提示", MessageBoxButtons.OKCancel))
                {

                    // Only the date fields change here. A non-numeric year also throws, which ends
                    // the action with its message before the form opens.
                    GetSelectDate();
                    // With no current model nothing happens and no message is shown.
                    if (currentreportModels != null)
                    {
                        // The model goes to the constructor and is also set as a property; the
                        // form gets year and period code from the boxes, not from the model.
                        frmReportEdit frmEdit = new frmReportEdit(currentreportModels);
                        frmEdit.year = this.cboYear.Text;
                        frmEdit.quarter = (this.cboQuarter.SelectedIndex + 1).ToString();
                        frmEdit.currentlegalcode = currentlegalcode;
                        frmEdit.currentreportModels = currentreportModels;
                        // On OK the returned model, including its legal code, replaces both
                        // current fields, so later edits start from it.
                        if (System.Windows.Forms.DialogResult.OK == frmEdit.ShowDialog())
                        {
                            currentlegalcode = frmEdit.returnModel.legalcode;
                            currentreportModels = frmEdit.returnModel;
                            refreshReport(frmEdit.returnModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Counts patents for the units the tree returns, with period bounds start and end, and
        /// packs the results into a CReport. Each figure is one scalar query run through the
        /// patents logic object. Every query keeps only rows with IsStatistics=0, and apart from
        /// the valid counts each one tests its date column inclusively at both ends.
        /// </summary>
        private CReport GetAll(string start, string end)
        {
            CReport cReport = new CReport();
            BLLFactory bllfac = new BLLFactory();
            // This text goes into every IN (...) list as it is, so it must already be a
            // comma-separated list of SQL literals. An empty list makes each query fail.
            var selectUnitsLegalcode = ucframeLeft1.GetSelectedUnits();
            #region 1.1
            // The # delimiters mark date literals in the Access SQL dialect of these OleDb
            // queries. Applications are counted by applydate within the period.
            var apply_all_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.2
            // The fm, xx and wg counts split applications by patenttype codes, and the gf and gj
            // counts below split them by applytype codes. A patent can be in one split of each
            // kind.
            var apply_fm_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040001' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.3
            var apply_xx_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040002' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.4
            var apply_wg_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040003' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.5
            var apply_gf_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and applytype='10030002' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.6
            var apply_gj_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and applytype='10030003' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 1.7
            // Narrows the applytype '10030003' count by an extra statename match, so this figure
            // is never larger than apply_gj_num for the same period.
            var apply_gj_pct_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and applytype='10030003' and statename='0701' and legalcode in(" + selectUnitsLegalcode + ") and applydate>=#" + start + "# and applydate<=#" + end + "#");
            #endregion

            #region 2.1
            // Grants are counted by ACCREDITDATE within the period, using the same type splits as
            // the applications.
            var authority_all_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 2.2
            var authority_fm_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040001' and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 2.3
            var authority_xx_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040002' and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 2.4
            var authority_wg_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and patenttype='10040003' and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 2.5
            var authority_gf_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and applytype='10030002' and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 2.6
            var authority_gj_num = bllfac.PatentsBll.Select("select count(*) from patents where IsStatistics=0 and applytype='10030003' and legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE>=#" + start + "# and ACCREDITDATE<=#" + end + "#");
            #endregion

            #region 3.1
            // Valid counts are a stock at the period end and ignore start. A patent counts when
            // its grant date is at or before end and later than 1900-01-01, and its ENDDATE is
            // either 1900-01-01 or earlier, taken as no end, or not before end. For example, a
            // patent granted before end with ENDDATE 1900-01-01 counts.
            var valid_all_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#   and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 3.2
            var valid_fm_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.patenttype='10040001' and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#  and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 3.3
            var valid_xx_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.patenttype='10040002' and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#  and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 3.4
            var valid_wg_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.patenttype='10040003' and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#  and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 3.5
            var valid_gf_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.applytype='10030002' and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#  and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 3.6
            var valid_gj_num = bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.applytype='10030003' and a.legalcode in(" + selectUnitsLegalcode + ") and ACCREDITDATE<=#" + end + "# and ACCREDITDATE>#1900-01-01#  and (ENDDATE <=#1900-01-01# or enddate>=#" + end + "#)");
            #endregion

            #region 4.1
            // Counts patents whose pguid appears in implements with EFFECTIVEDATE in the period
            // and one of the three implementtype codes. IN tests membership, so a patent with
            // several such rows still counts once. The unit filter sits inside the subquery but
            // refers to the outer alias a, so it still filters patents.
            var transfer_all_num = bllfac.PatentsBll.Select("select count(*) from patents as a where 1=1 and a.IsStatistics=0 and pguid in (select pguid from implements where 1=1 and a.legalcode in(" + selectUnitsLegalcode + ") and EFFECTIVEDATE>=#" + start + "# and EFFECTIVEDATE<=#" + end + "# and implementtype in (10060003,10060004,10060005))");
            #endregion

            #region 4.2
            // From here on the unit filter is on the outer query itself, with the same implements
            // conditions as the total above.
            var transfer_fm_num = bllfac.PatentsBll.Select("select count(*) from patents as a where 1=1 and a.IsStatistics=0 and a.legalcode in(" + selectUnitsLegalcode + ") and patenttype='10040001' and  pguid in (select pguid from implements where EFFECTIVEDATE>=#" + start + "# and EFFECTIVEDATE<=#" + end + "# and implementtype in (10060003,10060004,10060005))");
            #endregion

            #region 4.3
            var transfer_xx_num = bllfac.PatentsBll.Select("select count(*) from patents as a where 1=1 and a.IsStatistics=0 and a.legalcode in(" + selectUnitsLegalcode + ") and patenttype='10040002' and  pguid in (select pguid from implements where EFFECTIVEDATE>=#" + start + "# and EFFECTIVEDATE<=#" + end + "# and implementtype in (10060003,10060004,10060005))");
            #endregion

            #region 4.4
            var transfer_wg_num = bllfac.PatentsBll.Select("select count(*) from patents as a where 1=1 and a.IsStatistics=0 and a.legalcode in(" + selectUnitsLegalcode + ") and patenttype='10040003' and  pguid in (select pguid from implements where EFFECTIVEDATE>=#" + start + "# and EFFECTIVEDATE<=#" + end + "# and implementtype in (10060003,10060004,10060005))");
            #endregion

            #region 4.5
            // The join yields one row per matching implements row, so a patent with two transfers
            // in the period adds both fees. If either SUM is Null, for example when no rows match
            // or every licensefee is Null, the whole sum is Null.
            var transfer_fee_all = bllfac.PatentsBll.Select("select sum(b.transferfee)+sum(b.licensefee)from patents as a inner join implements as b on a.pguid=b.pguid  where 1=1 and a.IsStatistics=0 and a.legalcode in(" + selectUnitsLegalcode + ") and b.EFFECTIVEDATE>=#" + start + "# and b.EFFECTIVEDATE<=#" + end + "# and b.implementtype in (10060003,10060004,10060005)");
            #endregion

            #region 4.6
            var transfer_fee_fm = bllfac.PatentsBll.Select("select sum(b.transferfee)+sum(b.licensefee)from patents as a inner join implements as b on a.pguid=b.pguid  where 1=1 and a.IsStatistics=0 and a.patenttype='10040001' and a.legalcode in(" + selectUnitsLegalcode + ") and b.EFFECTIVEDATE>=#" + start + "# and b.EFFECTIVEDATE<=#" + end + "# and b.implementtype in (10060003,10060004,10060005)");
            #endregion

            // count(*) always returns a number, so these conversions succeed whatever the period.
            cReport._apply_all_num = Convert.ToInt32(apply_all_num);
            cReport._apply_fm_num = Convert.ToInt32(apply_fm_num);
            cReport._apply_xx_num = Convert.ToInt32(apply_xx_num);
            cReport._apply_wg_num = Convert.ToInt32(apply_wg_num);
            cReport._apply_gf_num = Convert.ToInt32(apply_gf_num);
            cReport._apply_gj_num = Convert.ToInt32(apply_gj_num);
            cReport._apply_gj_pct_num = Convert.ToInt32(apply_gj_pct_num);
            cReport._authority_all_num = Convert.ToInt32(authority_all_num);
            cReport._authority_fm_num = Convert.ToInt32(authority_fm_num);
            cReport._authority_xx_num = Convert.ToInt32(authority_xx_num);
            cReport._authority_wg_num = Convert.ToInt32(authority_wg_num);
            cReport._authority_gf_num = Convert.ToInt32(authority_gf_num);
            cReport._authority_gj_num = Convert.ToInt32(authority_gj_num);
            cReport._valid_all_num = Convert.ToInt32(valid_all_num);
            cReport._valid_fm_num = Convert.ToInt32(valid_fm_num);
            cReport._valid_xx_num = Convert.ToInt32(valid_xx_num);
            cReport._valid_wg_num = Convert.ToInt32(valid_wg_num);
            cReport._valid_gf_num = Convert.ToInt32(valid_gf_num);
            cReport._valid_gj_num = Convert.ToInt32(valid_gj_num);
            cReport._transfer_all_num = Convert.ToInt32(transfer_all_num);
            cReport._transfer_fm_num = Convert.ToInt32(transfer_fm_num);
            cReport._transfer_xx_num = Convert.ToInt32(transfer_xx_num);
            cReport._transfer_wg_num = Convert.ToInt32(transfer_wg_num);
            // The applytype transfer counts go through the parameterised TransferCount instead of
            // another inline query.
            cReport._transfer_gf_num = TransferCount("10030002", selectUnitsLegalcode, start, end);
            cReport._transfer_gj_num = TransferCount("10030003", selectUnitsLegalcode, start, end);
            // A Null sum, or a null result from Select, becomes an empty string through
            // Convert.ToString and then 0. Any other value goes through Convert.ToInt32, which
            // rounds to the nearest whole number with halves to even: 1500.5 gives 1500 and 1501.5
            // gives 1502.
            cReport._transfer_fee_all = Convert.ToString(transfer_fee_all) == "" ? 0 : Convert.ToInt32(transfer_fee_all);
            cReport._transfer_fee_fm = Convert.ToString(transfer_fee_fm) == "" ? 0 : Convert.ToInt32(transfer_fee_fm);
            return cReport;
        }

        /// <summary>
        /// 所选单位在时期内转让、许可或作价入股的某申请类型（国防、国际）专利数，与各节 gf、gj 一样按 applytype 区分
        /// </summary>
        private int TransferCount(string applytype, string units, string start, string end)
        {
            // OleDb binds these parameters by position, not by name, so the list must follow the
            // order in which the placeholders appear in the text: applytype, then start, then end.
            List<IDataParameter> paramList = new List<IDataParameter>();
            paramList.Add(new OleDbParameter("@applytype", OleDbType.VarChar, 255) { Value = applytype });
            // Parses the text GetSelectDate built. For the full year Y the bounds are Y-01-01
            // 00:00:00 and Y-12-31 23:59:59, and a parse failure throws to the caller.
            paramList.Add(new OleDbParameter("@start", OleDbType.Date) { Value = Convert.ToDateTime(start) });
            paramList.Add(new OleDbParameter("@end", OleDbType.Date) { Value = Convert.ToDateTime(end) });
            BLLFactory bllfac = new BLLFactory();
            // Only the unit list is spliced into the text; the other three values travel as bound
            // parameters.
            return Convert.ToInt32(bllfac.PatentsBll.Select("select count(*) from patents as a where a.IsStatistics=0 and a.legalcode in(" + units + ") and a.applytype=@applytype and a.pguid in (select pguid from implements where EFFECTIVEDATE>=@start and EFFECTIVEDATE<=@end and implementtype in (10060003,10060004,10060005))", paramList));
        }

        /// <summary>
        /// Turns the year box and period index into the four date fields. Every period is
        /// cumulative from the first of January, and the previous-year bounds use the same months
        /// with the year minus one.
        /// </summary>
        private void GetSelectDate()
        {
            // This throws FormatException when the year box text is not a number; every caller
            // shows its message in its catch.
            int y = Convert.ToInt32(this.cboYear.Text);
            // Example: year Y with index 2 gives Y-01-01 00:00:00 to Y-09-30 23:59:59, and Y-1
            // with the same months for the previous year. Index 0 ends on 03-31, index 1 on 06-30
            // and index 3 on 12-31.
            switch (this.cboQuarter.SelectedIndex)
            {
                case 0:
                    this.startdate = y + "-01-01 00:00:00";
                    this.laststartdate = (y - 1) + "-01-01 00:00:00";
                    this.enddate = y + "-03-31 23:59:59";
                    this.lastenddate = (y - 1) + "-03-31 23:59:59";
                    break;
                case 1:
                    this.startdate = y + "-01-01 00:00:00";
                    this.enddate = y + "-06-30 23:59:59";
                    this.laststartdate = (y - 1) + "-01-01 00:00:00";
                    this.lastenddate = (y - 1) + "-06-30 23:59:59";
                    break;
                case 2:
                    this.startdate = y + "-01-01 00:00:00";
                    this.enddate = y + "-09-30 23:59:59";
                    this.laststartdate = (y - 1) + "-01-01 00:00:00";
                    this.lastenddate = (y - 1) + "-09-30 23:59:59";
                    break;
                case 3:
                    this.startdate = y + "-01-01 00:00:00";
                    this.enddate = y + "-12-31 23:59:59";
                    this.laststartdate = (y - 1) + "-01-01 00:00:00";
                    this.lastenddate = (y - 1) + "-12-31 23:59:59";
                    break;
                // SelectedIndex -1, meaning nothing is picked, lands here and is counted as a full
                // year.
                default:
                    this.startdate = y + "-01-01 00:00:00";
                    this.enddate = y + "-12-31 23:59:59";
                    this.laststartdate = (y - 1) + "-01-01 00:00:00";
                    this.lastenddate = (y - 1) + "-12-31 23:59:59";
                    break;
            }
        }

        /// <summary>
        /// Does what btnOK does once the user confirms, without the confirmation or the redraw: it
        /// counts both years and replaces the selected unit's row. btnCollectData calls it so the
        /// parent has a fresh row before the sum.
        /// </summary>
        private void RecomputeReport()
        {
            GetSelectDate();
            Reports model = getReport();
            BLLFactory bllfac = new BLLFactory();
            // Delete then add keeps one row per unit, year and period; the current fields change
            // only when the add succeeds.
            bllfac.ReportsBll.Delete("delete * from reports where  legalcode='" + SqlText(model.legalcode) + "' and ryear='" + SqlText(model.ryear) + "' and rquarter='" + SqlText(model.rquarter) + "'");
            if (bllfac.ReportsBll.Add(model) > 0)
            {
                currentlegalcode = model.legalcode;
                currentreportModels = model;
            }
        }
        /// <summary>
        /// Sums the saved report rows of the selected unit's direct children, and on request the
        /// unit itself, for the chosen year and period, then saves the sum as the selected unit's
        /// row and shows it. Children's rows are not recounted here. They are only summed as they
        /// are saved, so a child whose row is missing adds nothing.
        /// </summary>
        private void btnCollectData_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请选择汇总单位");
                    return;
                }
                // A unit without child nodes has nothing to collect, and the message says so.
                if (this.ucframeLeft1.SelectedNode.Nodes.Count <= 0)
                {
                    MessageBox.Show("选中单位无下级单位时无法汇总");
                    return;
                }
                // Asks for confirmation, since the selected unit's own row will be overwritten by
                // the sum.
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("将对“" + this.ucframeLeft1.SelectedNode.Text + "”的直接下级单位的报表数据进行汇总求和，该单位的数据会发生改变，是否继续？", "提示", MessageBoxButtons.OKCancel))
                {
                    string unitCodes = "";
                    // Yes recomputes the selected unit first through RecomputeReport so its own row exists
                    // for this period. It then puts that unit's quoted code, with a trailing
                    // comma, ahead of the children. With parent P and children C1 and C2 the list
                    // is 'P','C1','C2'; with No it is 'C1','C2'. The final write below then
                    // replaces P's row with the sum, including the row RecomputeReport just saved.
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("是否连同选中单位一起汇总？", "提示", MessageBoxButtons.YesNo))
                    {
                        RecomputeReport();    //先汇总改单位，防止改单位无数据
                        Organizationals org = this.ucframeLeft1.SelectedNode.Tag as Organizationals;
                        unitCodes = "'" + SqlText(org.LEGALCODE) + "',";
                    }
                    // The first child gets no leading comma. Together with the trailing comma of
                    // the optional parent entry, the list stays well formed in both cases.
                    string separator = "";
                    // Only direct children are read, not grandchildren; a grandchild's figures
                    // reach the sum only through its parent's saved row.
                    foreach (TreeNode node in this.ucframeLeft1.SelectedNode.Nodes)
                    {
                        Organizationals org = node.Tag as Organizationals;
                        unitCodes += separator + "'" + SqlText(org.LEGALCODE) + "'";
                        separator = ",";
                    }
                    // The SELECT lists 56 sums in a fixed order. The reads below use column
                    // indexes 0 to 55, so a column added or moved here must be moved there too.
                    System.Text.StringBuilder strbuilder = new System.Text.StringBuilder();
                    strbuilder.Append("Select");
                    strbuilder.Append(" Sum(a_1_1),");
                    strbuilder.Append("Sum(a_1_2),");
                    strbuilder.Append("Sum(a_2_1),");
                    strbuilder.Append("Sum(a_2_2),");
                    strbuilder.Append("Sum(a_3_1),");
                    strbuilder.Append("Sum(a_3_2),");
                    strbuilder.Append("Sum(a_4_1),");
                    strbuilder.Append("Sum(a_4_2),");
                    strbuilder.Append("Sum(a_5_1),");
                    strbuilder.Append("Sum(a_5_2),");
                    strbuilder.Append("Sum(b_1_1),");
                    strbuilder.Append("Sum(b_1_2),");
                    strbuilder.Append("Sum(b_2_1),");
                    strbuilder.Append("Sum(b_2_2),");
                    strbuilder.Append("Sum(b_3_1),");
                    strbuilder.Append("Sum(b_3_2),");
                    strbuilder.Append("Sum(b_4_1),");
                    strbuilder.Append("Sum(b_4_2),");
                    strbuilder.Append("Sum(c_1_1),");
                    strbuilder.Append("Sum(c_1_2),");
                    strbuilder.Append("Sum(c_2_1),");
                    strbuilder.Append("Sum(c_2_2),");
                    strbuilder.Append("Sum(c_3_1),");
                    strbuilder.Append("Sum(c_3_2),");
                    strbuilder.Append("Sum(c_4_1),");
                    strbuilder.Append("Sum(c_4_2),");
                    strbuilder.Append("Sum(d_1_1),");
                    strbuilder.Append("Sum(d_1_2),");
                    strbuilder.Append("Sum(d_2_1),");
                    strbuilder.Append("Sum(d_2_2),");
                    strbuilder.Append("Sum(d_3_1),");
                    strbuilder.Append("Sum(d_3_2),");
                    strbuilder.Append("Sum(d_4_1),");
                    strbuilder.Append("Sum(d_4_2),");
                    strbuilder.Append("Sum(e_1_1),");
                    strbuilder.Append("Sum(e_1_2),");
                    strbuilder.Append("Sum(e_2_1),");
                    strbuilder.Append("Sum(e_2_2),");
                    strbuilder.Append("Sum(f_1_1),");
                    strbuilder.Append("Sum(f_1_2),");
                    strbuilder.Append("Sum(f_2_1),");
                    strbuilder.Append("Sum(f_2_2),");
                    strbuilder.Append("Sum(a_2_xx_1),");
                    strbuilder.Append("Sum(a_2_xx_2),");
                    strbuilder.Append("Sum(a_2_wg_1),");
                    strbuilder.Append("Sum(a_2_wg_2),");
                    strbuilder.Append("Sum(b_2_xx_1),");
                    strbuilder.Append("Sum(b_2_xx_2),");
                    strbuilder.Append("Sum(b_2_wg_1),");
                    strbuilder.Append("Sum(b_2_wg_2),");
                    strbuilder.Append("Sum(c_2_xx_1),");
                    strbuilder.Append("Sum(c_2_xx_2),");
                    strbuilder.Append("Sum(c_2_wg_1),");
                    strbuilder.Append("Sum(c_2_wg_2),");
                    strbuilder.Append("Sum(f_3_1),");
                    strbuilder.Append("Sum(f_3_2)");
                    strbuilder.Append(" FROM reports");
                    // The year and period code match how btnOK and RecomputeReport saved the child
                    // rows; the period code comes straight from the box index plus one.
                    strbuilder.Append(" where 1=1 and ryear='" + SqlText(this.cboYear.Text) + "' and rquarter='" + (this.cboQuarter.SelectedIndex + 1).ToString() + "' and legalcode in (" + unitCodes + ")");
                    BLLFactory bllfac = new BLLFactory();
                    // An aggregate query without GROUP BY returns exactly one row, even when no
                    // unit row matches.
                    DataSet ds = bllfac.ReportsBll.SelectInDataSet(strbuilder.ToString());
                    if (ds.Tables[0] != null)
                    {
                        DataTable dt = ds.Tables[0];
                        Model.Reports model = new Model.Reports();
                        model.ryear = this.cboYear.Text;
                        // With no period picked the saved sum gets code "4", the full-year code.
                        if (this.cboQuarter.SelectedIndex >= 0)
                        {
                            model.rquarter = (this.cboQuarter.SelectedIndex + 1).ToString();
                        }
                        else
                        {
                            model.rquarter = "4";                     
                        }
                        model.legalcode = (this.ucframeLeft1.SelectedNode.Tag as Organizationals).LEGALCODE;
                        model.createdate = DateTime.Now;
                        // SUM over no matching rows is Null, read as DBNull and turned into 0.
                        // Example: children with a_1_1 of 3 and 5 give 8, and 10 when a parent row
                        // holding 2 is included.
                        model.a_1_1 = Convert.ToInt32(dt.Rows[0][0] is DBNull ? 0 : dt.Rows[0][0]);
                        model.a_1_2 = Convert.ToInt32(dt.Rows[0][1] is DBNull ? 0 : dt.Rows[0][1]);
                        model.a_2_1 = Convert.ToInt32(dt.Rows[0][2] is DBNull ? 0 : dt.Rows[0][2]);
                        model.a_2_2 = Convert.ToInt32(dt.Rows[0][3] is DBNull ? 0 : dt.Rows[0][3]);
                        model.a_3_1 = Convert.ToInt32(dt.Rows[0][4] is DBNull ? 0 : dt.Rows[0][4]);
                        model.a_3_2 = Convert.ToInt32(dt.Rows[0][5] is DBNull ? 0 : dt.Rows[0][5]);
                        model.a_4_1 = Convert.ToInt32(dt.Rows[0][6] is DBNull ? 0 : dt.Rows[0][6]);
                        model.a_4_2 = Convert.ToInt32(dt.Rows[0][7] is DBNull ? 0 : dt.Rows[0][7]);
                        model.a_5_1 = Convert.ToInt32(dt.Rows[0][8] is DBNull ? 0 : dt.Rows[0][8]);
                        model.a_5_2 = Convert.ToInt32(dt.Rows[0][9] is DBNull ? 0 : dt.Rows[0][9]);
                        model.b_1_1 = Convert.ToInt32(dt.Rows[0][10] is DBNull ? 0 : dt.Rows[0][10]);
                        model.b_1_2 = Convert.ToInt32(dt.Rows[0][11] is DBNull ? 0 : dt.Rows[0][11]);
                        model.b_2_1 = Convert.ToInt32(dt.Rows[0][12] is DBNull ? 0 : dt.Rows[0][12]);
                        model.b_2_2 = Convert.ToInt32(dt.Rows[0][13] is DBNull ? 0 : dt.Rows[0][13]);
                        model.b_3_1 = Convert.ToInt32(dt.Rows[0][14] is DBNull ? 0 : dt.Rows[0][14]);
                        model.b_3_2 = Convert.ToInt32(dt.Rows[0][15] is DBNull ? 0 : dt.Rows[0][15]);
                        model.b_4_1 = Convert.ToInt32(dt.Rows[0][16] is DBNull ? 0 : dt.Rows[0][16]);
                        model.b_4_2 = Convert.ToInt32(dt.Rows[0][17] is DBNull ? 0 : dt.Rows[0][17]);
                        model.c_1_1 = Convert.ToInt32(dt.Rows[0][18] is DBNull ? 0 : dt.Rows[0][18]);
                        model.c_1_2 = Convert.ToInt32(dt.Rows[0][19] is DBNull ? 0 : dt.Rows[0][19]);
                        model.c_2_1 = Convert.ToInt32(dt.Rows[0][20] is DBNull ? 0 : dt.Rows[0][20]);
                        model.c_2_2 = Convert.ToInt32(dt.Rows[0][21] is DBNull ? 0 : dt.Rows[0][21]);
                        model.c_3_1 = Convert.ToInt32(dt.Rows[0][22] is DBNull ? 0 : dt.Rows[0][22]);
                        model.c_3_2 = Convert.ToInt32(dt.Rows[0][23] is DBNull ? 0 : dt.Rows[0][23]);
                        model.c_4_1 = Convert.ToInt32(dt.Rows[0][24] is DBNull ? 0 : dt.Rows[0][24]);
                        model.c_4_2 = Convert.ToInt32(dt.Rows[0][25] is DBNull ? 0 : dt.Rows[0][25]);
                        model.d_1_1 = Convert.ToInt32(dt.Rows[0][26] is DBNull ? 0 : dt.Rows[0][26]);
                        model.d_1_2 = Convert.ToInt32(dt.Rows[0][27] is DBNull ? 0 : dt.Rows[0][27]);
                        model.d_2_1 = Convert.ToInt32(dt.Rows[0][28] is DBNull ? 0 : dt.Rows[0][28]);
                        model.d_2_2 = Convert.ToInt32(dt.Rows[0][29] is DBNull ? 0 : dt.Rows[0][29]);
                        model.d_3_1 = Convert.ToInt32(dt.Rows[0][30] is DBNull ? 0 : dt.Rows[0][30]);
                        model.d_3_2 = Convert.ToInt32(dt.Rows[0][31] is DBNull ? 0 : dt.Rows[0][31]);
                        model.d_4_1 = Convert.ToInt32(dt.Rows[0][32] is DBNull ? 0 : dt.Rows[0][32]);
                        model.d_4_2 = Convert.ToInt32(dt.Rows[0][33] is DBNull ? 0 : dt.Rows[0][33]);
                        // Fee columns are read as doubles and the count columns as ints, matching
                        // the model's field types.
                        model.e_1_1 = Convert.ToDouble(dt.Rows[0][34] is DBNull ? 0 : dt.Rows[0][34]);
                        model.e_1_2 = Convert.ToDouble(dt.Rows[0][35] is DBNull ? 0 : dt.Rows[0][35]);
                        model.e_2_1 = Convert.ToDouble(dt.Rows[0][36] is DBNull ? 0 : dt.Rows[0][36]);
                        model.e_2_2 = Convert.ToDouble(dt.Rows[0][37] is DBNull ? 0 : dt.Rows[0][37]);
                        model.f_1_1 = Convert.ToDouble(dt.Rows[0][38] is DBNull ? 0 : dt.Rows[0][38]);
                        model.f_1_2 = Convert.ToDouble(dt.Rows[0][39] is DBNull ? 0 : dt.Rows[0][39]);
                        model.f_2_1 = Convert.ToDouble(dt.Rows[0][40] is DBNull ? 0 : dt.Rows[0][40]);
                        model.f_2_2 = Convert.ToDouble(dt.Rows[0][41] is DBNull ? 0 : dt.Rows[0][41]);
                        model.a_2_xx_1 = Convert.ToInt32(dt.Rows[0][42] is DBNull ? 0 : dt.Rows[0][42]);
                        model.a_2_xx_2 = Convert.ToInt32(dt.Rows[0][43] is DBNull ? 0 : dt.Rows[0][43]);
                        model.a_2_wg_1 = Convert.ToInt32(dt.Rows[0][44] is DBNull ? 0 : dt.Rows[0][44]);
                        model.a_2_wg_2 = Convert.ToInt32(dt.Rows[0][45] is DBNull ? 0 : dt.Rows[0][45]);
                        model.b_2_xx_1 = Convert.ToInt32(dt.Rows[0][46] is DBNull ? 0 : dt.Rows[0][46]);
                        model.b_2_xx_2 = Convert.ToInt32(dt.Rows[0][47] is DBNull ? 0 : dt.Rows[0][47]);
                        model.b_2_wg_1 = Convert.ToInt32(dt.Rows[0][48] is DBNull ? 0 : dt.Rows[0][48]);
                        model.b_2_wg_2 = Convert.ToInt32(dt.Rows[0][49] is DBNull ? 0 : dt.Rows[0][49]);
                        model.c_2_xx_1 = Convert.ToInt32(dt.Rows[0][50] is DBNull ? 0 : dt.Rows[0][50]);
                        model.c_2_xx_2 = Convert.ToInt32(dt.Rows[0][51] is DBNull ? 0 : dt.Rows[0][51]);
                        model.c_2_wg_1 = Convert.ToInt32(dt.Rows[0][52] is DBNull ? 0 : dt.Rows[0][52]);
                        model.c_2_wg_2 = Convert.ToInt32(dt.Rows[0][53] is DBNull ? 0 : dt.Rows[0][53]);
                        // f_3 sums are read as ints, like the counts.
                        model.f_3_1 = Convert.ToInt32(dt.Rows[0][54] is DBNull ? 0 : dt.Rows[0][54]);
                        model.f_3_2 = Convert.ToInt32(dt.Rows[0][55] is DBNull ? 0 : dt.Rows[0][55]);

                        // Any earlier row for the selected unit is removed first, so the sum
                        // replaces it and does not sit beside it.
                        if (this.isExist(model.legalcode, model.ryear, model.rquarter))
                        {
                            bllfac.ReportsBll.Delete("delete * from reports where  legalcode='" + SqlText(model.legalcode) + "' and ryear='" + SqlText(model.ryear) + "' and rquarter='" + SqlText(model.rquarter) + "'");
                        }
                        // On success the sum becomes the current model, a completion message is
                        // shown, and the report is redrawn.
                        if (bllfac.ReportsBll.Add(model) > 0)
                        {
                            currentlegalcode = model.legalcode;
                            currentreportModels = model;
                            MessageBox.Show("汇总完成");
                            refreshReport(model);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere, including a child whose Tag is not an Organizationals, ends
                // the action with its message; rows already deleted or recomputed stay that way.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reports whether a saved row exists for the unit, year and period code. The code treats a
        /// null return from SelectByObject as no row.
        /// </summary>
        private bool isExist(string legalcode, string year, string quarter)
        {
            bool isexist = false;
            BLLFactory bllfac = new BLLFactory();
            Reports model = bllfac.ReportsBll.SelectByObject("select * from reports where legalcode='" + SqlText(legalcode) + "' and ryear='" + SqlText(year) + "' and rquarter='" + SqlText(quarter) + "'");
            if (model != null)
            {
                isexist = true;
            }
            return isexist;
        }

        /// <summary>
        /// Deletes the selected unit's saved row for the chosen year and period after a warning
        /// that this cannot be undone. The viewer and the current fields are not changed, so the
        /// old figures stay on screen until another query.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请先选择要清除单位");
                    return;
                }
                Organizationals org = this.ucframeLeft1.SelectedNode.Tag as Organizationals;
                // The confirmation names the unit by its full name from the node's Tag.
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("该操作将清空“" + org.UNITFULLNAME + "”当前时期的报表，且不可恢复，是否继续？", "提示", MessageBoxButtons.OKCancel))
                {
                    BLLFactory bllfact = new BLLFactory();
                    // The period code is the box index plus one, the same key the other handlers
                    // use when they save.
                    bllfact.ReportsBll.Delete("delete * from reports where legalcode='" + SqlText(org.LEGALCODE) + "' and ryear='" + SqlText(cboYear.Text) + "' and rquarter='" + (cboQuarter.SelectedIndex + 1) + "'");
                    MessageBox.Show("清空成功");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs when the tree reports a changed selection and shows the saved row for that unit,
        /// year and period. The catch drops every exception without a message, including a null
        /// selection, a failed query or a report error.
        /// </summary>
        private void ucframeLeft1_Changed(object sender, TreeViewEventArgs e)
        {
            try
            {
                string legalcode = (this.ucframeLeft1.SelectedNode.Tag as Organizationals).LEGALCODE;
                // The lookup key is legal code, year text and period code, the same key the saving
                // handlers use.
                string strwhere = "select * from reports where legalcode='" + SqlText(legalcode) + "' and ryear='" + SqlText(cboYear.Text) + "' and rquarter='" + (cboQuarter.SelectedIndex + 1) + "'";
                BLLFactory bllfact = new BLLFactory();
                Model.Reports model = bllfact.ReportsBll.SelectByObject(strwhere);
                // With no saved row a new model carrying only unit, year and period is shown, so
                // the viewer still switches to the new unit.
                if (model == null)
                {
                    model = new PatentReport.Model.Reports();
                    model.legalcode = legalcode;
                    model.ryear = cboYear.Text;
                    model.rquarter = (cboQuarter.SelectedIndex + 1).ToString();
                }
                // The current fields point at the shown model, whether it was loaded or newly
                // made, so the edit action can start from it.
                currentlegalcode = legalcode;
                currentreportModels = model;
                refreshReport(model);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Query button: does the same lookup and display as a tree selection change, but first
        /// checks that a unit is selected. Other errors are dropped without a message.
        /// </summary>
        private void brnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ucframeLeft1.SelectedNode == null)
                {
                    MessageBox.Show("请先选择单位");
                    return;
                }
                string legalcode = (this.ucframeLeft1.SelectedNode.Tag as Organizationals).LEGALCODE;
                string strwhere = "select * from reports where legalcode='" + SqlText(legalcode) + "' and ryear='" + SqlText(cboYear.Text) + "' and rquarter='" + (cboQuarter.SelectedIndex + 1) + "'";
                BLLFactory bllfact = new BLLFactory();
                // SelectByObject is expected to return null when no row matches, and the next
                // lines rely on that.
                Model.Reports model = bllfact.ReportsBll.SelectByObject(strwhere);
                if (model == null)
                {
                    model = new PatentReport.Model.Reports();
                    model.legalcode = legalcode;
                    model.ryear = cboYear.Text;
                    model.rquarter = (cboQuarter.SelectedIndex + 1).ToString();
                }
                currentlegalcode = legalcode;
                currentreportModels = model;
                refreshReport(model);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Exports the rendered report through the viewer's own save dialog. Exceptions here are
        /// not caught in this method.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Uses whichever rendering extension the local report lists first; the list must not
            // be empty.
            RenderingExtension renderingExtension = reportViewer1.LocalReport.ListRenderingExtensions()[0];
            if (DialogResult.OK == this.reportViewer1.ExportDialog(renderingExtension))
            {
                // The success message is shown only when the dialog returns OK; a cancelled dialog
                // shows nothing.
                MessageBox.Show("导出成功");
            }
        }
    }
}
