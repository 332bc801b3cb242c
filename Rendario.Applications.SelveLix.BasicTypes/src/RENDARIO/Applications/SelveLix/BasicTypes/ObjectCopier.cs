/*
 * Reflection helpers that read or copy instance properties by name, public and non-public alike.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public  static class ObjectCopier 
    {
        /// <summary>
        /// Properties are looked up on the runtime types of both objects, not on T and U. A
        /// property is copied when src has a getter and dest a setter of the same name, whatever
        /// their visibility. Values are assigned as returned, so reference-type values end up
        /// shared by both objects.
        /// </summary>
        public static void CopyAllPropertiesTo<T, U>(this T src, U dest)
            where U : T
        {
            var dstItems = dest.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).ToDictionary(p => p.Name, p => p);
            var srcProperties = src.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).ToList();
            foreach (var srcProp in srcProperties)
            {
                var srcMethod = srcProp.GetMethod;

                if (srcMethod == null)
                    continue;

                PropertyInfo dstProp;

                if (!dstItems.TryGetValue(srcProp.Name, out dstProp))
                    continue;

                var dstMethod = dstProp.SetMethod;

                if (dstMethod == null)
                    continue;

                dstMethod.Invoke(dest, new[] {srcMethod.Invoke(src, null)});
            }
        }

        /// <summary>
        /// Every readable instance property is called once, and the results are keyed by property
        /// name.
        /// </summary>
        public static Dictionary<string, object> GetObjectProperties(object o, bool silentlySwallowExceptionsOnProperties = false)
        {
            var propertyValues = new Dictionary<string, object>();
            var properties = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).ToList();
            foreach (var p in properties)
            {
                var method = p.GetMethod;

                if (method == null)
                    continue;
                    
                try
                {
                    var value = method.Invoke(o, null);
                    propertyValues[p.Name] = value;
                }
                catch
                {
                    // When swallowing, a property whose getter throws is left out of the
                    // dictionary; otherwise the exception propagates, wrapped by reflection in a
                    // TargetInvocationException.
                    if (silentlySwallowExceptionsOnProperties) continue;
                    throw;
                }
            }

            return propertyValues;
        }

        public static string CreateLogMessageFromProperties(Dictionary<string, object> properties)
        {
            var logMessage = new StringBuilder(1024);
            foreach (var keyValuePair in properties)
            {
                // Writes one line per entry, e.g. [Name]: value followed by CRLF; interpolation
                // turns a null value into empty text.
                logMessage.Append($"[{keyValuePair.Key}]: {keyValuePair.Value}\r\n");
            }
            return logMessage.ToString();
        }
    }
}
