/*
 * Declares a wrapper exposing one quantified element.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
	public interface IQuantifiedElementWrapper
	{
		QuantifiedElement QuantifiedElement { get; }
	}
}
