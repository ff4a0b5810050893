using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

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

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
            SaveData();
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Writes the names and the result flag to the file that MainPage reads back.
        /// </summary>
        private void SaveData()
        {
            IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();
            IsolatedStorageFileStream fileStream = userStore.OpenFile("myDataFile.txt", FileMode.Create);
            StreamWriter writer = new StreamWriter(fileStream);
            writer.Write(DataManager.GetSerializedData());
            writer.Close();
            fileStream.Close();
        }
    }
}
