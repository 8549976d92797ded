/*
 * Business-layer class for Department rows: the constructor passes its type name to the base class
 * and throws at once unless the base's Dal implements IDepartment.
 */
using System;
using System.Data.OleDb;
using PatentReport.IDAL;
using PatentReport.Model;

namespace PatentReport.BLL
{
	/// <summary>
	/// Department
	/// </summary>
    public class Department : BaseBLL<PatentReport.Model.Department>
    {
        private const string _Type = "Department";
        private IDepartment _Dal = null;

        public Department()
            : base(_Type)
        {
            _Dal = Dal as IDepartment;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
        }
    }
}
