/*
 * Holds one organization record: legal and unit codes, full and short names, a department, an int
 * UNITORDER, a higher unit, province, city and county, the patent-department fields, and the
 * USERID. Every property is a bare field accessor, so nothing normalizes codes, trims names or
 * checks that the location fields agree.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Organizationals 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Organizationals:BaseModel
    {
        public Organizationals()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// LEGALCODE has the same name and string type as LEGALCODE on Patents and Trademarks and
        /// legalcode on Reports, so those values can be compared directly as text; the casing of
        /// that comparison is up to the caller.
        /// </summary>
        private string _legalcode;
        private string _unitcode;
        private string _unitfullname;
        private string _unitshortname;
        private string _department;
        /// <summary>
        /// UNITORDER defaults to 0, so records never given an order all share that value and tie in
        /// any sort on it.
        /// </summary>
        private int _unitorder;
        /// <summary>
        /// HIGHTERUNIT, like PLEGALCODE, is free text with no reference check against other
        /// records.
        /// </summary>
        private string _highterunit;
        private string _province;
        private string _city;
        private string _county;
        private string _patentdepartment;
        private string _patentdepartmentperson;
        private int _userid;
        /// <summary>
        /// PLEGALCODE's field and property are declared ahead of the others, and its accessor lists
        /// get before set; neither order changes behavior.
        /// </summary>
        private string _plegalcode;

        public string PLEGALCODE
        {
            get { return _plegalcode; }
            set { _plegalcode = value; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 机构标识
        /// </summary>
        public string LEGALCODE
        {
            set { _legalcode = value; }
            get { return _legalcode; }
        }
        public string UNITCODE
        {
            set { _unitcode = value; }
            get { return _unitcode; }
        }
        public string UNITFULLNAME
        {
            set { _unitfullname = value; }
            get { return _unitfullname; }
        }
        public string UNITSHORTNAME
        {
            set { _unitshortname = value; }
            get { return _unitshortname; }
        }
        public string DEPARTMENT
        {
            set { _department = value; }
            get { return _department; }
        }
        public int UNITORDER
        {
            set { _unitorder = value; }
            get { return _unitorder; }
        }
        public string HIGHTERUNIT
        {
            set { _highterunit = value; }
            get { return _highterunit; }
        }
        public string PROVINCE
        {
            set { _province = value; }
            get { return _province; }
        }
        /// <summary>
        /// 市
        /// </summary>
        public string CITY
        {
            set { _city = value; }
            get { return _city; }
        }
        public string COUNTY
        {
            set { _county = value; }
            get { return _county; }
        }
        public string PATENTDEPARTMENT
        {
            set { _patentdepartment = value; }
            get { return _patentdepartment; }
        }
        public string PATENTDEPARTMENTPERSON
        {
            set { _patentdepartmentperson = value; }
            get { return _patentdepartmentperson; }
        }
        public int USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        #endregion Model

    }
}
