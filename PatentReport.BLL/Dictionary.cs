/*
 * Ties the Dictionary model to the shared base logic and throws during construction, with the type
 * key as message, unless Dal implements IDictionary.
 */
using System;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// DictionaryBLL
	/// </summary>
	public class Dictionary : BaseBLL<PatentReport.Model.Dictionary>
	{
        private const string _Type = "Dictionary";
        private IDictionary _Dal;

        public Dictionary()
            : base(_Type)
		{
            _Dal = Dal as IDictionary;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}
	}
}
