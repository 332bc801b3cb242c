namespace Maps.Plugins.Interfaces.Logging
{
    /// <summary>
    /// Objects that are part of a collection
    ///   - whose ToString or GetUserFriendlyName returns a value that is the same for multiple collections
    ///   where the content is not equal
    /// should implement this interface to allow for appropriate logging.
    /// </summary>
    public interface ICollectionItem
    {

        /// <summary>
        /// More detailed string of a collection item that distinguishes it from items in other collections
        /// The returned value is often not guid so same as unique what is used by programmer to compare distinct
        /// objects when needed as objects are handled by copy internally some places (primarily all nhibernate
        /// collections). If ToString of a potential ICollectioItem will return the same value later in time with 
        /// content changed this method should be implemented.
        ///
        /// In such cases returned string should return anything that helps distinguish it from the item it came from.
        /// </summary>
        /// <returns></returns>
        string GetUserFriendlyName();
    }
}
