using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FrenchKiss
{
    /// <summary>
    /// One entry of the maker's app catalogue. Each entry made joins Apps.All, so the list that
    /// AppConfig's static constructor writes is the catalogue.
    /// </summary>
    public class Apps
    {
        /// <summary>
        /// The languages of LocalizedAppNames' parts, in their order.
        /// </summary>
        private static readonly string[] m_languages = { "en", "fr", "de", "es", "it" };
        private static List<Apps> m_all = new List<Apps>();

        private AppConfig.AdPublisher m_adNetwork = AppConfig.AdPublisher.microsoft;

        public Apps()
        {
            m_all.Add(this);
        }

        public static List<Apps> All
        {
            get { return m_all; }
        }

        /// <summary>
        /// Listed before the others in the about panel.
        /// </summary>
        public bool ForceOnTop { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Five names separated by semicolons: English, French, German, Spanish, Italian.
        /// </summary>
        public string LocalizedAppNames { get; set; }

        public string IconPath { get; set; }

        public string UrlSuffix { get; set; }

        public string Version { get; set; }

        public string AdUnitId { get; set; }

        public string AdApplicationId { get; set; }

        public AppConfig.ReleaseTypes ReleaseType { get; set; }

        public string BingMapKey { get; set; }

        public AppConfig.AdPublisher AdNetwork
        {
            get { return m_adNetwork; }
            set { m_adNetwork = value; }
        }

        /// <summary>
        /// The name in the current UI language, English for any language not listed.
        /// </summary>
        public string Name
        {
            get
            {
                int index = Array.IndexOf(m_languages, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                return LocalizedAppNames.Split(';')[Math.Max(index, 0)];
            }
        }

        /// <summary>
        /// Every entry but the one with this id: the ForceOnTop ones first, the rest in random
        /// order.
        /// </summary>
        public static List<Apps> getRandom(string id)
        {
            Random random = new Random();
            List<Apps> others = m_all.Where(a => a.Id != id).ToList();
            return others.Where(a => a.ForceOnTop)
                .Concat(others.Where(a => !a.ForceOnTop).OrderBy(a => random.Next()))
                .ToList();
        }
    }
}
