/*
 * Computes betting-market statistics from loaded match records and highlights markets and leagues
 * whose results pass user-set thresholds. The date filter narrows _loadedAllMatches into
 * _loadedDateFilteredMatches, UpdateLoadedFilteredMatches is called to produce
 * _loadedFilteredMatches, and CalculateLoadedStatistics builds one grid row per market from that
 * list. Each row reports the win count, fair odds, commission-adjusted yield and a one-sided
 * p-value tested against the average margin-free implied probability. The league search reuses the
 * row calculators by temporarily swapping _loadedFilteredMatches for each league. It sets
 * _loadedIsUpdating while it runs so that selection and text-change handlers skip recomputation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TeldaZa
{
    public partial class CalculatorsView
    {
        // =============================================================================
        // LOADED LIST ANALYSIS — MARKET CALCULATIONS
        // =============================================================================

        private void CalculateLoadedStatistics()
        {
            // The list is rebuilt from scratch on every call, and the order of Add calls is the
            // order of rows in the grid, with header rows marking the sections.
            _loadedCurrentRows = new List<LoadedMarketRow>();

            // 1X2 Section
            _loadedCurrentRows.Add(new LoadedMarketRow { Market = "1X2", IsHeader = true });

            // Home Win
            _loadedCurrentRows.Add(CalculateLoadedMarketRow1X2("Home Win",
                m => m.IsHomeWin,  // Use actual result
                m => m.Odd1,
                m => m.OddX,
                m => m.Odd2));

            // Draw
            _loadedCurrentRows.Add(CalculateLoadedMarketRow1X2("Draw",
                m => m.IsDraw,     // Use actual result
                m => m.OddX,
                m => m.Odd1,
                m => m.Odd2));

            // Away Win
            _loadedCurrentRows.Add(CalculateLoadedMarketRow1X2("Away Win",
                m => m.IsAwayWin,  // Use actual result
                m => m.Odd2,
                m => m.Odd1,
                m => m.OddX));

            // Over/Under Section
            _loadedCurrentRows.Add(new LoadedMarketRow { Market = "Over/Under", IsHeader = true });

            // Each Over/Under pair uses the same availability predicate, so both rows of a pair
            // share one sample. Over X.5 tests TotalGoals > X and Under tests <= X, so each match
            // counts as a win in exactly one row of the pair.
            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Over 0.5",
                m => m.TotalGoals > 0,
                m => m.OddO05,
                m => m.OddU05,
                m => m.HasO05));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Under 0.5",
                m => m.TotalGoals == 0,
                m => m.OddU05,
                m => m.OddO05,
                m => m.HasO05));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Over 1.5",
                m => m.TotalGoals > 1,
                m => m.OddO15,
                m => m.OddU15,
                m => m.HasO15));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Under 1.5",
                m => m.TotalGoals <= 1,
                m => m.OddU15,
                m => m.OddO15,
                m => m.HasO15));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Over 2.5",
                m => m.TotalGoals > 2,
                m => m.OddO25,
                m => m.OddU25,
                m => m.HasO25));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Under 2.5",
                m => m.TotalGoals <= 2,
                m => m.OddU25,
                m => m.OddO25,
                m => m.HasO25));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Over 3.5",
                m => m.TotalGoals > 3,
                m => m.OddO35,
                m => m.OddU35,
                m => m.HasO35));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Under 3.5",
                m => m.TotalGoals <= 3,
                m => m.OddU35,
                m => m.OddO35,
                m => m.HasO35));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Over 4.5",
                m => m.TotalGoals > 4,
                m => m.OddO45,
                m => m.OddU45,
                m => m.HasO45));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("Under 4.5",
                m => m.TotalGoals <= 4,
                m => m.OddU45,
                m => m.OddO45,
                m => m.HasO45));

            // GG/NG Section
            _loadedCurrentRows.Add(new LoadedMarketRow { Market = "GG/NG", IsHeader = true });

            // NG is the exact complement of IsBTTS, so GG and NG wins add up to the shared sample.
            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("GG (BTTS)",
                m => m.IsBTTS,
                m => m.OddGG,
                m => m.OddNG,
                m => m.HasGGNG));

            _loadedCurrentRows.Add(CalculateLoadedMarketRow2Way("NG",
                m => !m.IsBTTS,
                m => m.OddNG,
                m => m.OddGG,
                m => m.HasGGNG));

            // Highlight flags are set on the new rows before the grid is bound to them.
            ApplyLoadedHighlighting();

            // A new list object is assigned, which makes the grid show the rebuilt rows.
            LoadedGridStatistics.ItemsSource = _loadedCurrentRows;
        }

        // 1X2 market statistics based on actual results
        private LoadedMarketRow CalculateLoadedMarketRow1X2(string marketName,
            Func<LoadedMatchRecord, bool> winCondition,
            Func<LoadedMatchRecord, double> getOdds,
            Func<LoadedMatchRecord, double> getOdds2,
            Func<LoadedMatchRecord, double> getOdds3)
        {
            // The sample is every match with 1X2 odds, whichever outcome occurred.
            var matches = _loadedFilteredMatches.Where(m => m.Has1X2).ToList();
            int sample = matches.Count;

            if (sample == 0)
            {
                // With an empty sample, SampleValue 0 and PValueValue 100 make the row fail the
                // default highlight thresholds, and FormatLoadedPValue shows 100 as a dash.
                return new LoadedMarketRow
                {
                    Market = marketName,
                    Won = "-",
                    WonPercent = "-",
                    OddsCalc = "-",
                    YieldPercent = "-",
                    PValue = "-",
                    Sample = "0",
                    SampleValue = 0,
                    YieldValue = 0,
                    PValueValue = 100
                };
            }

            // Example: 40 matches with 18 home wins give wonPercent 45 and oddsCalc 100 / 45 =
            // 2.22, the break-even odds for that hit rate.
            int won = matches.Count(winCondition);
            double wonPercent = (double)won / sample * 100;

            // Odds calc = 100% / Won%
            double oddsCalc = won > 0 ? 100.0 / wonPercent : 0;

            // Yield calculation - NET odds after commission deduction
            double winningOdds = matches.Where(winCondition).Sum(m => CommissionHelper.NetOdds(getOdds(m)));
            // Each bet is treated as one unit staked. Winners return their net odds and losers
            // return nothing, so the stake total is the sample size. Example: 18 wins at net 2.4
            // return 43.2, and 43.2 / 40 * 100 - 100 = 8.0%.
            double yield = (winningOdds / sample * 100) - 100;

            // Calculate IP Average - sum of implied probabilities for all 3 outcomes
            double totalImpliedProb = 0;
            foreach (var m in matches)
            {
                double odds1 = 1.0 / getOdds(m);
                double odds2 = 1.0 / getOdds2(m);
                double odds3 = 1.0 / getOdds3(m);
                // Dividing by the sum of all three reciprocals removes the bookmaker margin.
                // Example: odds 2.0 / 3.4 / 4.0 give 0.5 + 0.294 + 0.25 = 1.044, so the home share
                // is 0.5 / 1.044 = 0.479.
                totalImpliedProb += odds1 / (odds1 + odds2 + odds3); // Normalized for margin
            }
            // This average fair probability is the expected win rate that the p-value tests the
            // observed rate against.
            double avgImpliedProb = totalImpliedProb / sample;

            // Calculate P-Value
            double pValue = CalculateLoadedPValue(sample, won, avgImpliedProb);

            // The display strings are for the grid, while SampleValue, YieldValue and PValueValue
            // keep the raw numbers that the highlighting compares.
            return new LoadedMarketRow
            {
                Market = marketName,
                Won = won.ToString(),
                WonPercent = wonPercent.ToString("F1") + "%",
                OddsCalc = oddsCalc > 0 ? oddsCalc.ToString("F2") : "-",
                YieldPercent = yield.ToString("F1") + "%",
                PValue = FormatLoadedPValue(pValue),
                Sample = sample.ToString(),
                SampleValue = sample,
                YieldValue = yield,
                PValueValue = pValue
            };
        }

        // 2-way market statistics based on actual results
        private LoadedMarketRow CalculateLoadedMarketRow2Way(string marketName,
            Func<LoadedMatchRecord, bool> winCondition,
            Func<LoadedMatchRecord, double> getOdds,
            Func<LoadedMatchRecord, double> getCompOdds,
            Func<LoadedMatchRecord, bool> hasMarket)
        {
            // Only matches for which hasMarket is true count, so a match without odds for this
            // line is left out of both the sample and the yield.
            var matches = _loadedFilteredMatches.Where(hasMarket).ToList();
            int sample = matches.Count;

            if (sample == 0)
            {
                return new LoadedMarketRow
                {
                    Market = marketName,
                    Won = "-",
                    WonPercent = "-",
                    OddsCalc = "-",
                    YieldPercent = "-",
                    PValue = "-",
                    Sample = "0",
                    SampleValue = 0,
                    YieldValue = 0,
                    PValueValue = 100
                };
            }

            // Win rate, break-even odds and yield follow the same steps as the 1X2 version.
            int won = matches.Count(winCondition);
            double wonPercent = (double)won / sample * 100;

            // Odds calc = 100% / Won%
            double oddsCalc = won > 0 ? 100.0 / wonPercent : 0;

            // Yield calculation - NET odds after commission deduction
            double winningOdds = matches.Where(winCondition).Sum(m => CommissionHelper.NetOdds(getOdds(m)));
            double yield = (winningOdds / sample * 100) - 100;

            // Calculate IP Average - sum of implied probabilities for both outcomes
            double totalImpliedProb = 0;
            foreach (var m in matches)
            {
                double odds1 = 1.0 / getOdds(m);
                // Example: Over 1.90 and Under 1.90 each give 0.526, and normalising over the two
                // outcomes gives 0.5.
                double odds2 = 1.0 / getCompOdds(m);
                // Normalize implied probabilities to sum to 100%
                totalImpliedProb += odds1 / (odds1 + odds2);
            }
            double avgImpliedProb = totalImpliedProb / sample;

            // Calculate P-Value: How statistically significant is this yield?
            double pValue = CalculateLoadedPValue(sample, won, avgImpliedProb);

            return new LoadedMarketRow
            {
                Market = marketName,
                Won = won.ToString(),
                WonPercent = wonPercent.ToString("F1") + "%",
                OddsCalc = oddsCalc > 0 ? oddsCalc.ToString("F2") : "-",
                YieldPercent = yield.ToString("F1") + "%",
                PValue = FormatLoadedPValue(pValue),
                Sample = sample.ToString(),
                SampleValue = sample,
                YieldValue = yield,
                PValueValue = pValue
            };
        }

        // Calculate P-Value using binomial approximation
        private double CalculateLoadedPValue(int sample, int won, double impliedProb)
        {
            // A return of 100 means no test was made. Probabilities of exactly 0 or 1 would give a
            // zero standard error.
            if (sample == 0 || impliedProb <= 0 || impliedProb >= 1)
                return 100.0;

            double observedRate = (double)won / sample;

            // Under the null hypothesis the win count is binomial with rate impliedProb, and this
            // is the standard error of its proportion in the normal approximation.
            double se = Math.Sqrt(impliedProb * (1 - impliedProb) / sample);

            if (se == 0)
                return 100.0;

            // Dividing by sqrt(2) turns the z-score into the argument of erf, because the normal
            // CDF is 0.5 * (1 + erf(z / sqrt 2)).
            double z = (observedRate - impliedProb) / se / Math.Sqrt(2);
            int sign = z >= 0 ? 1 : -1;
            z = Math.Abs(z);
            // The polynomial approximation of erf holds only for non-negative arguments, which is
            // why the sign is split off above and put back afterwards.
            double t = 1.0 / (1.0 + 0.3275911 * z);
            double erf = 1.0 - (((((1.061405429 * t + -1.453152027) * t) + 1.421413741) * t + -0.284496736) * t + 0.254829592) * t * Math.Exp(-z * z);
            erf = sign * erf;

            // oneSidedP is the normal CDF of the z-score, so the return value is the upper-tail
            // chance, in percent, of a win rate at least this high. Example: n = 100, p = 0.5 and
            // 60 wins give se 0.05, z 2 and about 2.3%. Rates below expectation return values
            // above 50.
            double oneSidedP = 0.5 * (1.0 + erf);
            return 100.0 * (1.0 - oneSidedP);
        }

        private string FormatLoadedPValue(double pValue)
        {
            // The 100 sentinel, also used for empty samples, is shown as a dash. Smaller values
            // get more decimals so they don't round to zero.
            if (pValue >= 100) return "-";
            if (pValue < 0.01) return pValue.ToString("F4") + "%";
            if (pValue < 1.0) return pValue.ToString("F2") + "%";
            return pValue.ToString("F1") + "%";
        }

        private void ApplyLoadedHighlighting()
        {
            // Text that can't be parsed falls back to a sample of 30, a yield of 5% and a p-value
            // of 10%. Commas become dots so both decimal separators parse under the invariant
            // culture.
            if (!int.TryParse(TxtLoadedSampleMin.Text, out int sampleMin))
                sampleMin = 30;

            if (!double.TryParse(TxtLoadedYieldMin.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double yieldMin))
                yieldMin = 5.0;

            if (!double.TryParse(TxtLoadedPValueMax.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double pValueMax))
                pValueMax = 10.0;

            foreach (var row in _loadedCurrentRows)
            {
                if (row.IsHeader)
                {
                    row.IsHighlighted = false;
                }
                else
                {
                    // A row is highlighted only if all three conditions hold. Yield and p-value
                    // are both compared as percentages.
                    row.IsHighlighted = row.SampleValue >= sampleMin &&
                                       row.YieldValue >= yieldMin &&
                                       row.PValueValue <= pValueMax;
                }
            }
        }

        // =============================================================================
        // LOADED LIST ANALYSIS — DATE-BASED FILTERING
        // =============================================================================

        private void ApplyLoadedDateFilter()
        {
            // An empty source list is reused as it is, since there is nothing to slice.
            if (_loadedAllMatches.Count == 0)
            {
                _loadedDateFilteredMatches = _loadedAllMatches;
                return;
            }

            // A tag of "100" means every match. Any other tag is one letter followed by a
            // percentage, where "F" takes from the start of the list and any other letter takes
            // from the end.
            string filterValue = (ComboLoadedCalculateFor.SelectedItem as ComboBoxItem)?.Tag?.ToString() ?? "100";

            if (filterValue == "100")
            {
                _loadedDateFilteredMatches = _loadedAllMatches.ToList();
                return;
            }

            int totalMatches = _loadedAllMatches.Count;
            bool fromStart = filterValue.StartsWith("F");
            // Everything after the first character of the tag must parse as an integer.
            int percentage = int.Parse(filterValue.Substring(1));
            // The count is truncated. Example: 203 matches at 25% gives (int)50.75 = 50.
            int matchesToShow = (int)(totalMatches * percentage / 100.0);

            // "Last X%" = end of list.
            if (fromStart)
                _loadedDateFilteredMatches = _loadedAllMatches.Take(matchesToShow).ToList();
            else
                _loadedDateFilteredMatches = _loadedAllMatches.Skip(totalMatches - matchesToShow).ToList();
        }

        // =============================================================================
        // LOADED LIST ANALYSIS — EVENT HANDLERS
        // =============================================================================

        private void LoadedListLeagues_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler is skipped while the league search or another update is changing
            // selections.
            if (_loadedIsUpdating) return;

            // The team list is rebuilt before filtering, because the team selection feeds into the
            // filtered matches.
            InitializeLoadedTeamsList();
            UpdateLoadedFilteredMatches();
            CalculateLoadedStatistics();
            UpdateLoadedShowGraphsButton();
        }

        private void LoadedListTeams_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loadedIsUpdating) return;

            UpdateLoadedFilteredMatches();
            CalculateLoadedStatistics();
        }

        private void LoadedGridStatistics_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loadedIsUpdating) return;

            UpdateLoadedShowGraphsButton();
        }

        private void LoadedHighlightCriteria_Changed(object sender, TextChangedEventArgs e)
        {
            // Nothing is done until statistics have been calculated at least once.
            if (_loadedCurrentRows == null || _loadedCurrentRows.Count == 0) return;
            if (_loadedIsUpdating) return;

            ApplyLoadedHighlighting();
            LoadedGridStatistics.Items.Refresh();

            // New thresholds also re-run the league search, so the league highlights stay
            // consistent with the grid highlights.
            BtnLoadedFindLeagues_Click(sender, new RoutedEventArgs());
        }

        private void BtnLoadedFindLeagues_Click(object sender, RoutedEventArgs e)
        {
            // The flag stays set until after the main grid is recomputed, which keeps the
            // selection handlers from firing in the middle.
            _loadedIsUpdating = true;

            // Clear all highlighting
            foreach (var league in _loadedAllLeagueItems)
            {
                league.IsHighlighted = false;
            }

            if (!int.TryParse(TxtLoadedSampleMin.Text, out int sampleMin))
                sampleMin = 30;

            if (!double.TryParse(TxtLoadedYieldMin.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double yieldMin))
                yieldMin = 5.0;

            if (!double.TryParse(TxtLoadedPValueMax.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double pValueMax))
                pValueMax = 10.0;

            // Check each league
            foreach (LoadedListItem league in _loadedAllLeagueItems.Where(l => !l.IsAll))
            {
                // The per-league check uses the date-filtered matches only, so the current team
                // selection does not affect it.
                var leagueMatches = _loadedDateFilteredMatches.Where(m => m.League == league.Id).ToList();
                if (leagueMatches.Count == 0)
                    continue;

                // Calculate statistics for this league
                var originalMatches = _loadedFilteredMatches;
                // The row calculators read _loadedFilteredMatches, so the field is swapped to this
                // league's matches and then restored.
                _loadedFilteredMatches = leagueMatches;

                // A league is tested only on the Home Win, Over 2.5 and GG markets.
                var leagueStats = new List<LoadedMarketRow>
                {
                    CalculateLoadedMarketRow1X2("Home Win",
                        m => m.IsHomeWin,
                        m => m.Odd1, m => m.OddX, m => m.Odd2),
                    CalculateLoadedMarketRow2Way("Over 2.5",
                        m => m.TotalGoals > 2,
                        m => m.OddO25, m => m.OddU25, m => m.HasO25),
                    CalculateLoadedMarketRow2Way("GG (BTTS)",
                        m => m.IsBTTS,
                        m => m.OddGG, m => m.OddNG, m => m.HasGGNG)
                };

                _loadedFilteredMatches = originalMatches;

                // Check if any market meets criteria
                league.IsHighlighted = leagueStats.Any(r =>
                    r.SampleValue >= sampleMin &&
                    r.YieldValue >= yieldMin &&
                    r.PValueValue <= pValueMax);
            }

            // The main grid is rebuilt from the restored filter after the search.
            UpdateLoadedFilteredMatches();
            CalculateLoadedStatistics();

            _loadedIsUpdating = false;
            // The list is refreshed after the flag is cleared, so the new league highlight flags
            // show.
            LoadedListLeagues.Items.Refresh();
        }

        private void ComboLoadedLeagueFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loadedIsUpdating || _loadedAllLeagueItems == null) return;

            // Index 1 means show highlighted leagues only, and the IsAll entry is kept in either
            // case.
            bool filterToHighlighted = ComboLoadedLeagueFilter.SelectedIndex == 1;

            LoadedListLeagues.ItemsSource = filterToHighlighted ?
                _loadedAllLeagueItems.Where(l => l.IsAll || l.IsHighlighted).ToList() :
                _loadedAllLeagueItems;

            // Selecting the first entry raises the league selection handler, which recomputes the
            // statistics for the new list.
            LoadedListLeagues.SelectedIndex = 0;
        }

        private void ComboLoadedCalculateFor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The steps must run in this order: date slice, then match filter, then statistics,
            // then league search, because each step reads the result of the one before.
            if (_loadedIsUpdating || _loadedAllMatches == null || _loadedAllMatches.Count == 0) return;

            ApplyLoadedDateFilter();
            UpdateLoadedFilteredMatches();
            CalculateLoadedStatistics();
            BtnLoadedFindLeagues_Click(sender, new RoutedEventArgs());
        }

        private void UpdateLoadedShowGraphsButton()
        {
            var selectedLeague = LoadedListLeagues.SelectedItem as LoadedListItem;
            var selected = LoadedGridStatistics.SelectedItem as LoadedMarketRow;

            // The IsAll entry does not count as a specific league, so the button label leaves out
            // the league name.
            bool leagueSelected = selectedLeague != null && !selectedLeague.IsAll;
            bool marketSelected = selected != null && !selected.IsHeader;

            if (leagueSelected && marketSelected)
            {
                BtnLoadedShowGraphs.Content = "Show graphs for " + selectedLeague.Name + " - " + selected.Market;
                BtnLoadedShowGraphs.IsEnabled = true;
                LoadedTabGraphs.IsEnabled = true;
            }
            else if (marketSelected)
            {
                BtnLoadedShowGraphs.Content = "Show graphs for " + selected.Market;
                BtnLoadedShowGraphs.IsEnabled = true;
                LoadedTabGraphs.IsEnabled = true;
            }
            else
            {
                // Without a non-header market row selected, both the button and the graphs tab are
                // disabled.
                BtnLoadedShowGraphs.Content = TeldaZa.Resources.Strings.Calc_SelectMarketForGraphs;
                BtnLoadedShowGraphs.IsEnabled = false;
                LoadedTabGraphs.IsEnabled = false;
            }
        }

        private void BtnLoadedShowGraphs_Click(object sender, RoutedEventArgs e)
        {
            // The tab switches first, then the graphs are drawn.
            AnalysisTabControl.SelectedItem = LoadedTabGraphs;
            DrawLoadedGraphs();
        }

        private void BtnLoadedReturnToResults_Click(object sender, RoutedEventArgs e)
        {
            AnalysisTabControl.SelectedIndex = 0; // Switch to first tab (Results)
        }
    }
}
