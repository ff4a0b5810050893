using System.Windows;
using Microsoft.Phone.Controls;

namespace FrenchKiss
{
    public partial class App : Application
    {
        /// <summary>
        /// Loads the app's resources and its phone service, then makes the frame that the phone
        /// opens the first page in.
        /// </summary>
        public App()
        {
            InitializeComponent();
            RootVisual = new PhoneApplicationFrame();
        }
    }
}
