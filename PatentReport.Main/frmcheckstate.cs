using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.IO;

using PatentReport.Main.controls;
using PatentReport.Model;
using PatentReport.BLL;
using PatentReport.Utility;
using Patents = PatentReport.Model.Patents;
using Laws = PatentReport.Model.Laws;
using Softwares = PatentReport.Model.Softwares;
using Trademarks = PatentReport.Model.Trademarks;
using IntroPatents = PatentReport.Model.IntroPatents;

namespace PatentReport.Main
{
    public partial class frmcheckstate : System.Windows.Forms.Form
    {
        private ucProcessbar progressBar1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Condition text appended straight after the word "where" in each SELECT, with no space
        /// added, so it must begin with whitespace.
        /// </summary>
        private string strSql = "";
        private System.ComponentModel.BackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Picks the check DoWork runs: 1 to 4 as listed on the constructor. Any other value,
        /// including the 0 left by the parameterless constructor, runs nothing and ends in the
        /// plain pass message.
        /// </summary>
        int ptype = 0;
        /// <summary>
        /// One log file per program folder. It is deleted at the start of every run and created by
        /// the first WriteLog call, so its existence after a run means at least one record failed.
        /// </summary>
        string checkExportLog = Application.StartupPath + "\\checklog.txt";
        /// <summary>
        /// Builds only the controls. No worker is created here, so this form shows the bar and
        /// checks nothing.
        /// </summary>
        public frmcheckstate()
        {
            InitializeComponent();
        }

        /// <param name="_ptype">1、自主专利，2、引进专利，3、商标，4、软著</param>
        public frmcheckstate(string _strSql, int _ptype)
        {
            InitializeComponent();

            this.strSql = _strSql;
            this.ptype = _ptype;

            // Created only by this constructor; the form's whole lifetime is one run of this
            // worker.
            m_BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            m_BackgroundWorker.WorkerReportsProgress = true;
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            //添加DotWork事件处理句柄
            m_BackgroundWorker.DoWork += new DoWorkEventHandler(DoWork);
            //添加ProgessChanged事件处理句柄
            m_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(UpdateProgress);
            //添加RunWorkerCompleted事件处理句柄
            m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CompletedWork);

            // The check starts when the form loads: its progress updates need the window handle.
            this.Load += delegate { m_BackgroundWorker.RunWorkerAsync(this); };
        }

        /// <summary>
        /// Runs on the worker thread. The check methods reach the progress bar only through
        /// BeginInvoke, which is why they must not set it directly.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // A log left by an earlier run would otherwise make CompletedWork report failure even
            // if every record passes now.
            if (File.Exists(checkExportLog))
            {
                File.Delete(checkExportLog);
            }

            switch (ptype)
            {
                case 1:
                    checkstate_patent(strSql); break;
                case 2:
                    checkstate_intropatent(strSql); break;
                case 3:
                    checkstate_trademarks(strSql); break;
                case 4:
                    checkstate_softwares(strSql); break;
            }
        }

        //更新进度条
        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            //进度条赋值
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. On an error or cancellation only a message
        /// box is shown and the form stays open.
        /// </summary>
        private void CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Error");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("Canceled");
            }
            else
            {
                // The verdict comes from the file, not from a result value: DoWork sets no
                // e.Result.
                if (System.IO.File.Exists(checkExportLog))
                {
                    MessageBox.Show("审核不通过，请查看问题并修改！");
                    this.Text = "审核不通过，请查看问题并修改";
                    // Closed first: where no program opens .txt files (Mono without xdg-open),
                    // Process.Start throws and the form would stay open.
                    Close();
                    Process.Start(checkExportLog);
                }
                else
                {
                    if (ptype == 1)
                    {
                        MessageBox.Show("审核通过，批量审核仅审核2017年之后数据。");
                        this.Text = "审核通过，批量审核仅审核2017年之后数据。";
                    }
                    else
                    {
                        MessageBox.Show("审核通过！");
                        this.Text = "审核通过";
                    }
                    Close();
                }
            }
        }

        #region 批量审核软著
        public void checkstate_softwares(string strSql)
        {
            BLLFactory factory = new BLLFactory();
            IList<Softwares> list = factory.SoftwaresBll.SelectIn("select * from softwares where" + strSql);
            if (list == null)
            {
                return;
            }
            // BeginInvoke calls on one control run in the order they were posted, so Maximum is
            // set before any of the increments queued in the loop below. With no rows Maximum is 0
            // and the loop does nothing.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                progressBar1.Maximum = list.Count;
            })); //更新进度条 
            foreach (Softwares model in list)
            {
                try
                {
                    List<ErrorList> lError = valid.software(model);
                    if (lError.Count > 0)
                    {
                        // A header line naming the record goes first so that the error lines after
                        // it can be traced back to the record in the shared log.
                        WriteLog(checkExportLog, "类型：软件著作权；登记号：" + model.SOFTWARENO);
                        foreach (ErrorList error in lError)
                        {
                            WriteLog(checkExportLog, error.err);
                        }
                        // 2 marks a failed record and 1 a passed one. The GUID goes between
                        // braces, the literal form these statements use.
                        factory.SoftwaresBll.Update("update [Softwares] set CHECKSTATE=2 where pguid={" + model.PGUID.ToString() + "}");
                    }
                    else
                    {

                        factory.SoftwaresBll.Update("update [Softwares] set CHECKSTATE=1 where pguid={" + model.PGUID.ToString() + "}");
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
                finally
                {
                    // In finally, so rows that threw still count: after n rows the bar reaches n,
                    // matching the Maximum of list.Count.
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { progressBar1.Value = progressBar1.Value + 1; }));
                }
            }
        }
        #endregion

        #region 批量审核商标
        /// <summary>
        /// Same flow as the software check, with valid.trademark and the registration number in the
        /// log header.
        /// </summary>
        public void checkstate_trademarks(string strSql)
        {
            BLLFactory factory = new BLLFactory();
            IList<Trademarks> list = factory.TrademarksBll.SelectIn("select * from trademarks where" + strSql);
            if (list == null)
            {
                return;
            }
            this.BeginInvoke(new MethodInvoker(delegate
            {
                progressBar1.Maximum = list.Count;
            })); //更新进度条 
            foreach (Trademarks model in list)
            {
                try
                {
                    List<ErrorList> lError = valid.trademark(model);
                    if (lError.Count > 0)
                    {
                        WriteLog(checkExportLog, "类型：商标；注册号：" + model.TRADEMARKNO);
                        foreach (ErrorList error in lError)
                        {
                            WriteLog(checkExportLog, error.err);
                        }

                        factory.TrademarksBll.Update("update [Trademarks] set CHECKSTATE=2 where pguid={" + model.PGUID.ToString() + "}");
                    }
                    else
                    {
                        factory.TrademarksBll.Update("update [Trademarks] set CHECKSTATE=1 where pguid={" + model.PGUID.ToString() + "}");
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
                finally
                {
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { progressBar1.Value = progressBar1.Value + 1; }));
                }
            }
        }
        #endregion

        #region 批量审核引进专利
        /// <summary>
        /// Same flow for introduced patents: valid.intropatent decides, and the log header carries
        /// the patent number.
        /// </summary>
        public void checkstate_intropatent(string strSql)
        {
            BLLFactory factory = new BLLFactory();
            IList<IntroPatents> list = factory.IntroPatentsBll.SelectIn("select * from intropatents where" + strSql);
            if (list == null)
            {
                return;
            }
            this.BeginInvoke(new MethodInvoker(delegate
            {
                progressBar1.Maximum = list.Count;
            })); //更新进度条 
            foreach (IntroPatents model in list)
            {
                try
                {
                    List<ErrorList> lError = valid.intropatent(model);
                    if (lError.Count > 0)
                    {
                        WriteLog(checkExportLog, "类型：引进专利；专利号：" + model.PATENTNO);
                        foreach (ErrorList error in lError)
                        {
                            WriteLog(checkExportLog, error.err);
                        }
                        factory.SoftwaresBll.Update("update [Intropatents] set CHECKSTATE=2 where pguid={" + model.PGUID.ToString() + "}");
                    }
                    else
                    {
                        factory.SoftwaresBll.Update("update [Intropatents] set CHECKSTATE=1 where pguid={" + model.PGUID.ToString() + "}");
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
                finally
                {
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { progressBar1.Value = progressBar1.Value + 1; }));
                }
            }
        }
        #endregion

        #region 批量审核自主专利
        /// <summary>
        /// Runs in two passes. The first corrects each row's data in the database without advancing
        /// the bar; the second reloads the rows, checks them and marks CHECKSTATE, advancing the
        /// bar once per row.
        /// </summary>
        public void checkstate_patent(string strSql)
        {
            BLLFactory factory = new BLLFactory();
            IList<Patents> list = factory.PatentsBll.SelectIn("select * from patents where" + strSql);
            if (list == null)
            {
                return;
            }
            this.BeginInvoke(new MethodInvoker(delegate
            {
                progressBar1.Maximum = list.Count;
            })); //更新进度条 

            // Level and background are corrected first when the AutoLevel setting is on; then
            // dates and legal status are filled in from the law records.
            foreach (Patents model in list)
            {
                if (pub.AutoLevel)
                { CheckUpdatePatentLevel(model); }
                CheckUpdatePatent(model);
            }
            // Reloaded because CheckUpdatePatent writes legal status and dates to the database
            // without updating every field of the in-memory models, and the check below must see
            // the corrected values.
            list = factory.PatentsBll.SelectIn("select * from patents where" + strSql);
            if (list == null)
            {
                return;
            }
            foreach (Patents model in list)
            {
                try
                {
                    List<ErrorList> lError = valid.patent(model);
                    if (lError.Count > 0)
                    {
                        // Appended after the real errors, so each failed patent's block in the log
                        // ends with a dashed line; only this check adds one.
                        lError.Add(new ErrorList { err = "-----------------------------------------------------------------------------------" });
                        WriteLog(checkExportLog, "类型：自主专利；专利号：" + model.PATENTNO);
                        foreach (ErrorList error in lError)
                        {
                            WriteLog(checkExportLog, error.err);
                        }
                        factory.PatentsBll.Update("update [Patents] set CHECKSTATE=2 where pguid={" + model.PGUID.ToString() + "}");
                    }
                    else
                    {
                        factory.PatentsBll.Update("update [Patents] set CHECKSTATE=1 where pguid={" + model.PGUID.ToString() + "}");
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { progressBar1.Value = progressBar1.Value + 1; }));
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets plevel to 1 when APPLYTYPE equals "10030002"; for any other type it sets plevel to
        /// 3 and fills PROJECTDEPARTMENT.
        /// </summary>
        private void CheckUpdatePatentLevel(Patents model)
        {
            BLLFactory factory = new BLLFactory();
            if (model.APPLYTYPE == "10030002")
            {
                factory.PatentsBll.Update("update patents set plevel=1 where pguid={" + model.PGUID.ToString() + "}");
            }
            else
            {
                factory.PatentsBll.Update("update patents set plevel=3,PROJECTDEPARTMENT='国防科工局' where pguid={" + model.PGUID.ToString() + "}");
            }

            // An empty PROJECTBACKGROUND is filled from oldBACKGROUND, but only when oldBACKGROUND
            // is non-zero.
            if (String.IsNullOrEmpty(model.PROJECTBACKGROUND))
            {
                if (model.oldBACKGROUND != 0)
                {
                    ArrayList alBackGround = new ArrayList();
                    alBackGround.AddRange(new int[] { 10052001, 10052002, 10052003, 10052004, 10052005, 10052006, 10052007, 10052008, 10052025, 10052026, 10052027, 10052028 });

                    if (alBackGround.Contains(model.oldBACKGROUND))
                    {
                        factory.PatentsBll.Update("update patents set PROJECTBACKGROUND='" + model.oldBACKGROUND + "' where pguid={" + model.PGUID + "}");
                    }
                    else
                    {
                        factory.PatentsBll.Update("update patents set PROJECTBACKGROUND='" + model.oldBACKGROUND + "' where pguid={" + model.PGUID + "}");
                    }
                }
            }
        }

        /// <summary>
        /// Fills the patent's apply, grant and end dates from its law records where they are unset,
        /// then derives the legal status from the most advanced date present, and may clear
        /// statename.
        /// </summary>
        private void CheckUpdatePatent(Patents model)
        {
            BLLFactory factory = new BLLFactory();
            // Ordered by status, highest first. The loop fills each date only while it is still
            // unset, so for each date kind the first matching record in this order wins.
            IList<Laws> list = factory.LawsBll.SelectIn("select  * from laws where pguid={" + model.PGUID + "} order by lawstatus desc");
            if (list != null)
            {
                foreach (var law in list)
                {
                    switch (law.LAWSTATUS)
                    {
                        case 10080001://申请
                            // A year of 1899 is treated as an unset date throughout this method.
                            if (model.APPLYDATE.Year == 1899)
                            {
                                factory.PatentsBll.Update("update patents set applydate=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                                // The model is updated as well, so a later record of the same kind
                                // sees the date as set and does not overwrite it, and the status
                                // step below sees the new date.
                                model.APPLYDATE = law.CHANGEDATE;
                            }
                            break;
                        case 10080002://授权
                            if (model.ACCREDITDATE.Year == 1899)
                            {
                                factory.PatentsBll.Update("update patents set ACCREDITDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                                model.ACCREDITDATE = law.CHANGEDATE;
                            }
                            break;
                        // These three statuses all feed the single ENDDATE field.
                        case 10080003://无效
                        case 10080004://终止
                        case 10080005://届满
                            if (model.ENDDATE.Year == 1899)
                            {
                                factory.PatentsBll.Update("update patents set ENDDATE=#" + law.CHANGEDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                                model.ENDDATE = law.CHANGEDATE;
                            }
                            break;
                    }
                }
            }

            // Precedence is end date, then grant date, then apply date. For example, status 0 with
            // an apply date of 2018-03-01 and no grant or end date becomes 10080001 with legaldate
            // 2018-03-01.
            if (model.ENDDATE.Year != 1899)
            {
                // A status already among the three end statuses is kept; any other is replaced by
                // 10080003 dated at ENDDATE.
                if (model.LEGALSTATUS == 10080003 || model.LEGALSTATUS == 10080004 || model.LEGALSTATUS == 10080005)
                {
                }
                else
                {
                    factory.PatentsBll.Update("update patents set legalstatus= " + 10080003 + " ,legaldate=#" + model.ENDDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                }
            }
            else if (model.ACCREDITDATE.Year != 1899)
            {
                // Only an apply-stage or empty status is raised to granted; statuses that are
                // already further along are left unchanged.
                if (model.LEGALSTATUS == 10080001 || model.LEGALSTATUS == 0)
                {
                    factory.PatentsBll.Update("update patents set legalstatus= " + 10080002 + " ,legaldate=#" + model.ACCREDITDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                }
            }
            else if (model.APPLYDATE.Year != 1899)
            {
                if (model.LEGALSTATUS == 0)
                {
                    factory.PatentsBll.Update("update patents set legalstatus= " + 10080001 + " ,legaldate=#" + model.APPLYDATE.ToString("yyyy-MM-dd") + "# where pguid={" + model.PGUID + "}");
                }
            }

            // statename is cleared only when oldBACKGROUND is non-zero, APPLYTYPE is not
            // "10030003" and statename is "0701".
            if (model.oldBACKGROUND != 0)
            {
                if (model.APPLYTYPE != "10030003" && model.STATENAME == "0701")
                {
                    factory.PatentsBll.Update("update patents set statename='' where pguid={" + model.PGUID + "}");
                }
            }
        }

        /// <summary>
        /// With the form's own background white and white as the transparency key, the form's
        /// background shows through, leaving the light-blue progress bar visible.
        /// </summary>
        private void frmcheckstate_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            this.TransparencyKey = System.Drawing.Color.White;
        }

        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="file"></param>
        /// <param name="str"></param>
        private void WriteLog(string file, string str)
        {
            // Opened in append mode for each line, so every entry of a run builds up in one UTF-8
            // file, which is created on the first call.
            using (StreamWriter sw = new StreamWriter(file, true, Encoding.UTF8))
            {
                sw.WriteLine(str);
                sw.Close();
                sw.Dispose();
            }
        }
    }
}
