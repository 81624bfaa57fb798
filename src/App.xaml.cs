/*
 * Loads the saved theme, defaulting to Light, at startup after initializing the language, and lets
 * callers switch themes and persist the choice; loading a theme swaps out the merged resource
 * dictionaries.
 */
using System;
using System.Windows;

namespace TeldaZa
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            LocalizationHelper.InitializeLanguage();
            LoadTheme(SettingsHelper.GetSetting("Theme", "Light"));
            base.OnStartup(e);
        }

        public static void ApplyTheme(string theme)
        {
            LoadTheme(theme);
            SettingsHelper.SaveSetting("Theme", theme);
        }

        private static void LoadTheme(string theme)
        {
            var dictionaries = Current.Resources.MergedDictionaries;
            // Clearing removes every merged dictionary, including any that are not themes, so only
            // the new theme's resources remain.
            dictionaries.Clear();
            dictionaries.Add(new ResourceDictionary { Source = new Uri($"Themes/{theme}.xaml", UriKind.Relative) });
        }
    }
}
