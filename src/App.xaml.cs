using System;
using System.Windows;

namespace TeldaZa
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            LocalizationHelper.InitializeLanguage();
            ApplyTheme(SettingsHelper.GetSetting("Theme", "Light"));
            base.OnStartup(e);
        }

        public static void ApplyTheme(string theme)
        {
            var dictionaries = Current.Resources.MergedDictionaries;
            dictionaries.Clear();
            dictionaries.Add(new ResourceDictionary { Source = new Uri($"Themes/{theme}.xaml", UriKind.Relative) });
            SettingsHelper.SaveSetting("Theme", theme);
        }
    }
}
