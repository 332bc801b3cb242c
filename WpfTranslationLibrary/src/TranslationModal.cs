using System.Windows;

namespace WpfTranslationLibrary
{
    /// <summary>
    /// A dialog window of the application: opens centred on its owner and is left out of the
    /// task bar.
    /// </summary>
    public class TranslationModal : Window
    {
        public TranslationModal()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
        }
    }
}
