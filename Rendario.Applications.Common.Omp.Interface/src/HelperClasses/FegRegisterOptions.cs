namespace Rendario.Applications.Common.Omp.Interface.HelperClasses
{
    /// <summary>
    /// Which parts of the column a FEG register stores and restores.
    /// </summary>
    public class FegRegisterOptions
    {
        public bool FegSettings { get; set; }
        public bool Monochromator { get; set; }
        public bool Mode { get; set; }
        public bool Condenser { get; set; }
        public bool Magnification { get; set; }
        public bool DirectAlignments { get; set; }
        public bool Stigmators { get; set; }
        public bool C1Aperture { get; set; }
        public bool C3Aperture { get; set; }
        public bool ObjAperture { get; set; }
        public bool SaAperture { get; set; }
        public bool CondenserStigmator { get; set; }

        private bool[] Values => new[] { FegSettings, Monochromator, Mode, Condenser, Magnification, DirectAlignments, Stigmators, C1Aperture, C3Aperture, ObjAperture, SaAperture, CondenserStigmator };

        public override bool Equals(object obj) =>
            obj is FegRegisterOptions other && System.Linq.Enumerable.SequenceEqual(Values, other.Values);

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (var value in Values) hash = (hash << 1) | (value ? 1 : 0);
            return hash;
        }
    }

    /// <summary>
    /// Base of the helper that turns instrument state into image metadata.
    /// </summary>
    public abstract class MetadataConverterHelperBase : Rendario.Applications.Common.Omp.Interface.VibrationManagement.IMetadataConverterHelper
    {
        protected MetadataConverterHelperBase(IInstrument instrument, IConfigHelper configHelper)
        {
            Instrument = instrument;
            ConfigHelper = configHelper;
        }

        protected IInstrument Instrument { get; }

        protected IConfigHelper ConfigHelper { get; }

        /// <summary>
        /// Adds the instrument values the metadata does not hold yet: the high tension of the
        /// source when the instrument has one.
        /// </summary>
        public virtual void AddMissingParameters(Rendario.Common.gen.Metadata.MetadataQuantified metadata)
        {
            var source = Instrument?.Column?.Source;
            if (source != null && !metadata.Contains("HighTension"))
                metadata.Set("HighTension", source.HighVoltage, "V");
        }
    }
}
