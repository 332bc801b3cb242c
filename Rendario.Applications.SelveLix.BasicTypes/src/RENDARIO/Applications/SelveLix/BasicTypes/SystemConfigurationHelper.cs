/*
 * Removes duplicate system configurations using SystemConfiguration.Equals, keeping the first of
 * each equal group in source order. Each item is checked against every kept item, so the cost
 * grows with the square of the count.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public static class SystemConfigurationHelper
    {
        public static List<SystemConfiguration> Distinct(this IEnumerable<SystemConfiguration> source)
        {
            var result = new List<SystemConfiguration>();
            foreach (var systemConf in source)
            {
                if (!result.Any(x => x.Equals(systemConf)))
                {
                    result.Add(systemConf);
                }
            }
            return result;
        }
    }
}
