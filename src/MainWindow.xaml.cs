/*
 * Handles the main window menu. It sets the theme check from settings, builds the language menu
 * and checks for an update once the window has loaded, showing a menu item only if an update is
 * found. After a saved commission change it tells CalcView to refresh, and after a language change
 * it saves the choice and offers a restart. Failures to launch the browser or Explorer are
 * ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TeldaZa
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stays empty until the update check reports a download; the Update menu item stays hidden
        /// until then.
        /// </summary>
        private string _updateUrl = "";

        public MainWindow()
        {
            InitializeComponent();
            MnuDarkTheme.IsChecked = SettingsHelper.GetSetting("Theme", "Light") == "Dark";
            BuildLanguageMenu();

            // The check runs once the window is loaded, so awaiting it does not hold up
            // construction.
            Loaded += async (_, _) =>
            {
                var update = await UpdateChecker.CheckAsync();
                if (update != null)
                {
                    _updateUrl = update.DownloadUrl;
                    MnuUpdate.Header = string.Format(TeldaZa.Resources.Strings.Menu_UpdateAvailable, update.Version);
                    MnuUpdate.Visibility = Visibility.Visible;
                }
            };
        }

        private void Update_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute is required for a URL to open in the default browser rather than be
            // started as an executable.
            try { Process.Start(new ProcessStartInfo(_updateUrl) { UseShellExecute = true }); }
            catch { }
        }

        private void Commission_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new CommissionDialog { Owner = this };
            // Only a saved dialog returns true; on Cancel the view is left alone.
            if (dlg.ShowDialog() == true)
                CalcView.OnCommissionChanged();
        }

        private void OpenDataFolder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Directory.CreateDirectory(SettingsHelper.DataFolder);
                // The folder is created first, so Explorer always opens an existing folder.
                Process.Start("explorer.exe", SettingsHelper.DataFolder);
            }
            catch { }
        }

        private void Exit_Click(object sender, RoutedEventArgs e) => Close();

        private void BuildLanguageMenu()
        {
            var current = LocalizationHelper.CurrentLanguage;
            foreach (var (code, name) in LocalizationHelper.AvailableLanguages)
            {
                var item = new MenuItem
                {
                    Header = name,
                    Tag = code,
                    IsCheckable = true,
                    IsChecked = current.StartsWith(code.Split('-')[0], StringComparison.OrdinalIgnoreCase)
                };
                item.Click += Language_Click;
                MnuLanguage.Items.Add(item);
            }
        }

        private void Language_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not MenuItem clicked || clicked.Tag is not string code) return;

            // Checkable menu items toggle independently, so the others are cleared by hand to keep
            // a single check.
            foreach (var item in MnuLanguage.Items.OfType<MenuItem>())
                item.IsChecked = false;
            clicked.IsChecked = true;

            LocalizationHelper.SetLanguage(code);
            LocalizationHelper.SaveLanguagePreference(code);

            // Text that is already displayed keeps the old language, so a restart is offered; Yes
            // starts a new instance of the same executable and then shuts this one down.
            if (MessageBox.Show(TeldaZa.Resources.Strings.Lang_ChangedMessage,
                TeldaZa.Resources.Strings.App_Title,
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Process.Start(Environment.ProcessPath!);
                Application.Current.Shutdown();
            }
        }

        private void LnkWebsite_Click(object sender, RoutedEventArgs e)
        {
            try { Process.Start(new ProcessStartInfo("https://www.vendor.example/index.html") { UseShellExecute = true }); }
            catch { }
        }

        /// <summary>
        /// A checkable item has already toggled IsChecked when Click fires, so it reflects the new
        /// choice.
        /// </summary>
        private void DarkTheme_Click(object sender, RoutedEventArgs e)
            => App.ApplyTheme(MnuDarkTheme.IsChecked ? "Dark" : "Light");

        private void About_Click(object sender, RoutedEventArgs e)
        {
            var about = new AboutWindow { Owner = this };
            about.ShowDialog();
        }
    }
}
