/*
 * Shows the application's version and data folder in a window. It can also open a website in the
 * default browser, or copy a plain-text diagnostics block (full version, OS and bitness, .NET
 * runtime, data folder) to the clipboard and confirm with a message box.
 */
using System;
using System.Diagnostics;
using Clipboard = System.Windows.Clipboard;
using System.Reflection;
using System.Windows;
using TeldaZa.Resources;

namespace TeldaZa
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
            TxtVersion.Text = $"v{Assembly.GetExecutingAssembly().GetName().Version?.ToString(3)}";
            TxtDataPath.Text = SettingsHelper.DataFolder;
        }

        private void LnkWebsite_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute hands the link to the default browser, and any exception from the
            // launch is swallowed.
            try { Process.Start(new ProcessStartInfo("https://www.vendor-site.example/index.html") { UseShellExecute = true }); } catch { }
        }

        private void CopyDiagnostics_Click(object sender, RoutedEventArgs e)
        {
            var info = new System.Text.StringBuilder();
            info.AppendLine($"TeldaZa v{Assembly.GetExecutingAssembly().GetName().Version}");
            info.AppendLine($"OS: {Environment.OSVersion} ({(Environment.Is64BitOperatingSystem ? "x64" : "x86")})");
            info.AppendLine($".NET: {Environment.Version}");
            info.AppendLine($"Data: {SettingsHelper.DataFolder}");
            Clipboard.SetText(info.ToString());
            MessageBox.Show(Strings.About_Copied, Strings.About_Title, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
