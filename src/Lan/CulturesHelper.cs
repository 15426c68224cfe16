using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace Updater.Lan
{
    /// <summary>
    /// The program's one-time culture setup. It must be made before any element exists.
    /// </summary>
    public class CulturesHelper
    {
        public CulturesHelper()
        {
            // Elements format dates and numbers in the user's culture instead of en-US.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }
    }
}
