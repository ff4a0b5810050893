/*
 * Exposes one shared AppResources instance through an instance property, so XAML can bind to
 * localized strings through a LocalizedStrings object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FrenchKiss
{
    public class LocalizedStrings
    {
        public LocalizedStrings()
        {
        }

        private static FrenchKiss.AppResources localizedresources = new FrenchKiss.AppResources();

        public FrenchKiss.AppResources Localizedresources { get { return localizedresources; } }
    }
}
