/*
 * Binds the generic business layer to the ClassifyVersion table and throws NullReferenceException
 * at construction when the created data-access object lacks IClassifyVersion.
 */
using PatentReport.IDAL;
using System;

namespace PatentReport.BLL
{
    public class ClassifyVersion : BaseBLL<Model.ClassifyVersion>
    {
        private const string _Type = "ClassifyVersion";
        private IClassifyVersion _Dal;
        public ClassifyVersion() : base(_Type)
        {
            _Dal = Dal as IClassifyVersion;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }
    }
}
