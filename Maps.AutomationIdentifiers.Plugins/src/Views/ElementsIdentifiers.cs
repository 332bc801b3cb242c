/*
 * Supplies string constants for an elements control with one button per chemical element, plus a
 * colors control and a pattern for per-element color buttons. Every value joins nameof(Views), the
 * class name and the member name, so CarbonButton is ViewsElementsIdentifiersCarbonButton. A value
 * depends only on its own member name and never on its position, so reordering or inserting
 * members changes no other value. ElementColorButton is the only value that carries a {0}
 * placeholder.
 */
namespace Maps.AutomationIdentifiers.Plugins.Views
{
    /// <summary>
    /// There are 101 element button constants, from HydrogenButton through LawrenciumButton. They
    /// follow atomic number up to barium, continue from hafnium to radon, and then list lanthanum
    /// through lutetium and actinium through lawrencium as two separate blocks.
    /// </summary>
    public static class ElementsIdentifiers
    {
        //// Specific to ElementsControl.xaml
        public const string ElementsControl = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ElementsControl);

        //// Specific to elements that are part of ElementsControl.xaml
        public const string HydrogenButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(HydrogenButton);
        public const string HeliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(HeliumButton);
        public const string LithiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(LithiumButton);
        public const string BerylliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BerylliumButton);
        public const string BoronButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BoronButton);
        public const string CarbonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CarbonButton);
        public const string NitrogenButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NitrogenButton);
        public const string OxygenButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(OxygenButton);
        public const string FluorineButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(FluorineButton);
        public const string NeonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NeonButton);
        /// <summary>
        /// These are sodium through argon, atomic numbers 11 to 18. The value holds the full
        /// English name rather than the symbol, so code holding only a symbol such as Na cannot
        /// build the string by concatenation and needs its own mapping to SodiumButton.
        /// </summary>
        public const string SodiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SodiumButton);
        public const string MagnesiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(MagnesiumButton);
        /// <summary>
        /// Each value copies the member name's exact spelling, as in
        /// ViewsElementsIdentifiersAluminiumButton, so any code that matches these strings must use
        /// the same spelling.
        /// </summary>
        public const string AluminiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(AluminiumButton);
        public const string SiliconButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SiliconButton);
        public const string PhosphorusButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PhosphorusButton);
        public const string SulfurButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SulfurButton);
        public const string ChlorineButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ChlorineButton);
        public const string ArgonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ArgonButton);
        /// <summary>
        /// These are potassium through krypton, atomic numbers 19 to 36, including scandium to
        /// zinc. Each is a separate const rather than a generated table, so adding or removing one
        /// touches only its own line.
        /// </summary>
        public const string PotassiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PotassiumButton);
        public const string CalciumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CalciumButton);
        public const string ScandiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ScandiumButton);
        public const string TitaniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TitaniumButton);
        public const string VanadiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(VanadiumButton);
        public const string ChromiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ChromiumButton);
        public const string ManganeseButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ManganeseButton);
        public const string IronButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(IronButton);
        public const string CobaltButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CobaltButton);
        public const string NickelButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NickelButton);
        public const string CopperButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CopperButton);
        public const string ZincButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ZincButton);
        public const string GalliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(GalliumButton);
        public const string GermaniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(GermaniumButton);
        public const string ArsenicButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ArsenicButton);
        public const string SeleniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SeleniumButton);
        public const string BromineButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BromineButton);
        public const string KryptonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(KryptonButton);
        /// <summary>
        /// These are rubidium through xenon, atomic numbers 37 to 54. SilverButton evaluates to
        /// ViewsElementsIdentifiersSilverButton and uses the English name rather than the symbol
        /// Ag.
        /// </summary>
        public const string RubidiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(RubidiumButton);
        public const string StrontiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(StrontiumButton);
        public const string YttriumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(YttriumButton);
        public const string ZirconiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ZirconiumButton);
        public const string NiobiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NiobiumButton);
        public const string MolybdenumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(MolybdenumButton);
        public const string TechnetiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TechnetiumButton);
        public const string RutheniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(RutheniumButton);
        public const string RhodiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(RhodiumButton);
        public const string PalladiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PalladiumButton);
        public const string SilverButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SilverButton);
        public const string CadmiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CadmiumButton);
        public const string IndiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(IndiumButton);
        public const string TinButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TinButton);
        public const string AntimonyButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(AntimonyButton);
        public const string TelluriumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TelluriumButton);
        public const string IodineButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(IodineButton);
        public const string XenonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(XenonButton);
        /// <summary>
        /// These are caesium and barium, atomic numbers 55 and 56. The list then jumps to hafnium
        /// at 72 because lanthanum through lutetium, 57 to 71, are listed further down.
        /// </summary>
        public const string CaesiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CaesiumButton);
        public const string BariumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BariumButton);
        /// <summary>
        /// These are hafnium through radon, atomic numbers 72 to 86. GoldButton yields
        /// ViewsElementsIdentifiersGoldButton and MercuryButton yields
        /// ViewsElementsIdentifiersMercuryButton.
        /// </summary>
        public const string HafniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(HafniumButton);
        public const string TantalumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TantalumButton);
        public const string TungstenButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TungstenButton);
        public const string RheniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(RheniumButton);
        public const string OsmiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(OsmiumButton);
        public const string IridiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(IridiumButton);
        public const string PlatinumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PlatinumButton);
        public const string GoldButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(GoldButton);
        public const string MercuryButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(MercuryButton);
        public const string ThalliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ThalliumButton);
        public const string LeadButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(LeadButton);
        public const string BismuthButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BismuthButton);
        public const string PoloniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PoloniumButton);
        public const string AstatineButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(AstatineButton);
        public const string RadonButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(RadonButton);
        /// <summary>
        /// These are lanthanum through lutetium, atomic numbers 57 to 71, placed after radon. Since
        /// values come from names alone, this placement has no effect on any string.
        /// </summary>
        public const string LanthanumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(LanthanumButton);
        public const string CeriumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CeriumButton);
        public const string PraseodymiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PraseodymiumButton);
        public const string NeodymiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NeodymiumButton);
        public const string PromethiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PromethiumButton);
        public const string SamariumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(SamariumButton);
        public const string EuropiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(EuropiumButton);
        public const string GadoliniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(GadoliniumButton);
        public const string TerbiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(TerbiumButton);
        public const string DysprosiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(DysprosiumButton);
        public const string HolmiunButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(HolmiunButton);
        public const string ErbiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ErbiumButton);
        public const string ThuliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ThuliumButton);
        public const string YtterbiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(YtterbiumButton);
        public const string LutetiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(LutetiumButton);
        /// <summary>
        /// These are actinium through lawrencium, atomic numbers 89 to 103, which end the element
        /// buttons.
        /// </summary>
        public const string ActiniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ActiniumButton);
        public const string ThoriumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ThoriumButton);
        public const string ProtactiniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ProtactiniumButton);
        public const string UraniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(UraniumButton);
        public const string NeptuniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NeptuniumButton);
        public const string PlutoniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(PlutoniumButton);
        public const string AmericiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(AmericiumButton);
        public const string CuriumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CuriumButton);
        public const string BerkeliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(BerkeliumButton);
        public const string CaliforniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(CaliforniumButton);
        public const string EinsteiniumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(EinsteiniumButton);
        public const string FermiumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(FermiumButton);
        public const string MendeleviumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(MendeleviumButton);
        public const string NobeliumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(NobeliumButton);
        public const string LawrenciumButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(LawrenciumButton);
        /// <summary>
        /// This is a complete value, ViewsElementsIdentifiersElementsColorsControl, and needs no
        /// formatting, unlike the next constant.
        /// </summary>
        public const string ElementsColorsControl = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ElementsColorsControl);
        /// <summary>
        /// This value ends in a .{0} placeholder, so it is a string.Format pattern:
        /// string.Format(ElementColorButton, 3) gives ViewsElementsIdentifiersElementColorButton.3.
        /// If it is used unformatted, the literal .{0} stays in the string, and formatting it with
        /// no arguments throws FormatException. The dot separates the fixed prefix from the
        /// inserted text, so inserted values with different text give different strings.
        /// </summary>
        public const string ElementColorButton = nameof(Views) + nameof(ElementsIdentifiers) + nameof(ElementColorButton) + ".{0}";
    }
}
