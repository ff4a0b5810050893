using Microsoft.Phone.Controls;

namespace FrenchKiss
{
    /// <summary>
    /// The about panel on a page of its own, opened from the main page's application bar.
    /// </summary>
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
    }
}
