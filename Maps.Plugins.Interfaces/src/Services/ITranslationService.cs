namespace Maps.Plugins.Interfaces.Services;

/// <summary>
/// This service provides translation of current strings into the current
/// version of the language associated with the current locale.
/// </summary>
public interface ITranslationService
{
    /// <summary>
    /// This methods gets the translated version of the string identified
    /// by the given key.
    /// </summary>
    /// <param name="uid">The unique id of the string to be translated</param>
    /// <param name="args">Parameters that the string consumes in its format string.</param>
    string Translate(string uid, params object[] args);
}
