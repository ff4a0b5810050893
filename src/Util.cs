/*
 * Static helpers that open phone tasks (the browser, Marketplace review and detail pages, an email
 * draft), answer free, paid and trial questions from AppConfig and the license, produce random
 * numbers, call script in a WebBrowser and parse hex colours.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Tasks;

namespace FrenchKiss
{
    public class Util
    {
        public static void debugOut(string txt)
        {
            System.Diagnostics.Debug.WriteLine(txt);
        }

        public static void goToURL(string url)
        {
            WebBrowserTask wb = new WebBrowserTask();
            wb.URL = url;
            wb.Show();
        }

        public static void goToAppURL()
        {
            goToURL(AppConfig.appURL);
        }
            
        public static void goToAppSupportURL()
        {
            goToURL(AppConfig.appSupportURL);
        }

        public static void showAppReview()
        {
            MarketplaceReviewTask mrkTask = new MarketplaceReviewTask();
            mrkTask.Show();
        }

        public static void showAppDetail(string appID)
        {
            MarketplaceDetailTask mrkDetailTask = new MarketplaceDetailTask();
            mrkDetailTask.ContentIdentifier = appID;
            mrkDetailTask.ContentType = MarketplaceContentType.Applications;
            mrkDetailTask.Show();
        }

        /// <summary>
        /// isFree and isPaid only compare AppConfig.ReleaseType, while isTrial asks a new
        /// LicenseInformation on every read.
        /// </summary>
        public static bool isFree
        {
            get { return (AppConfig.ReleaseType == AppConfig.ReleaseTypes.free); }
        }

        public static bool isPaid
        {
            get { return (AppConfig.ReleaseType == AppConfig.ReleaseTypes.paid); }
        }

        public static bool isTrial
        {
            get 
            {
                LicenseInformation license = new LicenseInformation();
                return license.IsTrial();
            }
        }

        /// <summary>
        /// With no title the app name is used. With title "X" and version "1.2", the subject is "[X
        /// 1.2] " followed by the localized feedback word.
        /// </summary>
        public static void emailSupport(string title=null)
        {
            if (title == null) { title = AppConfig.appName; }
            string subject = "[" + title + " " + AppConfig.appVersion + "] " + AppResources.Feedbacks;
            EmailComposeTask emailComposeTask = new EmailComposeTask(); 
            emailComposeTask.To = AppConfig.appSuppotEmail; 
            emailComposeTask.Subject = subject; 
            emailComposeTask.Show();
        }

        /// <summary>
        /// One shared generator for calls with no seed, so calls close together differ.
        /// </summary>
        static System.Random m_random = new System.Random();

        /// <summary>
        /// Returns min plus a fraction of (max - min), so values fall in [min, max). For min 2, max
        /// 5 and a NextDouble of 0.5, the result is 3.5. A given r wins over seed. Int32.MinValue
        /// means no seed, and a seed builds a new generator each call, so the same seed always
        /// gives the same value.
        /// </summary>
        public static double random(double min, double max, System.Random r = null, int seed = Int32.MinValue)
        {
            if (r == null)
            {
                if (seed == Int32.MinValue)
                {
                    r = m_random;
                }
                else
                {
                    r = new System.Random(seed);
                }
            }
            return min + r.NextDouble() * (max - min);
        }

        /// <summary>
        /// Any exception is written to the debug output and turned into null, so callers cannot
        /// tell a failed call from a script that returned null.
        /// </summary>
        public static object invokeJS(WebBrowser web, string command, params string[] args)
        {
            try
            {
                return web.InvokeScript(command, args);
            }
            catch(Exception e)
            {
                debugOut("garlaDex exception caught (missing a JS fonction?): " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Null or strings with fewer than six characters besides '#' give black. Alpha is always
        /// 255.
        /// </summary>
        public static Color stringToColor(string s)
        {
            if (s == null || s.Trim(new char[] { '#' }).Length < 6)
            {
                return Colors.Black;
            }

            s = s.Trim(new char[] { '#' });

            // After trimming '#' from both ends, the first six characters are read as three hex
            // pairs and anything after them is ignored. "#FF8000" gives 255, 128, 0. A pair that
            // is not hex makes byte.Parse throw.
            byte r = byte.Parse(s.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            byte g = byte.Parse(s.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte b = byte.Parse(s.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            return Color.FromArgb(255, r, g, b);

        }
    }
}
