/*
 * Picks the UI language from a fixed list of cultures and applies it to the current thread, to the
 * defaults for other threads and to the generated resource class. The choice is stored as a plain
 * code in a text file in the data folder. InitializeLanguage reads it back at startup; if there is
 * no file or it is empty, the culture is left as it is. File errors are swallowed, so a missing or
 * unreadable file does not stop startup.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace TeldaZa
{
    public static class LocalizationHelper
    {
        public static readonly (string Code, string Name)[] AvailableLanguages = new[]
        {
            ("en-US", "English"),
            ("pt-PT", "Português"),
            ("es-ES", "Español"),
            ("fr-FR", "Français"),
            ("de-DE", "Deutsch"),
            ("it-IT", "Italiano"),
            ("hu-HU", "Magyar"),
            ("ro-RO", "Română"),
            ("el-GR", "Ελληνικά"),
            ("pl-PL", "Polski"),
        };

        public static string CurrentLanguage => Thread.CurrentThread.CurrentUICulture.Name;

        private static string LanguageFilePath => Path.Combine(SettingsHelper.DataFolder, "language.txt");

        public static void SetLanguage(string cultureCode)
        {
            CultureInfo culture;
            try
            {
                // An unknown or null culture name makes the constructor throw, and the catch falls
                // back to en-US.
                culture = new CultureInfo(cultureCode);
            }
            catch
            {
                culture = new CultureInfo("en-US");
            }

            // The UI culture drives resource lookup and the formatting culture drives number and
            // date output; the defaults also cover threads whose culture was not set explicitly,
            // and resourceCulture makes the generated resource lookups use this culture directly.
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            Resources.Strings.resourceCulture = culture;
        }

        public static void InitializeLanguage()
        {
            var saved = LoadSavedLanguage();
            if (!string.IsNullOrEmpty(saved))
                SetLanguage(saved);
        }

        public static void SaveLanguagePreference(string cultureCode)
        {
            try
            {
                Directory.CreateDirectory(SettingsHelper.DataFolder);
                File.WriteAllText(LanguageFilePath, cultureCode);
            }
            catch { }
        }

        /// <summary>
        /// Returns "" when the file is absent or unreadable, which InitializeLanguage treats as no
        /// saved choice.
        /// </summary>
        private static string LoadSavedLanguage()
        {
            try
            {
                if (File.Exists(LanguageFilePath))
                    return File.ReadAllText(LanguageFilePath).Trim();
            }
            catch { }
            return "";
        }
    }
}
