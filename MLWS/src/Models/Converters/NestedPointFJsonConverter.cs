/*
 * Two Json.NET converters read coordinates into a nullable PointF and refuse to write, throwing
 * NotSupportedException. PointFJsonConverter starts on an array's opening token, reads two numbers
 * and consumes the closing token, so [1.5, 2.0] gives PointF(1.5f, 2.0f).
 * NestedPointFJsonConverter reads its two numbers with one extra token consumed before each and
 * one after the second. Either returns null when a coordinate token is JSON null, and each narrows
 * the doubles to float.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace MLWS.Models.Converters
{
    internal class NestedPointFJsonConverter : JsonConverter<PointF?>
    {        
        public override PointF? ReadJson(JsonReader reader, Type objectType, PointF? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // START_OBJECT e.g. point
            reader.Read();
            var faX = reader.ReadAsDouble();
            // START_OBJECT e.g. coordinates
            reader.Read();
            var faY = reader.ReadAsDouble();
            // END_OBJECT e.g. coordinates
            reader.Read();

            return faX != null && faY != null ? new PointF((float)faX, (float)faY) : null;
        }

        public override void WriteJson(JsonWriter writer, PointF? value, JsonSerializer serializer)
        { 
            throw new NotSupportedException();
        }
    }
    public class PointFJsonConverter : JsonConverter<PointF?>
    {
        public override void WriteJson(JsonWriter writer, PointF? value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override PointF? ReadJson(JsonReader reader, Type objectType, PointF? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // START_ARRAY e.g. coordinates
            var faX = reader.ReadAsDouble();
            var faY = reader.ReadAsDouble();
            // END_ARRAY e.g. coordinates
            reader.Read();

            return faX != null && faY != null ? new PointF((float)faX, (float)faY) : null;
        }
    }
}
