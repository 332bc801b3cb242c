namespace Maps.Plugins.Interfaces.Controls
{
    public interface ILayerEditHeader
    {
        /// <summary>
        /// Text shown in the panel header.
        /// </summary>
        string Header{ get; }

        /// <summary>
        /// Returns how low or high the plugin's ui will be positioned, using the other plugins position as a reference
        /// 1 0 -1 specifies the position first(left)
        /// 2 specifies the second position, and so on
        /// -2 specifies the second last,
        /// -1 is the last
        /// This is approximative, there is no grantee that two plugins will not have the same position
        /// 
        /// 100 (OneHundred) indicates the first position that should contain only the TileLayer main control ui. 
        /// This position should only be chosen if a plugin does not have a tileLayerEditControl or if the user requests to
        /// display the plugins tile editing at this stage. Cannot be more than 100.
        /// 200(TwoHundred) indicates the first position that should contain only Image Layers.
        /// </summary>
        int RequestedPositionInUi { get; }
    }
}
