/*
 * Defines the data shapes the calculators view uses for loaded match data: one record per finished
 * match with its score and market odds, a bindable row of formatted market statistics, a bindable
 * selectable list entry and a point for graph series. It also supplies a handicap-line formatter
 * and a factory for placeholder rows. Only IsHighlighted raises PropertyChanged on the row and
 * list types, so it is the one property whose change on a displayed item reaches the view.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        /// <summary>
        /// Non-negative lines get an explicit plus sign, e.g. 1.5 gives "+1.5" and -0.5 gives
        /// "-0.5"; Math.Abs makes -0.0, which passes the &gt;= 0 test, print as "+0.0" rather than
        /// "+-0.0".
        /// </summary>
        internal static string FormatHandicap(double line) => line >= 0 ? $"+{Math.Abs(line):F1}" : $"{line:F1}";

        /// <summary>
        /// One finished match with its final score and the decimal odds for each market; an odds
        /// field left at its default 0 means that price was not loaded.
        /// </summary>
        private class LoadedMatchRecord
        {
            public int Index { get; set; }
            public string HomeTeam { get; set; } = "";
            public string AwayTeam { get; set; } = "";
            public int HomeGoals { get; set; }
            public int AwayGoals { get; set; }
            public string League { get; set; } = "";
            public double Odd1 { get; set; }
            public double OddX { get; set; }
            public double Odd2 { get; set; }
            public double OddO05 { get; set; }
            public double OddU05 { get; set; }
            public double OddO15 { get; set; }
            public double OddU15 { get; set; }
            public double OddO25 { get; set; }
            public double OddU25 { get; set; }
            public double OddO35 { get; set; }
            public double OddU35 { get; set; }
            public double OddO45 { get; set; }
            public double OddU45 { get; set; }
            public double OddGG { get; set; }
            public double OddNG { get; set; }
            public DateTime? Date { get; set; }

            /// <summary>
            /// Each market counts as present only when every side is priced above 1, so a missing 0
            /// on either side disables it; e.g. Odd1 = 2.1, OddX = 3.3, Odd2 = 0 gives Has1X2
            /// false.
            /// </summary>
            public bool Has1X2 => Odd1 > 1 && OddX > 1 && Odd2 > 1;
            public bool HasO05 => OddO05 > 1 && OddU05 > 1;
            public bool HasO15 => OddO15 > 1 && OddU15 > 1;
            public bool HasO25 => OddO25 > 1 && OddU25 > 1;
            public bool HasO35 => OddO35 > 1 && OddU35 > 1;
            public bool HasO45 => OddO45 > 1 && OddU45 > 1;
            public bool HasGGNG => OddGG > 1 && OddNG > 1;

            /// <summary>
            /// Outcomes derive only from the score, so exactly one of IsHomeWin, IsDraw and
            /// IsAwayWin is true; IsBTTS is true for 1-1 but false for 2-0.
            /// </summary>
            public int TotalGoals => HomeGoals + AwayGoals;
            public bool IsHomeWin => HomeGoals > AwayGoals;
            public bool IsDraw => HomeGoals == AwayGoals;
            public bool IsAwayWin => HomeGoals < AwayGoals;
            public bool IsBTTS => HomeGoals > 0 && AwayGoals > 0;
        }

        /// <summary>
        /// A market statistics row that pairs display strings with numeric copies (SampleValue,
        /// PValueValue, YieldValue), so rows can be compared and filtered without parsing the text.
        /// </summary>
        private class LoadedMarketRow : INotifyPropertyChanged
        {
            private bool _isHighlighted;
            /// <summary>
            /// The setter raises PropertyChanged on every assignment, including when the value is
            /// unchanged.
            /// </summary>
            public bool IsHighlighted { get => _isHighlighted; set { _isHighlighted = value; OnPropertyChanged(); } }

            public string Market { get; set; } = "";
            public string Won { get; set; } = "";
            public string WonPercent { get; set; } = "";
            public string OddsCalc { get; set; } = "";
            public string YieldPercent { get; set; } = "";
            public string PValue { get; set; } = "";
            public string Sample { get; set; } = "";
            public bool IsHeader { get; set; }
            public int SampleValue { get; set; }
            /// <summary>
            /// Defaults to 100, the same value CreateEmptyLoadedRow gives a row with no sample.
            /// </summary>
            public double PValueValue { get; set; } = 100;
            public double YieldValue { get; set; }

            public event PropertyChangedEventHandler? PropertyChanged;
            protected void OnPropertyChanged([CallerMemberName] string? name = null)
                => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private class LoadedListItem : INotifyPropertyChanged
        {
            private bool _isHighlighted;
            public bool IsHighlighted { get => _isHighlighted; set { _isHighlighted = value; OnPropertyChanged(); } }

            public string Id { get; set; } = "";
            public string Name { get; set; } = "";
            public bool IsAll { get; set; }

            public event PropertyChangedEventHandler? PropertyChanged;
            protected void OnPropertyChanged([CallerMemberName] string? name = null)
                => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Date is nullable, as on LoadedMatchRecord, so a point can still be placed by Index when
        /// the match has no date.
        /// </summary>
        private class LoadedGraphDataPoint
        {
            public int Index { get; set; }
            public DateTime? Date { get; set; }
            public double PValue { get; set; }
            public double WonPercent { get; set; }
            public double YieldPercent { get; set; }
        }

        /// <summary>
        /// Placeholder for a market with no qualifying matches: "-" in every text statistic, and
        /// zero sample and yield plus a p-value of 100 in the numeric fields, so the row still
        /// shows in the grid.
        /// </summary>
        private static LoadedMarketRow CreateEmptyLoadedRow(string name) => new()
        {
            Market = name, Won = "-", WonPercent = "-", OddsCalc = "-",
            YieldPercent = "-", PValue = "-", Sample = "0",
            SampleValue = 0, YieldValue = 0, PValueValue = 100
        };
    }
}
