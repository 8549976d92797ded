/*
 * Ties the Classify model to the shared base logic and throws during construction, with the type
 * key as message, unless Dal implements IClassify.
 */
using System;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// ClassifyBLL
	/// </summary>
	public class Classify : BaseBLL<PatentReport.Model.Classify>
	{
        private const string _Type = "Classify";
        private IClassify _Dal;

		public Classify()
            : base(_Type)
		{
            _Dal = Dal as IClassify;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}
	}
}
