/*
 * Binds the AdministrativeArea model to the shared base logic under the type key
 * "AdministrativeArea" and throws at construction unless the base's Dal implements
 * IAdministrativearea.
 */
using System;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// AdministrativeAreaBLL
	/// </summary>
	public class AdministrativeArea : BaseBLL<PatentReport.Model.AdministrativeArea>
	{
        private const string _Type = "AdministrativeArea";
        private IAdministrativearea _Dal;

		public AdministrativeArea()
            : base(_Type)
		{
            _Dal = Dal as IAdministrativearea;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}
	}
}
