using System.IO.IsolatedStorage;
using Phone;

namespace FrenchKiss.Tests
{
    /// <summary>
    /// Starts the stand-in phone on the app as a fresh install: nothing saved, no names held.
    /// </summary>
    internal static class Phones
    {
        internal static StandInPhone Start()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            if (store.FileExists("myDataFile.txt"))
            {
                store.DeleteFile("myDataFile.txt");
            }
            DataManager.SetData("\t\tFalse");
            return new StandInPhone();
        }
    }
}
