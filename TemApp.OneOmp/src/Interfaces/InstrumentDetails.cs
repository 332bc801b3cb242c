/*
 * Describes an instrument by id, description and supported versions, which default to an empty
 * array.
 */
using System;

namespace TemApp.OneOmp.Interfaces
{
    public sealed class InstrumentDetails
    {
        public string Id { get; set; }

        public string Description { get; set; }

        public Version[] SupportedTemVersions { get; set; } = new Version[0];
    }
}
