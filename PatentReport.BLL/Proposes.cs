/*
 * Ties the Proposes model to BaseBLL under the key "Proposes". Construction throws when the base
 * Dal does not implement IProposes.
 */
using System.Data.OleDb;

namespace PatentReport.BLL
{
    public class Proposes : BaseBLL<PatentReport.Model.Proposes>
    {
        private const string _Type = "Proposes";
        private PatentReport.IDAL.IProposes _Dal;
        public Proposes() : base(_Type)
        {
            _Dal = Dal as PatentReport.IDAL.IProposes;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }
    }
}
