using System;
using System.Collections.Generic;
using System.Linq;
using PatentReport.Model;
namespace PatentReport.Main
{
    public class valid
    {
        #region 专利
        /// <summary>
        /// Checks run in sequence and never return early, so one bad field can add more than one
        /// message; for example, an empty PATENTTYPE with APPLYTYPE "10030002" yields both the
        /// empty-type error and the invention-patent error below.
        /// </summary>
        public static List<ErrorList> patent(Patents model)
        {
            // Collects every failed rule in check order; this list is what the caller receives.
            List<ErrorList> e = new List<ErrorList>();
            if (string.IsNullOrEmpty(model.PATENTNAME))
            {
                e.Add(new ErrorList() { err = "专利名称不能为空" });
            }

            if (string.IsNullOrEmpty(model.APPLYTYPE))
            {
                e.Add(new ErrorList() { err = "申请类型不能为空" });
            }
            else
            {
                // The allowed-code check runs only when the field is non-empty, so a blank
                // application type produces just the "cannot be empty" message, never both.
                if (model.APPLYTYPE!="10030001" && model.APPLYTYPE != "10030002" && model.APPLYTYPE != "10030003")
                {
                    e.Add(new ErrorList() { err = "申请类型填写错误" });
                }
            }
            if (string.IsNullOrEmpty(model.PATENTTYPE))
            {
                e.Add(new ErrorList() { err = "专利类型不能为空" });
            }
            else
            {
                if (model.PATENTTYPE != "10040001" && model.PATENTTYPE != "10040002" && model.PATENTTYPE != "10040003")
                {
                    e.Add(new ErrorList() { err = "专利类型填写错误" });
                }
            }
            if (string.IsNullOrEmpty(model.PATENTNO))
            {
                e.Add(new ErrorList() { err = "专利号不能为空" });
            }

            // Applies only to code "10030003", which the message calls the international
            // application type; any other type leaves STATENAME optional.
            if (model.APPLYTYPE == "10030003" && string.IsNullOrEmpty(model.STATENAME))
            {
                e.Add(new ErrorList() { err = "申请类型为‘国际专利’时，国别组织不能为空" });
            }
            // Code "10030002" must pair with PATENTTYPE "10040001", as the message states; this
            // also fires when PATENTTYPE is empty or invalid, adding to the errors above.
            if (model.APPLYTYPE == "10030002" && model.PATENTTYPE != "10040001")
            {
                e.Add(new ErrorList() { err = "申请类别是国防专利，专利类别必须是发明专利" });
            }
            if (string.IsNullOrEmpty(model.APPLICANT))
            {
                e.Add(new ErrorList() { err = "申请(专利权)人不能为空" });
            }
            if (string.IsNullOrEmpty(model.INVENTOR))
            {
                e.Add(new ErrorList() { err = "发明人不能为空" });
            }
            // Year 1899 is the marker for an unset date, so any date in that year counts as
            // missing.
            if (model.APPLYDATE.Year==1899)
            {
                e.Add(new ErrorList() { err = "申请日不能为空" });
            }
            // The empty branch skips the classification checks when both the application date and
            // the grant date fall before the cutoff. An unset grant date (year 1899) is always
            // before it, so an old application with no grant date skips them. If either date is on
            // or after the cutoff, the else branch applies.
            if (model.APPLYDATE < Convert.ToDateTime("2017-01-01") && model.ACCREDITDATE < Convert.ToDateTime("2017-01-01"))
            {

            }
            else
            {
                if (string.IsNullOrEmpty(model.PROJECTBACKGROUND))
                {
                    e.Add(new ErrorList() { err = "项目背景不能为空" });
                }
                if (string.IsNullOrEmpty(model.APPTECHNOLOGY))
                {
                    e.Add(new ErrorList() { err = "应用技术领域（技术类）不能为空" });
                }
                else
                {
                    // Counting is done by splitting on commas, so "a,b,c" passes while "a,b,c,d"
                    // gives four items and fails. Empty pieces count too, so "a,b,c," also gives
                    // four.
                    string[] items = model.APPTECHNOLOGY.Split(',');
                    if(items.Length>3)
                    {
                        e.Add(new ErrorList() { err = "应用技术领域（技术类）最多选择三项" });
                    }
                }
                // The product classification may be empty. Only a filled value is limited to three
                // items and checked for the "910" code.
                if (string.IsNullOrEmpty(model.APPPRODUCT))
                {
                    
                }
                else
                {
                    string[] items = model.APPPRODUCT.Split(',');
                    if (items.Length >3)
                    {
                        e.Add(new ErrorList() { err = "应用技术领域（产品类）最多选择三项" });
                    }
                    // This is a substring test over the whole comma-separated string, not a
                    // comparison of each item, so any value containing "910" anywhere triggers the
                    // extra requirement.
                    if(model.APPPRODUCT.Contains("910"))
                    {
                        // The error is raised only when all three names are empty; filling any one
                        // of them satisfies the rule.
                        if (string.IsNullOrEmpty(model.PRODUCTNAME) && string.IsNullOrEmpty(model.APPCHILDCLASSNAME) && string.IsNullOrEmpty(model.COMPONENT))
                        {
                            e.Add(new ErrorList() { err = "应用技术领域（产品类）包含军用类则应用型号产品名称、应用分系统名称、元器件及材料名称至少填写一项" });
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(model.LEGALSTATUS.ToString()))
            {
                e.Add(new ErrorList() { err = "法律状态不能为空" });
            }
            else
            {
                // Each legal-status code requires a matching date. Status 10080002 needs
                // ACCREDITDATE, and 10080003, 10080004 and 10080005 need ENDDATE, each with its
                // own message. Any other status adds no date requirement.
                if (model.LEGALSTATUS==10080002)
                {
                    if (model.ACCREDITDATE.Year==1899)
                    {
                        e.Add(new ErrorList() { err = "当前法律状态为授权，授权日期不能为空" });
                    }
                }
                if (model.LEGALSTATUS == 10080003)
                {
                    if (model.ENDDATE.Year == 1899)
                    {
                        e.Add(new ErrorList() { err = "当前法律状态为终止，终止日期不能为空" });
                    }
                }
                if (model.LEGALSTATUS == 10080004)
                {
                    if (model.ENDDATE.Year == 1899)
                    {
                        e.Add(new ErrorList() { err = "当前法律状态为专利权终止，终止日期不能为空" });
                    }
                }
                if (model.LEGALSTATUS == 10080005)
                {
                    if (model.ENDDATE.Year == 1899)
                    {
                        e.Add(new ErrorList() { err = "当前法律状态为申请阶段失效，失效日期不能为空" });
                    }
                }
            }
            if (string.IsNullOrEmpty(model.LEGALDATE.ToString()))
            {
                e.Add(new ErrorList() { err = "法律变更日期不能为空" });
            }

            return e;
        }
        #endregion
        #region 引进专利
        /// <summary>
        /// Runs the same accumulate-and-return pattern as patent, but on IntroPatents, whose
        /// APPLYTYPE is compared as a number rather than a string.
        /// </summary>
        public static List<ErrorList> intropatent(IntroPatents model)
        {
            List<ErrorList> e = new List<ErrorList>();
            if (string.IsNullOrEmpty(model.PATENTNAME))
            {
                e.Add(new ErrorList() { err = "专利名称不能为空" });
            }
            if (string.IsNullOrEmpty(model.PATENTNO))
            {
                e.Add(new ErrorList() { err = "专利号不能为空" });
            }
            if (string.IsNullOrEmpty(model.PATENTTYPE.ToString()))
            {
                e.Add(new ErrorList() { err = "专利类别不能为空" });
            }
            if (string.IsNullOrEmpty(model.INTRODUCETYPE.ToString()))
            {
                e.Add(new ErrorList() { err = "引进类型不能为空" });
            }
            if (string.IsNullOrEmpty(model.APPLYTYPE.ToString()))
            {
                e.Add(new ErrorList() { err = "申请类型不能为空" });
            }
            // Only this application type requires a state name; for every other value, STATENAME
            // is not checked.
            if (model.APPLYTYPE == 10030002)
            {
                //专利申请为国防则引进国家不能为空
                if (string.IsNullOrEmpty(model.STATENAME))
                {
                    e.Add(new ErrorList() { err = "申请类型为国防专利，引进国家不能为空" });
                }
            }
            if (string.IsNullOrEmpty(model.APPLICANT))
            {
                e.Add(new ErrorList() { err = "申请（专利权）人不能为空" });
            }
            if (string.IsNullOrEmpty(model.APPLYDATE.ToString()))
            {
                e.Add(new ErrorList() { err = "申请日期不能为空" });
            }
            if (string.IsNullOrEmpty(model.LAWSTATUS.ToString()))
            {
                e.Add(new ErrorList() { err = "法律状态不能为空" });
            }
            if (string.IsNullOrEmpty(model.INTRODUCECOST.ToString()))
            {
                e.Add(new ErrorList() { err = "引进费用不能为空" });
            }
            if (string.IsNullOrEmpty(model.INTRODUCEDATE.ToString()))
            {
                e.Add(new ErrorList() { err = "引进日期不能为空" });
            }
            return e;
        }
        #endregion
        #region 商标
        /// <summary>
        /// Checks required trademark text fields and dates. Dates count as missing when their year
        /// is 1899.
        /// </summary>
        public static List<ErrorList> trademark(Trademarks model)
        {
            List<ErrorList> e = new List<ErrorList>();
            if (string.IsNullOrEmpty(model.TRADEMARKNAME))
            {
                e.Add(new ErrorList() { err = "商标名称不能为空" });
            }
            if (string.IsNullOrEmpty(model.TRADEMARKNO))
            {
                e.Add(new ErrorList() { err = "商标注册号不能为空" });
            }
            if (string.IsNullOrEmpty(model.APPLICANT))
            {
                e.Add(new ErrorList() { err = "申请人不能为空" });
            }
            if (string.IsNullOrEmpty(model.REGISTERUNIT))
            {
                e.Add(new ErrorList() { err = "商标注册单位不能为空" });
            }
            if (model.REGISTERDATE.Year==1899)
            {
                e.Add(new ErrorList() { err = "商标注册日期不能为空" });
            }
            if (model.VALIDITYPERIOD.Year == 1899)
            {
                e.Add(new ErrorList() { err = "有效期不能为空" });
            }
            // The famous-trademark date is required only when the flag equals exactly 1. Any other
            // flag value skips the date check even if the date is unset.
            if (model.FAMOUSTRADEMARK == 1)
            {
                if (model.FAMOUSTRADEMARKDATE.Year == 1899)
                {
                    e.Add(new ErrorList() { err = "著名商标注册日期不能为空" });
                }
            }
            // The well-known-trademark flag follows the same rule: only a flag of 1 makes its date
            // mandatory.
            if (model.WELLKNOWTRADEMARK == 1)
            {
                if (model.WELLKNOWTRADEMARKDATE.Year == 1899)
                {
                    e.Add(new ErrorList() { err = "驰名商标注册日期不能为空" });
                }
            }
            return e;
        }
        #endregion
        #region 软件
        public static List<ErrorList> software(Softwares model)
        {
            List<ErrorList> e = new List<ErrorList>();
            if (string.IsNullOrEmpty(model.SOFTWARENAME))
            {
                e.Add(new ErrorList() { err = "软件名称不能为空" });
            }
            if (string.IsNullOrEmpty(model.SOFTWARENO))
            {
                e.Add(new ErrorList() { err = "登记号不能为空" });
            }
            if (string.IsNullOrEmpty(model.COPYRIGHTOWNER))
            {
                e.Add(new ErrorList() { err = "著作权人不能为空" });
            }
            if (model.REGISTERDATE.Year == 1899)
            {
                e.Add(new ErrorList() { err = "登记日期不能为空" });
            }
            if (string.IsNullOrEmpty(model.REGISTERDEPART))
            {
                e.Add(new ErrorList() { err = "登记部门不能为空" });
            }
            if (string.IsNullOrEmpty(model.BACKGROUND))
            {
                e.Add(new ErrorList() { err = "项目背景不能为空" });
            }
            else
            {
                // Twelve listed background codes trigger the extra project-field requirement.
                // These are the eight consecutive codes ending in 001–008 and four ending in
                // 025–028. Any other non-empty code, for example one ending in 010, needs no
                // project details.
                if (model.BACKGROUND == "10052001" || model.BACKGROUND == "10052002" || model.BACKGROUND == "10052003" || model.BACKGROUND == "10052004" || model.BACKGROUND == "10052005" || model.BACKGROUND == "10052006" || model.BACKGROUND == "10052007" || model.BACKGROUND == "10052008"|| model.BACKGROUND == "10052025" || model.BACKGROUND == "10052026" || model.BACKGROUND == "10052027" || model.BACKGROUND == "10052028")
                {
                    // One missing field out of department, name or number is enough to fail, and
                    // the three are reported together as a single message rather than one per
                    // field.
                    if (string.IsNullOrEmpty(model.PROJECTDEPARTMENT) || string.IsNullOrEmpty(model.PROJECTNAME) || string.IsNullOrEmpty(model.PROJECTNO))
                    {
                        e.Add(new ErrorList() { err = "项目背景为国家科工局主要科研计划，则立项部门、项目编号、项目名称都不能为空" });
                    }
                }
            }
            // An empty list means the software record passed every check.
            return e;
        }
        #endregion
    }
}
