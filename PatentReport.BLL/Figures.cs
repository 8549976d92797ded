/*
 * Ties the Figures model to the shared base logic and throws during construction, with the type
 * key as message, unless Dal implements IFigures.
 */
using System;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// FiguresBLL
	/// </summary>
	public class Figures : BaseBLL<PatentReport.Model.Figures>
	{
        private const string _Type = "Figures";
        private IFigures _Dal;

        public Figures()
            : base(_Type)
		{
            _Dal = Dal as IFigures;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}
	}
}
