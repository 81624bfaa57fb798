/*
 * Holds the commission deducted from winnings, stored as a percent string in settings and cached
 * as a fraction. Rate loads lazily on first read, Save updates both the store and the cache, and
 * Reload drops the cache so the next read goes back to settings. The net odds, net profit and
 * header suffix are all computed from the current Rate.
 */
using System;
using System.Windows.Controls;

namespace TeldaZa
{
    public static class CommissionHelper
    {
        private const string SettingKey = "WinningsCommissionPct";
        private static double? _cachedRate;

        public static double Rate
        {
            get
            {
                if (_cachedRate == null)
                {
                    var raw = SettingsHelper.GetSetting(SettingKey, "0");
                    // The stored percent is clamped to 0–50 and then divided, so "7.5" gives 0.075
                    // and "80" gives 0.5; unparseable text gives 0.
                    _cachedRate = double.TryParse(raw, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var v)
                        ? Math.Clamp(v, 0, 50) / 100.0
                        : 0;
                }
                return _cachedRate.Value;
            }
        }

        public static double Percent => Rate * 100;
        public static bool IsActive => Rate > 0;

        public static void Save(double percent)
        {
            percent = Math.Clamp(percent, 0, 50);
            SettingsHelper.SaveSetting(SettingKey, percent.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            _cachedRate = percent / 100.0;
        }

        public static void Reload() => _cachedRate = null;

        /// <summary>
        /// Only the profit part is reduced, e.g. odds 2.0 with a 5% commission give 1 + 1 × 0.95 =
        /// 1.95; odds at or below 0 come back unchanged.
        /// </summary>
        public static double NetOdds(double odds) => odds <= 0 ? odds : 1 + (odds - 1) * (1 - Rate);

        public static double NetProfit(double odds) => (odds - 1) * (1 - Rate);

        public static string LabelSuffix => IsActive ? $" (net {Percent:0.##}%)" : "";

        public static void ApplyHeaderSuffix(DataGrid grid, string baseHeader)
        {
            if (grid == null || string.IsNullOrEmpty(baseHeader)) return;
            foreach (var col in grid.Columns)
            {
                // Matching both the plain header and one already carrying " (net " lets repeated
                // calls replace the suffix instead of stacking it, and a zero rate restores the
                // plain header.
                if (col.Header is string h && (h == baseHeader || h.StartsWith(baseHeader + " (net ")))
                    col.Header = baseHeader + LabelSuffix;
            }
        }
    }
}
