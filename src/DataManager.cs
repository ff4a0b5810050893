/*
 * Holds the two first names the user entered and whether the result is on screen, all as static
 * state shared across the app, and turns the names into a compatibility score. Compute first asks
 * easterEgg for a preset score for certain name pairs. Only when none applies does it derive a
 * score from the letters of both names through a seeded random generator. Before summing, accented
 * letters are folded to plain ones using a table built in the static constructor.
 * GetSerializedData and SetData write and read the same three fields as one tab-separated string,
 * so the state can be saved and restored.
 */
using Microsoft.Phone.Shell;
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;

namespace FrenchKiss
{
    public class DataManager
    {
        /// <summary>
        /// Maps lowercase accented letters to their plain forms. Compute applies every entry before
        /// summing, so an accented name scores like its unaccented spelling.
        /// </summary>
        static Dictionary<string, string> replacements;

        /// <summary>
        /// The names start empty rather than null, so the ToLower calls in easterEgg work before
        /// any name is set.
        /// </summary>
        private static string m_firstName1 = "";
        private static string m_firstName2 = "";
        private static bool m_isResultDisplayed = false;
        
        #region Variables

        #region firstName1
        public static string FirstName1
        {
            // Setters store values exactly as given, with no trimming or lowercasing. A name with
            // surrounding spaces misses every easter-egg comparison, while the letter sum simply
            // ignores the spaces.
            get { return m_firstName1; }
            set { m_firstName1 = value; }
        }
        #endregion firstName1

        #region firstName2
        public static string FirstName2
        {
            get
            {
                return m_firstName2;
            }
            set
            {
                m_firstName2 = value;
            }
        }
        #endregion firstName2

        #region isResultDisplayed
        public static bool IsResultDisplayed
        {
            get
            {
                return m_isResultDisplayed;
            }
            set
            {
                // Compute does not read this flag; here it is only carried through
                // GetSerializedData and SetData.
                m_isResultDisplayed = value;
            }
        }
        #endregion isResultDisplayed

        #endregion Variables

        #region Constructor
        /// <summary>
        /// Runs once, before DataManager is first used, so the table is ready for Compute.
        /// Dictionary.Add throws on a repeated key, so each accented letter may appear only once.
        /// </summary>
        static DataManager()
        {
            replacements = new Dictionary<string, string>();
            replacements.Add("é", "e");
            replacements.Add("è", "e");
            replacements.Add("ê", "e");
            replacements.Add("ë", "e");
            replacements.Add("ï", "i");
            replacements.Add("î", "i");
            replacements.Add("ô", "o");
            replacements.Add("ö", "o");
            replacements.Add("ç", "c");
        }
        #endregion Constructor

        #region Functions

        public static double Compute()
        {
            // -1 means "no score": easterEgg returns it when no pair matches, and Compute returns
            // it when the names contain no letters a–z.
            double result = -1;

            result = easterEgg();
            // A preset score ends Compute immediately, so the letter path below never runs for
            // those pairs.
            if (result != -1)
                return result;

            // The names are concatenated and the sum below does not depend on order, so swapping
            // the two names gives the same score.
            string allNames = m_firstName1 + m_firstName2;
            allNames = allNames.ToLower();

            int letterSum = 0;
            foreach (string letter in replacements.Keys)
            {
                // Lowercasing comes first so that capital accented letters are folded too. Replace
                // returns a new string, which is why the result is reassigned.
                allNames = allNames.Replace(letter, replacements[letter]);
            }

            foreach (char c in allNames)
            {
                // Only a–z count after folding; digits, spaces, hyphens and letters missing from
                // the table are ignored. Example: "Ab" and "Cd" become "abcd", summing to
                // 97+98+99+100 = 394.
                if ((c > 'z') || (c < 'a'))
                    continue;
                letterSum += c;
            }

            // A sum of 0 means there were no usable letters, which includes two empty names, and
            // the result stays -1.
            if (letterSum > 0)
            {
                // Seeding Random with the letter sum makes the score repeat for the same names on
                // the same runtime instead of changing on each call. Next(0, 100) yields 0 to 99
                // because the upper bound is excluded. Any inputs with equal sums, such as "ad"
                // and "bc" (both 197), get the same score.
                Random r = new Random(letterSum);
                result = r.Next(0, 100);
            }

            return result;
        }

        /// <summary>
        /// Returns a preset score for fixed name pairs, or -1 when none match. Every block compares
        /// both name slots case-insensitively, so entry order does not matter. There is no early
        /// return: every block runs, and a later match overwrites an earlier one.
        /// </summary>
        private static int easterEgg()
        {
            int result = -1;
            // One of the two slots holds the outer name here, so at most one inner check can
            // match: the first gives 1000, the second 101.
            if (FirstName1.ToLower() == "dorian" || FirstName2.ToLower() == "dorian" 
                || FirstName1.ToLower() == "zorglo" || FirstName2.ToLower() == "zorglo")
            {
                if (FirstName1.ToLower() == "maelys" || FirstName2.ToLower() == "maelys")
                {
                    result = 1000;
                }
                if (FirstName1.ToLower() == "gaspard" || FirstName2.ToLower() == "gaspard")
                {
                    result = 101;
                }
            }

            // Romeo/Juliette
            if (FirstName1.ToLower() == "romeo" || FirstName2.ToLower() == "romeo"
                || FirstName1.ToLower() == "roméo" || FirstName2.ToLower() == "roméo" )
            {
                // Any of the listed spellings matches the second name. Accented spellings
                // elsewhere are compared as written, because the accent table is applied only in
                // Compute.
                if (FirstName1.ToLower() == "juliette" || FirstName2.ToLower() == "juliette"
                    || FirstName1.ToLower() == "juliet" || FirstName2.ToLower() == "juliet"
                    || FirstName1.ToLower() == "julia" || FirstName2.ToLower() == "julia"
                    || FirstName1.ToLower() == "julieta" || FirstName2.ToLower() == "julieta"
                    || FirstName1.ToLower() == "giulietta" || FirstName2.ToLower() == "giulietta")
                {
                    result = 100;
                }
            }

            // Bonnie/Clyde
            if (FirstName1.ToLower() == "bonnie" || FirstName2.ToLower() == "bonnie")
            {
                // Each pair block assigns result only when both names are present; one name alone
                // leaves result unchanged.
                if (FirstName1.ToLower() == "clyde" || FirstName2.ToLower() == "clyde")
                {
                    result = 100;
                }
            }

            // Chimëne/Rodrigue
            if (FirstName1.ToLower() == "chimene" || FirstName2.ToLower() == "chimene"
                || FirstName1.ToLower() == "chimène" || FirstName2.ToLower() == "chimène")
            {
                if (FirstName1.ToLower() == "rodrigue" || FirstName2.ToLower() == "rodrigue")
                {
                    result = 100;
                }
            }

            // Nicolas/Carla
            if (FirstName1.ToLower() == "nicolas" || FirstName2.ToLower() == "nicolas")
            {
                if (FirstName1.ToLower() == "carla" || FirstName2.ToLower() == "carla")
                {
                    result = 1;
                }
            }

            // Brad/Angelina
            if (FirstName1.ToLower() == "brad" || FirstName2.ToLower() == "brad")
            {
                if (FirstName1.ToLower() == "angelina" || FirstName2.ToLower() == "angelina")
                {
                    result = 99;
                }
            }

            // Tom/Katie
            if (FirstName1.ToLower() == "tom" || FirstName2.ToLower() == "tom")
            {
                if (FirstName1.ToLower() == "katie" || FirstName2.ToLower() == "katie")
                {
                    result = 96;
                }
            }

            // Bill/Hillary
            if (FirstName1.ToLower() == "bill" || FirstName2.ToLower() == "bill")
            {
                if (FirstName1.ToLower() == "hillary" || FirstName2.ToLower() == "hillary")
                {
                    result = 3;
                }
            }

            // Adam/Eve
            if (FirstName1.ToLower() == "adam" || FirstName2.ToLower() == "adam")
            {
                if (FirstName1.ToLower() == "eve" || FirstName2.ToLower() == "eve")
                {
                    result = 100;
                }
            }

            // Aladdin/Jasmine
            if (FirstName1.ToLower() == "aladdin" || FirstName2.ToLower() == "aladdin")
            {
                if (FirstName1.ToLower() == "jasmine" || FirstName2.ToLower() == "jasmine")
                {
                    result = 100;
                }
            }

            // Beauty/Beast
            if (FirstName1.ToLower() == "beauty" || FirstName2.ToLower() == "beauty")
            {
                if (FirstName1.ToLower() == "beast" || FirstName2.ToLower() == "beast")
                {
                    result = 100;
                }
            }

            // César/Cléopatre
            if (FirstName1.ToLower() == "caesar" || FirstName2.ToLower() == "caesar"
                || FirstName1.ToLower() == "césar" || FirstName2.ToLower() == "césar")
            {
                // Accented and unaccented spellings are listed on each side, so either form
                // matches.
                if (FirstName1.ToLower() == "cleopatra" || FirstName2.ToLower() == "cleopatra"
                    || FirstName1.ToLower() == "cléopatre" || FirstName2.ToLower() == "cléopatre")
                {
                    result = 93;
                }
            }

            // Mickey/Minnie
            if (FirstName1.ToLower() == "mickey" || FirstName2.ToLower() == "mickey")
            {
                if (FirstName1.ToLower() == "minnie" || FirstName2.ToLower() == "minnie")
                {
                    result = 100;
                }
            }

            // Donald/Daisy
            if (FirstName1.ToLower() == "donald" || FirstName2.ToLower() == "donald")
            {
                if (FirstName1.ToLower() == "daisy" || FirstName2.ToLower() == "daisy")
                {
                    result = 96;
                }
            }

            // Hansel/Gretel
            if (FirstName1.ToLower() == "hansel" || FirstName2.ToLower() == "hansel")
            {
                if (FirstName1.ToLower() == "gretel" || FirstName2.ToLower() == "gretel")
                {
                    result = 96;
                }
            }

            // Arthur/Guinevere
            if (FirstName1.ToLower() == "arthur" || FirstName2.ToLower() == "arthur")
            {
                if (FirstName1.ToLower() == "guinevere" || FirstName2.ToLower() == "guinevere")
                {
                    result = 96;
                }
            }

            // Lancelot/Guinevere
            if (FirstName1.ToLower() == "lancelot" || FirstName2.ToLower() == "lancelot")
            {
                if (FirstName1.ToLower() == "guinevere" || FirstName2.ToLower() == "guinevere")
                {
                    // This pair shares its second name with the previous block, but with only two
                    // slots at most one of the two blocks can match.
                    result = 97;
                }
            }

            // Lois/Clarke
            if (FirstName1.ToLower() == "lois" || FirstName2.ToLower() == "lois")
            {
                if (FirstName1.ToLower() == "clarke" || FirstName2.ToLower() == "clarke")
                {
                    result = 83;
                }
            }

            // Tristan/Isolde
            if (FirstName1.ToLower() == "tristan" || FirstName2.ToLower() == "tristan")
            {
                if (FirstName1.ToLower() == "isolde" || FirstName2.ToLower() == "isolde")
                {
                    result = 86;
                }
            }

            // Elizabeth/Darcy
            if (FirstName1.ToLower() == "elizabeth" || FirstName2.ToLower() == "elizabeth")
            {
                if (FirstName1.ToLower() == "darcy" || FirstName2.ToLower() == "darcy")
                {
                    result = 73;
                }
            }

            // Paris/Helena
            if (FirstName1.ToLower() == "paris" || FirstName2.ToLower() == "paris")
            {
                // Either listed spelling of the second name matches.
                if (FirstName1.ToLower() == "helena" || FirstName2.ToLower() == "helena"
                    || FirstName1.ToLower() == "helène" || FirstName2.ToLower() == "helène")
                {
                    result = 83;
                }
            }

            // Napoleon/Josephine
            if (FirstName1.ToLower() == "napoleon" || FirstName2.ToLower() == "napoleon"
                || FirstName1.ToLower() == "napoléon" || FirstName2.ToLower() == "napoléon")
            {
                if (FirstName1.ToLower() == "josephine" || FirstName2.ToLower() == "josephine"
                    || FirstName1.ToLower() == "joséphine" || FirstName2.ToLower() == "joséphine" )
                {
                    result = 83;
                }
            }

            // Quasimodo/Esmeralda
            if (FirstName1.ToLower() == "quasimodo" || FirstName2.ToLower() == "quasimodo")
            {
                if (FirstName1.ToLower() == "esmeralda" || FirstName2.ToLower() == "esmeralda")
                {
                    result = 83;
                }
            }

            // Rhett/Scarlet
            if (FirstName1.ToLower() == "rhett" || FirstName2.ToLower() == "rhett")
            {
                if (FirstName1.ToLower() == "scarlet" || FirstName2.ToLower() == "scarlet")
                {
                    result = 91;
                }
            }

            // Rocky/Adrienne
            if (FirstName1.ToLower() == "rocky" || FirstName2.ToLower() == "rocky")
            {
                if (FirstName1.ToLower() == "adrienne" || FirstName2.ToLower() == "adrienne")
                {
                    result = 79;
                }
            }

            // Shrek/Fiona
            if (FirstName1.ToLower() == "shrek" || FirstName2.ToLower() == "shrek")
            {
                if (FirstName1.ToLower() == "fiona" || FirstName2.ToLower() == "fiona")
                {
                    result = 86;
                }
            }

            // Sonny/Cher
            if (FirstName1.ToLower() == "sonny" || FirstName2.ToLower() == "sonny")
            {
                if (FirstName1.ToLower() == "cher" || FirstName2.ToLower() == "cher")
                {
                    result = 91;
                }
            }

            // Tarzan/Jane
            if (FirstName1.ToLower() == "tarzan" || FirstName2.ToLower() == "tarzan")
            {
                if (FirstName1.ToLower() == "jane" || FirstName2.ToLower() == "jane")
                {
                    result = 91;
                }
            }

            // John/Jacqueline
            if (FirstName1.ToLower() == "john" || FirstName2.ToLower() == "john")
            {
                if (FirstName1.ToLower() == "jacqueline" || FirstName2.ToLower() == "jacqueline")
                {
                    result = 91;
                }
            }

            // Pamela/Tommy
            if (FirstName1.ToLower() == "pamela" || FirstName2.ToLower() == "pamela")
            {
                if (FirstName1.ToLower() == "tommy" || FirstName2.ToLower() == "tommy")
                {
                    result = 7;
                }
            }

            // Demi/Ashton
            if (FirstName1.ToLower() == "demi" || FirstName2.ToLower() == "demi")
            {
                if (FirstName1.ToLower() == "ashton" || FirstName2.ToLower() == "ashton")
                {
                    result = 50;
                }
            }

            // Katie/Tom
            if (FirstName1.ToLower() == "katie" || FirstName2.ToLower() == "katie")
            {
                if (FirstName1.ToLower() == "tom" || FirstName2.ToLower() == "tom")
                {
                    // This block matches the same two names as the earlier block that sets 96.
                    // Because it runs later, that pair always ends with 51.
                    result = 51;
                }
            }

            // Victoria/David
            if (FirstName1.ToLower() == "victoria" || FirstName2.ToLower() == "victoria")
            {
                if (FirstName1.ToLower() == "david" || FirstName2.ToLower() == "david")
                {
                    result = 99;
                }
            }

            // Heidi/Seal
            if (FirstName1.ToLower() == "heidi" || FirstName2.ToLower() == "heidi")
            {
                if (FirstName1.ToLower() == "seal" || FirstName2.ToLower() == "seal")
                {
                    result = 93;
                }
            }

            // Michelle/Barack
            if (FirstName1.ToLower() == "michelle" || FirstName2.ToLower() == "michelle")
            {
                if (FirstName1.ToLower() == "barack" || FirstName2.ToLower() == "barack")
                {
                    result = 95;
                }
            }

            // Jennifer/Marc
            if (FirstName1.ToLower() == "jennifer" || FirstName2.ToLower() == "jennifer")
            {
                if (FirstName1.ToLower() == "marc" || FirstName2.ToLower() == "marc")
                {
                    result = 89;
                }
            }

            // The value goes straight back to Compute, which returns anything other than -1
            // unchanged. Presets such as 1000 and 101 are therefore not bound to the 0–99 range of
            // the random path.
            return result;
        }
        #endregion Functions

        public static string GetSerializedData()
        {
            // Fields are joined with tabs in a fixed order (first name, second name, displayed
            // flag), which is the order SetData expects; bool.ToString writes True or False.
            return m_firstName1 + "\t" + m_firstName2 + "\t" + m_isResultDisplayed.ToString();
        }

        public static void SetData(string data)
        {
            // Any failure is swallowed, whether null data, fewer than three fields, or a flag that
            // Boolean.Parse rejects. Fields assigned before the failing step keep their new
            // values. For example, input with no tab sets the first name, then values[1] throws,
            // and the second name and flag stay as they were.
            try
            {
                string[] values = data.Split(new char[] { '\t' });
                m_firstName1 = values[0];
                m_firstName2 = values[1];
                m_isResultDisplayed = Boolean.Parse(values[2]);
            }
            catch
            {

            }
        }
    }
}
