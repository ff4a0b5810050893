using System;
using System.IO;
using System.IO.IsolatedStorage;
using Phone;

namespace FrenchKiss.Tests
{
    /// <summary>
    /// Starts the stand-in phone on the app as a fresh install: nothing saved, no names held.
    /// Each phone holds a new App, as a new run of the app does.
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
            return Restart();
        }

        /// <summary>
        /// Starts the phone again on what the app saved, with the app's memory empty, as in a new
        /// process.
        /// </summary>
        internal static StandInPhone Restart()
        {
            DataManager.SetData("\t\tFalse");
            return new StandInPhone();
        }

        /// <summary>
        /// What the phone prints while the action runs, such as what it opens.
        /// </summary>
        internal static string Printed(Action action)
        {
            TextWriter before = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(before);
            }
            return output.ToString();
        }
    }
}
