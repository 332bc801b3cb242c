using System;

namespace TemApp.OneOmp.Interfaces
{
    /// <summary> Protection data structure shows causes and effects from protections from the side plane </summary>
    public sealed class Protection
    {
        public int Id { get; set; }

        public string Cause { get; set; }

        public string Effect { get; set; }

        /// <summary>
        /// Puts cause and effect on separate lines; a null part is joined as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Cause + Environment.NewLine + Effect;
        }
    }
}
