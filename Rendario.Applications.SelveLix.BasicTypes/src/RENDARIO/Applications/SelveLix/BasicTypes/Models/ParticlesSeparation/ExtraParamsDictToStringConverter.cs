/*
 * Flattens a string-keyed dictionary into text, one "key : value" line per entry.
 */
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation
{
	public class ExtraParamsDictToStringConverter
	{
		public static string ConvertExtraParamsDictToString(Dictionary<string, object> extraParams)
		{
			String output = String.Empty;
			foreach (var extraParam in extraParams)
			{
				// Each entry ends with Environment.NewLine, so an empty dictionary yields an empty
				// string.
				output += extraParam.Key + " : " + extraParam.Value + Environment.NewLine;
			}
			return output;
		}
	}
}
