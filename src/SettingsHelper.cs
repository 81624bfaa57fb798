/*
 * Keeps settings as key=value lines in a settings.txt file under Documents\TeldaZa. They are
 * loaded once into a case-insensitive cache. GetSetting reads from that cache, and SaveSetting
 * updates it and then rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TeldaZa
{
    public static class SettingsHelper
    {
        public static string DataFolder { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
            "TeldaZa");

        private static Dictionary<string, string>? _cache;

        private static string SettingsFilePath => Path.Combine(DataFolder, "settings.txt");

        private static Dictionary<string, string> Load()
        {
            if (_cache != null) return _cache;
            _cache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (File.Exists(SettingsFilePath))
                {
                    foreach (var line in File.ReadAllLines(SettingsFilePath))
                    {
                        // Splitting at the first '=' keeps later '=' in the value ("a=b=c" gives
                        // key a, value "b=c"); idx > 0 skips lines with no '=' or an empty key,
                        // and a repeated key keeps its last value.
                        var idx = line.IndexOf('=');
                        if (idx > 0)
                            _cache[line.Substring(0, idx).Trim()] = line.Substring(idx + 1).Trim();
                    }
                }
            }
            catch
            {
                // Clearing the cache on a read failure makes the next call try the file again.
                _cache = null;
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            return _cache;
        }

        public static string GetSetting(string key, string defaultValue = "")
            => Load().TryGetValue(key, out var val) ? val : defaultValue;

        public static void SaveSetting(string key, string value)
        {
            var cache = Load();
            cache[key] = value;
            try
            {
                Directory.CreateDirectory(DataFolder);
                var sb = new StringBuilder();
                foreach (var kv in cache)
                    sb.AppendLine($"{kv.Key}={kv.Value}");
                // The whole file is rewritten from the cache each time; a write failure is
                // ignored, and the value still holds in memory for this session.
                File.WriteAllText(SettingsFilePath, sb.ToString());
            }
            catch { }
        }
    }
}
