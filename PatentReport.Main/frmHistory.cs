/*
 * Copies records from an older Access database, plus an optional unit.xml, into the application's
 * own Access database on a background worker that the folder button starts. DoWork first imports
 * units from unit.xml through the BLL layer. It then opens conn_new (Patent.mdb beside the
 * executable) and conn_old (Template\patent2.mdb inside the chosen folder) and runs one
 * ReadHistory method per record kind, in a fixed order. Each of those reads every row of an old
 * table with SelectInDataSet, normalises values with the Convert helpers, skips rows whose key
 * already exists in the new database, and writes the rest with a positional-parameter Insert.
 * Patents also bring their law-status, implementation and image rows, linked by a freshly
 * generated PGUID. Most row failures are appended to hislog.txt and the run continues, while
 * anything that escapes DoWork is shown by RunWorkerCompleted; success restarts the application.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Model;
using System.Data.OleDb;

using System.IO;
using System.Xml;
using Patents = PatentReport.Model.Patents;
using Laws = PatentReport.Model.Laws;
using Softwares = PatentReport.Model.Softwares;
using Trademarks = PatentReport.Model.Trademarks;
using IntroPatents = PatentReport.Model.IntroPatents;
using Attachments = PatentReport.Model.Attachments;
using Implements = PatentReport.Model.Implements;

namespace PatentReport.Main
{
    public partial class frmHistory : Form
    {
        /// <summary>
        /// Set by DoWork to the chosen folder plus Template\patent2.mdb. It is used only for the
        /// existence check and to build conn_old, so the old database must sit at exactly that
        /// relative path.
        /// </summary>
        string mdbPath = "";
        /// <summary>
        /// Written on the UI thread by btn_open_Click before the worker starts, and read by DoWork
        /// afterwards. Because the worker is only started after this assignment, the background
        /// thread always sees the folder picked for its own run.
        /// </summary>
        string folderPath = "";
        /// <summary>
        /// Every WriteLog call in this class passes this path. The log lives in the application's
        /// startup directory and is only ever appended to, so entries from earlier runs stay in
        /// front of the new ones.
        /// </summary>
        string txtLogPath = Application.StartupPath + "\\hislog.txt";

        /// <summary>
        /// Target database, built once with the form and reused by every run. DoWork opens and
        /// closes it around the ReadHistory calls, and Insert, isExist and getDataSetFromNewAccess
        /// all assume it is already open, because none of them open it.
        /// </summary>
        OleDbConnection conn_new = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"Patent.mdb");
        /// <summary>
        /// Source database connection, replaced with a new OleDbConnection at the start of each
        /// DoWork. SelectInDataSet reads through it and relies on DoWork having opened it first.
        /// </summary>
        OleDbConnection conn_old;
        /// <summary>
        /// Holds the worker of the latest run. btn_open_Click checks IsBusy on it before starting
        /// another, so replacing it only happens once the previous run has finished.
        /// </summary>
        System.ComponentModel.BackgroundWorker m_BackgroudWorker;
        /// <summary>
        /// Public switch read on the worker thread. When it is empty, unit.xml is imported and each
        /// record keeps its old CORPID as LEGALCODE. Any non-empty value skips unit.xml and stamps
        /// pub.CurrentOrganizationals.LEGALCODE on patents, introduced patents, trademarks and
        /// software. The field's own text is never written anywhere.
        /// </summary>
        public string destLegalCode = "";
        /// <summary>
        /// Receives the number of casec nodes that ReadHistoryUnit saw, or 0 when destLegalCode is
        /// set. When unit.xml is absent, the value from an earlier run is left unchanged.
        /// </summary>
        int unitcount = 0;

        /// <summary>
        /// Builds only the designer controls. The connections already exist through the field
        /// initialisers, but neither is opened until DoWork runs.
        /// </summary>
        public frmHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point of a migration. It picks a folder, shows the loading image and starts a
        /// fresh BackgroundWorker whose three handlers below do the rest. Nothing happens if the
        /// dialog is cancelled.
        /// </summary>
        private void btn_open_Click(object sender, EventArgs e)
        {
            try
            {
                // A folder chosen while a run is still going is not taken: the runs would share
                // conn_new and conn_old.
                if (m_BackgroudWorker != null && m_BackgroudWorker.IsBusy) return;
                // When the user cancels the dialog, folderPath, the text box and the worker all
                // keep the values from the previous run.
                FolderBrowserDialog dialog = new FolderBrowserDialog();

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Stored in the field because DoWork reads folderPath rather than the worker
                    // argument.
                    folderPath = dialog.SelectedPath;
                    ucTextBox1.Text = folderPath;
                    // The loading image is the only sign that a run is in progress, because the
                    // progress handler below does nothing.
                    pictureBox1.Visible = true;
                    // A new worker is created for each folder chosen. The handlers reference this
                    // form's shared connections, so only one run goes at a time.
                    m_BackgroudWorker = new System.ComponentModel.BackgroundWorker();

                    // Both flags are set on the worker, but only the completion handler reacts to
                    // its outcome, through e.Error and e.Cancelled.
                    m_BackgroudWorker.WorkerReportsProgress = true;
                    m_BackgroudWorker.WorkerSupportsCancellation = true;
                    // The handlers are attached to this new worker object, so a worker from an
                    // earlier run keeps no subscriptions that could fire again.
                    m_BackgroudWorker.DoWork += m_BackgroudWorker_DoWork;
                    m_BackgroudWorker.ProgressChanged += m_BackgroudWorker_ProgressChanged;
                    m_BackgroudWorker.RunWorkerCompleted += m_BackgroudWorker_RunWorkerCompleted;
                    // The form is passed as the argument, yet DoWork ignores e.Argument and works
                    // from folderPath, destLegalCode and the connection fields.
                    m_BackgroudWorker.RunWorkerAsync(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception from showing the dialog or setting up the worker surfaces to the
                // caller as a new Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this event on the UI thread when the worker was started from it,
        /// so MessageBox and Application.Restart can be called directly here.
        /// </summary>
        void m_BackgroudWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failure that escapes DoWork is shown to the user, and the form stays open
            // without restarting.
            if (e.Error != null)
            {
                // e.Error is the exception that DoWork rethrew, such as the FileNotFoundException
                // for a missing patent2.mdb or a Fill failure on a missing old table.
                MessageBox.Show("迁移失败," + e.Error.Message);
            }
            else
            {
                // A cancelled run shows no message and does not restart.
                if (e.Cancelled)
                {
                    return;
                }

                // The success message is shown before the restart, so the user confirms it first.
                MessageBox.Show("完成,请重新登陆");
                // Restarting the process reloads everything from the updated Patent.mdb, which is
                // why the message asks the user to log in again.
                Application.Restart();
            }

        }

        /// <summary>
        /// Attached to the worker but empty, so any reported progress has no visible effect.
        /// </summary>
        void m_BackgroudWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        //后台线程采集数据
        void m_BackgroudWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. It touches no controls, only fields, the file system
            // and the databases.
            try
            {
                //先迁移单位
                string xmlPath = "";

                // Reads the folder from the field that the UI thread set before the worker
                // started.
                string xmlFoldPath = folderPath;
                xmlPath = xmlFoldPath + "\\unit.xml";

                // unit.xml is optional. Without it no units are imported and unitcount keeps its
                // previous value, but the patent database is still required below.
                if (File.Exists(xmlPath))
                {
                    // With a target legal code given, the units in unit.xml are not imported at
                    // all and unitcount is reset to 0.
                    if (destLegalCode != "")
                    {
                        unitcount = 0;
                    }
                    else
                        unitcount = ReadHistoryUnit(xmlPath);
                }

                // The old database is expected in a Template subfolder of the chosen folder.
                mdbPath = xmlFoldPath + "\\Template\\patent2.mdb";

                // The connection is created before the existence check, so conn_old is non-null in
                // the catch below even when the file turns out to be missing.
                conn_old = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath);

                // When this file is missing nothing else is copied, and the run fails with that
                // message instead of completing; any units from unit.xml remain imported.
                if (File.Exists(mdbPath))
                {
                    // Both connections must be open before any ReadHistory call, because
                    // SelectInDataSet, Insert and isExist use them without opening them.
                    conn_new.Open();
                    conn_old.Open();

                    // Batches are copied first. Later records carry a BATCHID taken from the old
                    // rows, and ReadHistoryBatchinfo keeps the old IDs as BATCHID.
                    ReadHistoryBatchinfo();

                    // Software and trademarks are copied before both patent kinds. Each kind runs
                    // to the end before the next starts, and rows from a kind that finished are
                    // not rolled back if a later step throws.
                    ReadHistorySoftware();
                    ReadHistoryTrademark();

                    ReadHistoryIntroPatent();
                    // Patents come after introduced patents, and each of them pulls its
                    // law-status, implementation and image rows along with it.
                    ReadHistoryPatent();


                    // Circuit diagrams and intellect records have no row-level catch, so an
                    // exception in either of them ends the run here.
                    ReadHistoryCircuitDiagram();
                    ReadHistoryIntellect();

                    // Reached only when every step returned normally. On any exception the catch
                    // closes both connections instead.
                    conn_new.Close();
                    conn_old.Close();
                }
                else
                {
                    // Raising instead of returning makes RunWorkerCompleted show the path in an
                    // error message rather than the success message and restart.
                    throw new FileNotFoundException("未找到" + mdbPath);
                }
            }
            catch (Exception ex)
            {
                // The connections are closed and the error goes on to RunWorkerCompleted, which
                // shows it instead of reporting completion.
                conn_new.Close();
                // conn_old is still null when reading unit.xml fails.
                if (conn_old != null)
                {
                    conn_old.Close();
                }
                // A bare throw keeps the original exception, and BackgroundWorker delivers it to
                // RunWorkerCompleted as e.Error.
                throw;
            }
        }

        /// <summary>
        /// Copies every row of the old PATENT table into Patents. Each row gets a new PGUID, and
        /// after a successful insert its law-status, implementation and image rows are copied and
        /// linked to that PGUID. One failing row is logged and the loop moves on.
        /// </summary>
        private void ReadHistoryPatent()
        {
            BLLFactory bllFac = new BLLFactory();
            // getpatent sits outside any try in this method, so a missing PATENT table or column
            // makes Fill throw out of here, through DoWork, and fails the whole run.
            DataSet datas = getpatent();
            if (datas != null)
            {
                // Rows are processed one at a time, with no transaction, so a patent inserted
                // before a later failure stays in the new database.
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        Patents model = new Patents();
                        model.PATENTNAME = ConvertString(var["PATENTNAME"]);
                        model.APPLYTYPE = ConvertString(var["APPLYTYPE"]);
                        model.PATENTTYPE = ConvertString(var["PATENTTYPE"]);
                        model.PATENTNO = ConvertString(var["PATENTNO"]);
                        // An empty or non-numeric old state becomes 0 through ConvertInt.
                        int statename = ConvertInt(var["STATENAME"]);
                        // Only an application type of "10030003" with state 0 gets "0701". For
                        // example, a null STATENAME with APPLYTYPE "10030001" is stored as "0",
                        // and a state of 5 is stored as "5" whatever the type is.
                        if (statename == 0 && model.APPLYTYPE == "10030003")
                        {
                            model.STATENAME = "0701";
                        }
                        else
                            model.STATENAME = statename.ToString();
                        model.APPLYDATE = ConvertDateTime(var["APPLYDATE"]);
                        model.APPLICANT = ConvertString(var["APPLICANT"]);
                        model.INVENTOR = ConvertString(var["ORIGINATOR"]);
                        // BACKGROUND passes through ConvertInt before becoming text, so a
                        // non-numeric old value is stored as "0". The raw number is also kept in
                        // oldBACKGROUND below.
                        model.PROJECTBACKGROUND = ConvertInt(var["BACKGROUND"]).ToString();
                        // These new-schema fields have no source column in the old table and are
                        // written as empty strings, not left null.
                        model.PROJECTDEPARTMENT = "";
                        model.PROJECTNAME = "";
                        model.PROJECTNO = "";
                        model.APPTECHNOLOGY = "";
                        model.APPPRODUCT = "";
                        model.PRODUCTNAME = "";
                        model.APPCHILDCLASSNAME = "";
                        model.COMPONENT = "";
                        model.CUSTOMIZEDDATA = "";
                        model.MAINSORTNO = ConvertString(var["MAINSORTNO"]);
                        model.SUBSORTNO = ConvertString(var["SUBSORTNO"]);
                        model.COAPPLICANT = ConvertString(var["COAPPLICANT"]);
                        model.PRIORITY = ConvertString(var["PRIORITY"]);
                        model.AGENCY = ConvertString(var["AGENT"]);
                        model.BULLETINNO = ConvertString(var["BULLETINNO"]);
                        model.CAPTION = "";
                        // Fixed values for every migrated patent. CHECKSTATE is set to 1 further
                        // down in the same way.
                        model.EXPORTSTATUS = 0;
                        model.ACCREDITDATE = ConvertDateTime(var["ACCREDITDATE"]);
                        model.ENDDATE = ConvertDateTime(var["ENDDATE"]);

                        // The legal code comes from the current organisation whenever
                        // destLegalCode is set. Otherwise the old numeric CORPID is kept as text,
                        // so CORPID 12 gives LEGALCODE "12".
                        if (destLegalCode != "")
                        {
                            model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
                        }
                        else
                            model.LEGALCODE = ConvertString(var["CORPID"]);
                        // A fresh Guid for each row. It is the only link that the copied
                        // law-status, implementation and image rows have to this patent.
                        model.PGUID = Guid.NewGuid();

                        // PLEVEL is 3 for "10030001" and "10030003" and 1 for "10030002". Any
                        // other application type leaves PLEVEL at whatever the Patents model holds
                        // by default.
                        if (model.APPLYTYPE == "10030001")
                        {
                            model.PLEVEL = 3;
                        }
                        else if (model.APPLYTYPE == "10030002")
                        {
                            model.PLEVEL = 1;
                        }
                        else if (model.APPLYTYPE == "10030003")
                        {
                            model.PLEVEL = 3;
                        }
                        // The audit fields are copied unchanged from the old row, so BATCHID still
                        // points at the batch ID that ReadHistoryBatchinfo kept.
                        model.BATCHID = ConvertInt(var["BATCHID"]);
                        model.CORPID = ConvertInt(var["CORPID"]);
                        model.UNITNAME = ConvertString(var["UNITNAME"]);
                        model.USERID = ConvertInt(var["USERID"]);
                        model.USERNAME = ConvertString(var["USERNAME"]);
                        model.OPRDATE = ConvertDateTime(var["OPRDATE"]);
                        // The old* fields keep the source columns SCIENCE, SCIENCEPRO, BACKGROUND,
                        // APPLYAREA and SUMMARY, which have no direct counterpart in the new
                        // schema.
                        model.oldSCIENCE = ConvertInt(var["SCIENCE"]);
                        model.oldSCIENCEPRO = ConvertString(var["SCIENCEPRO"]);
                        model.oldBACKGROUND = ConvertInt(var["BACKGROUND"]);
                        model.oldAPPLYAREA = ConvertInt(var["APPLYAREA"]);
                        model.oldSummary = ConvertString(var["SUMMARY"]);
                        model.CHECKSTATE = 1;

                        //添加专利

                        StringBuilder strSql1 = new StringBuilder();
                        // The column list, the placeholder list and the parameter array each hold
                        // 47 entries in the same order. OleDb with Jet binds parameters by
                        // position, not by name, so adding or moving a column means changing all
                        // three in step.
                        strSql1.Append("insert into [Patents] (");
                        strSql1.Append("PATENTNAME,APPLYTYPE,PATENTTYPE,PATENTNO,STATENAME,APPLYDATE,APPLICANT,INVENTOR,PROJECTBACKGROUND,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,APPTECHNOLOGY,APPPRODUCT,PRODUCTNAME,APPCHILDCLASSNAME,COMPONENT,CUSTOMIZEDDATA,LEGALSTATUS,MAINSORTNO,SUBSORTNO,COAPPLICANT,PRIORITY,AGENCY,BULLETINNO,CAPTION,EXPORTSTATUS,ACCREDITDATE,ENDDATE,LEGALCODE,PGUID,PLEVEL,LEGALDATE,CHECKSTATE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,oldBACKGROUND,oldSCIENCE,oldSCIENCEPRO,oldAPPLYAREA,IsStatistics,oldSummary)");
                        strSql1.Append(" values (");
                        strSql1.Append("@PATENTNAME,@APPLYTYPE,@PATENTTYPE,@PATENTNO,@STATENAME,@APPLYDATE,@APPLICANT,@INVENTOR,@PROJECTBACKGROUND,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@APPTECHNOLOGY,@APPPRODUCT,@PRODUCTNAME,@APPCHILDCLASSNAME,@COMPONENT,@CUSTOMIZEDDATA,@LEGALSTATUS,@MAINSORTNO,@SUBSORTNO,@COAPPLICANT,@PRIORITY,@AGENCY,@BULLETINNO,@CAPTION,@EXPORTSTATUS,@ACCREDITDATE,@ENDDATE,@LEGALCODE,@PGUID,@PLEVEL,@LEGALDATE,@CHECKSTATE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE,@oldBACKGROUND,@oldSCIENCE,@oldSCIENCEPRO,@oldAPPLYAREA,@IsStatistics,@oldSummary)");

                        // A new array is built for each row because an OleDbParameter can belong
                        // to only one command's Parameters collection at a time, and Insert adds
                        // them to a fresh command on every call.
                        OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@PATENTNAME", OleDbType.VarChar, 255),
                          new OleDbParameter("@APPLYTYPE", OleDbType.VarChar, 255),
                          new OleDbParameter("@PATENTTYPE", OleDbType.VarChar, 255),
                          new OleDbParameter("@PATENTNO", OleDbType.VarChar, 50),
                          new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
                          new OleDbParameter("@APPLYDATE", OleDbType.Date),
                          new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
                          new OleDbParameter("@INVENTOR", OleDbType.VarChar, 255),
                          new OleDbParameter("@PROJECTBACKGROUND", OleDbType.VarChar, 255),
                          new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 100),
                          new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 100),
                          new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 100),
                          new OleDbParameter("@APPTECHNOLOGY", OleDbType.VarChar, 255),
                          new OleDbParameter("@APPPRODUCT", OleDbType.VarChar, 255),
                          new OleDbParameter("@PRODUCTNAME", OleDbType.VarChar, 100),
                          new OleDbParameter("@APPCHILDCLASSNAME", OleDbType.VarChar, 100),
                          new OleDbParameter("@COMPONENT", OleDbType.VarChar, 100),
                          new OleDbParameter("@CUSTOMIZEDDATA", OleDbType.VarChar, 255),
                          new OleDbParameter("@LEGALSTATUS", OleDbType.Integer, 4),
                          new OleDbParameter("@MAINSORTNO", OleDbType.VarChar, 50),
                          new OleDbParameter("@SUBSORTNO", OleDbType.VarChar, 50),
                          new OleDbParameter("@COAPPLICANT", OleDbType.VarChar, 50),
                          new OleDbParameter("@PRIORITY", OleDbType.VarChar, 255),
                          new OleDbParameter("@AGENCY", OleDbType.VarChar, 100),
                          new OleDbParameter("@BULLETINNO", OleDbType.VarChar, 50),
                          new OleDbParameter("@CAPTION", OleDbType.VarChar, 255),
                          new OleDbParameter("@EXPORTSTATUS", OleDbType.Integer, 4),
                          new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
                          new OleDbParameter("@ENDDATE", OleDbType.Date),
                          new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
                          new OleDbParameter("@PGUID", OleDbType.Guid),
                          new OleDbParameter("@PLEVEL", OleDbType.Integer, 4),
                          new OleDbParameter("@LEGALDATE", OleDbType.Date),
                          new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
                          new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
                          new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
						  new OleDbParameter("@CORPID", OleDbType.Integer,4),
						  new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@USERID", OleDbType.Integer,4),
						  new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@OPRDATE", OleDbType.Date),
                          new OleDbParameter("@oldBACKGROUND", OleDbType.Integer,4),
                          new OleDbParameter("@oldSCIENCE", OleDbType.Integer,4),
                          new OleDbParameter("@oldSCIENCEPRO", OleDbType.VarChar,255),
                          new OleDbParameter("@oldAPPLYAREA", OleDbType.Integer,4),
                          new OleDbParameter("@IsStatistics", OleDbType.Integer,4),
                          new OleDbParameter("@oldSummary", OleDbType.VarChar,9999)
                                        };

                        // Each index must match the column at the same position in the insert, for
                        // example index 30 is PGUID and index 46 is oldSummary.
                        parameter1[0].Value = model.PATENTNAME;
                        parameter1[1].Value = model.APPLYTYPE;
                        parameter1[2].Value = model.PATENTTYPE;
                        parameter1[3].Value = model.PATENTNO;
                        parameter1[4].Value = model.STATENAME;
                        parameter1[5].Value = model.APPLYDATE;
                        parameter1[6].Value = model.APPLICANT;
                        parameter1[7].Value = model.INVENTOR;
                        parameter1[8].Value = model.PROJECTBACKGROUND;
                        parameter1[9].Value = model.PROJECTDEPARTMENT;
                        parameter1[10].Value = model.PROJECTNAME;
                        parameter1[11].Value = model.PROJECTNO;
                        parameter1[12].Value = model.APPTECHNOLOGY;
                        parameter1[13].Value = model.APPPRODUCT;
                        parameter1[14].Value = model.PRODUCTNAME;
                        parameter1[15].Value = model.APPCHILDCLASSNAME;
                        parameter1[16].Value = model.COMPONENT;
                        parameter1[17].Value = model.CUSTOMIZEDDATA;
                        // LEGALSTATUS, LEGALDATE, LASTMODIFYDATE and IsStatistics are never
                        // assigned in this method, so their parameters carry the Patents model's
                        // default values.
                        parameter1[18].Value = model.LEGALSTATUS;
                        parameter1[19].Value = model.MAINSORTNO;
                        parameter1[20].Value = model.SUBSORTNO;
                        parameter1[21].Value = model.COAPPLICANT;
                        parameter1[22].Value = model.PRIORITY;
                        parameter1[23].Value = model.AGENCY;
                        parameter1[24].Value = model.BULLETINNO;
                        parameter1[25].Value = model.CAPTION;
                        parameter1[26].Value = model.EXPORTSTATUS;
                        parameter1[27].Value = model.ACCREDITDATE;
                        parameter1[28].Value = model.ENDDATE;
                        parameter1[29].Value = model.LEGALCODE;
                        parameter1[30].Value = model.PGUID;
                        parameter1[31].Value = model.PLEVEL;
                        parameter1[32].Value = model.LEGALDATE;
                        parameter1[33].Value = model.CHECKSTATE;
                        parameter1[34].Value = model.LASTMODIFYDATE;
                        parameter1[35].Value = model.BATCHID;
                        parameter1[36].Value = model.CORPID;
                        parameter1[37].Value = model.UNITNAME;
                        parameter1[38].Value = model.USERID;
                        parameter1[39].Value = model.USERNAME;
                        parameter1[40].Value = model.OPRDATE;
                        parameter1[41].Value = model.oldBACKGROUND;
                        parameter1[42].Value = model.oldSCIENCE;
                        parameter1[43].Value = model.oldSCIENCEPRO;
                        parameter1[44].Value = model.oldAPPLYAREA;
                        parameter1[45].Value = model.IsStatistics;
                        parameter1[46].Value = model.oldSummary;

                        // Duplicates are decided by patent number in the new Patents table. A
                        // skipped row also skips its law-status, implementation and image rows.
                        // All old patents with an empty number collapse into one, because
                        // ConvertString turns each of them into "".
                        if (!existpatent(model.PATENTNO))
                        {
                            // Insert returns 0 on any error, so child rows are copied only when
                            // the patent row really went in.
                            if (Insert(strSql1.ToString(), parameter1) > 0)
                            {
                                // The child tables of the old database are keyed by the old
                                // numeric id, which is read again here, while the new rows are
                                // keyed by the PGUID just generated.
                                setlawstatus(Convert.ToInt32(var["id"]), model.PGUID);
                                setimplement(Convert.ToInt32(var["id"]), model.PGUID);
                                setPatentimg(Convert.ToInt32(var["id"]), model.PGUID);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The row is logged by its old patent number, followed by the exception
                        // message on a second line.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "--数据迁移|自主专利|" + var["PATENTNO"].ToString());
                        this.WriteLog(txtLogPath, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the old PATENTIMG rows of one old patent id into PATENTIMG in the new database,
        /// each tagged with the new patent's PGUID. There is no catch here, so any exception goes
        /// to ReadHistoryPatent's row catch after the patent itself has been inserted.
        /// </summary>
        private void setPatentimg(int id, Guid guid)
        {
            // getPatentImg never returns null, so this check always passes. An old patent without
            // images simply yields an empty table.
            DataSet datas = getPatentImg(id);
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append("insert into [PATENTIMG] (");
                    strSql1.Append("PATENTID,[IMAGE],PGUID)");
                    strSql1.Append(" values (");
                    strSql1.Append("@PATENTID,@IMAGE,@PGUID)");

                    // A null or non-binary IMAGE value stays an empty array, so the row is still
                    // inserted with a zero-length image.
                    byte[] b = new byte[0];
                    if (var["IMAGE"] is byte[])
                    {
                        b = var["IMAGE"] as byte[];
                    }


                    // The Binary parameter is sized to the actual image length, so a 2048-byte
                    // image gets a size of 2048.
                    OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@PATENTID", OleDbType.Integer,4),
                          new OleDbParameter("@IMAGE", OleDbType.Binary,b.Length),
                          new OleDbParameter("@PGUID", OleDbType.Guid)
                                        };

                    // PATENTID keeps the old patent's numeric id. It is the PGUID in index 2 that
                    // ties the image to the newly inserted patent.
                    parameter1[0].Value = ConvertInt(var["PATENTID"]);
                    parameter1[1].Value = b;
                    parameter1[2].Value = guid;

                    // The result is not checked, so a failed image insert shows up only as an
                    // Insert() line in the log.
                    Insert(strSql1.ToString(), parameter1);
                }
            }
        }

        /// <summary>
        /// Copies the LAWSTATUS history of one old patent into Laws under the new PGUID. Each row
        /// has its own catch, so one bad entry does not stop the rest.
        /// </summary>
        private void setlawstatus(int id, Guid guid)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ID,PATENTID,LAWSTATUS,CHANGEDATE,DESCRIPTION,CORPID,UNITNAME,USERID,USERNAME,OPRDATE ");
            strSql1.Append(" FROM [LAWSTATUS]");
            // The integer id is appended to the SQL text itself. Only this filter, not a
            // parameter, limits the rows to one patent.
            strSql1.Append(" WHERE PATENTID=" + id);
            // Rows are read and inserted newest change first.
            strSql1.Append(" ORDER BY CHANGEDATE DESC");

            DataSet datas = SelectInDataSet(strSql1.ToString());
            if (datas != null)
            {
                BLLFactory bllFac = new BLLFactory();
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        Laws lmodel = new Laws();
                        // Only LAWSTATUS, CHANGEDATE and DESCRIPTION come from the old row. The
                        // old CORPID, UNITNAME, USERID and OPRDATE are selected but not copied.
                        lmodel.PGUID = guid;
                        lmodel.LAWSTATUS = ConvertInt(var["LAWSTATUS"]);
                        lmodel.CHANGEDATE = ConvertDateTime(var["CHANGEDATE"]);
                        lmodel.DESCRIPTION = ConvertString(var["DESCRIPTION"]);

                        StringBuilder strSql2 = new StringBuilder();
                        strSql2.Append("insert into [Laws] (");
                        strSql2.Append("LAWSTATUS,CHANGEDATE,DESCRIPTION,USERID,PGUID)");
                        strSql2.Append(" values (");
                        strSql2.Append("@LAWSTATUS,@CHANGEDATE,@DESCRIPTION,@USERID,@PGUID)");

                        OleDbParameter[] parameter2 = new OleDbParameter[]{										
                          new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
                          new OleDbParameter("@CHANGEDATE", OleDbType.Date),
                          new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
                          new OleDbParameter("@USERID", OleDbType.Integer,4),
                          new OleDbParameter("@PGUID", OleDbType.Guid)										
                                        };

                        parameter2[0].Value = lmodel.LAWSTATUS;
                        parameter2[1].Value = lmodel.CHANGEDATE;
                        parameter2[2].Value = lmodel.DESCRIPTION;
                        // USERID is never assigned above, so the Laws model's default value is
                        // written.
                        parameter2[3].Value = lmodel.USERID;
                        parameter2[4].Value = lmodel.PGUID;

                        Insert(strSql2.ToString(), parameter2);

                    }
                    catch (Exception ex)
                    {
                        // The log line is built from the old row, prefixed with a timestamp, and
                        // carries the exception message at its end.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "--数据迁移|法律状态|" + var["PATENTNO"].ToString() + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the IMPLEMENT rows of one old patent into Implements under the new PGUID, with
        /// the same per-row catch as setlawstatus.
        /// </summary>
        private void setimplement(int id, Guid guid)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ID,PATENTID,IMPLEMENTTYPE,PRODUCTIONVALUE,UNIMPLEMENTEDREASON,LICENSEE,LICENSEFEE,TRANSFERTYPE,TRANSFEREE,TRANSFERFEE,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,OPRTIME ");
            strSql1.Append(" FROM [IMPLEMENT] ");
            // As in setlawstatus, the old patent id is appended to the SQL as an integer.
            strSql1.Append(" WHERE PATENTID=" + id);

            DataSet datas = SelectInDataSet(strSql1.ToString());
            if (datas != null)
            {
                BLLFactory bllFac = new BLLFactory();
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        Implements lmodel = new Implements();
                        lmodel.PGUID = guid;
                        lmodel.IMPLEMENTTYPE = ConvertInt(var["IMPLEMENTTYPE"]);
                        lmodel.LICENSEE = ConvertString(var["LICENSEE"]);
                        // The fee keeps its fraction; an empty or unreadable fee becomes 0, as in ConvertInt.
                        lmodel.LICENSEFEE = ConvertDouble(var["LICENSEFEE"]);
                        // LICENSEETYPE and REMARKS have no source column and are written as empty
                        // strings.
                        lmodel.LICENSEETYPE = "";
                        lmodel.PRODUCTIONVALUE = ConvertString(var["PRODUCTIONVALUE"]);
                        lmodel.REMARKS = "";
                        lmodel.TRANSFEREE = ConvertString(var["TRANSFEREE"]);
                        // TRANSFERFEE likewise keeps its fraction.
                        lmodel.TRANSFERFEE = ConvertDouble(var["TRANSFERFEE"]);
                        lmodel.TRANSFERTYPE = ConvertString(var["TRANSFERTYPE"]);
                        lmodel.UNIMPLEMENTEDREASON = ConvertString(var["UNIMPLEMENTEDREASON"]);
                        // The old row's OPRDATE becomes EFFECTIVEDATE, and an empty OPRDATE gives
                        // DateTime.MinValue.
                        lmodel.EFFECTIVEDATE = ConvertDateTime(var["OPRDATE"]); ;

                        StringBuilder strSql2 = new StringBuilder();
                        strSql2.Append("insert into [Implements] (");
                        strSql2.Append("IMPLEMENTTYPE,PRODUCTIONVALUE,UNIMPLEMENTEDREASON,LICENSEE,LICENSEETYPE,LICENSEFEE,TRANSFERTYPE,TRANSFEREE,TRANSFERFEE,REMARKS,EFFECTIVEDATE,USERID,PGUID)");
                        strSql2.Append(" values (");
                        strSql2.Append("@IMPLEMENTTYPE,@PRODUCTIONVALUE,@UNIMPLEMENTEDREASON,@LICENSEE,@LICENSEETYPE,@LICENSEFEE,@TRANSFERTYPE,@TRANSFEREE,@TRANSFERFEE,@REMARKS,@EFFECTIVEDATE,@USERID,@PGUID)");

                        OleDbParameter[] parameter2 = new OleDbParameter[]{										
                          new OleDbParameter("@IMPLEMENTTYPE", OleDbType.Integer,4),
                          new OleDbParameter("@PRODUCTIONVALUE", OleDbType.VarChar,255),
                          new OleDbParameter("@UNIMPLEMENTEDREASON", OleDbType.VarChar,255),
                          new OleDbParameter("@LICENSEE", OleDbType.VarChar,50),
                          new OleDbParameter("@LICENSEETYPE", OleDbType.VarChar,255),
                          new OleDbParameter("@LICENSEFEE", OleDbType.Double),
                          new OleDbParameter("@TRANSFERTYPE", OleDbType.VarChar,255),
                          new OleDbParameter("@TRANSFEREE", OleDbType.VarChar,50),
                          new OleDbParameter("@TRANSFERFEE", OleDbType.Double),
                          new OleDbParameter("@REMARKS", OleDbType.VarChar,255),
                          new OleDbParameter("@EFFECTIVEDATE", OleDbType.Date),
                          new OleDbParameter("@USERID", OleDbType.Integer,4),
                          new OleDbParameter("@PGUID", OleDbType.Guid)									
                                        };

                        // These 13 values follow the column order of the insert. USERID in index
                        // 11 was never assigned and carries the model default.
                        parameter2[0].Value = lmodel.IMPLEMENTTYPE;
                        parameter2[1].Value = lmodel.PRODUCTIONVALUE;
                        parameter2[2].Value = lmodel.UNIMPLEMENTEDREASON;
                        parameter2[3].Value = lmodel.LICENSEE;
                        parameter2[4].Value = lmodel.LICENSEETYPE;
                        parameter2[5].Value = lmodel.LICENSEFEE;
                        parameter2[6].Value = lmodel.TRANSFERTYPE;
                        parameter2[7].Value = lmodel.TRANSFEREE;
                        parameter2[8].Value = lmodel.TRANSFERFEE;
                        parameter2[9].Value = lmodel.REMARKS;
                        parameter2[10].Value = lmodel.EFFECTIVEDATE;
                        parameter2[11].Value = lmodel.USERID;
                        parameter2[12].Value = lmodel.PGUID;

                        Insert(strSql2.ToString(), parameter2);

                    }
                    catch (Exception ex)
                    {
                        // The log line records the old patent id, not the patent number.
                        this.WriteLog(txtLogPath, "--数据迁移|法律状态|" + id + "--" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Selects every row of the old PATENT table with no filter. Rerunning the migration
        /// re-reads all of them and relies on existpatent to skip numbers already copied.
        /// </summary>
        private DataSet getpatent()
        {
            StringBuilder strSql1 = new StringBuilder();

            strSql1.Append("select id,BATCHID,PATENTNO,PATENTNAME,APPLICANT,APPLYTYPE,PATENTTYPE,STATENAME,BULLETINNO,APPLYDATE,ACCREDITDATE,MAINSORTNO,SUBSORTNO,PRIORITY,ORIGINATOR,AGENT,SUMMARY,AUTHORITY,BACKGROUND,REMARK,COAPPLICANT,BUDGETDATE,BUDGETNAME,BUDGET,IMAGE1,IMAGE2,IMAGE3,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,ENDDATE,APPLYAREA,IMPLEMENT,SCIENCE,BACKGROUNDTEXT,SCIENCEPRO,SCIENCETEXT ");
            strSql1.Append(" FROM [PATENT] ");

            return SelectInDataSet(strSql1.ToString());
        }

        /// <summary>
        /// The count is compared exactly with the given number, so leading or trailing spaces make
        /// two numbers count as different.
        /// </summary>
        private bool existpatent(string patentno)
        {
            return isExist("select Count(*) from Patents where patentno=@patentno", patentno);
        }

        /// <summary>
        /// Copies every row of the old INTROPATENT table into IntroPatents. The status, legal-code
        /// and duplicate rules match ReadHistoryPatent, but no child rows are copied for these
        /// records.
        /// </summary>
        private void ReadHistoryIntroPatent()
        {
            BLLFactory bllFac = new BLLFactory();

            DataSet datas = getintropatent();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        IntroPatents model = new IntroPatents();
                        model.PATENTNAME = ConvertString(var["PATENTNAME"]);
                        model.PATENTNO = ConvertString(var["PATENTNO"]);
                        model.APPLICANT = ConvertString(var["APPLICANT"]);
                        // Unlike in ReadHistoryPatent, PATENTTYPE and APPLYTYPE are integers here,
                        // so a non-numeric old value becomes 0.
                        model.PATENTTYPE = ConvertInt(var["PATENTTYPE"]);
                        model.APPLYTYPE = ConvertInt(var["APPLYTYPE"]);
                        int statename = ConvertInt(var["STATENAME"]);
                        // The same "0701" rule as for patents, tested against the integer 10030003
                        // instead of the string.
                        if (statename == 0 && model.APPLYTYPE == 10030003)
                        {
                            model.STATENAME = "0701";
                        }
                        else
                            model.STATENAME = statename.ToString();
                        // The old columns INTROTYPE, INTRODATE, INTROFEE and INTROREASON map to
                        // the INTRODUCE fields of the new model.
                        model.INTRODUCETYPE = ConvertInt(var["INTROTYPE"]);
                        model.INTRODUCEDATE = ConvertDateTime(var["INTRODATE"]);
                        // Like the licence fee, the introduction cost keeps its fraction.
                        model.INTRODUCECOST = ConvertDouble(var["INTROFEE"]);
                        model.INTRODUCEREASON = ConvertString(var["INTROREASON"]);
                        if (destLegalCode != "")
                        {
                            model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
                        }
                        else
                            model.LEGALCODE = ConvertString(var["CORPID"]);
                        model.LAWSTATUS = ConvertInt(var["LAWSTATUS"]);
                        // The application date is read from the old APPDATE column, not from
                        // APPLYDATE.
                        model.APPLYDATE = ConvertDateTime(var["APPDATE"]);
                        model.ACCREDITDATE = ConvertDateTime(var["ACCREDITDATE"]);
                        model.ENDDATE = ConvertDateTime(var["ENDDATE"]);
                        model.PGUID = Guid.NewGuid();
                        model.CHECKSTATE = 1;

                        model.BATCHID = ConvertInt(var["BATCHID"]);
                        model.CORPID = ConvertInt(var["CORPID"]);
                        model.UNITNAME = ConvertString(var["UNITNAME"]);
                        model.USERID = ConvertInt(var["USERID"]);
                        model.USERNAME = ConvertString(var["USERNAME"]);
                        model.OPRDATE = ConvertDateTime(var["OPRDATE"]);

                        //添加专利

                        if (!existIntropatent(model.PATENTNO))
                        {
                            // The insert statement and its parameters are built only for rows that
                            // passed the duplicate check.
                            StringBuilder strSql1 = new StringBuilder();
                            strSql1.Append("insert into [IntroPatents] (");
                            strSql1.Append("PATENTNAME,PATENTNO,APPLICANT,STATENAME,APPLYTYPE,PATENTTYPE,APPLYDATE,ACCREDITDATE,ENDDATE,INTRODUCETYPE,INTRODUCEDATE,INTRODUCECOST,INTRODUCEREASON,LEGALCODE,LAWSTATUS,PGUID,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
                            strSql1.Append(" values (");
                            strSql1.Append("@PATENTNAME,@PATENTNO,@APPLICANT,@STATENAME,@APPLYTYPE,@PATENTTYPE,@APPLYDATE,@ACCREDITDATE,@ENDDATE,@INTRODUCETYPE,@INTRODUCEDATE,@INTRODUCECOST,@INTRODUCEREASON,@LEGALCODE,@LAWSTATUS,@PGUID,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
                         
                            // 23 parameters in the same order as the column list, bound by
                            // position. INTRODUCEREASON is declared without a size.
                            OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@PATENTNAME", OleDbType.VarChar,255),
                          new OleDbParameter("@PATENTNO", OleDbType.VarChar,255),
                          new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
                          new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
                          new OleDbParameter("@APPLYTYPE", OleDbType.Integer,4),
                          new OleDbParameter("@PATENTTYPE", OleDbType.Integer,4),
                          new OleDbParameter("@APPLYDATE", OleDbType.Date),
                          new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
                          new OleDbParameter("@ENDDATE", OleDbType.Date),
                          new OleDbParameter("@INTRODUCETYPE", OleDbType.Integer,4),
                          new OleDbParameter("@INTRODUCEDATE", OleDbType.Date),
                          new OleDbParameter("@INTRODUCECOST", OleDbType.Double),
                          new OleDbParameter("@INTRODUCEREASON", OleDbType.VarChar),
                          new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
                          new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
                          new OleDbParameter("@PGUID", OleDbType.Guid),
                          new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
                          new OleDbParameter("@BATCHID", OleDbType.Integer,4),
						  new OleDbParameter("@CORPID", OleDbType.Integer,4),
						  new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@USERID", OleDbType.Integer,4),
						  new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@OPRDATE", OleDbType.Date)										
                                        };

                            parameter1[0].Value = model.PATENTNAME;
                            parameter1[1].Value = model.PATENTNO;
                            parameter1[2].Value = model.APPLICANT;
                            parameter1[3].Value = model.STATENAME;
                            parameter1[4].Value = model.APPLYTYPE;
                            parameter1[5].Value = model.PATENTTYPE;
                            parameter1[6].Value = model.APPLYDATE;
                            parameter1[7].Value = model.ACCREDITDATE;
                            parameter1[8].Value = model.ENDDATE;
                            parameter1[9].Value = model.INTRODUCETYPE;
                            parameter1[10].Value = model.INTRODUCEDATE;
                            parameter1[11].Value = model.INTRODUCECOST;
                            parameter1[12].Value = model.INTRODUCEREASON;
                            parameter1[13].Value = model.LEGALCODE;
                            parameter1[14].Value = model.LAWSTATUS;
                            parameter1[15].Value = model.PGUID;
                            parameter1[16].Value = model.CHECKSTATE;
                            parameter1[17].Value = model.BATCHID;
                            parameter1[18].Value = model.CORPID;
                            parameter1[19].Value = model.UNITNAME;
                            parameter1[20].Value = model.USERID;
                            parameter1[21].Value = model.USERNAME;
                            parameter1[22].Value = model.OPRDATE;

                            // The result is not checked. Because introduced patents have no child
                            // rows, a failed insert just leaves an Insert() entry in the log.
                            Insert(strSql1.ToString(), parameter1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The first log line names the old patent number and the second the method
                        // and the error message.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "--数据迁移|引进专利|" + var["PATENTNO"].ToString());
                        this.WriteLog(txtLogPath, "ReadHistoryIntroPatent()--" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads every row of the old INTROPATENT table. CHANGEDATE is selected but never copied.
        /// </summary>
        private DataSet getintropatent()
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ID,BATCHID,PATENTNO,PATENTNAME,APPLICANT,APPLYTYPE,PATENTTYPE,STATENAME,INTROTYPE,INTRODATE,INTROFEE,INTROREASON,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,LAWSTATUS,CHANGEDATE,APPDATE,ACCREDITDATE,ENDDATE ");
            strSql1.Append(" FROM [INTROPATENT] ");
            return SelectInDataSet(strSql1.ToString());
        }

        /// <summary>
        /// Duplicates are matched on the patent number in IntroPatents only, so the same number can
        /// exist in both Patents and IntroPatents.
        /// </summary>
        private bool existIntropatent(string patentno)
        {
            return isExist("select Count(*) from IntroPatents where patentno=@patentno", patentno);
        }

        /// <summary>
        /// Copies every row of the old BRAND table into Trademarks. When a brand image is present,
        /// it also writes the image to disk under the executable's Trademarks folder and records it
        /// in Attachments against the trademark's PGUID.
        /// </summary>
        private void ReadHistoryTrademark()
        {
            BLLFactory bllFac = new BLLFactory();

            DataSet datas = gettrademark();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        Trademarks model = new Trademarks();
                        // The old BRANDNO and BRANDTNAME columns supply the trademark number and
                        // name.
                        model.TRADEMARKNO = ConvertString(var["BRANDNO"]);
                        model.TRADEMARKNAME = ConvertString(var["BRANDTNAME"]);
                        model.REGISTERDATE = ConvertDateTime(var["BRANDREGDATE"]);
                        model.REGISTERTYPE = ConvertInt(var["BRANDTYPE"]);
                        // ISFAMOUS with its COGNIZE date and organ fills the WELLKNOWTRADEMARK
                        // fields, and IsNoted with its Confirm date and organ fills the
                        // FAMOUSTRADEMARK fields.
                        model.WELLKNOWTRADEMARK = ConvertInt(var["ISFAMOUS"]);
                        model.WELLKNOWTRADEMARKDATE = ConvertDateTime(var["COGNIZEDATE"]);
                        model.WELLKNOWTRADEMARKORGAN = ConvertString(var["COGNIZEORGAN"]);

                        model.FAMOUSTRADEMARK = ConvertInt(var["IsNoted"]);
                        model.FAMOUSTRADEMARKDATE = ConvertDateTime(var["ConfirmDate"]);
                        model.FAMOUSTRADEMARKORGAN = ConvertString(var["ConfirmOrgan"]);
                        model.APPLICANT = ConvertString(var["Proposer"]);
                        model.VALIDITYPERIOD = ConvertDateTime(var["ValidityPeriod"]);
                        model.EXTENDVALIDITYPERIOD = ConvertDateTime(var["ExtendValidityPeriod"]);
                        // The old SortCode text is stored in IPCS.
                        model.IPCS = ConvertString(var["SortCode"]);
                        // The old UNITNAME fills both REGISTERUNIT and UNITNAME.
                        model.REGISTERUNIT = ConvertString(var["UNITNAME"]);
                        model.PGUID = Guid.NewGuid();
                        if (destLegalCode != "")
                        {
                            model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
                        }
                        else
                            model.LEGALCODE = ConvertString(var["CORPID"]);
                        model.CHECKSTATE = 1;

                        model.BATCHID = ConvertInt(var["BATCHID"]);
                        model.CORPID = ConvertInt(var["CORPID"]);
                        model.UNITNAME = ConvertString(var["UNITNAME"]);
                        model.USERID = ConvertInt(var["USERID"]);
                        model.USERNAME = ConvertString(var["USERNAME"]);
                        model.OPRDATE = ConvertDateTime(var["OPRDATE"]);

                        //添加商标

                        if (!existtrademark(model.TRADEMARKNO))
                        {
                            // Built only when no trademark with this number exists yet, and the
                            // image handling below is inside the same branch.
                            StringBuilder strSql1 = new StringBuilder();
                            strSql1.Append("insert into [Trademarks] (");
                            strSql1.Append("TRADEMARKNAME,TRADEMARKNO,REGISTERDATE,REGISTERTYPE,WELLKNOWTRADEMARK,WELLKNOWTRADEMARKDATE,WELLKNOWTRADEMARKORGAN,FAMOUSTRADEMARK,FAMOUSTRADEMARKDATE,FAMOUSTRADEMARKORGAN,APPLICANT,VALIDITYPERIOD,EXTENDVALIDITYPERIOD,IPCS,REGISTERUNIT,CREATEDATE,LEGALCODE,PGUID,LASTMODIFYDATE,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
                            strSql1.Append(" values (");
                            strSql1.Append("@TRADEMARKNAME,@TRADEMARKNO,@REGISTERDATE,@REGISTERTYPE,@WELLKNOWTRADEMARK,@WELLKNOWTRADEMARKDATE,@WELLKNOWTRADEMARKORGAN,@FAMOUSTRADEMARK,@FAMOUSTRADEMARKDATE,@FAMOUSTRADEMARKORGAN,@APPLICANT,@VALIDITYPERIOD,@EXTENDVALIDITYPERIOD,@IPCS,@REGISTERUNIT,@CREATEDATE,@LEGALCODE,@PGUID,@LASTMODIFYDATE,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");

                            // 26 parameters in the same order as the column list.
                            OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@TRADEMARKNAME", OleDbType.VarChar, 255),
                          new OleDbParameter("@TRADEMARKNO", OleDbType.VarChar, 255),
                          new OleDbParameter("@REGISTERDATE", OleDbType.Date),
                          new OleDbParameter("@REGISTERTYPE", OleDbType.Integer, 4),
                          new OleDbParameter("@WELLKNOWTRADEMARK", OleDbType.Integer, 4),
                          new OleDbParameter("@WELLKNOWTRADEMARKDATE", OleDbType.Date),
                          new OleDbParameter("@WELLKNOWTRADEMARKORGAN", OleDbType.VarChar,255),
                          new OleDbParameter("@FAMOUSTRADEMARK", OleDbType.Integer,4),
                          new OleDbParameter("@FAMOUSTRADEMARKDATE", OleDbType.Date),
                          new OleDbParameter("@FAMOUSTRADEMARKORGAN", OleDbType.VarChar,255),
                          new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
                          new OleDbParameter("@VALIDITYPERIOD", OleDbType.Date),
                          new OleDbParameter("@EXTENDVALIDITYPERIOD", OleDbType.Date),
                          new OleDbParameter("@IPCS", OleDbType.VarChar,255),
                          new OleDbParameter("@REGISTERUNIT", OleDbType.VarChar,255),
                          new OleDbParameter("@CREATEDATE", OleDbType.Date),
                          new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
                          new OleDbParameter("@PGUID", OleDbType.Guid),
                          new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
                          new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
                          new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
						  new OleDbParameter("@CORPID", OleDbType.Integer,4),
						  new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@USERID", OleDbType.Integer,4),
						  new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@OPRDATE", OleDbType.Date)										
                                        };


                            parameter1[0].Value = model.TRADEMARKNAME;
                            parameter1[1].Value = model.TRADEMARKNO;
                            parameter1[2].Value = model.REGISTERDATE;
                            parameter1[3].Value = model.REGISTERTYPE;
                            parameter1[4].Value = model.WELLKNOWTRADEMARK;
                            parameter1[5].Value = model.WELLKNOWTRADEMARKDATE;
                            parameter1[6].Value = model.WELLKNOWTRADEMARKORGAN;
                            parameter1[7].Value = model.FAMOUSTRADEMARK;
                            parameter1[8].Value = model.FAMOUSTRADEMARKDATE;
                            parameter1[9].Value = model.FAMOUSTRADEMARKORGAN;
                            parameter1[10].Value = model.APPLICANT;
                            parameter1[11].Value = model.VALIDITYPERIOD;
                            parameter1[12].Value = model.EXTENDVALIDITYPERIOD;
                            parameter1[13].Value = model.IPCS;
                            parameter1[14].Value = model.REGISTERUNIT;
                            // CREATEDATE and LASTMODIFYDATE are never assigned in this method, so
                            // the Trademarks model's defaults are written.
                            parameter1[15].Value = model.CREATEDATE;
                            parameter1[16].Value = model.LEGALCODE;
                            parameter1[17].Value = model.PGUID;
                            parameter1[18].Value = model.LASTMODIFYDATE;
                            parameter1[19].Value = model.CHECKSTATE;
                            parameter1[20].Value = model.BATCHID;
                            parameter1[21].Value = model.CORPID;
                            parameter1[22].Value = model.UNITNAME;
                            parameter1[23].Value = model.USERID;
                            parameter1[24].Value = model.USERNAME;
                            parameter1[25].Value = model.OPRDATE;

                            // The result is ignored, so the image region below runs even when this
                            // insert failed and was only logged.
                            Insert(strSql1.ToString(), parameter1);
                            #region 商标图片
                            // A null image leaves the trademark without an attachment.
                            if (var["BRANDIMAGE"] is DBNull)
                            { }
                            else
                            {
                                // A value that is neither DBNull nor a byte array fails this cast,
                                // and the row catch logs it after the trademark row itself has
                                // been inserted.
                                Byte[] img = (Byte[])(var["BRANDIMAGE"]);
                                MemoryStream ms = new MemoryStream(img);

                                // Each trademark gets its own folder named after its PGUID, so
                                // files from different trademarks never share a directory.
                                string file = AppDomain.CurrentDomain.BaseDirectory + @"Trademarks\" + model.PGUID;
                                if (!Directory.Exists(file))
                                {
                                    Directory.CreateDirectory(file);
                                }
                                // hh is the 12-hour hour, so a trademark saved at 14:05:09 gets a
                                // name ending in 020509.jpg. The file name is unique only within
                                // its own PGUID folder.
                                string name = DateTime.Now.ToString("yyyyMMddhhmmss") + ".jpg";
                                // FileMode.Create overwrites a file of the same name. Only the raw
                                // bytes are written, and the .jpg extension is fixed whatever the
                                // image format is.
                                FileStream fs = new FileStream(file + @"\" + name, FileMode.Create);
                                fs.Write(img, 0, img.Length);
                                fs.Close();


                                Attachments att = new Attachments();
                                // ATTACHMENTTYPE holds the generated file name, not a type.
                                att.ATTACHMENTTYPE = name;

                                // The stored path is relative to the application base directory,
                                // for example Trademarks\<PGUID>\<name>.jpg, matching the folder
                                // created above.
                                att.FILEPATH = "Trademarks" + @"\" + model.PGUID + @"\" + name;
                                att.PGUID = model.PGUID;
                                // Migrated attachments always have USERID 0.
                                att.USERID = 0;

                                StringBuilder strSql2 = new StringBuilder();
                                strSql2.Append("insert into [Attachments] (");
                                strSql2.Append("FILEPATH,ATTACHMENTTYPE,USERID,PGUID)");
                                strSql2.Append(" values (");
                                strSql2.Append("@FILEPATH,@ATTACHMENTTYPE,@USERID,@PGUID)");

                                OleDbParameter[] parameter2 = new OleDbParameter[]{										
                          new OleDbParameter("@FILEPATH", OleDbType.VarChar,200),
                          new OleDbParameter("@ATTACHMENTTYPE", OleDbType.VarChar, 255),
                          new OleDbParameter("@USERID", OleDbType.Integer,4),
                          new OleDbParameter("@PGUID", OleDbType.Guid)										
                                        };

                                parameter2[0].Value = att.FILEPATH;
                                parameter2[1].Value = att.ATTACHMENTTYPE;
                                parameter2[2].Value = att.USERID;
                                parameter2[3].Value = att.PGUID;

                                // The attachment insert is not checked. If it fails, the image
                                // file stays on disk with no Attachments row.
                                Insert(strSql2.ToString(), parameter2);


                            }
                            #endregion

                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged by the old BRANDNO, which is the number the
                        // duplicate check uses.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "--数据迁移|商标|" + var["BRANDNO"].ToString());
                        this.WriteLog(txtLogPath, "ReadHistoryTrademark()--" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads every BRAND row, including the BRANDIMAGE binary column, so the whole table with
        /// its images is loaded into memory at once.
        /// </summary>
        private DataSet gettrademark()
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ID,BATCHID,BRANDNO,BRANDTNAME,BRANDREGDATE,ISFAMOUS,COGNIZEDATE,COGNIZEORGAN,BRANDIMAGE,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,BRANDTYPE,ValidityPeriod,SortCode,Proposer,IsNoted,ExtendValidityPeriod,ConfirmDate,ConfirmOrgan from BRAND ");

            return SelectInDataSet(strSql1.ToString());
        }

        /// <summary>
        /// Duplicates are matched on the trademark number only.
        /// </summary>
        private bool existtrademark(string trademarkno)
        {
            return isExist("select Count(*) from [trademarks] where trademarkno=@trademarkno", trademarkno);
        }

        /// <summary>
        /// Copies every row of the old SOFTWARE table into Softwares, keyed for duplicates by
        /// software number. The legal-code rule is the same as for patents.
        /// </summary>
        private void ReadHistorySoftware()
        {
            BLLFactory bllFac = new BLLFactory();

            DataSet datas = getSoft();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        Softwares model = new Softwares();
                        model.SOFTWARENO = ConvertString(var["SOFTWARENO"]);
                        model.SOFTWARENAME = ConvertString(var["SOFTWARENAME"]);
                        model.REGISTERDATE = ConvertDateTime(var["SOFTWAREREGDATE"]);
                        model.PROJECTDEPARTMENT = "";
                        model.PROJECTNO = "";
                        // The old BACKGROUND text is stored as PROJECTNAME, while the new
                        // BACKGROUND field below is left empty.
                        model.PROJECTNAME = ConvertString(var["BACKGROUND"]);
                        if (destLegalCode != "")
                        {
                            model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
                        }
                        else
                            model.LEGALCODE = ConvertString(var["CORPID"]);
                        model.CHECKSTATE = 1;
                        model.PGUID = Guid.NewGuid();
                        // These new-schema fields have no source and get fixed empty or zero
                        // values.
                        model.BACKGROUND = "";
                        model.COPYRIGHTOWNER = "";
                        model.DROITTYPE = 0;
                        model.REGISTERDEPART = "";

                        model.BATCHID = ConvertInt(var["BATCHID"]);
                        model.CORPID = ConvertInt(var["CORPID"]);
                        model.UNITNAME = ConvertString(var["UNITNAME"]);
                        model.USERID = ConvertInt(var["USERID"]);
                        model.USERNAME = ConvertString(var["USERNAME"]);
                        model.OPRDATE = ConvertDateTime(var["OPRDATE"]);

                        //添加软件

                        if (!existsoft(model.SOFTWARENO))
                        {
                            StringBuilder strSql1 = new StringBuilder();
                            strSql1.Append("insert into [Softwares] (");
                            // 21 columns in the same order as the parameters below, bound by
                            // position.
                            strSql1.Append("SOFTWARENAME,SOFTWARENO,REGISTERDATE,BACKGROUND,LEGALCODE,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,CREATEDATE,REGISTERDEPART,PGUID,CHECKSTATE,COPYRIGHTOWNER,DROITTYPE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
                            strSql1.Append(" values (");
                            strSql1.Append("@SOFTWARENAME,@SOFTWARENO,@REGISTERDATE,@BACKGROUND,@LEGALCODE,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@CREATEDATE,@REGISTERDEPART,@PGUID,@CHECKSTATE,@COPYRIGHTOWNER,@DROITTYPE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");

                            OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar, 255),
                          new OleDbParameter("@SOFTWARENO", OleDbType.VarChar, 255),
                          new OleDbParameter("@REGISTERDATE", OleDbType.Date),
                          new OleDbParameter("@BACKGROUND", OleDbType.VarChar),
                          new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
                          new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 255),
                          new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 255),
                          new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 255),
                          new OleDbParameter("@CREATEDATE", OleDbType.Date),
                          new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar, 255),
                          new OleDbParameter("@PGUID", OleDbType.Guid),
                          new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
                          new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar, 255),
                          new OleDbParameter("@DROITTYPE", OleDbType.Integer, 4),
                          new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
                          new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
						  new OleDbParameter("@CORPID", OleDbType.Integer,4),
						  new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@USERID", OleDbType.Integer,4),
						  new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
						  new OleDbParameter("@OPRDATE", OleDbType.Date)										
                                        };

                            parameter1[0].Value = model.SOFTWARENAME;
                            parameter1[1].Value = model.SOFTWARENO;
                            parameter1[2].Value = model.REGISTERDATE;
                            parameter1[3].Value = model.BACKGROUND;
                            parameter1[4].Value = model.LEGALCODE;
                            parameter1[5].Value = model.PROJECTDEPARTMENT;
                            parameter1[6].Value = model.PROJECTNAME;
                            parameter1[7].Value = model.PROJECTNO;
                            // CREATEDATE and LASTMODIFYDATE are never set on the model here, so
                            // its defaults are written.
                            parameter1[8].Value = model.CREATEDATE;
                            parameter1[9].Value = model.REGISTERDEPART;
                            parameter1[10].Value = model.PGUID;
                            parameter1[11].Value = model.CHECKSTATE;
                            parameter1[12].Value = model.COPYRIGHTOWNER;
                            parameter1[13].Value = model.DROITTYPE;
                            parameter1[14].Value = model.LASTMODIFYDATE;
                            parameter1[15].Value = model.BATCHID;
                            parameter1[16].Value = model.CORPID;
                            parameter1[17].Value = model.UNITNAME;
                            parameter1[18].Value = model.USERID;
                            parameter1[19].Value = model.USERNAME;
                            parameter1[20].Value = model.OPRDATE;

                            Insert(strSql1.ToString(), parameter1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged by the old software number.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "--数据迁移|软件著作权|" + var["SOFTWARENO"].ToString());
                        this.WriteLog(txtLogPath, "ReadHistorySoftware()--" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The old SOFTWARE table supplies the number, name, registration date, background and
        /// audit columns only.
        /// </summary>
        private DataSet getSoft()
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ID,BATCHID,SOFTWARENO,SOFTWARENAME,SOFTWAREREGDATE,BACKGROUND,CORPID,UNITNAME,USERID,USERNAME,OPRDATE ");
            strSql1.Append(" FROM [SOFTWARE] ");
            return SelectInDataSet(strSql1.ToString());
        }

        /// <summary>
        /// Duplicates are decided by SOFTWARENO alone.
        /// </summary>
        private bool existsoft(string softwareno)
        {
            return isExist("select Count(*) from [softwares] where softwareno=@softwareno", softwareno);
        }

        /// <summary>
        /// Imports units from unit.xml into Organizationals. The root element's name holds the
        /// parent code after a hyphen, and each casec child holds "name-code". The method returns
        /// the number of casec nodes found, not how many were inserted.
        /// </summary>
        int ReadHistoryUnit(string xmlPath)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);
            // ChildNodes[1] is the second top-level node, which is the root element when the file
            // starts with an XML declaration. A file without one would make this pick a different
            // node.
            XmlNode xn = xmldoc.ChildNodes[1];
            string AdminUnitData = xn.Name;//单位参数根节点

            string[] adunitdata;
            // A root named A-B gives admincode1 "B". A root name without a hyphen throws outside
            // the per-node catch and fails the run in DoWork.
            adunitdata = AdminUnitData.Split('-');
            string admincode1 = adunitdata[1];


            // The relative path selects only direct casec children of the root.
            XmlNodeList casecode = xn.SelectNodes("casec");
            // With no casec nodes nothing is imported and 0 is returned.
            if (casecode.Count == 0) return 0;
            string unitname = "";
            string code = "";

            foreach (XmlNode s in casecode)//对所有后代节点进行循环
            {
                try
                {
                    // A node "Name-Code" gives unitname "Name" and code "Code". Parts after a
                    // second hyphen are dropped, so "A-B-C" gives A and B, and text without a
                    // hyphen throws and is logged.
                    string str = s.InnerText;
                    string[] informationunit;
                    informationunit = str.Split('-');
                    unitname = informationunit[0];
                    code = informationunit[1];
                    // Every unit gets admincode1 from the root as its parent legal code.
                    AddOrgan(unitname, code, admincode1);

                }
                catch (Exception ex)
                {
                    // Only the message is logged, without the node text, and the loop continues
                    // with the next node.
                    this.WriteLog(txtLogPath, "ReadHistoryUnit()--" + ex.Message);
                }
            }
            // Failed nodes are counted too, so three nodes with one bad node still return 3.
            return casecode.Count;
        }

        /// <summary>
        /// Inserts one organisation unless its legal code already exists. It goes through
        /// OrganizationalsBll rather than this form's connections, which are still closed when
        /// DoWork reaches unit.xml.
        /// </summary>
        private void AddOrgan(string unitname, string legalcode, string plegalcode)
        {
            BLLFactory bllFac = new BLLFactory();

            string strSql = "insert into [Organizationals](unitfullname,legalcode,plegalcode) " +
                            "values(@unitfullname,@legalcode,@plegalcode)";

            // Each of the three text parameters is declared with size 50.
            OleDbParameter[] paras = new OleDbParameter[] { new OleDbParameter("@unitfullname", OleDbType.VarChar, 50),									
                            new OleDbParameter("@legalcode", OleDbType.VarChar,50),
                            new OleDbParameter("@plegalcode", OleDbType.VarChar, 50)};
            paras[0].Value = unitname;
            paras[1].Value = legalcode;
            paras[2].Value = plegalcode;
            // The parameters are built before the duplicate check, but they are only used when the
            // code is new.
            if (!existunit(legalcode))
            {
                bllFac.OrganizationalsBll.Insert(strSql, new List<System.Data.IDataParameter>(paras));
            }
        }

        /// <summary>
        /// Counts Organizationals rows with this legal code through the BLL. A result that is not a
        /// boxed int makes the cast throw, which ReadHistoryUnit logs for that node.
        /// </summary>
        private bool existunit(string legalcode)
        {
            BLLFactory bllFac = new BLLFactory();

            string strSql = "select Count(*) from [Organizationals] where legalcode=@legalcode";

            OleDbParameter[] paras = new OleDbParameter[] { new OleDbParameter("@legalcode", OleDbType.VarChar, 50) };
            paras[0].Value = legalcode;

            object obj = bllFac.OrganizationalsBll.Select(strSql, new List<System.Data.IDataParameter>(paras));
            if ((int)obj == 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// 获取批次列表
        /// </summary>
        /// <returns></returns>
        private DataSet getBatchinfo()
        {
            // Unlike the other readers, this one catches Fill failures, so a missing BATCHINFO
            // table is logged and the batch step is skipped instead of failing the run.
            try
            {
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append("SELECT");
                strSql1.Append(" ID,BEGINDATE,ENDDATE,DESCRIPTION,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,STATE,STATEDATE");

                strSql1.Append(" FROM BATCHINFO");
                return SelectInDataSet(strSql1.ToString());
            }
            catch (Exception ex)
            {
                this.WriteLog(txtLogPath, DateTime.Now + "--getBatchinfo()--" + ex.Message);
                // null makes ReadHistoryBatchinfo skip its loop.
                return null;
            }
        }

        /// <summary>
        /// 历史批次数据
        /// </summary>
        private void ReadHistoryBatchinfo()
        {
            // Copies each old BATCHINFO row through BATCHINFOBLL.Add, keeping the old ID as
            // BATCHID so that migrated records still match their batch.
            BLLFactory bllFac = new BLLFactory();

            DataSet datas = getBatchinfo();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    try
                    {
                        PatentReport.Model.BATCHINFO model = new PatentReport.Model.BATCHINFO();

                        // The old primary key becomes the BATCHID, and existbatch checks it so a
                        // rerun does not add the same batch twice.
                        model.BATCHID = ConvertInt(var["ID"]);
                        // BEGINDATE and ENDDATE are read as integers, so an empty or non-numeric
                        // old value becomes 0.
                        model.BEGINDATE = ConvertInt(var["BEGINDATE"]);
                        model.ENDDATE = ConvertInt(var["ENDDATE"]);
                        model.DESCRIPTION = ConvertString(var["DESCRIPTION"]);
                        model.CORPID = ConvertInt(var["CORPID"]);
                        model.UNITNAME = ConvertString(var["UNITNAME"]);
                        model.USERID = ConvertInt(var["USERID"]);
                        model.USERNAME = ConvertString(var["USERNAME"]);
                        model.OPRDATE = ConvertDateTime(var["OPRDATE"]);
                        model.STATE = ConvertInt(var["STATE"]);
                        model.STATEDATE = ConvertDateTime(var["STATEDATE"]);


                        // The duplicate check runs through the BLL, not through conn_new.
                        if (!existbatch(model.BATCHID))
                        {
                            bllFac.BATCHINFOBLL.Add(model);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Logged by the old batch ID, with the message on the next line.
                        this.WriteLog(txtLogPath, DateTime.Now.ToString() + "|数据迁移|批次|" + var["ID"].ToString());
                        this.WriteLog(txtLogPath, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Counts BATCHINFO rows in the new database that carry this BATCHID, through the BLL's
        /// Select.
        /// </summary>
        private bool existbatch(int batchid)
        {
            BLLFactory bllFac = new BLLFactory();

            string strSql = "select Count(*) from [BATCHINFO] where BATCHID=@BATCHID";

            // The value is bound as an integer whatever size is declared.
            OleDbParameter[] paras = new OleDbParameter[] { new OleDbParameter("@BATCHID", OleDbType.Integer, 50) };
            paras[0].Value = batchid;

            // The cast expects a boxed int. Any other result type throws, and
            // ReadHistoryBatchinfo's row catch logs it.
            object obj = bllFac.BATCHINFOBLL.Select(strSql, new List<System.Data.IDataParameter>(paras));
            if ((int)obj == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Runs a query against the old database and returns the filled DataSet. Errors are not
        /// caught here, so each caller decides whether a missing table ends the run.
        /// </summary>
        private DataSet SelectInDataSet(string sql)
        {
            DataSet ds = new DataSet();

            OleDbCommand oc = new OleDbCommand(sql, conn_old); ;
            OleDbDataAdapter odp = new OleDbDataAdapter();
            odp.SelectCommand = oc;
            // The adapter leaves an already open connection open, which DoWork relies on across
            // the many calls of a run.
            odp.Fill(ds);

            // Always a DataSet, possibly with an empty table, never null. That is why the callers'
            // null checks pass even when the old table has no rows.
            return ds;
        }

        /// <summary>
        /// 插入空间数据库数据
        /// </summary>
        /// <param name="paras"></param>
        /// <returns></returns>
        private int Insert(string sql, OleDbParameter[] paras)
        {

            // Runs one parameterised statement on conn_new and returns the number of rows
            // affected, which is 1 for a successful single-row insert.
            try
            {
                // A new command per call, which is why every caller must supply parameter objects
                // that belong to no other command.
                OleDbCommand cmd = new OleDbCommand(sql, conn_new);
                // Parameters are added in array order, and that order alone decides which value
                // goes into which placeholder.
                for (int i = 0; i < paras.Length; i++)
                {
                    cmd.Parameters.Add(paras[i]);
                }

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Any failure, including a constraint violation, is logged and returns 0. Callers
                // cannot tell a failed insert from one that affected no rows, and only
                // ReadHistoryPatent checks the result.
                this.WriteLog(txtLogPath, DateTime.Now + "--Insert()--" + ex.Message);
                return 0;
            }
        }

        private bool isExist(string sql, string value)
        {
            // Returns true when the count query finds at least one match, and false when it finds
            // none or when the query fails.
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn_new);
                // The parameter's name differs from the placeholder in every caller's SQL. It
                // still binds because it is the only parameter and OleDb matches by position.
                OleDbParameter para = new OleDbParameter("@value", OleDbType.VarChar);
                para.Value = value;
                cmd.Parameters.Add(para);
                object rlt = cmd.ExecuteScalar();
                // Jet returns Count(*) as a boxed Int32, so the cast holds. A count of 2 or more
                // also returns true.
                if ((int)rlt == 0)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // A failed check counts as "not present", so the caller goes on to try the insert.
                return false;
            }
        }

        /// <summary>
        /// Same as SelectInDataSet but reads from the new database through conn_new, which must
        /// already be open.
        /// </summary>
        private DataSet getDataSetFromNewAccess(string sql)
        {
            DataSet ds = new DataSet();

            OleDbCommand oc = new OleDbCommand(sql, conn_new); ;
            OleDbDataAdapter odp = new OleDbDataAdapter();
            odp.SelectCommand = oc;
            odp.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Appends one line to the given file, opening and closing it on every call. The encoding
        /// is UTF-8, so the Chinese log labels are written intact.
        /// </summary>
        void WriteLog(string file, string str)
        {
            // The true flag means append, so the file is created on first use and never truncated.
            using (StreamWriter sw = new StreamWriter(file, true, Encoding.UTF8))//文件流 文件路径 true追加 false重写 编码格式UTF8中文
            {
                sw.WriteLine(str);
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// 转换int值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private int ConvertInt(object obj)
        {
            // Turns a database value into an int, returning 0 for DBNull, an empty string or
            // anything that fails to convert.
            try
            {
                if (obj is DBNull || obj.ToString() == "")
                {
                    return 0;
                }
                // A numeric 3.6 rounds to 4, and the text "12" gives 12, but the text "3.6" fails
                // to parse and is caught, returning 0.
                return Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Like ConvertInt, but the value keeps its fraction.
        /// </summary>
        private double ConvertDouble(object obj)
        {
            // Same rules as ConvertInt but returns a double. An empty value or one that fails to
            // convert gives 0.
            try
            {
                if (obj is DBNull || obj.ToString() == "")
                {
                    return 0;
                }
                // Text values are parsed with the current culture, so "12.5" gives 12.5 where the
                // decimal separator is a point.
                return Convert.ToDouble(obj);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns "" for DBNull or empty values and the value's ToString otherwise, so a date or
        /// number becomes culture-formatted text.
        /// </summary>
        private string ConvertString(object obj)
        {
            try
            {
                if (obj is DBNull || obj.ToString() == "")
                {
                    return "";
                }
                return obj.ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns DateTime.MinValue for DBNull, empty text or anything Convert.ToDateTime rejects.
        /// Missing dates are therefore written as that minimum value, not as null.
        /// </summary>
        private DateTime ConvertDateTime(object obj)
        {
            try
            {
                if (obj is DBNull || obj.ToString() == "")
                {
                    return DateTime.MinValue;
                }
                // A DateTime value passes through unchanged, while text is parsed with the current
                // culture.
                return Convert.ToDateTime(obj);
            }
            catch (Exception ex)
            {
                return DateTime.MinValue;
            }
        }


        /// <summary>
        /// Copies every old CircuitDiagram row into the new CircuitDiagram table, keyed for
        /// duplicates by RegisterNo. There is no per-row catch, so an exception such as a missing
        /// column ends the whole run.
        /// </summary>
        private void ReadHistoryCircuitDiagram()
        {
            DataSet datas = getCircuitDiagram();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    // Statement and parameters are rebuilt for each row, even for rows the
                    // duplicate check later skips.
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append("insert into [CircuitDiagram] (");
                    strSql1.Append("Name,RegisterNo,ApplyDate,PlacardDate,PlacardNo,Sort,Structure,Technology,Purpose,Obligee,Nationality,Address,Originator,FinishDate,CommercialDate,UserId,UserName,CorpId,Unitname,OprDate,BatchId)");
                    strSql1.Append(" values (");
                    strSql1.Append("@Name,@RegisterNo,@ApplyDate,@PlacardDate,@PlacardNo,@Sort,@Structure,@Technology,@Purpose,@Obligee,@Nationality,@Address,@Originator,@FinishDate,@CommercialDate,@UserId,@UserName,@CorpId,@Unitname,@OprDate,@BatchId)");

                    // 21 parameters in the same order as the column list.
                    OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@Name", OleDbType.VarChar, 255),
                          new OleDbParameter("@RegisterNo", OleDbType.VarChar, 255),
                          new OleDbParameter("@ApplyDate", OleDbType.Date),
                          new OleDbParameter("@PlacardDate", OleDbType.Date),
                          new OleDbParameter("@PlacardNo", OleDbType.VarChar, 255),
                          new OleDbParameter("@Sort", OleDbType.VarChar, 255),
                          new OleDbParameter("@Structure", OleDbType.VarChar, 255),
                          new OleDbParameter("@Technology", OleDbType.VarChar, 255),
                          new OleDbParameter("@Purpose", OleDbType.VarChar, 255),
                          new OleDbParameter("@Obligee", OleDbType.VarChar, 255),
                          new OleDbParameter("@Nationality", OleDbType.VarChar, 255),
                          new OleDbParameter("@Address", OleDbType.VarChar, 255),
                          new OleDbParameter("@Originator", OleDbType.VarChar, 255),
                          new OleDbParameter("@FinishDate", OleDbType.Date),
                          new OleDbParameter("@CommercialDate", OleDbType.Date),
                          new OleDbParameter("@UserId", OleDbType.Integer,4),
						  new OleDbParameter("@UserName", OleDbType.VarChar,255),
						  new OleDbParameter("@CorpId", OleDbType.Integer,4),
						  new OleDbParameter("@Unitname", OleDbType.VarChar,255),
						  new OleDbParameter("@OprDate", OleDbType.Date),
						  new OleDbParameter("@BatchId", OleDbType.Integer,4)										
                                        };

                    parameter1[0].Value = ConvertString(var["Name"]);
                    parameter1[1].Value = ConvertString(var["RegisterNo"]);
                    parameter1[2].Value = ConvertDateTime(var["ApplyDate"]);
                    parameter1[3].Value = ConvertDateTime(var["PlacardDate"]);
                    parameter1[4].Value = ConvertString(var["PlacardNo"]);
                    parameter1[5].Value = ConvertString(var["Sort"]);
                    parameter1[6].Value = ConvertString(var["Structure"]);
                    parameter1[7].Value = ConvertString(var["Technology"]);
                    parameter1[8].Value = ConvertString(var["Purpose"]);
                    parameter1[9].Value = ConvertString(var["Obligee"]);
                    parameter1[10].Value = ConvertString(var["Nationality"]);
                    parameter1[11].Value = ConvertString(var["Address"]);
                    // The old column is OOriginator, matching the select in getCircuitDiagram, and
                    // its value goes to the new Originator column.
                    parameter1[12].Value = ConvertString(var["OOriginator"]);
                    parameter1[13].Value = ConvertDateTime(var["FinishDate"]);
                    parameter1[14].Value = ConvertDateTime(var["CommercialDate"]);
                    parameter1[15].Value = ConvertInt(var["UserId"]);
                    parameter1[16].Value = ConvertString(var["UserName"]);
                    parameter1[17].Value = ConvertInt(var["CorpId"]);
                    parameter1[18].Value = ConvertString(var["Unitname"]);
                    parameter1[19].Value = ConvertDateTime(var["OprDate"]);
                    parameter1[20].Value = ConvertInt(var["BatchId"]);

                    // The duplicate key is RegisterNo, so all rows with an empty register number
                    // collapse into the first one.
                    if (!existCircuitDiagram(ConvertString(var["RegisterNo"])))
                    {
                        Insert(strSql1.ToString(), parameter1);

                    }
                }

            }
        }

        /// <summary>
        /// Selects all rows, including CircuitId, which is not copied. The new rows get whatever
        /// key the new table assigns.
        /// </summary>
        private DataSet getCircuitDiagram()
        {
            string sql = "select CircuitId,Name,RegisterNo,ApplyDate,PlacardDate,PlacardNo,Sort,Structure,Technology,Purpose,Obligee,"+
                "Nationality,Address,OOriginator,FinishDate,CommercialDate,UserId,UserName,CorpId,Unitname,OprDate,BatchId from CircuitDiagram";
            return SelectInDataSet(sql);
        }
        private bool existCircuitDiagram(string RegisterNo)
        {
            return isExist("select Count(*) from [CircuitDiagram] where RegisterNo=@RegisterNo", RegisterNo);
        }


        /// <summary>
        /// Copies every old INTELLECT row into the new INTELLECT table, skipping titles that
        /// already exist. Like ReadHistoryCircuitDiagram, it has no per-row catch, so one exception
        /// ends the run.
        /// </summary>
        private void ReadHistoryIntellect()
        {
            BLLFactory bllFac = new BLLFactory();

            DataSet datas = getIntellect();
            if (datas != null)
            {
                foreach (System.Data.DataRow var in datas.Tables[0].Rows)
                {
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append("insert into [INTELLECT] (");
                    strSql1.Append("TITLE,CORPID,CREATEDATE,CHECKUP,USERID,KEYWORD,CHECKIDEA,SORTNO,PROTECT,REMARK,BATCHID,ValidityPeriod,EndValidityPeriod,BelongTo,APPLYAREA)");
                    strSql1.Append(" values (");
                    strSql1.Append("@TITLE,@CORPID,@CREATEDATE,@CHECKUP,@USERID,@KEYWORD,@CHECKIDEA,@SORTNO,@PROTECT,@REMARK,@BATCHID,@ValidityPeriod,@EndValidityPeriod,@BelongTo,@APPLYAREA)");

                    // 15 parameters in the same order as the column list. CHECKIDEA and REMARK are
                    // declared without a size.
                    OleDbParameter[] parameter1 = new OleDbParameter[]{										
                          new OleDbParameter("@TITLE", OleDbType.VarChar, 255),                        
                          new OleDbParameter("@CORPID", OleDbType.Integer,4),
                          new OleDbParameter("@CREATEDATE", OleDbType.Date),
                          new OleDbParameter("@CHECKUP", OleDbType.Integer,4),
                          new OleDbParameter("@USERID", OleDbType.Integer,4),
                          new OleDbParameter("@KEYWORD", OleDbType.VarChar, 255),
                          new OleDbParameter("@CHECKIDEA", OleDbType.VarChar),
                          new OleDbParameter("@SORTNO", OleDbType.Integer,4),
                          new OleDbParameter("@PROTECT", OleDbType.Integer,4),
                          new OleDbParameter("@REMARK", OleDbType.VarChar),  
                          new OleDbParameter("@BATCHID", OleDbType.Integer,4),
                          new OleDbParameter("@ValidityPeriod", OleDbType.Date),
						  new OleDbParameter("@EndValidityPeriod", OleDbType.Date),
						  new OleDbParameter("@BelongTo", OleDbType.VarChar, 255),
                            new OleDbParameter("@APPLYAREA", OleDbType.Integer,4)
                                        };

                    parameter1[0].Value = ConvertString(var["TITLE"]);
                    parameter1[1].Value = ConvertInt(var["CORPID"]);
                    parameter1[2].Value = ConvertDateTime(var["CREATEDATE"]);
                    parameter1[3].Value = ConvertInt(var["CHECKUP"]);
                    parameter1[4].Value = ConvertInt(var["USERID"]);
                    parameter1[5].Value = ConvertString(var["KEYWORD"]);
                    parameter1[6].Value = ConvertString(var["CHECKIDEA"]);
                    parameter1[7].Value = ConvertInt(var["SORTNO"]);
                    parameter1[8].Value = ConvertInt(var["PROTECT"]);
                    parameter1[9].Value = ConvertString(var["REMARK"]);
                    parameter1[10].Value = ConvertInt(var["BATCHID"]);
                    parameter1[11].Value = ConvertDateTime(var["ValidityPeriod"]);
                    parameter1[12].Value = ConvertDateTime(var["EndValidityPeriod"]);
                    parameter1[13].Value = ConvertString(var["BelongTo"]);
                    // The select names the column APPLYarea. The lookup still finds it because
                    // DataRow column names are matched without regard to case when there is no
                    // exact match.
                    parameter1[14].Value = ConvertInt(var["APPLYAREA"]);

                    // Duplicates are decided by TITLE alone, so two records with the same title
                    // but different content keep only the first.
                    if (!existIntellect(ConvertString(var["TITLE"])))
                    {
                        Insert(strSql1.ToString(), parameter1);
                    }
                }

            }
        }

        /// <summary>
        /// Reads every INTELLECT row, including ID, which is not copied.
        /// </summary>
        private DataSet getIntellect()
        {
            string sql = "select ID,TITLE,CORPID,CREATEDATE,CHECKUP,USERID,KEYWORD,CHECKIDEA,SORTNO,PROTECT,REMARK,BATCHID,ValidityPeriod,EndValidityPeriod,BelongTo,APPLYarea from INTELLECT";
            return SelectInDataSet(sql);
        }
        /// <summary>
        /// Matches TITLE exactly in the new INTELLECT table.
        /// </summary>
        private bool existIntellect(string title)
        {
            return isExist("select Count(*) from [INTELLECT] where TITLE=@TITLE", title);
        }
        /// <summary>
        /// 获取空间数据库专利详细记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DataSet getPatentImg(int id)
        {
            // The old patent id is appended to the SQL as an integer. The result is never null,
            // and an id with no images yields an empty table.
            string strSql1 = "select ID,PATENTID,IMAGE from PATENTIMG where PATENTID=" + id;

            return SelectInDataSet(strSql1);
        }
    }
}
