/*
 * Event handlers and helpers for five betting calculators on one view: arbitrage (dutching) stake
 * splits, Kelly stake sizing, odds format conversion, parlay combined odds, and a two-way implied
 * probability for the P-value inputs. Each calculator follows the same pattern. An input-changed
 * handler hides stale results and errors. A calculate handler parses text fields, reports the
 * first invalid input through that calculator's Show...Error helper and returns; otherwise it
 * computes and writes result text and theme brushes. A clear handler restores defaults. The
 * arbitrage and parlay handlers build arrays of their per-selection controls on first use.
 * Exceptions inside the calculate and convert handlers are caught and shown as error text instead
 * of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TeldaZa
{
    /// <summary>
    /// Interaction logic for CalculatorsView.xaml
    /// </summary>
    public partial class CalculatorsView : UserControl
    {
        #region Arbitrage (Dutching) Calculator Methods

        /// <summary>
        /// Fires on any arbitrage input edit and hides the results and error, so figures from
        /// earlier inputs are never shown beside changed inputs.
        /// </summary>
        private void OnArbInputChanged(object sender, RoutedEventArgs e)
        {
            // This can fire while the view is still loading, before the named controls exist; if
            // building the control arrays throws, the handler quietly does nothing.
            if (!AreArbControlsInitialized)
            {
                try { InitializeArbControlArrays(); }
                catch { return; }
            }

            if (ArbResultsPanel != null)
                ArbResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtArbError != null)
                TxtArbError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Validates the wager and every enabled selection, then hands the parsed selections to
        /// CalculateArbitrage. Any validation failure stops before anything is computed.
        /// </summary>
        private void BtnCalculateArb_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The control arrays may not exist yet if no input-changed event has fired since
                // loading.
                if (!AreArbControlsInitialized) InitializeArbControlArrays();
                TxtArbError.Visibility = Visibility.Collapsed;

                // Validate total wager
                if (!double.TryParse(TxtArbTotalWager.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double totalWager) || totalWager <= 0)
                {
                    // Commas are swapped for dots before parsing with the invariant culture, so
                    // "100,50" and "100.50" both read as 100.5.
                    ShowArbError("Please enter a valid total wager amount greater than 0.");
                    return;
                }

                // Each tuple keeps the 1-based slot number for display labels, the parsed odds,
                // and whether that slot's bias radio is set.
                var selections = new List<(int index, double odds, bool isBiased)>();
                // This is a position in the selections list, not a slot number. It stays -1 when
                // the bias radio sits on a slot that was skipped.
                int biasedIndex = -1;

                // Collect enabled selections (1 and 2 are always enabled)
                for (int i = 0; i < 10; i++)
                {
                    // The first two slots count even when their include box is unchecked; slots 3
                    // to 10 need their checkbox ticked.
                    bool isEnabled = (i < 2) || (_arbIncludeCheckBoxes[i].IsChecked == true);
                    if (!isEnabled) continue;

                    string oddsText = _arbOddsTextBoxes[i].Text.Trim();
                    // Blank odds in an enabled slot are skipped instead of rejected, so the list
                    // can have gaps in slot numbers.
                    if (string.IsNullOrEmpty(oddsText))
                        continue;

                    // Decimal odds of 1.0 or less would return no profit or cause a division
                    // problem later, so they are rejected.
                    if (!TryParseUserDouble(oddsText, out double odds) || odds <= 1)
                    {
                        ShowArbError($"Selection {i + 1}: Please enter valid decimal odds greater than 1.0");
                        return;
                    }

                    bool isBiasedSel = _arbBiasRadioButtons[i].IsChecked == true;
                    // The current Count is the index the selection is about to take. If more than
                    // one radio reports checked, the last one wins.
                    if (isBiasedSel)
                        biasedIndex = selections.Count;

                    selections.Add((i + 1, odds, isBiasedSel));
                }

                // Fewer than two priced selections cannot form a dutch, because the stake splits
                // below compare at least two outcomes.
                if (selections.Count < 2)
                {
                    ShowArbError("Please enter odds for at least 2 selections.");
                    return;
                }

                // All validation has passed at this point, so CalculateArbitrage can assume at
                // least two selections and all odds above 1.
                CalculateArbitrage(selections, totalWager, biasedIndex);
            }
            catch (Exception ex)
            {
                ShowArbError("Calculation error: " + ex.Message);
            }
        }

        /// <summary>
        /// Computes the book's implied-probability sum and its margins. It then fills three stake
        /// plans: all on the biased pick, an equal-return dutch, and break-even on the others with
        /// the rest on the bias. Example with odds 2.1 and 2.1: sumProb = 0.9524, overround =
        /// -4.76%, profit margin = +5.00%, and isArb is true.
        /// </summary>
        private void CalculateArbitrage(List<(int index, double odds, bool isBiased)> selections, double totalWager, int biasedIndex)
        {
            // Calculate implied probability sum
            double sumProb = selections.Sum(s => 1.0 / s.odds);

            // Overround in percent: (SumProb - 1)
            double overround = (sumProb - 1) * 100;

            // Profit margin relative to total cost: (1 / SumProb - 1)
            double probMargin = (1.0 / sumProb - 1) * 100;

            // Check for Arbitrage Opportunity
            bool isArb = sumProb < 1.0;

            if (TxtArbStatus != null)
            {
                TxtArbStatus.Text = isArb ? "ARBITRAGE OPPORTUNITY!" : "No Arbitrage";
                // ThemeManager may return no brush, so fixed green or red colors are used as
                // fallbacks.
                TxtArbStatus.Foreground = isArb ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            }

            if (TxtArbSumProb != null)
                TxtArbSumProb.Text = $"{sumProb:F4}";

            if (TxtArbMargin != null)
            {
                TxtArbMargin.Text = $"{overround:F2}%";
                // A positive overround means the book favours the bookmaker and is shown in the
                // normal text color; zero or negative is highlighted as a win.
                TxtArbMargin.Foreground = overround > 0 ? (SolidColorBrush)FindResource("TextPrimaryBrush") : (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green);
            }

            if (TxtArbProfitPercent != null)
            {
                TxtArbProfitPercent.Text = $"{probMargin:F2}%";
                TxtArbProfitPercent.Foreground = isArb ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            }

            // Ensure biasedIndex is valid
            if (biasedIndex < 0) biasedIndex = 0;

            // Idx 0: All to bias
            var strategy1Stakes = new List<(int selectionIndex, double stake)>();
            // Strategy 1 puts the whole wager on the biased selection and zero on every other one.
            for (int i = 0; i < selections.Count; i++)
                strategy1Stakes.Add((selections[i].index, i == biasedIndex ? totalWager : 0));

            // Strategy 1 profit if the bias wins: wager times odds minus wager. Any other outcome
            // loses the whole wager, which the next lines display.
            double s1Profit = totalWager * selections[biasedIndex].odds - totalWager;
            DisplayArbStrategyStakes(ArbStrategy1Stakes, strategy1Stakes);
            if (TxtArb1Wins != null) TxtArb1Wins.Text = $"+${s1Profit:F2}";
            if (TxtArb1Loses != null) TxtArb1Loses.Text = $"-${totalWager:F2}";

            // Idx 1: Classic dutching
            var strategy2Stakes = new List<(int selectionIndex, double stake)>();
            foreach (var sel in selections)
            {
                // Stake is proportional to implied probability, so every outcome returns wager /
                // sumProb. With a wager of 100 and odds 2.1 and 2.1, each stake is 50 and returns
                // 105.
                double stake = (totalWager * (1.0 / sel.odds)) / sumProb;
                strategy2Stakes.Add((sel.index, stake));
            }

            // Every selection returns the same amount under this split, so the first stake gives
            // the profit for any outcome: 105 - 100 = 5, an ROI of 5%, which matches probMargin.
            double s2Profit = strategy2Stakes[0].stake * selections[0].odds - totalWager;
            double s2ROI = (s2Profit / totalWager) * 100;

            DisplayArbStrategyStakes(ArbStrategy2Stakes, strategy2Stakes);
            if (TxtArb2Profit != null)
            {
                TxtArb2Profit.Text = s2Profit >= 0 ? $"+${s2Profit:F2}" : $"-${Math.Abs(s2Profit):F2}";
                TxtArb2Profit.Foreground = s2Profit >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            }
            if (TxtArb2ROI != null)
            {
                TxtArb2ROI.Text = $"{s2ROI:F2}%";
                TxtArb2ROI.Foreground = s2ROI >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            }

            // Idx 2: Others break even, remainder on bias
            var strategy3Stakes = new List<(int selectionIndex, double stake)>();
            // Running total of stakes on the non-biased selections; the biased pick takes whatever
            // wager remains.
            double totalOtherStakes = 0;
            for (int i = 0; i < selections.Count; i++)
            {
                if (i != biasedIndex)
                {
                    // Wager / odds makes that selection return exactly the wager. With a wager of
                    // 100 and odds 2.1, the stake is 47.62 and returns 100.
                    double stake = totalWager / selections[i].odds;
                    totalOtherStakes += stake;
                    strategy3Stakes.Add((selections[i].index, stake));
                }
            }

            double biasedStake = totalWager - totalOtherStakes;
            // The list so far holds the other selections in their original order, so inserting at
            // biasedIndex puts the biased row back in its own position.
            strategy3Stakes.Insert(biasedIndex, (selections[biasedIndex].index, biasedStake));

            // Continuing the example, the biased stake is 52.38; at odds 2.1 it returns 110, a
            // profit of 10.
            double s3Wins = biasedStake * selections[biasedIndex].odds - totalWager;

            DisplayArbStrategyStakes(ArbStrategy3Stakes, strategy3Stakes);
            if (TxtArb3Wins != null)
            {
                TxtArb3Wins.Text = s3Wins >= 0 ? $"+${s3Wins:F2}" : $"-${Math.Abs(s3Wins):F2}";
                TxtArb3Wins.Foreground = s3Wins >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            }
            if (TxtArb3Others != null)
            {
                // The non-biased outcomes each return exactly the wager, so their net result is
                // shown as zero.
                TxtArb3Others.Text = $"$0.00";
                TxtArb3Others.Foreground = (SolidColorBrush)FindResource("TextPrimaryBrush");
            }

            // ArbResultsPanel is dereferenced without a null check here, unlike the labels above.
            ArbResultsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Replaces the contents of the given ItemsControl with one row per stake. The label sits
        /// in a star-width column and the amount in an auto-width column on the right. A null
        /// control is skipped so a missing panel does not stop the other strategies.
        /// </summary>
        private void DisplayArbStrategyStakes(ItemsControl? itemsControl, List<(int index, double stake)> stakes)
        {
            if (itemsControl == null) return;
            // Existing rows are removed first, so repeated calculations do not stack duplicate
            // rows.
            itemsControl.Items.Clear();
            foreach (var (index, stake) in stakes)
            {
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var label = new TextBlock
                {
                    Text = $"Selection {index}:",
                    FontSize = 11,
                    Foreground = (SolidColorBrush)FindResource("TextSecondaryBrush"),
                    VerticalAlignment = VerticalAlignment.Center
                };
                Grid.SetColumn(label, 0);

                var value = new TextBlock
                {
                    Text = $"${stake:F2}",
                    FontWeight = FontWeights.SemiBold,
                    Foreground = (SolidColorBrush)FindResource("TextPrimaryBrush"),
                    VerticalAlignment = VerticalAlignment.Center
                };
                Grid.SetColumn(value, 1);

                grid.Children.Add(label);
                grid.Children.Add(value);
                grid.Margin = new Thickness(0, 2, 0, 2);

                itemsControl.Items.Add(grid);
            }
        }

        /// <summary>
        /// Restores the arbitrage form to its starting state: blank odds, optional slots excluded,
        /// bias on the first selection, and a wager of 100.
        /// </summary>
        private void BtnClearArb_Click(object sender, RoutedEventArgs e)
        {
            if (!AreArbControlsInitialized)
            {
                try { InitializeArbControlArrays(); }
                catch { return; }
            }

            // If the arrays still don't exist after the initialization attempt, there is nothing
            // to reset.
            if (_arbOddsTextBoxes == null || _arbIncludeCheckBoxes == null || _arbBiasRadioButtons == null)
                return;

            foreach (var textBox in _arbOddsTextBoxes)
                if (textBox != null) textBox.Text = "";

            // Starts at index 2 because the first two slots are always included and their
            // checkboxes are not touched.
            for (int i = 2; i < 10; i++)
                if (_arbIncludeCheckBoxes[i] != null) _arbIncludeCheckBoxes[i].IsChecked = false;

            if (_arbBiasRadioButtons[0] != null) _arbBiasRadioButtons[0].IsChecked = true;
            if (TxtArbTotalWager != null) TxtArbTotalWager.Text = "100";
            if (ArbResultsPanel != null) ArbResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtArbError != null) TxtArbError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the results panel along with showing the message, so an error never sits next to
        /// figures from a previous calculation.
        /// </summary>
        private void ShowArbError(string message)
        {
            TxtArbError.Text = message;
            TxtArbError.Visibility = Visibility.Visible;
            ArbResultsPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Kelly Criterion Systems Calculator Methods

        private void OnKellyInputChanged(object sender, RoutedEventArgs e)
        {
            if (KellyResultsPanel != null)
                KellyResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtKellyError != null)
                TxtKellyError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Validates bankroll, odds, win probability, Kelly fraction and an optional push
        /// probability, then computes a push-adjusted Kelly stake, its expected value and the edge
        /// over the odds' implied probability.
        /// </summary>
        private void BtnCalculateKelly_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtKellyError.Visibility = Visibility.Collapsed;

                if (!double.TryParse(TxtKellyBankroll.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double bankroll) || bankroll <= 0)
                {
                    ShowKellyError("Please enter a valid bankroll amount greater than 0.");
                    return;
                }

                if (!double.TryParse(TxtKellyOdds.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double odds) || odds <= 1)
                {
                    ShowKellyError("Please enter valid decimal odds greater than 1.0");
                    return;
                }

                // Percentages are entered from 0 to 100, and both ends are excluded so that win
                // and lose probabilities stay non-zero.
                if (!double.TryParse(TxtKellyWinProb.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double winProb) || winProb <= 0 || winProb >= 100)
                {
                    ShowKellyError("Please enter a win probability between 0 and 100.");
                    return;
                }

                // A fraction of 1 gives full Kelly and, for example, 0.5 gives half Kelly; 0 and
                // values above 1 are rejected.
                if (!double.TryParse(TxtKellyFraction.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double fraction) || fraction <= 0 || fraction > 1)
                {
                    ShowKellyError("Fractional Kelly should be between 0 and 1.");
                    return;
                }

                // A blank push field means no push chance rather than an error.
                double pushProb = 0;
                if (!string.IsNullOrWhiteSpace(TxtKellyPushProb.Text))
                {
                    if (!double.TryParse(TxtKellyPushProb.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out pushProb) || pushProb < 0 || pushProb >= 100)
                    {
                        ShowKellyError("Push probability should be between 0 and 100.");
                        return;
                    }
                }

                // The win and push chances together must leave a non-zero chance of losing for the
                // lose probability computed below.
                if (winProb + pushProb >= 100)
                {
                    ShowKellyError("Win probability + Push probability cannot exceed 100%.");
                    return;
                }

                // Calculate Kelly percentage
                double p = winProb / 100;
                double pushProbDec = pushProb / 100;
                // A push returns the stake with no gain, so losing is whatever chance is left
                // after winning and pushing.
                double loseProb = 1.0 - p - pushProbDec;
                // b is the net profit per unit staked on a win.
                double b = odds - 1;

                double impliedProb = (1.0 / odds);
                double edge = p - impliedProb;

                // Kelly fraction with pushes removed: (b*p - q) / (b*(p + q)). With no push, p + q
                // = 1 and it reduces to (b*p - q) / b. Defaults of odds 2.00 and win 55% give
                // (0.55 - 0.45) / 1 = 10%.
                double fullKelly = (b * p - loseProb) / (b * (p + loseProb));
                double adjustedKelly = fullKelly * fraction;

                // A negative Kelly means the bet has no edge, so the suggestion becomes a zero
                // stake instead of a negative one.
                if (adjustedKelly < 0) adjustedKelly = 0;

                double suggestedStake = bankroll * adjustedKelly;
                // Expected profit is win chance times net win minus lose chance times stake;
                // pushes add nothing. The defaults give a stake of 100 on 1000 and an EV of 55 -
                // 45 = +10.
                double ev = p * b * suggestedStake - loseProb * suggestedStake;

                // Update UI
                TxtKellyPercent.Text = $"{adjustedKelly * 100:F2}%";
                TxtKellyStake.Text = $"${suggestedStake:F2}";
                TxtKellyEV.Text = ev >= 0 ? $"+${ev:F2}" : $"-${Math.Abs(ev):F2}";
                TxtKellyEV.Foreground = ev >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);

                TxtKellyImpliedProb.Text = $"{impliedProb * 100:F2}%";
                // Negative edges already carry their minus sign, so only positive ones get a plus
                // prefix.
                TxtKellyEdge.Text = edge >= 0 ? $"+{edge * 100:F2}%" : $"{edge * 100:F2}%";
                TxtKellyEdge.Foreground = edge >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);

                KellyResultsPanel.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                ShowKellyError("Calculation error: " + ex.Message);
            }
        }

        /// <summary>
        /// Restores the default example inputs, which produce a 10% Kelly stake when calculated.
        /// </summary>
        private void BtnClearKelly_Click(object sender, RoutedEventArgs e)
        {
            TxtKellyBankroll.Text = "1000";
            TxtKellyOdds.Text = "2.00";
            TxtKellyWinProb.Text = "55";
            TxtKellyFraction.Text = "1.0";
            TxtKellyPushProb.Text = "0";
            KellyResultsPanel.Visibility = Visibility.Collapsed;
            TxtKellyError.Visibility = Visibility.Collapsed;
        }

        private void ShowKellyError(string message)
        {
            TxtKellyError.Text = message;
            TxtKellyError.Visibility = Visibility.Visible;
            KellyResultsPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Odds Converter Methods

        /// <summary>
        /// Converts one entered price to decimal odds, then rewrites every format field from that
        /// value. Fields are tried in a fixed order: decimal, fractional, American, Hong Kong,
        /// Indonesian, Malay, implied probability. The first one that parses and is in range is
        /// used. Every successful conversion fills all fields, so the next click reads the decimal
        /// field first unless it is cleared.
        /// </summary>
        private void BtnConvertOdds_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtOddsError.Visibility = Visibility.Collapsed;

                // Stays 0 when no field matches, and the check below turns that into the error
                // message.
                double decimalOdds = 0;

                // Determine the source format and convert to decimal
                if (!string.IsNullOrWhiteSpace(TxtOddsDecimal.Text) &&
                    double.TryParse(TxtOddsDecimal.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double dec) && dec > 1)
                {
                    decimalOdds = dec;
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsFractional.Text))
                {
                    decimalOdds = ParseFractionalOdds(TxtOddsFractional.Text);
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsAmerican.Text) &&
                    double.TryParse(TxtOddsAmerican.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double american))
                {
                    decimalOdds = AmericanToDecimal(american);
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsHongKong.Text) &&
                    double.TryParse(TxtOddsHongKong.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double hk) && hk > 0)
                {
                    // Hong Kong odds are net profit per unit, so decimal is that plus 1.
                    decimalOdds = hk + 1;
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsIndonesian.Text) &&
                    double.TryParse(TxtOddsIndonesian.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double indo))
                {
                    decimalOdds = IndonesianToDecimal(indo);
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsMalay.Text) &&
                    double.TryParse(TxtOddsMalay.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double malay))
                {
                    decimalOdds = MalayToDecimal(malay);
                }
                else if (!string.IsNullOrWhiteSpace(TxtOddsImpliedProb.Text) &&
                    TryParseUserDouble(TxtOddsImpliedProb.Text.Replace("%", ""), out double prob))
                {
                    // Values above 1 are read as percentages: "25%" becomes 0.25, giving decimal
                    // odds of 4.0. Values such as 0.25 are taken as fractions already, and exactly
                    // 1 is left unchanged and rejected below.
                    if (prob > 1) prob = prob / 100;
                    if (prob > 0 && prob < 1)
                    {
                        decimalOdds = 1.0 / prob;
                    }
                }

                // Catches both the no-match case and any conversion that produced odds of 1 or
                // less.
                if (decimalOdds <= 1)
                {
                    ShowOddsError("Please enter valid odds in at least one field.");
                    return;
                }

                // Convert to all formats
                TxtOddsDecimal.Text = $"{decimalOdds:F4}";
                TxtOddsFractional.Text = DecimalToFractional(decimalOdds);
                TxtOddsAmerican.Text = DecimalToAmerican(decimalOdds);
                TxtOddsHongKong.Text = $"{(decimalOdds - 1):F4}";
                TxtOddsIndonesian.Text = DecimalToIndonesian(decimalOdds);
                TxtOddsMalay.Text = DecimalToMalay(decimalOdds);
                TxtOddsImpliedProb.Text = $"{(1.0 / decimalOdds) * 100:F2}%";
            }
            catch (Exception ex)
            {
                ShowOddsError("Conversion error: " + ex.Message);
            }
        }

        /// <summary>
        /// Parses "num/den" and returns num/den + 1; for example "3/2" gives 2.5. Text without a
        /// slash, more than one slash, a part that doesn't parse, or a non-positive denominator
        /// throws ArgumentException.
        /// </summary>
        private double ParseFractionalOdds(string fractional)
        {
            fractional = fractional.Trim();
            if (fractional.Contains("/"))
            {
                var parts = fractional.Split('/');
                if (parts.Length == 2 &&
                    TryParseUserDouble(parts[0], out double num) &&
                    TryParseUserDouble(parts[1], out double den) && den > 0)
                {
                    return (num / den) + 1;
                }
            }
            throw new ArgumentException("Invalid fractional format");
        }

        /// <summary>
        /// Searches denominators 1 to 100 and returns the first whose numerator lands within 0.01
        /// of a whole number. For 2.5 the profit part is 1.5: denominator 1 gives 1.5 and fails,
        /// denominator 2 gives 3.0, so the result is "3/2".
        /// </summary>
        private string DecimalToFractional(double decimalOdds)
        {
            double fractionalPart = decimalOdds - 1;

            // Try to find a nice fraction
            for (int denom = 1; denom <= 100; denom++)
            {
                double numer = fractionalPart * denom;
                // The tolerance applies to the scaled numerator, so the match is approximate and
                // small denominators are preferred.
                if (Math.Abs(numer - Math.Round(numer)) < 0.01)
                {
                    return $"{(int)Math.Round(numer)}/{denom}";
                }
            }

            // When no denominator up to 100 fits, the profit part is shown over 1 with two
            // decimals.
            return $"{fractionalPart:F2}/1";
        }

        /// <summary>
        /// +150 means 150 profit on a 100 stake, giving 2.5. -200 means staking 200 to win 100,
        /// giving 100/200 + 1 = 1.5. Values strictly between -100 and 100 throw.
        /// </summary>
        private double AmericanToDecimal(double american)
        {
            if (american >= 100)
            {
                return (american / 100) + 1;
            }
            else if (american <= -100)
            {
                return (-100 / american) + 1;
            }
            throw new ArgumentException("American odds must be >= 100 or <= -100");
        }

        /// <summary>
        /// Odds of 2.0 and above show as positive American odds: 2.5 gives +150. Below 2.0 they are
        /// negative: 1.5 gives -100/0.5 = -200. Both are rounded to whole numbers.
        /// </summary>
        private string DecimalToAmerican(double decimalOdds)
        {
            if (decimalOdds >= 2)
            {
                return $"+{(decimalOdds - 1) * 100:F0}";
            }
            else
            {
                return $"{-100 / (decimalOdds - 1):F0}";
            }
        }

        /// <summary>
        /// Indonesian odds of 1 or more add 1 (for example 1.5 gives 2.5). Odds of -1 or less map
        /// like negative American odds scaled by 100: -2 gives 0.5 + 1 = 1.5. Values in between
        /// throw.
        /// </summary>
        private double IndonesianToDecimal(double indo)
        {
            if (indo >= 1)
            {
                return indo + 1;
            }
            else if (indo <= -1)
            {
                return (-1 / indo) + 1;
            }
            throw new ArgumentException("Indonesian odds must be >= 1 or <= -1");
        }

        /// <summary>
        /// Mirrors IndonesianToDecimal: 1.5 becomes -2.00, and 2.5 becomes 1.50.
        /// </summary>
        private string DecimalToIndonesian(double decimalOdds)
        {
            if (decimalOdds >= 2)
            {
                return $"{decimalOdds - 1:F2}";
            }
            else
            {
                return $"{-1 / (decimalOdds - 1):F2}";
            }
        }

        /// <summary>
        /// Positive Malay odds up to 1 add 1, so 0.5 gives 1.5. Negative ones down to -1 invert, so
        /// -0.5 gives 2 + 1 = 3. Zero and anything outside [-1, 1] throw.
        /// </summary>
        private double MalayToDecimal(double malay)
        {
            if (malay > 0 && malay <= 1)
            {
                return malay + 1;
            }
            else if (malay < 0 && malay >= -1)
            {
                return (-1 / malay) + 1;
            }
            throw new ArgumentException("Malay odds must be between -1 and 1 (excluding 0)");
        }

        /// <summary>
        /// Odds of 2.0 and above give a negative Malay value (3.0 gives -0.5000, 2.0 gives
        /// -1.0000); below 2.0 the value is simply decimal minus 1.
        /// </summary>
        private string DecimalToMalay(double decimalOdds)
        {
            if (decimalOdds >= 2)
            {
                return $"{-1 / (decimalOdds - 1):F4}";
            }
            else
            {
                return $"{decimalOdds - 1:F4}";
            }
        }

        private void BtnClearOdds_Click(object sender, RoutedEventArgs e)
        {
            TxtOddsDecimal.Text = "";
            TxtOddsFractional.Text = "";
            TxtOddsAmerican.Text = "";
            TxtOddsHongKong.Text = "";
            TxtOddsIndonesian.Text = "";
            TxtOddsMalay.Text = "";
            TxtOddsImpliedProb.Text = "";
            TxtOddsError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The converter has no results panel; only the error text is shown and the format fields
        /// keep their current contents.
        /// </summary>
        private void ShowOddsError(string message)
        {
            TxtOddsError.Text = message;
            TxtOddsError.Visibility = Visibility.Visible;
        }

        #endregion

        #region Parlay Calculator Methods

        /// <summary>
        /// Initialize parlay text boxes array for easier access
        /// </summary>
        private void InitializeParlayTextBoxes()
        {
            // The order of this array sets the 1-based selection numbers used in parlay error
            // messages.
            _parlayTextBoxes = new TextBox[]
            {
                TxtParlay1, TxtParlay2, TxtParlay3, TxtParlay4, TxtParlay5,
                TxtParlay6, TxtParlay7, TxtParlay8, TxtParlay9, TxtParlay10,
                TxtParlay11, TxtParlay12, TxtParlay13, TxtParlay14, TxtParlay15,
                TxtParlay16, TxtParlay17, TxtParlay18, TxtParlay19, TxtParlay20
            };
        }

        private void OnParlayInputChanged(object sender, RoutedEventArgs e)
        {
            if (ParlayResultsPanel != null)
                ParlayResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtParlayError != null)
                TxtParlayError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Validates the stake and every non-blank leg, then multiplies the legs' decimal odds to
        /// get the parlay price, return, profit and implied probability.
        /// </summary>
        private void BtnCalculateParlay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The array is built on first use because the named text boxes are not guaranteed
                // to exist earlier.
                if (_parlayTextBoxes == null) InitializeParlayTextBoxes();
                TxtParlayError.Visibility = Visibility.Collapsed;

                // Validate stake
                if (!double.TryParse(TxtParlayStake.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double stake) || stake <= 0)
                {
                    ShowParlayError("Please enter a valid stake amount greater than 0.");
                    return;
                }

                // Collect odds from text boxes
                var oddsList = new List<double>();
                for (int i = 0; i < _parlayTextBoxes.Length; i++)
                {
                    string text = _parlayTextBoxes[i].Text.Trim();
                    // Blank legs are skipped, so legs can be entered in any of the 20 boxes with
                    // gaps.
                    if (string.IsNullOrEmpty(text))
                        continue;

                    // One invalid leg rejects the whole parlay instead of being dropped silently.
                    if (!TryParseUserDouble(text, out double odds) || odds <= 1)
                    {
                        ShowParlayError($"Selection {i + 1}: Please enter valid decimal odds greater than 1.0");
                        return;
                    }

                    oddsList.Add(odds);
                }

                if (oddsList.Count < 2)
                {
                    ShowParlayError("Please enter odds for at least 2 selections to create a parlay.");
                    return;
                }

                // Calculate combined odds (multiplication for parlay)
                double combinedOdds = 1.0;
                // Parlay odds are the product of the legs: 2.0 and 1.5 give 3.0, so a stake of 10
                // returns 30 with a profit of 20.
                foreach (var odds in oddsList)
                {
                    combinedOdds *= odds;
                }

                // Calculate potential return and profit
                double potentialReturn = stake * combinedOdds;
                double profit = potentialReturn - stake;
                double impliedProb = 1.0 / combinedOdds;

                // Update UI with results
                TxtParlayLegs.Text = oddsList.Count.ToString();
                TxtParlayCombinedOdds.Text = $"{combinedOdds:F2}";
                TxtParlayReturn.Text = $"${potentialReturn:F2}";
                TxtParlayProfit.Text = $"${profit:F2}";
                // Four decimals because the implied probability of a long parlay can be far below
                // 1%; the example gives 33.3333%.
                TxtParlayImpliedProb.Text = $"{impliedProb * 100:F4}%";

                ParlayResultsPanel.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                ShowParlayError("Calculation error: " + ex.Message);
            }
        }

        private void BtnClearParlay_Click(object sender, RoutedEventArgs e)
        {
            // Clearing can happen before any calculation, so the array may need building here too.
            if (_parlayTextBoxes == null) InitializeParlayTextBoxes();

            foreach (var textBox in _parlayTextBoxes)
            {
                textBox.Text = "";
            }
            TxtParlayStake.Text = "10";
            ParlayResultsPanel.Visibility = Visibility.Collapsed;
            TxtParlayError.Visibility = Visibility.Collapsed;
        }

        private void ShowParlayError(string message)
        {
            TxtParlayError.Text = message;
            TxtParlayError.Visibility = Visibility.Visible;
            ParlayResultsPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region P-Value Calculator Methods

        /// <summary>
        /// Handle input changes in P-Value calculator
        /// </summary>
        private void OnPValueInputChanged(object sender, RoutedEventArgs e)
        {
            // Hide results when inputs change
            if (PValueResultsPanel != null)
                PValueResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtPValueError != null)
                TxtPValueError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Handle odds changes - auto-calculate implied probability
        /// </summary>
        private void OnPValueOddsChanged(object sender, RoutedEventArgs e)
        {
            // Prevent infinite loop
            if (_isPValueUpdating) return;
            _isPValueUpdating = true;

            try
            {
                // Hide previous results
                if (PValueResultsPanel != null)
                    PValueResultsPanel.Visibility = Visibility.Collapsed;
                if (TxtPValueError != null)
                    TxtPValueError.Visibility = Visibility.Collapsed;

                // Auto-calculate implied probability when both odds are filled
                if (double.TryParse(TxtPValueOdds?.Text?.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double odds) && odds > 1)
                {
                    if (double.TryParse(TxtPValueCompOdds?.Text?.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out double compOdds) && compOdds > 1)
                    {
                        double probBettorOdds = 1.0 / odds;
                        double probCompOdds = 1.0 / compOdds;
                        double totalProb = probBettorOdds + probCompOdds;
                        // Takes the bettor side's share of the two implied probabilities, which
                        // removes the margin. Odds 1.8 and 2.1 give 0.5556 and 0.4762, a total of
                        // 1.0317, so the side's share is 53.85. It is written without a percent
                        // sign.
                        double impliedProbability = (probBettorOdds / totalProb) * 100;

                        if (TxtPValueImpliedProb != null)
                            TxtPValueImpliedProb.Text = impliedProbability.ToString("F2");
                    }
                }
            }
            finally
            {
                // Reset in finally, so an exception cannot leave the guard set and stop later
                // updates.
                _isPValueUpdating = false;
            }
        }
        #endregion
    }
}
