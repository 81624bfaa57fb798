/*
 * Code-behind for several betting calculator panels: dutching/hedging results, back versus lay,
 * draw-no-bet and double chance, Asian handicap settlement, and the arbitrage controls. Each panel
 * follows the same path: a Calculate click handler parses and checks the text inputs, passes plain
 * numbers to a calculation method, and that method writes formatted text into named text blocks
 * and then makes the panel's results area visible. Each panel's ShowXError method shows the
 * message and collapses the results, so a result and an error are not visible together. The Clear
 * handlers reset the inputs to their defaults and hide both. The theme's win and loss brushes fall
 * back to green and red when the theme yields null.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        /// <summary>
        /// Rebuilds both result tables from the selections and fills the summary figures. It
        /// expects at least one selection, because selections[0] supplies the dutch profit.
        /// Selection i goes in grid row i + 1 so that row 0, the header, is kept.
        /// </summary>
        private void DisplayResults(List<BettingSelection> selections, double totalWager)
        {
            // Clearing first means a second calculation replaces the old rows instead of appending
            // below them.
            ClearResultGrids();

            for (int i = 0; i < selections.Count; i++)
            {
                var sel = selections[i];
                AddStakeRow(i + 1, sel);
                AddOutcomeRow(i + 1, sel);
            }

            double dutchTotal = selections.Sum(s => s.DutchStake);
            // Every row's dutch profit is taken to be the first selection's value, and the ROI is
            // that profit over the summed dutch stakes. For example, a profit of 20 on a total of
            // 100 gives 20.00%.
            double dutchProfit = selections[0].DutchProfit;
            double dutchROI = (dutchProfit / dutchTotal) * 100;

            double hedgedTotal = selections.Sum(s => s.HedgedStake);

            // Uses the first selection flagged primary and the first flagged secondary. When
            // neither is flagged, both hedged profit figures fall back to the dutch profit.
            var primarySel = selections.Where(s => s.IsPrimary).FirstOrDefault();
            double primaryProfit = primarySel != null ? primarySel.HedgedProfit : dutchProfit;
            var secondarySel = selections.Where(s => s.IsSecondary).FirstOrDefault();
            double secondaryProfit = secondarySel != null ? secondarySel.HedgedProfit : dutchProfit;

            // Hedged ROI uses only the primary outcome's profit, measured against the total hedged
            // stake.
            double hedgedROI = (primaryProfit / hedgedTotal) * 100;

            TxtDutchTotalStake.Text = $"${dutchTotal:F2}";
            TxtDutchProfit.Text = $"${dutchProfit:F2}";
            TxtDutchROI.Text = $"{dutchROI:F2}%";

            TxtHedgedTotalStake.Text = $"${hedgedTotal:F2}";
            TxtHedgedPrimaryProfit.Text = $"${primaryProfit:F2}";
            // A negative value is written as "-$12.34" rather than "$-12.34", and its text colour
            // switches to the loss brush.
            TxtHedgedSecondaryProfit.Text = secondaryProfit >= 0 ? $"${secondaryProfit:F2}" : $"-${Math.Abs(secondaryProfit):F2}";
            TxtHedgedSecondaryProfit.Foreground = secondaryProfit >= 0 ? (Brush)FindResource("TextPrimaryBrush") : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            TxtHedgedROI.Text = $"{hedgedROI:F2}%";

            ResultsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Empties both result grids down to their header. Row 0's definition and every child
        /// placed in row 0 survive; everything in later rows is removed.
        /// </summary>
        private void ClearResultGrids()
        {
            while (StakesResultGrid.RowDefinitions.Count > 1)
            {
                // Index 1 is removed repeatedly because the later definitions shift down after
                // each removal.
                StakesResultGrid.RowDefinitions.RemoveAt(1);
            }

            // The matches are copied with ToList first, because removing children while the
            // Children collection is being enumerated would throw.
            var childrenToRemove = StakesResultGrid.Children.Cast<UIElement>()
                .Where(e => Grid.GetRow(e) > 0)
                .ToList();

            foreach (var child in childrenToRemove)
            {
                StakesResultGrid.Children.Remove(child);
            }

            while (OutcomeComparisonGrid.RowDefinitions.Count > 1)
            {
                OutcomeComparisonGrid.RowDefinitions.RemoveAt(1);
            }

            var outcomeChildrenToRemove = OutcomeComparisonGrid.Children.Cast<UIElement>()
                .Where(e => Grid.GetRow(e) > 0)
                .ToList();

            foreach (var child in outcomeChildrenToRemove)
            {
                OutcomeComparisonGrid.Children.Remove(child);
            }
        }

        /// <summary>
        /// Adds one row of four cells to the stakes grid: number, odds, dutch stake and hedged
        /// stake. Row height is fixed at 28.
        /// </summary>
        private void AddStakeRow(int rowIndex, BettingSelection sel)
        {
            StakesResultGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });

            var borderBrush = (SolidColorBrush)FindResource("BorderBrush");
            // Rows alternate in colour: odd rows (the first data row is 1) use the light
            // background, and even rows use the normal background.
            var bgBrush = rowIndex % 2 == 0 ? (SolidColorBrush)FindResource("BackgroundBrush") : (SolidColorBrush)FindResource("BackgroundLightBrush");

            var cell0 = CreateResultCell($"{sel.SelectionNumber}", bgBrush, borderBrush, true);
            Grid.SetRow(cell0, rowIndex);
            Grid.SetColumn(cell0, 0);
            StakesResultGrid.Children.Add(cell0);

            var cell1 = CreateResultCell($"{sel.Odds:F2}", bgBrush, borderBrush, true);
            Grid.SetRow(cell1, rowIndex);
            Grid.SetColumn(cell1, 1);
            StakesResultGrid.Children.Add(cell1);

            var cell2 = CreateResultCell($"${sel.DutchStake:F2}", bgBrush, borderBrush, true);
            Grid.SetRow(cell2, rowIndex);
            Grid.SetColumn(cell2, 2);
            StakesResultGrid.Children.Add(cell2);

            // The last column has no right border, so the grid's outer edge is not drawn twice.
            var cell3 = CreateResultCell($"${sel.HedgedStake:F2}", bgBrush, borderBrush, false);
            Grid.SetRow(cell3, rowIndex);
            Grid.SetColumn(cell3, 3);
            StakesResultGrid.Children.Add(cell3);
        }

        /// <summary>
        /// Adds one row to the outcome grid: the selection label, its role, the dutch profit
        /// (always in the win colour), and the hedged profit coloured by its sign.
        /// </summary>
        private void AddOutcomeRow(int rowIndex, BettingSelection sel)
        {
            OutcomeComparisonGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });

            var borderBrush = (SolidColorBrush)FindResource("BorderBrush");
            var bgBrush = rowIndex % 2 == 0 ? (SolidColorBrush)FindResource("BackgroundBrush") : (SolidColorBrush)FindResource("BackgroundLightBrush");

            var cell0 = CreateResultCell($"Selection {sel.SelectionNumber}", bgBrush, borderBrush, true);
            Grid.SetRow(cell0, rowIndex);
            Grid.SetColumn(cell0, 0);
            OutcomeComparisonGrid.Children.Add(cell0);

            // Primary is checked before secondary, so a selection flagged as both is labelled
            // Primary.
            string betType = sel.IsPrimary ? "Primary" : sel.IsSecondary ? "Secondary" : "Dutch";
            var cell1 = CreateResultCell(betType, bgBrush, borderBrush, true);
            Grid.SetRow(cell1, rowIndex);
            Grid.SetColumn(cell1, 1);
            OutcomeComparisonGrid.Children.Add(cell1);

            var cell2 = CreateResultCell($"${sel.DutchProfit:F2}", bgBrush, borderBrush, true, (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green));
            Grid.SetRow(cell2, rowIndex);
            Grid.SetColumn(cell2, 2);
            OutcomeComparisonGrid.Children.Add(cell2);

            Brush cell3Foreground;
            // Positive values use the win brush, negative values the loss brush, and exactly zero
            // the normal text brush.
            if (sel.HedgedProfit > 0) cell3Foreground = (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green);
            else if (sel.HedgedProfit < 0) cell3Foreground = (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);
            else cell3Foreground = (SolidColorBrush)FindResource("TextPrimaryBrush");

            string profitText = sel.HedgedProfit >= 0 ? $"${sel.HedgedProfit:F2}" : $"-${Math.Abs(sel.HedgedProfit):F2}";
            var cell3 = CreateResultCell(profitText, bgBrush, borderBrush, false, cell3Foreground);
            Grid.SetRow(cell3, rowIndex);
            Grid.SetColumn(cell3, 3);
            OutcomeComparisonGrid.Children.Add(cell3);
        }

        /// <summary>
        /// Wraps centred 12-pt text in a Border. The border draws only the bottom edge and, when
        /// rightBorder is set, the right edge. Cells side by side therefore share single-pixel
        /// dividers.
        /// </summary>
        private Border CreateResultCell(string text, Brush background, Brush borderBrush, bool rightBorder, Brush foreground = null)
        {
            Border border = new Border
            {
                Background = background,
                BorderBrush = borderBrush,
                BorderThickness = new Thickness(0, 0, rightBorder ? 1 : 0, 1)
            };

            TextBlock textBlock = new TextBlock
            {
                Text = text,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 12,
                Foreground = foreground ?? (SolidColorBrush)FindResource("TextPrimaryBrush")
            };

            border.Child = textBlock;
            return border;
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // Resets the first ten slots of the odds, primary and secondary control arrays, so
            // each array must hold at least ten controls.
            for (int i = 0; i < 10; i++)
            {
                _oddsTextBoxes[i].Text = "";
                _primaryCheckBoxes[i].IsChecked = false;
                _secondaryCheckBoxes[i].IsChecked = false;
            }
            // The wager goes back to 100, not empty, so the next calculation has a default stake.
            TxtTotalWager.Text = "100";
            ResultsPanel.Visibility = Visibility.Collapsed;
            TxtError.Visibility = Visibility.Collapsed;
        }

        private void ShowError(string message)
        {
            TxtError.Text = message;
            TxtError.Visibility = Visibility.Visible;
            ResultsPanel.Visibility = Visibility.Collapsed;
        }

        // BACK vs LAY Methods
        private void OnBackLayInputChanged(object sender, RoutedEventArgs e)
        {
            // Returns early while either element is still null. This lets the handler fire before
            // those named fields are assigned without throwing.
            if (BackLayResultsPanel == null || TxtBackLayError == null) return;

            BackLayResultsPanel.Visibility = Visibility.Collapsed;
            TxtBackLayError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Checks the four odds in a fixed order and stops at the first one that fails, so only one
        /// message is shown. Each value must parse and be above 1.0.
        /// </summary>
        private void BtnCalculateBackLay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtBackLayError.Visibility = Visibility.Collapsed;

                // A comma is swapped for a dot and the text is parsed with the invariant culture,
                // so "2,5" and "2.5" both give 2.5 on any system locale.
                if (!double.TryParse(TxtBackOddsA.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double backOddsA) || backOddsA <= 1.0)
                {
                    ShowBackLayError("Please enter valid Back Odds for Selection A (must be > 1.0)");
                    return;
                }

                if (!double.TryParse(TxtLayOddsA.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double layOddsA) || layOddsA <= 1.0)
                {
                    ShowBackLayError("Please enter valid Lay Odds for Selection A (must be > 1.0)");
                    return;
                }

                if (!double.TryParse(TxtBackOddsB.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double backOddsB) || backOddsB <= 1.0)
                {
                    ShowBackLayError("Please enter valid Back Odds for Selection B (must be > 1.0)");
                    return;
                }

                if (!double.TryParse(TxtLayOddsB.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double layOddsB) || layOddsB <= 1.0)
                {
                    ShowBackLayError("Please enter valid Lay Odds for Selection B (must be > 1.0)");
                    return;
                }

                bool betOnA = RdoSelectionA.IsChecked == true;

                double wagerAmount = 0.0;
                double winAmount = 0.0;
                bool useWager = false;

                // A valid positive wager takes priority. The win amount is read only when the
                // wager box is blank, fails to parse, or is not positive. When neither is usable
                // the method stops with an error.
                if (!string.IsNullOrWhiteSpace(TxtBackLayWager.Text) &&
                    double.TryParse(TxtBackLayWager.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out wagerAmount) && wagerAmount > 0)
                {
                    useWager = true;
                }
                else if (!string.IsNullOrWhiteSpace(TxtBackLayWin.Text) &&
                           double.TryParse(TxtBackLayWin.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out winAmount) && winAmount > 0)
                {
                    useWager = false;
                }
                else
                {
                    ShowBackLayError("Please enter either an amount to wager or an amount to win.");
                    return;
                }

                CalculateBackVsLay(betOnA, backOddsA, layOddsA, backOddsB, layOddsB, wagerAmount, winAmount, useWager);
            }
            catch (Exception ex)
            {
                ShowBackLayError("Calculation error: " + ex.Message);
            }
        }

        /// <summary>
        /// Compares backing the chosen selection at its back odds with laying the other selection
        /// at its lay odds. Choosing A pairs A's back odds with B's lay odds; choosing B uses B's
        /// back odds and A's lay odds.
        /// </summary>
        private void CalculateBackVsLay(bool betOnA, double backOddsA, double layOddsA, double backOddsB, double layOddsB,
                                           double wagerAmount, double winAmount, bool useWager)
        {
            double targetBackOdds, targetLayOdds;
            string targetSelection, oppositeSelection;

            if (betOnA)
            {
                targetBackOdds = backOddsA;
                targetLayOdds = layOddsB;
                targetSelection = "Selection A";
                oppositeSelection = "Selection B";
            }
            else
            {
                targetBackOdds = backOddsB;
                targetLayOdds = layOddsA;
                targetSelection = "Selection B";
                oppositeSelection = "Selection A";
            }

            double backStake, backResult;
            // In wager mode the wager is the back stake, and the lay backer's stake is sized so
            // the liability equals the wager. For example, a wager of 100 with lay odds 3.0 gives
            // a backer stake of 50 and a liability of 50 × 2 = 100. In win mode the back stake is
            // sized to profit the win amount: a win of 50 at back odds 2.5 needs a stake of 50 /
            // 1.5 = 33.33.
            if (useWager)
            {
                backStake = wagerAmount;
                backResult = wagerAmount / (targetLayOdds - 1);
            }
            else
            {
                backStake = winAmount / (targetBackOdds - 1);
                backResult = winAmount;
            }

            double backProfit = backStake * (targetBackOdds - 1);
            double backLoss = backStake;
            double backReturn = backStake * targetBackOdds;

            double layBackerStake = backResult;
            double layLiability = layBackerStake * (targetLayOdds - 1);
            double layProfit = layBackerStake;
            double layLoss = layLiability;

            // Laying at odds L risks L − 1 to win 1, which is the same as backing at L / (L − 1).
            // For example, lay odds of 3.0 equal back odds of 1.5, and backing is preferred when
            // the back odds are at least that figure.
            double effectiveOddsLay = targetLayOdds / (targetLayOdds - 1);

            bool backBetter = targetBackOdds >= effectiveOddsLay;

            TxtBackOptionTitle.Text = $"Back {targetSelection}";
            TxtLayOptionTitle.Text = $"Lay {oppositeSelection}";

            TxtBackOddsResult.Text = $"{targetBackOdds:F2}";
            TxtBackStake.Text = $"${backStake:F2}";
            TxtBackReturn.Text = $"${backReturn:F2}";
            TxtBackProfit.Text = $"+${backProfit:F2}";
            TxtBackLoss.Text = $"-${backLoss:F2}";

            TxtLayOddsResult.Text = $"{targetLayOdds:F2}";
            TxtLayLiability.Text = $"${layLiability:F2}";
            TxtLayBackerStake.Text = $"${layBackerStake:F2}";
            TxtLayProfit.Text = $"+${layProfit:F2}";
            TxtLayLoss.Text = $"-${layLoss:F2}";

            // A gap under 0.01 between the back odds and the effective lay odds counts as equal,
            // so tiny differences do not produce a recommendation.
            if (Math.Abs(targetBackOdds - effectiveOddsLay) < 0.01)
            {
                TxtBackLayRecommendation.Text = $"Both options are approximately equal. Choose based on liquidity and preference.";
            }
            else if (backBetter)
            {
                // The advantage is the ratio of the two effective odds minus one. Back odds of 2.0
                // against effective lay odds of 1.5 give (2.0 / 1.5 − 1) × 100 = 33.3%.
                double advantagePercent = ((targetBackOdds / effectiveOddsLay) - 1) * 100;
                TxtBackLayRecommendation.Text = $"BACK {targetSelection} at {targetBackOdds:F2} odds.\n" +
                                                $"This gives you {advantagePercent:F1}% better value than laying {oppositeSelection}.";
            }
            else
            {
                double advantagePercent = ((effectiveOddsLay / targetBackOdds) - 1) * 100;
                TxtBackLayRecommendation.Text = $"LAY {oppositeSelection} at {targetLayOdds:F2} odds.\n" +
                                                $"This gives you {advantagePercent:F1}% better value than backing {targetSelection}.";
            }

            BackLayResultsPanel.Visibility = Visibility.Visible;
        }

        private void BtnClearBackLay_Click(object sender, RoutedEventArgs e)
        {
            TxtBackOddsA.Text = "";
            TxtLayOddsA.Text = "";
            TxtBackOddsB.Text = "";
            TxtLayOddsB.Text = "";
            TxtBackLayWager.Text = "";
            TxtBackLayWin.Text = "";
            // Selection A becomes the default choice again after clearing.
            RdoSelectionA.IsChecked = true;
            BackLayResultsPanel.Visibility = Visibility.Collapsed;
            TxtBackLayError.Visibility = Visibility.Collapsed;
        }

        private void ShowBackLayError(string message)
        {
            TxtBackLayError.Text = message;
            TxtBackLayError.Visibility = Visibility.Visible;
            BackLayResultsPanel.Visibility = Visibility.Collapsed;
        }

        // DNB & DOUBLE CHANCE Methods
        private void OnDnbInputChanged(object sender, RoutedEventArgs e)
        {
            if (DnbResultsPanel == null || TxtDnbError == null) return;

            DnbResultsPanel.Visibility = Visibility.Collapsed;
            TxtDnbError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The three odds must each be above 1.0 and the wager above zero. The inputs are checked
        /// in display order and the first failure ends the method.
        /// </summary>
        private void BtnCalculateDnb_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtDnbError.Visibility = Visibility.Collapsed;

                if (!TryParseUserDouble(TxtDnbHomeOdds.Text, out double homeOdds) || homeOdds <= 1.0)
                {
                    ShowDnbError("Please enter valid Home Team odds (must be > 1.0)");
                    return;
                }

                if (!TryParseUserDouble(TxtDnbDrawOdds.Text, out double drawOdds) || drawOdds <= 1.0)
                {
                    ShowDnbError("Please enter valid Draw odds (must be > 1.0)");
                    return;
                }

                if (!TryParseUserDouble(TxtDnbAwayOdds.Text, out double awayOdds) || awayOdds <= 1.0)
                {
                    ShowDnbError("Please enter valid Away Team odds (must be > 1.0)");
                    return;
                }

                if (!TryParseUserDouble(TxtDnbWager.Text, out double totalWager) || totalWager <= 0)
                {
                    ShowDnbError("Please enter a valid total wager amount.");
                    return;
                }

                CalculateDnbAndDoubleChance(homeOdds, drawOdds, awayOdds, totalWager);
            }
            catch (Exception ex)
            {
                ShowDnbError("Calculation error: " + ex.Message);
            }
        }

        /// <summary>
        /// Splits the total wager between two outcomes so that either one returns the same amount.
        /// It reports that amount divided by the wager as the effective odds. For draw no bet, the
        /// draw stake W / draw odds returns exactly W when the match is drawn, so a draw refunds
        /// the whole wager.
        /// </summary>
        private void CalculateDnbAndDoubleChance(double homeOdds, double drawOdds, double awayOdds, double totalWager)
        {
            // For example, W 100, draw odds 3.4 and home odds 2.5 give a draw stake of 29.41 and a
            // home stake of 70.59. A home win then returns 176.47, so the effective odds are
            // 1.765.
            double dnbHomeDrawStake = totalWager / drawOdds;
            double dnbHomeStake = totalWager - dnbHomeDrawStake;
            double dnbHomeOdds = (dnbHomeStake * homeOdds) / totalWager;

            // The away side's draw stake uses the same formula as the home side, so the two draw
            // stakes are always equal.
            double dnbAwayDrawStake = totalWager / drawOdds;
            double dnbAwayStake = totalWager - dnbAwayDrawStake;
            double dnbAwayOdds = (dnbAwayStake * awayOdds) / totalWager;

            // For double chance, each outcome's share of W is the other outcome's odds over their
            // sum, which makes the two returns equal. The result is effective odds of h × d / (h +
            // d). For example, home 2.5 and draw 3.4 give a draw stake of 42.37 and a home stake
            // of 57.63; each returns about 144.07, so the odds are 1.441.
            double dc1xDrawStake = (totalWager * homeOdds) / (homeOdds + drawOdds);
            double dc1xHomeStake = totalWager - dc1xDrawStake;
            double dc1xOdds = (dc1xHomeStake * homeOdds) / totalWager;

            double dcX2AwayStake = (totalWager * drawOdds) / (drawOdds + awayOdds);
            double dcX2DrawStake = totalWager - dcX2AwayStake;
            double dcX2Odds = (dcX2DrawStake * drawOdds) / totalWager;

            double dc12AwayStake = (totalWager * homeOdds) / (homeOdds + awayOdds);
            double dc12HomeStake = totalWager - dc12AwayStake;
            double dc12Odds = (dc12HomeStake * homeOdds) / totalWager;

            // The effective odds are shown to three decimals and the stakes to two.
            TxtDnbHomeOddsResult.Text = $"{dnbHomeOdds:F3}";
            TxtDnbHomeStake.Text = $"${dnbHomeStake:F2}";
            TxtDnbHomeDrawStake.Text = $"${dnbHomeDrawStake:F2}";

            TxtDnbAwayOddsResult.Text = $"{dnbAwayOdds:F3}";
            TxtDnbAwayStake.Text = $"${dnbAwayStake:F2}";
            TxtDnbAwayDrawStake.Text = $"${dnbAwayDrawStake:F2}";

            TxtDc1xOdds.Text = $"{dc1xOdds:F3}";
            TxtDc1xHomeStake.Text = $"${dc1xHomeStake:F2}";
            TxtDc1xDrawStake.Text = $"${dc1xDrawStake:F2}";

            TxtDcX2Odds.Text = $"{dcX2Odds:F3}";
            TxtDcX2DrawStake.Text = $"${dcX2DrawStake:F2}";
            TxtDcX2AwayStake.Text = $"${dcX2AwayStake:F2}";

            TxtDc12Odds.Text = $"{dc12Odds:F3}";
            TxtDc12HomeStake.Text = $"${dc12HomeStake:F2}";
            TxtDc12AwayStake.Text = $"${dc12AwayStake:F2}";

            DnbResultsPanel.Visibility = Visibility.Visible;
        }

        private void BtnClearDnb_Click(object sender, RoutedEventArgs e)
        {
            TxtDnbHomeOdds.Text = "";
            TxtDnbDrawOdds.Text = "";
            TxtDnbAwayOdds.Text = "";
            // The DNB wager resets to 100, matching the default used by the dutching panel.
            TxtDnbWager.Text = "100";
            DnbResultsPanel.Visibility = Visibility.Collapsed;
            TxtDnbError.Visibility = Visibility.Collapsed;
        }

        private void ShowDnbError(string message)
        {
            TxtDnbError.Text = message;
            TxtDnbError.Visibility = Visibility.Visible;
            DnbResultsPanel.Visibility = Visibility.Collapsed;
        }

        // ASIAN HANDICAP Methods
        private void BtnCalculateAh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtAhError.Visibility = Visibility.Collapsed;

                // Odds must be above 1.0 and the stake positive; both accept a comma as the
                // decimal mark. The goal counts use int.TryParse with the current culture and must
                // be zero or more.
                if (!double.TryParse(TxtAhOdds.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double odds) || odds <= 1.0)
                {
                    ShowAhError("Please enter valid decimal odds (must be > 1.0)");
                    return;
                }

                if (!double.TryParse(TxtAhStake.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double stake) || stake <= 0)
                {
                    ShowAhError("Please enter a valid stake amount.");
                    return;
                }

                if (!int.TryParse(TxtAhHomeScore.Text, out int homeScore) || homeScore < 0)
                {
                    ShowAhError("Please enter a valid home score (0 or greater).");
                    return;
                }
                if (!int.TryParse(TxtAhAwayScore.Text, out int awayScore) || awayScore < 0)
                {
                    ShowAhError("Please enter a valid away score (0 or greater).");
                    return;
                }

                double handicap = GetHandicapValue(CmbAhHandicap.SelectedIndex);
                // Any state other than the home radio being checked counts as backing the away
                // side.
                bool bettingOnHome = RdoAhHome.IsChecked == true;

                CalculateAsianHandicap(odds, stake, handicap, homeScore, awayScore, bettingOnHome);
            }
            catch (Exception ex)
            {
                ShowAhError("Calculation error: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps the combo box index onto the handicap ladder from −4.0 to +4.0 in quarter steps.
        /// Index 16 is 0.0 and index 9 is −1.75. An index outside the table, such as −1 when
        /// nothing is selected, gives 0.0.
        /// </summary>
        private double GetHandicapValue(int index)
        {
            double[] handicaps = { -4.0, -3.75, -3.5, -3.25, -3.0, -2.75, -2.5, -2.25, -2.0, -1.75, -1.5, -1.25, -1.0, -0.75, -0.5, -0.25,
                                     0.0, 0.25, 0.5, 0.75, 1.0, 1.25, 1.5, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0 };
            if (index < 0 || index >= handicaps.Length) return 0.0;
            return handicaps[index];
        }

        /// <summary>
        /// Settles an Asian handicap bet against a final score from the backed side's point of
        /// view. The handicap is negated for the away side. The goal difference is taken as the
        /// backed side minus the opponent, and the handicap is added to it.
        /// </summary>
        private void CalculateAsianHandicap(double odds, double stake, double handicap, int homeScore, int awayScore, bool bettingOnHome)
        {
            double adjustedHandicap = bettingOnHome ? handicap : -handicap;
            string sideName = bettingOnHome ? "Home" : "Away";

            int goalDifference = bettingOnHome ? (homeScore - awayScore) : (awayScore - homeScore);
            double adjustedDiff = goalDifference + adjustedHandicap;

            // Quarter lines are values whose quadruple is odd, such as ±0.25 and ±0.75. Their
            // quadruple's remainder after Abs is exactly 1, while whole and half lines give 0.
            bool isQuarterLine = Math.Abs(adjustedHandicap * 4) % 2 == 1;

            double totalReturn;
            double profitLoss;
            string outcome;

            string line1Label = "";
            string line1Result = "";
            string line2Label = "";
            string line2Result = "";

            if (isQuarterLine)
            {
                // A quarter line is split into two half stakes on the neighbouring half or whole
                // lines. For example, −0.25 becomes −0.5 and 0.0. With a stake of 100 at odds 2.0
                // and a level score, the −0.5 half returns 0 and the 0.0 half is refunded 50. The
                // total of 50 is a loss of 50, reported as HALF LOSS.
                double halfStake = stake / 2;
                double lowerLine = Math.Floor(adjustedHandicap * 2) / 2;
                double upperLine = Math.Ceiling(adjustedHandicap * 2) / 2;

                double return1 = CalculateSingleLineReturn(halfStake, odds, goalDifference + lowerLine);
                double return2 = CalculateSingleLineReturn(halfStake, odds, goalDifference + upperLine);

                totalReturn = return1 + return2;
                profitLoss = totalReturn - stake;

                // A half win still has a positive profit, so it is reported as WIN. Only losses
                // are split into half and full.
                if (profitLoss > 0) outcome = "WIN";
                else if (profitLoss < 0) outcome = profitLoss > -stake ? "HALF LOSS" : "LOSS";
                else outcome = "PUSH";

                line1Label = $"Line 1: {FormatHandicap(lowerLine)}";
                line1Result = $"Return: ${return1:F2}";
                line2Label = $"Line 2: {FormatHandicap(upperLine)}";
                line2Result = $"Return: ${return2:F2}";

                AhQuarterBreakdown.Visibility = Visibility.Visible;
            }
            else
            {
                totalReturn = CalculateSingleLineReturn(stake, odds, adjustedDiff);
                profitLoss = totalReturn - stake;

                // On whole and half lines the outcome comes from the sign of the adjusted
                // difference, so a difference of exactly zero is a void that returns the stake.
                if (adjustedDiff > 0) outcome = "WIN";
                else if (adjustedDiff < 0) outcome = "LOSS";
                else outcome = "PUSH (Void)";

                AhQuarterBreakdown.Visibility = Visibility.Collapsed;
            }

            string handicapText = adjustedHandicap >= 0 ? $"+{Math.Abs(adjustedHandicap):F2}" : $"{adjustedHandicap:F2}";
            TxtAhHandicapApplied.Text = $"{sideName} {handicapText}";

            // The handicap is added to the backed side's displayed score only, and the opponent's
            // score is shown unchanged.
            double displayHomeScore = bettingOnHome ? homeScore + adjustedHandicap : homeScore;
            double displayAwayScore = bettingOnHome ? awayScore : awayScore + adjustedHandicap;

            TxtAhAdjustedScore.Text = $"{displayHomeScore:F1} - {displayAwayScore:F1} (from {sideName}'s perspective: {(adjustedDiff >= 0 ? "+" : "")}{adjustedDiff:F2})";

            TxtAhOutcome.Text = outcome;
            // Any outcome containing "LOSS", including HALF LOSS, takes the loss colour. PUSH and
            // void results use the normal text brush.
            TxtAhOutcome.Foreground = outcome == "WIN" ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) :
                                      outcome.Contains("LOSS") ? (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red) :
                                      (SolidColorBrush)FindResource("TextPrimaryBrush");

            TxtAhReturn.Text = $"${totalReturn:F2}";
            TxtAhProfitLoss.Text = profitLoss >= 0 ? $"+${profitLoss:F2}" : $"-${Math.Abs(profitLoss):F2}";
            TxtAhProfitLoss.Foreground = profitLoss >= 0 ? (ThemeManager.GetBrush("WinBrush") ?? Brushes.Green) : (ThemeManager.GetBrush("LossBrush") ?? Brushes.Red);

            // The line breakdown is filled only for quarter lines, which is also the only case
            // where its container is made visible.
            if (isQuarterLine)
            {
                TxtAhLine1Label.Text = line1Label;
                TxtAhLine1Result.Text = line1Result;
                TxtAhLine2Label.Text = line2Label;
                TxtAhLine2Result.Text = line2Result;
            }

            AhResultsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Settles one stake on one line. A positive adjusted difference pays stake × odds, a
        /// negative one pays nothing, and zero refunds the stake.
        /// </summary>
        private double CalculateSingleLineReturn(double stake, double odds, double adjustedDiff)
        {
            if (adjustedDiff > 0) return stake * odds;
            else if (adjustedDiff < 0) return 0.0;
            else return stake;
        }

        private void BtnClearAh_Click(object sender, RoutedEventArgs e)
        {
            TxtAhOdds.Text = "";
            TxtAhStake.Text = "100";
            TxtAhHomeScore.Text = "0";
            TxtAhAwayScore.Text = "0";
            // Index 9 resets the handicap to −1.75 in the ladder above.
            CmbAhHandicap.SelectedIndex = 9;
            RdoAhHome.IsChecked = true;
            AhResultsPanel.Visibility = Visibility.Collapsed;
            TxtAhError.Visibility = Visibility.Collapsed;
        }

        private void ShowAhError(string message)
        {
            TxtAhError.Text = message;
            TxtAhError.Visibility = Visibility.Visible;
            AhResultsPanel.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Gathers the ten named include checkboxes, bias radio buttons and odds boxes into arrays
        /// indexed 0–9. The same index refers to the same arbitrage row in all three arrays.
        /// </summary>
        private void InitializeArbControlArrays()
        {
            _arbIncludeCheckBoxes = new CheckBox[] { ChkArbInclude1, ChkArbInclude2, ChkArbInclude3, ChkArbInclude4, ChkArbInclude5, ChkArbInclude6, ChkArbInclude7, ChkArbInclude8, ChkArbInclude9, ChkArbInclude10 };
            _arbBiasRadioButtons = new RadioButton[] { RdoArbBias1, RdoArbBias2, RdoArbBias3, RdoArbBias4, RdoArbBias5, RdoArbBias6, RdoArbBias7, RdoArbBias8, RdoArbBias9, RdoArbBias10 };
            _arbOddsTextBoxes = new TextBox[] { TxtArbOdds1, TxtArbOdds2, TxtArbOdds3, TxtArbOdds4, TxtArbOdds5, TxtArbOdds6, TxtArbOdds7, TxtArbOdds8, TxtArbOdds9, TxtArbOdds10 };
        }

        /// <summary>
        /// True only once all three arrays have been assigned. Code that indexes the arrays can
        /// check this before InitializeArbControlArrays has run.
        /// </summary>
        private bool AreArbControlsInitialized => _arbIncludeCheckBoxes != null && _arbBiasRadioButtons != null && _arbOddsTextBoxes != null;
    }
}
