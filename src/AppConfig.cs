/*
 * Holds application-wide settings as static fields and, the first time the type is used, fills
 * several of them from one entry in a catalogue of Apps records. The static field initializers run
 * first and set company values and fallbacks. The static constructor then builds an Apps instance
 * for each catalogued app and calls SetCurrentAppVariables. That method finds the entry whose Id
 * equals currentAppId and copies its URL suffix, version, map key, name, release type and ad
 * settings into the fields. No reference to the new instances is kept here, so the lookup through
 * Apps.All can find an entry only if that collection holds instances created this way; when
 * nothing matches, every field keeps its initializer value.
 */
using System;
using System.Linq;

namespace FrenchKiss
{
    /// <summary>
    /// All members are static, so every caller shares one set of values. They are public mutable
    /// fields, so an assignment anywhere after type initialization changes what every later reader
    /// sees.
    /// </summary>
    public class AppConfig
    {
        #region -- Variables --
  
        /// <summary>
        /// free and paid take the numeric values 0 and 1 from their declaration order, so
        /// reordering them changes their meaning wherever they are stored or compared as integers.
        /// The matched entry's ReleaseType is copied into the ReleaseType field below.
        /// </summary>
        public enum ReleaseTypes { free, paid };
        /// <summary>
        /// none, microsoft and admob are 0, 1 and 2 by declaration order. AdNetwork starts as
        /// microsoft, but a match overwrites it from the entry, and no entry here sets AdNetwork,
        /// so after a match the value comes from Apps and not from this enum's initializer.
        /// </summary>
        public enum AdPublisher { none, microsoft, admob };
  
        /// <summary>
        /// Selects which catalogue entry configures the app. The lookup is an exact, case-sensitive
        /// string comparison with each entry's Id, so the lowercase hyphenated form must be kept as
        /// written; with this value the match is the entry created last in the static constructor.
        /// An Id with no matching entry leaves all the fields below at their initializers.
        /// </summary>
        public static string currentAppId = "4c9a9640-383b-e011-854c-00237de2db9e";
        /// <summary>
        /// SetCurrentAppVariables does not overwrite this, so it is the same whichever entry is
        /// current.
        /// </summary>
        public static string companyName = "Sampleware.example";
        public static string companyDomain = "sampleware.example";
        public static string companyURL = "http://" + companyDomain;
        public static string appSuppotEmail = "support@" + companyDomain;
        /// <summary>
        /// Stays empty unless an entry matches, in which case it takes that entry's Name; no
        /// initializer below assigns Name, so the resulting text depends on Apps.
        /// </summary>
        public static string appName = "";
        /// <summary>
        /// Starts as a copy of companyURL and, after a match, becomes companyURL followed by the
        /// entry's UrlSuffix.
        /// </summary>
        public static string appURL = companyURL;
        /// <summary>
        /// A property rather than a field, so each read returns the current appURL, including the
        /// value set by SetCurrentAppVariables; a field initialized from appURL would only have
        /// captured the copy of companyURL.
        /// </summary>
        public static string appSupportURL { get { return appURL; } }
        /// <summary>
        /// Fallback used only when no entry matches; otherwise replaced by the entry's Version
        /// string, e.g. "v1.5" for the current Id.
        /// </summary>
        public static string appVersion = "v1.0";
        public static ReleaseTypes ReleaseType = ReleaseTypes.free;
        /// <summary>
        /// Empty until a match copies the entry's BingMapKey. The copy happens whether or not the
        /// entry sets that property, so for an entry that does not set it, this field takes
        /// whatever value Apps supplies.
        /// </summary>
        public static string bingMapKey = "";
        public static AdPublisher AdNetwork = AdPublisher.microsoft;
        /// <summary>
        /// AdUnitId and AdApplicationId are overwritten from the matched entry, which here carries
        /// the same literal strings, so in practice they keep these values. AdMobPublisherId is not
        /// touched by SetCurrentAppVariables and always keeps its initializer.
        /// </summary>
        public static string AdUnitId = "YOUR_AD_UNIT_ID";
        public static string AdApplicationId = "YOUR_AD_APPLICATION_ID";
        public static string AdMobPublisherId = "YOUR_ADMOB_PUBLISHER_ID";
        public static bool debugMode = false;

        #endregion
        #region -- Constructors --

        /// <summary>
        /// Runs once, before the first access to any static member of AppConfig and after all the
        /// static field initializers, so the fallbacks already exist when SetCurrentAppVariables
        /// overwrites them. If an exception escapes, the runtime records the failure and every
        /// later use of AppConfig throws TypeInitializationException instead of running this again.
        /// </summary>
        static AppConfig()
        {
        		// Each expression below builds an Apps object and drops the reference, so
        		// constructing it is the only way it can reach the lookup through Apps.All. Their
        		// order matters only for duplicate Ids, because FirstOrDefault returns the
        		// earliest match.
        		new Apps {
        			// ForceOnTop is set on just four entries: this one and the Horoscope FREE,
        			// China Horoscope Free and perfect weight entries. The others leave it at the
        			// Apps default.
        			ForceOnTop = true,
        			Id  = "575628e3-f4d5-df11-a844-00237de2db9e",
        			LocalizedAppNames = "PERIOD;REGLES;PERIODE;CICLO MENSTRUAL;CICLO MESTRUALE",
        			IconPath = "/assets/images/app_period_icon.png",
        			UrlSuffix = "/period",
        			Version = "v2.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// One of three entries that set BingMapKey, together with BART & MUNI and Jogging
        		// Partner. If one of them is selected by currentAppId, bingMapKey receives its
        		// string.
        		new Apps {
        			// UrlSuffix "/chrono" is shared with the GPS Sports Watch and Jogging Partner
        			// entries, so appURL ends in "/chrono" whichever of them is current.
        			Id  = "c7ec5e21-e8d5-df11-a844-00237de2db9e",
        			LocalizedAppNames = "CHRONO;CHRONO;CHRONO;CHRONO;CHRONO",
        			IconPath = "/assets/images/app_chrono_icon.png",
        			UrlSuffix = "/chrono",
        			Version = "v3.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free,
                    BingMapKey = "YOUR_BING_MAPS_KEY"
        		};
        		new Apps {
        			// LocalizedAppNames packs five names separated by semicolons. In these
        			// literals they appear in English, French, German, Spanish and Italian order,
        			// e.g. THE HOLY BIBLE, LA SAINTE BIBLE, DIE BIBEL; all entries here use five
        			// names in that order. How the names are split and which one becomes Name is
        			// handled by Apps.
        			Id  = "abceb9a7-cfd5-df11-a844-00237de2db9e",
        			LocalizedAppNames = "THE HOLY BIBLE;LA SAINTE BIBLE;DIE BIBEL;LA SANTA BIBLIA;LA SACRA BIBBIA",
        			IconPath = "/assets/images/app_bible_icon.png",
        			UrlSuffix = "/bible",
        			Version = "v1.6",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Shares UrlSuffix "/frenchkiss" and Version "v1.5" with the last entry, whose Id
        		// matches currentAppId. Pointing currentAppId at this Id would change ReleaseType
        		// from free to paid and change the name, while appURL and appVersion stay the
        		// same.
        		new Apps {
        			Id  = "d8e6dade-d6d9-df11-a844-00237de2db9e",
        			LocalizedAppNames = "French Kiss;French Kiss;French Kiss;French Kiss;French Kiss",
        			IconPath = "/assets/images/app_frenchkiss_icon.png",
        			UrlSuffix = "/frenchkiss",
        			Version = "v1.5",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			// Shares "/sudoku" and "v1.6" with the Sudo Kung Fu entry, so the two give the
        			// same appURL and appVersion and differ only in Id, names and icon.
        			Id  = "832b42e2-45d8-df11-a844-00237de2db9e",
        			LocalizedAppNames = "SUDOKU PRO;SUDOKU PRO;SUDOKU PRO;SUDOKU PRO;SUDOKU PRO",
        			IconPath = "/assets/images/app_sudoku_icon.png",
        			UrlSuffix = "/sudoku",
        			Version = "v1.6",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Several entries use UrlSuffix "/horoscope" with different versions, e.g. "v1.2"
        		// here and "v1.0" for New Horoscope, so selecting between them changes appVersion
        		// but not appURL.
        		new Apps {
        			Id  = "d134cf29-21dc-df11-a844-00237de2db9e",
        			LocalizedAppNames = "HOROSCOPE;HOROSCOPE;HOROSKOP;HORÓSCOPO;OROSCOPO",
        			IconPath = "/assets/images/app_horoscope_icon.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "0d77e484-fadc-df11-a844-00237de2db9e",
        			LocalizedAppNames = "FLASHLIGHT;LAMPE DE POCHE;TASCHENLAMPE;LINTERNA;TORCIA ELETTRICA",
        			IconPath = "/assets/images/app_flashlight_icon.png",
        			UrlSuffix = "/flashlight",
        			Version = "v1.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		// Sets BingMapKey, so it is one of the three entries for which bingMapKey gets a
        		// value from this constructor.
        		new Apps {
        			Id  = "466a4c94-c2e4-df11-a844-00237de2db9e",
        			LocalizedAppNames = "BART & MUNI;BART & MUNI;BART & MUNI;BART & MUNI;BART & MUNI",
        			IconPath = "/assets/images/app_bart_icon.png",
        			UrlSuffix = "/bart",
        			Version = "v2.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free,
        			BingMapKey = "YOUR_BING_MAPS_KEY"
        		};
        		new Apps {
        			Id  = "5516a989-5702-e011-9264-00237de2db9e",
        			LocalizedAppNames = "SANTA TRACKER;RADAR Père Noël;Weihnachtsmann Radar;Radar de Papá Noel;Babbo Natale posizione",
        			IconPath = "/assets/images/app_santa_icon.png",
        			UrlSuffix = "/santa",
        			Version = "v2.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Many book entries from here on share IconPath and UrlSuffix "/ebooks" and differ
        		// by Id, names and Version, so appURL alone does not tell them apart.
        		new Apps {
        			Id  = "f4be8c6e-6a07-e011-9264-00237de2db9e",
        			LocalizedAppNames = "A Christmas Carol;Un chant de Noël;Eine Weihnachtsgeschichte;Cancion de navidad;Un canto di Natale",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "4c6caac2-1707-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Gulliver's travels;Les Voyages de Gulliver;Gullivers Reisen;Los viajes de Gulliver;Viaggi di Gulliver",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "c35dd65c-3d0d-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Kama Sutra;Kama Sutra;Kama Sutra;Kama Sutra;Kama Sutra",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Free horoscope entry with ForceOnTop set. It uses the same "/horoscope" suffix
        		// and "v1.2" version as the paid HOROSCOPE entry above.
        		new Apps {
        			ForceOnTop = true,
        			Id  = "c37e0846-5b0d-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Horoscope FREE;HOROSCOPE GRATUIT;HOROSKOP Kostenlos;HORÓSCOPO GRATIS;OROSCOPO GRATUITO",
        			IconPath = "/assets/images/app_horoscope_free_icon.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "5e3f38f4-8813-e011-9264-00237de2db9e",
        			LocalizedAppNames = "The Time Machine;La Machine à explorer le temps;Die Zeitmaschine;La máquina del tiempo;La macchina del tempo",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "7ef014fa-2f13-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Alice in Wonderland;Alice au pays des merveilles;Alice im Wunderland;Alicia en el país de las maravillas;Alice nel Paese delle Meraviglie",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "0e19bae5-9013-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Dracula;Dracula;Dracula;Drácula;Dracula",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "4eaecf00-1313-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Pride and Prejudice;Orgueil et préjugés;Stolz und Vorurteil;Orgullo y Prejuicio;Orgoglio E Pregiudizio",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "08164161-e019-e011-9264-00237de2db9e",
        			LocalizedAppNames = "CHINA HOROSCOPE;CHINA HOROSCOPE;CHINESISCHE HOROSKOP;CHINA HORÓSCOPO;CINESE OROSCOPO",
        			IconPath = "/assets/images/app_horoscope_china.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Free counterpart of the CHINA HOROSCOPE entry above, with ForceOnTop set and the
        		// same "/horoscope" suffix and "v1.2" version.
        		new Apps {
        			ForceOnTop = true,
        			Id  = "1560b42c-ba1a-e011-9264-00237de2db9e",
        			LocalizedAppNames = "CHINA HOROSCOPE FREE;CHINA HOROSCOPE GRATUIT;CHINESISCHE HOROSKOP Kostenlos;CHINA HORÓSCOPO GRATIS;CINESE OROSCOPO GRATUITO",
        			IconPath = "/assets/images/app_horoscope_china_free.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.2",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "055fe929-721b-e011-9264-00237de2db9e",
        			LocalizedAppNames = "War of the Worlds;Guerre des Mondes;Der Krieg der Welten;Guerra de los mundos;Guerra dei mondi",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "82ac5771-c41b-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Frankenstein;Frankenstein;Frankenstein;Frankenstein;Frankenstein",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "598a12e2-1b1d-e011-9264-00237de2db9e",
        			LocalizedAppNames = "VALENTINE MATCH;SAINT VALENTIN TEST;VALENTINE MATCH;SAN VALENTIN COMPANERO;SAN VALENTINO COMPAGNO",
        			IconPath = "/assets/images/app_valentine.png",
        			UrlSuffix = "/valentine",
        			Version = "v1.4",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "51f2ae48-e61d-e011-9264-00237de2db9e",
        			LocalizedAppNames = "POLICE BADGES;POLICE BADGES;POLIZEI ABZEICHEN;POLICIA PLACAS;POLIZIA BADGES",
        			IconPath = "/assets/images/app_police_badges.png",
        			UrlSuffix = "/policebadges",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "17345a05-521f-e011-9264-00237de2db9e",
        			LocalizedAppNames = "SECRET ADVERSARY;Mr Brown;Ein gefährlicher Gegner;Misterioso señor Brown;Avversario segreto",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "8a192520-631f-e011-854c-00237de2db9e",
        			LocalizedAppNames = "MOBY DICK;MOBY DICK;MOBY DICK;MOBY DICK;MOBY DICK",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "b7f17da4-8e1f-e011-854c-00237de2db9e",
        			LocalizedAppNames = "TREASURE ISLAND;L'Île au trésor;Die Schatzinsel;La isla del tesoro;L'isola del tesoro",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "f3b889bc-9b1f-e011-854c-00237de2db9e",
        			LocalizedAppNames = "WIZARD OF OZ;Le Magicien d'Oz;Der Zauberer von Oz;El maravilloso Mago de Oz;Il meraviglioso mago di Oz",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "8b54e4a7-7920-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Grimm's Fairy Tales;Contes des frères Grimm;Grimms Märchen;Grimm Cuentos de hadas;Grimm Fiabe",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Paid entry with ForceOnTop set, the only one of the four that is not a free
        		// release.
        		new Apps {
        			ForceOnTop = true,
        			Id  = "bbd03cdb-b623-e011-854c-00237de2db9e",
        			LocalizedAppNames = "my perfect weight;mon poids idéal;meine perfekte Gewicht;mi peso ideal;mio peso ideale",
        			IconPath = "/assets/images/app_weight.png",
        			UrlSuffix = "/perfectweight",
        			Version = "v1.3",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "17b939fd-1324-e011-854c-00237de2db9e",
        			LocalizedAppNames = "SEXY BABES;SEXY GIRLS;SEXY BABES;SEXY CHICAS;SEXY RAGAZZE",
        			IconPath = "/assets/images/app_sexy_babes.png",
        			UrlSuffix = "/sexybabes",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// The currency note entries that follow all set UrlSuffix "/bills" and Version
        		// "v1.0". Only Id, names and icon vary, and each name begins with the amount and
        		// currency symbol, e.g. "$1 Bill".
        		new Apps {
        			Id  = "8a92caa6-cd24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$1 Bill;$1 Billet;$1 Banknote;$1 Billete de banco;$1 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_1.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "4ab52325-d224-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$10 Bill;$10 Billet;$10 Banknote;$10 Billete de banco;$10 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_10.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "7a84c5d2-d324-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$2 Bill;$2 Billet;$2 Banknote;$2 Billete de banco;$2 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_2.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "9ad20f0e-d624-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$20 Bill;$20 Billet;$20 Banknote;$20 Billete de banco;$20 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_20.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "aa592740-d724-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$5 Bill;$5 Billet;$5 Banknote;$5 Billete de banco;$5 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_5.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "8afac97e-d924-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€20 Bill;€20 Billet;€20 Banknote;€20 Billete de banco;€20 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_20.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "5a472005-db24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€5 Bill;€5 Billet;€5 Banknote;€5 Billete de banco;€5 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_5.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "aaf9b660-dc24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€50 Bill;€50 Billet;€50 Banknote;€50 Billete de banco;€50 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_50.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "5ebf1ee0-f724-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€100 Bill;€100 Billet;€100 Banknote;€100 Billete de banco;€100 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_100.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "ba027545-f924-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€10 Bill;€10 Billet;€10 Banknote;€10 Billete de banco;€10 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_10.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "db6ed930-fb24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€200 Bill;€200 Billet;€200 Banknote;€200 Billete de banco;€200 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_200.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "94ee3689-fd24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "€500 Bill;€500 Billet;€500 Banknote;€500 Billete de banco;€500 Nota banca",
        			IconPath = "/assets/images/app_bill_euro_500.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "7f04e906-ff24-e011-854c-00237de2db9e",
        			LocalizedAppNames = "$100 Bill;$100 Billet;$100 Banknote;$100 Billete de banco;$100 Nota banca",
        			IconPath = "/assets/images/app_bill_dollars_100.png",
        			UrlSuffix = "/bills",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "506fabfe-0c25-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Call of the Wild;Appel de la forêt;Ruf der Wildnis;llamada de la selva;Richiamo della foresta",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// The numbered Sherlock Holmes entries are not in Id order. The lookup does not
        		// depend on order except for duplicates, because it compares Ids one by one.
        		new Apps {
        			Id  = "8ce05be5-9725-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 1;Sherlock Holmes 1;Sherlock Holmes 1;Sherlock Holmes 1;Sherlock Holmes 1",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "7c0d2795-9b25-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 2;Sherlock Holmes 2;Sherlock Holmes 2;Sherlock Holmes 2;Sherlock Holmes 2",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "87c09656-f612-e011-9264-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 3;Sherlock Holmes 3;Sherlock Holmes 3;Sherlock Holmes 3;Sherlock Holmes 3",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "eaaa7810-1325-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 4;Sherlock Holmes 4;Sherlock Holmes 4;Sherlock Holmes 4;Sherlock Holmes 4",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "87f2ea89-2525-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 5;Sherlock Holmes 5;Sherlock Holmes 5;Sherlock Holmes 5;Sherlock Holmes 5",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "3ce999e5-be25-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 6;Sherlock Holmes 6;Sherlock Holmes 6;Sherlock Holmes 6;Sherlock Holmes 6",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "fcd8ce5a-c425-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 7;Sherlock Holmes 7;Sherlock Holmes 7;Sherlock Holmes 7;Sherlock Holmes 7",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "cc21ebbc-c825-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sherlock Holmes 8;Sherlock Holmes 8;Sherlock Holmes 8;Sherlock Holmes 8;Sherlock Holmes 8",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "dd05f2c5-7024-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Jungle Book;Livre de la jungle;Das Dschungelbuch;Libro de la selva;Libro della giungla",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "21667e98-0029-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Ping Pong Duel;Ping Pong Duel;Tischtennis Duel;Ping Pong Duelo;Ping Pong Duello",
        			IconPath = "/assets/images/app_pingpong.png",
        			UrlSuffix = "/pingpong",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "443fee42-b52a-e011-854c-00237de2db9e",
        			LocalizedAppNames = "MAGIC WANDS;BAGUETTES MAGIQUES;Zauberstäbe;Varita Mágica;BACCHETTE MAGICHE",
        			IconPath = "/assets/images/app_wands.png",
        			UrlSuffix = "/wands",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "934c830b-222b-e011-854c-00237de2db9e",
        			LocalizedAppNames = "KAPOW! Punch Pack;Kapow! Punch;Kapow! Schläge;Kapow! Puñetazo;Kapow! Colpo",
        			IconPath = "/assets/images/app_punch.png",
        			UrlSuffix = "/kapow",
        			Version = "v1.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Uses "/chrono" and "v3.1" like the Chrono and Jogging Partner entries but sets
        		// no BingMapKey, so selecting it gives bingMapKey the Apps default instead of a
        		// key string.
        		new Apps {
        			Id  = "ab5f20cb-6e2d-e011-854c-00237de2db9e",
        			LocalizedAppNames = "GPS Sports Watch;GPS Sports Watch;GPS-Sportuhr;GPS Deportes Reloj;GPS Sports Watch",
        			IconPath = "/assets/images/app_gps_sports_watch.png",
        			UrlSuffix = "/chrono",
        			Version = "v3.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "ab69df92-5b2d-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sudo Kung Fu;Sudo Kung Fu;Sudo Kung Fu;Sudo Kung Fu;Sudo Kung Fu",
        			IconPath = "/assets/images/app_sudo_kung_fu.png",
        			UrlSuffix = "/sudoku",
        			Version = "v1.6",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		new Apps {
        			Id  = "b7e41710-a830-e011-854c-00237de2db9e",
        			LocalizedAppNames = "New Horoscope;Nouvel Horoscope;Neue Horoskop;Nuevo Horóscopo;Nuovo Oroscopo",
        			IconPath = "/assets/images/app_horoscope_new.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Third entry that sets BingMapKey. It is a free release sharing "/chrono" and
        		// "v3.1" with Chrono.
        		new Apps {
        			Id  = "ec4ccb05-cb30-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Jogging Partner;Partenaire de Jogging;Jogging-Partner;Pareja de Correr;Jogging Partner",
        			IconPath = "/assets/images/app_chrono_jog_partner.png",
        			UrlSuffix = "/chrono",
        			Version = "v3.1",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free,
        			BingMapKey = "YOUR_BING_MAPS_KEY"
        		};
        		new Apps {
        			Id  = "d57c4eb4-b331-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sex Horoscope;Sex Horoscope;Sex Horoskop;Sexo Horóscopo;Sesso Oroscopo",
        			IconPath = "/assets/images/app_horoscope_sex.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Free variant sharing "/sexybabes" and "v1.0" with the paid SEXY BABES entry, so
        		// switching between them changes only ReleaseType, names and icon in the copied
        		// fields.
        		new Apps {
        			Id  = "43697ed0-d231-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Sexy Babes FREE;Sexy Girls GRATUIT;Sexy Babes Kostenlos;Sexy Chicas GRATIS;Sexy Ragazze GRATUITO",
        			IconPath = "/assets/images/app_sexy_babes_free.png",
        			UrlSuffix = "/sexybabes",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "510f878b-2c33-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Valentine Match;Saint Valentin TEST;Valentine Match;San Valentin Compañero;San Valentino Compagno",
        			IconPath = "/assets/images/app_valentine_free.png",
        			UrlSuffix = "/valentine",
        			Version = "v1.4",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "03f43dd9-b030-e011-854c-00237de2db9e",
        			LocalizedAppNames = "All Sherlock Homes;Tout Sherlock Holmes;Alle Sherlock Holmes;Todo Sherlock Holmes;Tutti Sherlock Holmes",
        			IconPath = "/assets/images/app_ebooks_icon.png",
        			UrlSuffix = "/ebooks",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.paid
        		};
        		// Free variant of POLICE BADGES with the same "/policebadges" suffix and "v1.0"
        		// version.
        		new Apps {
        			Id  = "ae1ffe7a-9439-e011-854c-00237de2db9e",
        			LocalizedAppNames = "Police Badges FREE;Police Badges GRATUIT;Polizei abzeichen Kostenlos;Policia Placas GRATIS;Polizia Distintivi GRATUITO",
        			IconPath = "/assets/images/app_police_badges_free.png",
        			UrlSuffix = "/policebadges",
        			Version = "v1.0",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "dfca81fa-fc3a-e011-854c-00237de2db9e",
        			LocalizedAppNames = "New Horoscope FREE;Nouvel Horoscope GRATUIT;Neue Horoskop Kostenlos;Nuevo Horóscopo GRATIS;Nuovo Oroscopo GRATUITO",
        			IconPath = "/assets/images/app_horoscope_new_free.png",
        			UrlSuffix = "/horoscope",
        			Version = "v1.3",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
        		new Apps {
        			Id  = "4c9a9640-383b-e011-854c-00237de2db9e",
        			LocalizedAppNames = "French Kiss FREE;French Kiss GRATUIT;French Kiss Kostenlos;French Kiss GRATIS;French Kiss GRATUITO",
        			IconPath = "/assets/images/app_frenchkiss_free.png",
        			UrlSuffix = "/frenchkiss",
        			Version = "v1.5",
        			AdUnitId = "YOUR_AD_UNIT_ID",
        			AdApplicationId = "YOUR_AD_APPLICATION_ID",
        			ReleaseType = ReleaseTypes.free
        		};
            		
            // Must stay after every entry is constructed. If it were called earlier, the lookup
            // would run before the matching entry exists and every field would keep its fallback.
            SetCurrentAppVariables();
        }

        /// <summary>
        /// Copies settings from the entry matching currentAppId into the static fields. It is
        /// private and called only from the static constructor, so it runs once per type
        /// initialization; assigning currentAppId afterwards does not apply anything again.
        /// </summary>
        private static void SetCurrentAppVariables()
        {
            // Where filters Apps.All by exact string equality on Id, and FirstOrDefault stops at
            // the first hit or returns null when nothing matches; later duplicates are ignored. If
            // Apps.All were null, Where would throw ArgumentNullException, which here would
            // surface as TypeInitializationException.
            Apps currentApp = Apps.All.Where(a => a.Id==currentAppId).FirstOrDefault();
            
            if (currentApp != null)
            {
                appURL = companyURL + currentApp.UrlSuffix;
                appVersion = currentApp.Version;
                // Assigned whether or not the entry set BingMapKey, so the empty default is
                // replaced even for entries without a key.
                bingMapKey = currentApp.BingMapKey;
                // No initializer above assigns Name, so the text stored here depends on how Apps
                // provides it.
                appName = currentApp.Name;
                // Every entry above sets ReleaseType, so this always reflects the matched entry,
                // e.g. free for the current Id.
                ReleaseType = currentApp.ReleaseType;
                // No entry above sets AdNetwork, so this replaces the microsoft initializer with
                // the Apps default.
                AdNetwork = currentApp.AdNetwork;
                // These two copies keep the ad identifiers tied to the matched entry.
                // AdMobPublisherId has no counterpart here and is left unchanged.
                AdUnitId = currentApp.AdUnitId;
                AdApplicationId = currentApp.AdApplicationId;
            }
        }
        #endregion
    }
}
