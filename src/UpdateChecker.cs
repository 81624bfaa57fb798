/*
 * Fetches a remote version manifest with a ten-second timeout and compares its version to the
 * executing assembly's version.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace TeldaZa
{
    public class UpdateInfo
    {
        public string Version { get; set; } = "";
        public string DownloadUrl { get; set; } = "";
    }

    public static class UpdateChecker
    {
        private const string DefaultUpdateUrl = "https://www.vendor.example/version.json";

        // Reads the manifest { "version": "...", "downloadUrl": "..." } at the UpdateUrl setting;
        // null when it is not newer than this build, or cannot be read.
        public static async Task<UpdateInfo?> CheckAsync()
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
                var json = await client.GetStringAsync(SettingsHelper.GetSetting("UpdateUrl", DefaultUpdateUrl));
                // Case-insensitive matching maps the camelCase manifest keys onto these
                // properties.
                var info = JsonSerializer.Deserialize<UpdateInfo>(json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                var current = Assembly.GetExecutingAssembly().GetName().Version;
                return info != null && Version.TryParse(info.Version, out var latest) && latest > current ? info : null;
            }
            catch
            {
                // Timeouts, HTTP errors and malformed JSON all end here, and callers cannot tell
                // them apart from being up to date.
                return null;
            }
        }
    }
}
