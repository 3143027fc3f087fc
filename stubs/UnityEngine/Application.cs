// Stand-in for UnityEngine (Unity engine), headless: Application (platform, language from the process culture, reachability).
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Only eight of Unity's platforms are listed here, each with Unity's own number.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6,
        Czech = 7, Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13,
        French = 14, German = 15, Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19, Indonesian = 20,
        Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27,
        Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33,
        Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39,
        ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    public static class Application
    {
        /// <summary>
        /// Defaults to LinuxPlayer whatever machine the process runs on, whereas Unity reports the
        /// platform it actually runs on.
        /// </summary>
        internal static RuntimePlatform s_ePlatform = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Defaults to a local-network connection whatever the real network is, whereas Unity
        /// reports the device's current state, NotReachable included.
        /// </summary>
        internal static NetworkReachability s_eReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        internal static SystemLanguage? s_eLanguageOverride;

        /// <summary>LinuxPlayer unless the host sets another (EngineHost.Platform).</summary>
        public static RuntimePlatform platform
        {
            get { return s_ePlatform; }
        }

        public static NetworkReachability internetReachability
        {
            get { return s_eReachability; }
        }

        /// <summary>The language of the process culture (from LANG / LC_ALL); invariant culture counts as English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                if (s_eLanguageOverride.HasValue)
                {
                    return s_eLanguageOverride.Value;
                }
                return FromCulture(CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>From the culture name; an invariant culture falls back to LC_ALL / LC_MESSAGES / LANG, then English.</summary>
        internal static SystemLanguage FromCulture(CultureInfo culture)
        {
            string sName = culture.Name;
            if (string.IsNullOrEmpty(sName))
            {
                foreach (string sVar in new string[] { "LC_ALL", "LC_MESSAGES", "LANG" })
                {
                    string sValue = System.Environment.GetEnvironmentVariable(sVar);
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        sName = sValue.Split('.', '@')[0].Replace('_', '-');
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(sName) || sName == "C" || sName == "POSIX")
            {
                return SystemLanguage.English;
            }
            string sLower = sName.ToLowerInvariant();
            if (sLower.StartsWith("zh"))
            {
                if (sLower.Contains("hant") || sLower.EndsWith("-tw") || sLower.EndsWith("-hk") || sLower.EndsWith("-mo"))
                {
                    return SystemLanguage.ChineseTraditional;
                }
                if (sLower.Contains("hans") || sLower.EndsWith("-cn") || sLower.EndsWith("-sg"))
                {
                    return SystemLanguage.ChineseSimplified;
                }
                return SystemLanguage.Chinese;
            }
            string sEnglishName;
            try
            {
                CultureInfo c = CultureInfo.GetCultureInfo(sLower.Split('-')[0]);
                sEnglishName = c.EnglishName;
            }
            catch (CultureNotFoundException)
            {
                return SystemLanguage.Unknown;
            }
            SystemLanguage eLanguage;
            if (System.Enum.TryParse(sEnglishName, out eLanguage))
            {
                return eLanguage;
            }
            return SystemLanguage.Unknown;
        }
    }
}
