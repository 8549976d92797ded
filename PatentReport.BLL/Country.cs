/*
 * Ties the Country model to the shared base logic and throws during construction, with the type
 * key as message, unless Dal implements ICountry.
 */
using System;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// CountryBLL
	/// </summary>
	public class Country : BaseBLL<PatentReport.Model.Country>
	{
        private const string _Type = "Country";
        private ICountry _Dal;

        public Country()
            : base(_Type)
		{
            _Dal = Dal as ICountry;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}
	}
}
