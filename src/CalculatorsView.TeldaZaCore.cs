/*
 * Code-behind for a control that hosts several betting calculators: Dutch/hedge, back/lay, draw no
 * bet, Asian handicap, arbitrage, Kelly, parlay, p-test and p-value. It also loads a results file
 * for the analysis view. WireEventHandlers connects text, check and click events to per-calculator
 * handlers, and most calculators re-run on every keystroke. Each run parses the text boxes, passes
 * the numbers to BetCalculator, ArbStakeCalculator or PixwinEngine, writes formatted figures into
 * text blocks and toggles panel visibility. Incomplete input quietly hides or keeps the output,
 * while exceptions from the calculation are shown as error text. Two shared parsers differ in what
 * they accept: TryParseOdds also reads fractional odds, and TryParseDecimalOdds enforces a 1.01
 * minimum.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using TeldaZa.Core;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        #region Event Wiring

        /// <summary>
        /// Each += adds another subscription, so running this more than once per control makes
        /// every handler fire repeatedly for a single edit. Several handler names are overloaded on
        /// TextChangedEventArgs and RoutedEventArgs. That lets one name serve both TextChanged and
        /// Checked/Unchecked, because the compiler picks the overload that matches each event's
        /// delegate type.
        /// </summary>
        private void WireEventHandlers()
        {
            // Buttons and selection events for the loaded-results analysis view, which reads
            // LoadedXlsxResults once a file has been loaded.
            BtnLoadResultsFile.Click += BtnLoadResultsFile_Click;
            BtnDownloadTemplate.Click += BtnDownloadTemplate_Click;
            BtnClearLoadedData.Click += BtnClearLoadedData_Click;
            AnalysisTabControl.SelectionChanged += AnalysisTabControl_SelectionChanged;
            LoadedGridStatistics.SelectionChanged += LoadedGridStatistics_SelectionChanged;
            LoadedListLeagues.SelectionChanged += LoadedListLeagues_SelectionChanged;
            BtnLoadedFindLeagues.Click += BtnLoadedFindLeagues_Click;
            ComboLoadedLeagueFilter.SelectionChanged += ComboLoadedLeagueFilter_SelectionChanged;
            LoadedListTeams.SelectionChanged += LoadedListTeams_SelectionChanged;
            // All three threshold boxes share one handler, so a change to the sample minimum,
            // yield minimum or p-value maximum re-runs the same highlighting logic.
            TxtLoadedSampleMin.TextChanged += LoadedHighlightCriteria_Changed;
            TxtLoadedYieldMin.TextChanged += LoadedHighlightCriteria_Changed;
            TxtLoadedPValueMax.TextChanged += LoadedHighlightCriteria_Changed;
            ComboLoadedCalculateFor.SelectionChanged += ComboLoadedCalculateFor_SelectionChanged;
            BtnLoadedShowGraphs.Click += BtnLoadedShowGraphs_Click;
            // Both graph canvases share one size handler, so resizing either canvas goes through
            // the same redraw path.
            LoadedCanvasGraph1.SizeChanged += LoadedCanvas_SizeChanged;
            LoadedCanvasGraph2.SizeChanged += LoadedCanvas_SizeChanged;
            // Checking and unchecking are wired separately because WPF raises a distinct event for
            // each direction.
            foreach (var chk in new[] { ChkLoadedShowPValue, ChkLoadedShowWonPercent, ChkLoadedShowYield })
            {
                chk.Checked += LoadedGraphCheckbox_Changed;
                chk.Unchecked += LoadedGraphCheckbox_Changed;
            }
            BtnLoadedReturnToResults.Click += BtnLoadedReturnToResults_Click;

            // P-test text fields recalculate on every keystroke.
            foreach (var tb in new[] { TxtPTestSample, TxtPTestBetsWon, TxtPTestAvgOdds, TxtPTestSignificance, TxtPTestMargin })
                tb.TextChanged += OnPTestInputChanged;
            // Checked fires only on the radio that becomes checked, so switching between Back and
            // Lay triggers one recalculation through the newly picked radio.
            RbPTestBack.Checked += OnPTestInputChanged;
            RbPTestLay.Checked += OnPTestInputChanged;
            BtnPTestCalculate.Click += BtnPTestCalculate_Click;
            BtnPTestClear.Click += BtnPTestClear_Click;
            // The ELS bets and losing streak boxes have their own handlers, but those handlers
            // also just call CalculatePTest.
            TxtPTestELSBets.TextChanged += OnPTestELSBetsChanged;
            TxtPTestLosingStreak.TextChanged += OnPTestLosingStreakChanged;

            foreach (var tb in new[] { TxtPValueSampleSize, TxtPValueWins, TxtPValueImpliedProb })
                tb.TextChanged += OnPValueInputChanged;
            // Both odds boxes route to OnPValueOddsChanged, which recalculates the same way as the
            // other p-value inputs.
            TxtPValueOdds.TextChanged += OnPValueOddsChanged;
            TxtPValueCompOdds.TextChanged += OnPValueOddsChanged;
            BtnCalculatePValue.Click += BtnCalculatePValue_Click;
            BtnClearPValue.Click += BtnClearPValue_Click;

            // Ten odds boxes plus the total wager; any keystroke in one of them re-runs the Dutch
            // calculation.
            foreach (var tb in new[]
            {
                TxtOdds1, TxtOdds2, TxtOdds3, TxtOdds4, TxtOdds5,
                TxtOdds6, TxtOdds7, TxtOdds8, TxtOdds9, TxtOdds10, TxtTotalWager
            })
            {
                tb.TextChanged += OnInputChanged;
            }
            // Checking or unchecking either box in any of the ten rows also re-runs the Dutch
            // calculation.
            foreach (var chk in new[]
            {
                ChkPrimary1, ChkSecondary1, ChkPrimary2, ChkSecondary2, ChkPrimary3, ChkSecondary3,
                ChkPrimary4, ChkSecondary4, ChkPrimary5, ChkSecondary5, ChkPrimary6, ChkSecondary6,
                ChkPrimary7, ChkSecondary7, ChkPrimary8, ChkSecondary8, ChkPrimary9, ChkSecondary9,
                ChkPrimary10, ChkSecondary10
            })
            {
                chk.Checked += OnInputChanged;
                chk.Unchecked += OnInputChanged;
            }
            BtnCalculate.Click += BtnCalculate_Click;
            BtnClear.Click += BtnClear_Click;

            // Both back/lay selection radios are wired on Checked only, so unchecking one by code
            // does not trigger a run.
            foreach (var tb in new[] { TxtBackOddsA, TxtLayOddsA, TxtBackOddsB, TxtLayOddsB, TxtBackLayWager, TxtBackLayWin })
                tb.TextChanged += OnBackLayInputChanged;
            RdoSelectionA.Checked += OnBackLayInputChanged;
            RdoSelectionB.Checked += OnBackLayInputChanged;
            BtnCalculateBackLay.Click += BtnCalculateBackLay_Click;
            BtnClearBackLay.Click += BtnClearBackLay_Click;

            // Draw-no-bet inputs recalculate on each keystroke.
            foreach (var tb in new[] { TxtDnbHomeOdds, TxtDnbDrawOdds, TxtDnbAwayOdds, TxtDnbWager })
                tb.TextChanged += OnDnbInputChanged;
            BtnCalculateDnb.Click += BtnCalculateDnb_Click;
            BtnClearDnb.Click += BtnClearDnb_Click;

            // The Asian handicap calculator has only button wiring, so its odds, stake, score
            // boxes and handicap combo do not recalculate until Calculate is clicked.
            BtnCalculateAh.Click += BtnCalculateAh_Click;
            BtnClearAh.Click += BtnClearAh_Click;

            // Only Checked is wired on the bias radios, so a bias change triggers a run when a
            // radio becomes checked.
            foreach (var rdo in new[]
            {
                RdoArbBias1, RdoArbBias2, RdoArbBias3, RdoArbBias4, RdoArbBias5,
                RdoArbBias6, RdoArbBias7, RdoArbBias8, RdoArbBias9, RdoArbBias10
            })
            {
                rdo.Checked += OnArbInputChanged;
            }
            foreach (var tb in new[]
            {
                TxtArbOdds1, TxtArbOdds2, TxtArbOdds3, TxtArbOdds4, TxtArbOdds5,
                TxtArbOdds6, TxtArbOdds7, TxtArbOdds8, TxtArbOdds9, TxtArbOdds10, TxtArbTotalWager
            })
            {
                tb.TextChanged += OnArbInputChanged;
            }
            // Include boxes 3 to 10 trigger recalculation on toggle; boxes 1 and 2 are still read
            // on every run started by any other arb input.
            foreach (var chk in new[]
            {
                ChkArbInclude3, ChkArbInclude4, ChkArbInclude5, ChkArbInclude6,
                ChkArbInclude7, ChkArbInclude8, ChkArbInclude9, ChkArbInclude10
            })
            {
                chk.Checked += OnArbInputChanged;
                chk.Unchecked += OnArbInputChanged;
            }
            BtnCalculateArb.Click += BtnCalculateArb_Click;
            BtnClearArb.Click += BtnClearArb_Click;

            // Kelly inputs recalculate on each keystroke, including the optional fraction and push
            // probability boxes.
            foreach (var tb in new[] { TxtKellyBankroll, TxtKellyOdds, TxtKellyWinProb, TxtKellyFraction, TxtKellyPushProb })
                tb.TextChanged += OnKellyInputChanged;
            BtnCalculateKelly.Click += BtnCalculateKelly_Click;
            BtnClearKelly.Click += BtnClearKelly_Click;

            // The odds converter runs only on the Convert button.
            BtnConvertOdds.Click += BtnConvertOdds_Click;
            BtnClearOdds.Click += BtnClearOdds_Click;

            // The stake box and twenty leg boxes all feed CalculateParlay, so the combined figures
            // update on each keystroke.
            foreach (var tb in new[]
            {
                TxtParlayStake,
                TxtParlay1, TxtParlay2, TxtParlay3, TxtParlay4, TxtParlay5,
                TxtParlay6, TxtParlay7, TxtParlay8, TxtParlay9, TxtParlay10,
                TxtParlay11, TxtParlay12, TxtParlay13, TxtParlay14, TxtParlay15,
                TxtParlay16, TxtParlay17, TxtParlay18, TxtParlay19, TxtParlay20
            })
            {
                tb.TextChanged += OnParlayInputChanged;
            }
            BtnCalculateParlay.Click += BtnCalculateParlay_Click;
            BtnClearParlay.Click += BtnClearParlay_Click;
        }

        #endregion

        #region Dutch Calculator

        /// <summary>
        /// Keystroke overload; the RoutedEventArgs overload below serves the row checkboxes.
        /// </summary>
        private void OnInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateAndDisplay();
        }

        private void OnInputChanged(object sender, RoutedEventArgs e)
        {
            CalculateAndDisplay();
        }

        private void BtnCalculate_Click(object sender, RoutedEventArgs e)
        {
            CalculateAndDisplay();
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Proceeds only when all ten odds boxes and the total wager parse, so one blank box keeps
        /// the input-only view. BetCalculator.Calculate receives only these eleven numbers.
        /// Validation inside the calculator surfaces as an ArgumentException, whose message is
        /// shown as it is; any other exception gets a generic prefix.
        /// </summary>
        private void CalculateAndDisplay()
        {
            try
            {
                // Each failed parse shows the empty results frame and stops, so no calculation
                // runs on partial input.
                if (!TryParseOdds(TxtOdds1.Text, out double odds1)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds2.Text, out double odds2)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds3.Text, out double odds3)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds4.Text, out double odds4)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds5.Text, out double odds5)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds6.Text, out double odds6)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds7.Text, out double odds7)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds8.Text, out double odds8)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds9.Text, out double odds9)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtOdds10.Text, out double odds10)) { ShowInputOnlyResults(); return; }
                if (!TryParseOdds(TxtTotalWager.Text, out double totalWager)) { ShowInputOnlyResults(); return; }

                // A new calculator is created on every run, so no state carries over between
                // recalculations.
                var calculator = new TeldaZa.Core.BetCalculator();
                var result = calculator.Calculate(odds1, odds2, odds3, odds4, odds5,
                                                   odds6, odds7, odds8, odds9, odds10, totalWager);

                DisplayResults(result);
                TxtError.Visibility = Visibility.Collapsed;
            }
            catch (ArgumentException ex)
            {
                // ArgumentException text is displayed unprefixed because it is treated as a
                // message meant for the user.
                ShowError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Keeps the results container visible but hides both grids and any error, so old figures
        /// disappear without an error being flagged while input is incomplete.
        /// </summary>
        private void ShowInputOnlyResults()
        {
            ResultsPanel.Visibility = Visibility.Visible;
            StakesResultGrid.Visibility = Visibility.Collapsed;
            OutcomeComparisonGrid.Visibility = Visibility.Collapsed;
            TxtError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Accepts fractional odds "a/b" as a/b + 1, so "5/2" gives 3.5 and "1/1" gives 2.0.
        /// Anything else is parsed as a plain double with the current culture. It fails on empty
        /// text, more than one slash, a non-numeric part or a zero denominator. No lower bound is
        /// applied, unlike TryParseDecimalOdds, and it is also used to read wagers, bankrolls and
        /// win percentages.
        /// </summary>
        private static bool TryParseOdds(string input, out double odds)
        {
            input = input.Trim();
            // The out value must be assigned before every early return, so it starts at zero.
            odds = 0;

            if (string.IsNullOrEmpty(input))
                return false;

            if (input.Contains('/'))
            {
                string[] parts = input.Split('/');
                // "1/2/3" splits into three parts and is rejected rather than being partly read.
                if (parts.Length != 2)
                    return false;

                if (!double.TryParse(parts[0].Trim(), out double numerator))
                    return false;

                if (!double.TryParse(parts[1].Trim(), out double denominator))
                    return false;

                // The denominator is checked after parsing, so "3/0" fails instead of producing
                // infinity.
                if (denominator == 0)
                    return false;

                odds = (numerator / denominator) + 1;
                return true;
            }

            // On failure double.TryParse leaves odds at 0 and returns false.
            return double.TryParse(input, out odds);
        }

        /// <summary>
        /// Shows both grids and fills the Dutch and hedged figures with two decimals. The ROI
        /// values are printed unscaled with a percent sign appended.
        /// </summary>
        private void DisplayResults(Core.BetCalculationResult result)
        {
            StakesResultGrid.Visibility = Visibility.Visible;
            ResultsPanel.Visibility = Visibility.Visible;
            OutcomeComparisonGrid.Visibility = Visibility.Visible;
            TxtError.Visibility = Visibility.Collapsed;

            TxtDutchTotalStake.Text = $"{result.TotalDutchStake:F2}";
            TxtDutchProfit.Text = $"{result.DutchProfit:F2}";
            TxtDutchROI.Text = $"{result.DutchROI:F2}%";

            TxtHedgedTotalStake.Text = $"{result.HedgedTotalStake:F2}";
            TxtHedgedPrimaryProfit.Text = $"{result.HedgedPrimaryProfit:F2}";
            TxtHedgedSecondaryProfit.Text = $"{result.HedgedSecondaryProfit:F2}";
            TxtHedgedROI.Text = $"{result.HedgedROI:F2}%";
        }

        /// <summary>
        /// Hides the whole results panel; the next successful run of CalculateAndDisplay collapses
        /// the error again.
        /// </summary>
        private void ShowError(string message)
        {
            TxtError.Text = message;
            TxtError.Visibility = Visibility.Visible;
            ResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Emptying each box fires TextChanged and unchecking each box fires Unchecked, and every
        /// one of those re-runs CalculateAndDisplay. Because TxtOdds1 is emptied first, those runs
        /// all land in ShowInputOnlyResults, which makes ResultsPanel visible.
        /// </summary>
        private void ClearFields()
        {
            TxtOdds1.Text = "";
            TxtOdds2.Text = "";
            TxtOdds3.Text = "";
            TxtOdds4.Text = "";
            TxtOdds5.Text = "";
            TxtOdds6.Text = "";
            TxtOdds7.Text = "";
            TxtOdds8.Text = "";
            TxtOdds9.Text = "";
            TxtOdds10.Text = "";
            TxtTotalWager.Text = "";

            ChkPrimary1.IsChecked = false;
            ChkSecondary1.IsChecked = false;

            ChkPrimary2.IsChecked = false;
            ChkSecondary2.IsChecked = false;

            ChkPrimary3.IsChecked = false;
            ChkSecondary3.IsChecked = false;

            ChkPrimary4.IsChecked = false;
            ChkSecondary4.IsChecked = false;

            ChkPrimary5.IsChecked = false;
            ChkSecondary5.IsChecked = false;

            ChkPrimary6.IsChecked = false;
            ChkSecondary6.IsChecked = false;

            ChkPrimary7.IsChecked = false;
            ChkSecondary7.IsChecked = false;

            ChkPrimary8.IsChecked = false;
            ChkSecondary8.IsChecked = false;

            ChkPrimary9.IsChecked = false;
            ChkSecondary9.IsChecked = false;

            ChkPrimary10.IsChecked = false;
            ChkSecondary10.IsChecked = false;

            // These two lines must stay last so they hide what the triggered recalculations made
            // visible.
            ResultsPanel.Visibility = Visibility.Collapsed;
            TxtError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Back/Lay Calculator

        private void OnBackLayInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateBackLay();
        }

        private void OnBackLayInputChanged(object sender, RoutedEventArgs e)
        {
            CalculateBackLay();
        }

        private void BtnCalculateBackLay_Click(object sender, RoutedEventArgs e)
        {
            CalculateBackLay();
        }

        private void BtnClearBackLay_Click(object sender, RoutedEventArgs e)
        {
            ClearBackLayFields();
        }

        /// <summary>
        /// Needs four decimal odds of at least 1.01 and a wager. On incomplete input it returns
        /// without touching the display, so the previous result or error stays on screen until the
        /// input becomes complete or is cleared.
        /// </summary>
        private void CalculateBackLay()
        {
            try
            {
                if (!TryParseDecimalOdds(TxtBackOddsA.Text, out double backOddsA)) return;
                if (!TryParseDecimalOdds(TxtLayOddsA.Text, out double layOddsA)) return;
                if (!TryParseDecimalOdds(TxtBackOddsB.Text, out double backOddsB)) return;
                if (!TryParseDecimalOdds(TxtLayOddsB.Text, out double layOddsB)) return;
                if (!TryParseOdds(TxtBackLayWager.Text, out double wager)) return;

                // Any state other than A checked, including neither radio checked, is passed as
                // the B selection.
                bool selectionA = RdoSelectionA.IsChecked == true;

                var calculator = new TeldaZa.Core.BetCalculator();
                var result = calculator.CalculateBackLay(
                    selectionA, backOddsA, layOddsA, backOddsB, layOddsB, wager);

                DisplayBackLayResults(result);
                TxtBackLayError.Visibility = Visibility.Collapsed;
            }
            catch (ArgumentException ex)
            {
                ShowBackLayError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowBackLayError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Decimal-only parser with no fractional form. It rejects values below 1.01, so "1" and
        /// "1.005" fail while "1.01" passes.
        /// </summary>
        private static bool TryParseDecimalOdds(string input, out double odds)
        {
            input = input.Trim();
            odds = 0;

            if (string.IsNullOrEmpty(input))
                return false;

            return double.TryParse(input, out odds) && odds >= 1.01;
        }

        /// <summary>
        /// The back side fills stake, return, profit and loss. On the lay side, LayStake goes into
        /// the liability text and LayReturn into the backer-stake text. All amounts carry a pound
        /// sign and two decimals.
        /// </summary>
        private void DisplayBackLayResults(Core.BackLayCalculationResult result)
        {
            BackLayResultsPanel.Visibility = Visibility.Visible;
            TxtBackLayError.Visibility = Visibility.Collapsed;

            TxtBackLayRecommendation.Text = result.Recommendation;

            TxtBackOptionTitle.Text = result.BackSelection;
            TxtBackOddsResult.Text = FormatDisplayOdds(result.BackOdds);
            TxtBackStake.Text = $"£{result.BackStake:F2}";
            TxtBackReturn.Text = $"£{result.BackReturn:F2}";
            TxtBackProfit.Text = $"£{result.BackProfit:F2}";
            TxtBackLoss.Text = $"£{result.BackLoss:F2}";

            TxtLayOptionTitle.Text = result.LaySelection;
            TxtLayOddsResult.Text = FormatDisplayOdds(result.LayOdds);
            TxtLayLiability.Text = $"£{result.LayStake:F2}";
            TxtLayBackerStake.Text = $"£{result.LayReturn:F2}";
            TxtLayProfit.Text = $"£{result.LayProfit:F2}";
            TxtLayLoss.Text = $"£{result.LayLoss:F2}";
        }

        /// <summary>
        /// Hides the results panel so an error is never shown beside stale figures.
        /// </summary>
        private void ShowBackLayError(string message)
        {
            TxtBackLayError.Text = message;
            TxtBackLayError.Visibility = Visibility.Visible;
            BackLayResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Clearing the text boxes fires CalculateBackLay, which returns early on the empty odds,
        /// so the final two lines decide what stays visible.
        /// </summary>
        private void ClearBackLayFields()
        {
            TxtBackOddsA.Text = "";
            TxtLayOddsA.Text = "";
            TxtBackOddsB.Text = "";
            TxtLayOddsB.Text = "";
            TxtBackLayWager.Text = "";

            // Unchecking does not raise Checked, so these two lines trigger no recalculation.
            RdoSelectionA.IsChecked = false;
            RdoSelectionB.IsChecked = false;

            BackLayResultsPanel.Visibility = Visibility.Collapsed;
            TxtBackLayError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Draw No Bet Calculator

        private void OnDnbInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateDnb();
        }

        private void OnDnbInputChanged(object sender, RoutedEventArgs e)
        {
            CalculateDnb();
        }

        private void BtnCalculateDnb_Click(object sender, RoutedEventArgs e)
        {
            CalculateDnb();
        }

        private void BtnClearDnb_Click(object sender, RoutedEventArgs e)
        {
            ClearDnbFields();
        }

        /// <summary>
        /// Unlike back/lay, any missing or invalid input here collapses both the results and the
        /// error, so the output disappears while the user is still typing.
        /// </summary>
        private void CalculateDnb()
        {
            try
            {
                if (!TryParseDecimalOdds(TxtDnbHomeOdds.Text, out double homeOdds))
                {
                    DnbResultsPanel.Visibility = Visibility.Collapsed;
                    TxtDnbError.Visibility = Visibility.Collapsed;
                    return;
                }
                if (!TryParseDecimalOdds(TxtDnbDrawOdds.Text, out double drawOdds))
                {
                    DnbResultsPanel.Visibility = Visibility.Collapsed;
                    TxtDnbError.Visibility = Visibility.Collapsed;
                    return;
                }
                if (!TryParseDecimalOdds(TxtDnbAwayOdds.Text, out double awayOdds))
                {
                    DnbResultsPanel.Visibility = Visibility.Collapsed;
                    TxtDnbError.Visibility = Visibility.Collapsed;
                    return;
                }
                if (!TryParseOdds(TxtDnbWager.Text, out double wager))
                {
                    DnbResultsPanel.Visibility = Visibility.Collapsed;
                    TxtDnbError.Visibility = Visibility.Collapsed;
                    return;
                }

                // Home, draw and away odds must each be at least 1.01 before the calculator sees
                // them; the wager goes through TryParseOdds.
                var calculator = new TeldaZa.Core.BetCalculator();
                var result = calculator.CalculateDrawNoBet(homeOdds, drawOdds, awayOdds, wager);

                DisplayDnbResults(result);
                TxtDnbError.Visibility = Visibility.Collapsed;
            }
            catch (ArgumentException ex)
            {
                ShowDnbError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowDnbError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Fills five blocks, home and away draw-no-bet and the three double-chance markets, with
        /// odds through FormatDisplayOdds and stakes to two decimals.
        /// </summary>
        private void DisplayDnbResults(Core.DrawNoBetResult result)
        {
            DnbResultsPanel.Visibility = Visibility.Visible;
            TxtDnbError.Visibility = Visibility.Collapsed;

            TxtDnbHomeOddsResult.Text = FormatDisplayOdds(result.HomeOdds);
            TxtDnbHomeStake.Text = $"{result.HomeStake:F2}";
            TxtDnbHomeDrawStake.Text = $"{result.HomeDrawStake:F2}";

            TxtDnbAwayOddsResult.Text = FormatDisplayOdds(result.AwayOdds);
            TxtDnbAwayStake.Text = $"{result.AwayStake:F2}";
            TxtDnbAwayDrawStake.Text = $"{result.AwayDrawStake:F2}";

            TxtDc1xOdds.Text = FormatDisplayOdds(result.DoubleChance1xOdds);
            TxtDc1xHomeStake.Text = $"{result.DoubleChance1xHomeStake:F2}";
            TxtDc1xDrawStake.Text = $"{result.DoubleChance1xDrawStake:F2}";

            TxtDcX2Odds.Text = FormatDisplayOdds(result.DoubleChanceX2Odds);
            TxtDcX2DrawStake.Text = $"{result.DoubleChanceX2DrawStake:F2}";
            TxtDcX2AwayStake.Text = $"{result.DoubleChanceX2AwayStake:F2}";

            TxtDc12Odds.Text = FormatDisplayOdds(result.DoubleChance12Odds);
            TxtDc12HomeStake.Text = $"{result.DoubleChance12HomeStake:F2}";
            TxtDc12AwayStake.Text = $"{result.DoubleChance12AwayStake:F2}";
        }

        /// <summary>
        /// The error replaces the results panel until the next successful calculation.
        /// </summary>
        private void ShowDnbError(string message)
        {
            TxtDnbError.Text = message;
            TxtDnbError.Visibility = Visibility.Visible;
            DnbResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Clearing fires CalculateDnb on each box, and that run hides both panels at the first
        /// empty odds.
        /// </summary>
        private void ClearDnbFields()
        {
            TxtDnbHomeOdds.Text = "";
            TxtDnbDrawOdds.Text = "";
            TxtDnbAwayOdds.Text = "";
            TxtDnbWager.Text = "";

            DnbResultsPanel.Visibility = Visibility.Collapsed;
            TxtDnbError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Asian Handicap Calculator

        private void BtnCalculateAh_Click(object sender, RoutedEventArgs e)
        {
            CalculateAh();
        }

        private void BtnClearAh_Click(object sender, RoutedEventArgs e)
        {
            ClearAhFields();
        }

        /// <summary>
        /// Runs only from the Calculate button. Scores must be non-negative integers: "2" passes,
        /// while "-1" and "1.5" fail and hide the output silently. The handicap comes from the
        /// combo position, and any state other than RdoAhHome checked is passed as the away side.
        /// </summary>
        private void CalculateAh()
        {
            try
            {
                if (!TryParseDecimalOdds(TxtAhOdds.Text, out double odds))
                {
                    AhResultsPanel.Visibility = Visibility.Collapsed;
                    TxtAhError.Visibility = Visibility.Collapsed;
                    return;
                }
                if (!TryParseOdds(TxtAhStake.Text, out double stake))
                {
                    AhResultsPanel.Visibility = Visibility.Collapsed;
                    TxtAhError.Visibility = Visibility.Collapsed;
                    return;
                }
                // Scores are trimmed and parsed as integers without the fractional-odds rules used
                // for odds and stake.
                if (!int.TryParse(TxtAhHomeScore.Text.Trim(), out int homeScore) || homeScore < 0)
                {
                    AhResultsPanel.Visibility = Visibility.Collapsed;
                    TxtAhError.Visibility = Visibility.Collapsed;
                    return;
                }
                if (!int.TryParse(TxtAhAwayScore.Text.Trim(), out int awayScore) || awayScore < 0)
                {
                    AhResultsPanel.Visibility = Visibility.Collapsed;
                    TxtAhError.Visibility = Visibility.Collapsed;
                    return;
                }

                // The handicap is read after validation; an unselected combo yields 0.0 rather
                // than an error.
                double handicap = GetAhHandicapValue();

                var calculator = new TeldaZa.Core.BetCalculator();
                var result = calculator.CalculateAsianHandicap(
                    isHomeSelection: RdoAhHome.IsChecked == true,
                    odds: odds,
                    handicap: handicap,
                    stake: stake,
                    homeScore: homeScore,
                    awayScore: awayScore);

                DisplayAhResults(result);
                TxtAhError.Visibility = Visibility.Collapsed;
            }
            catch (ArgumentException ex)
            {
                ShowAhError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowAhError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Maps combo position to a handicap line. Indexes 0 to 4 run from -2.0 to -1.0 in quarter
        /// steps, 5 to 13 from -0.9 to -0.1 in tenths, 14 is level, 15 to 23 run from +0.1 to +0.9,
        /// and 24 to 28 from +1.0 to +2.0 in quarter steps. Index 9 gives -0.5. Any other index,
        /// including -1 when nothing is selected, falls back to 0.0. Reordering the combo items
        /// changes this mapping silently.
        /// </summary>
        private double GetAhHandicapValue()
        {
            return CmbAhHandicap.SelectedIndex switch
            {
                0  => -2.0,
                1  => -1.75,
                2  => -1.5,
                3  => -1.25,
                4  => -1.0,
                5  => -0.9,
                6  => -0.8,
                7  => -0.7,
                8  => -0.6,
                9  => -0.5,
                10 => -0.4,
                11 => -0.3,
                12 => -0.2,
                13 => -0.1,
                14 => 0.0,
                15 =>  0.1,
                16 =>  0.2,
                17 =>  0.3,
                18 =>  0.4,
                19 =>  0.5,
                20 =>  0.6,
                21 =>  0.7,
                22 =>  0.8,
                23 =>  0.9,
                24 =>  1.0,
                25 =>  1.25,
                26 =>  1.5,
                27 =>  1.75,
                28 =>  2.0,
                _  =>  0.0
            };
        }

        /// <summary>
        /// Zero and positive handicaps get an explicit plus, so 0 shows "+0" and -0.5 shows "-0.5".
        /// The adjusted score appears both in the summary line and in its own field. Profit or loss
        /// also gets a plus when it is zero or above.
        /// </summary>
        private void DisplayAhResults(Core.AsianHandicapResult result)
        {
            AhResultsPanel.Visibility = Visibility.Visible;
            TxtAhError.Visibility = Visibility.Collapsed;

            TxtAhOutcome.Text = result.OutcomeLabel;
            string hcpStr = result.HandicapApplied >= 0 ? $"+{result.HandicapApplied}" : $"{result.HandicapApplied}";
            TxtAhHandicapApplied.Text = $"Handicap: {hcpStr} | Goal diff: {result.AdjustedScore}";
            TxtAhAdjustedScore.Text = $"{result.AdjustedScore}";

            TxtAhReturn.Text = $"{result.TotalReturned:F2}";
            TxtAhProfitLoss.Text = result.ProfitLoss >= 0
                ? $"+{result.ProfitLoss:F2}"
                : $"{result.ProfitLoss:F2}";

            // A split result shows two sub-lines, so an IsSplit result must carry at least two
            // TargetLines. The "+0.0;-0.0" format prints 1 as "+1.0" and -0.5 as "-0.5".
            if (result.IsSplit)
            {
                AhQuarterBreakdown.Visibility = Visibility.Visible;
                TxtAhLine1Label.Text = $"Line {result.TargetLines![0]:+0.0;-0.0} ({result.Line1Outcome})";
                TxtAhLine1Result.Text = $"Return: {result.Line1Return:F2}";
                TxtAhLine2Label.Text = $"Line {result.TargetLines![1]:+0.0;-0.0} ({result.Line2Outcome})";
                TxtAhLine2Result.Text = $"Return: {result.Line2Return:F2}";
            }
            else
            {
                AhQuarterBreakdown.Visibility = Visibility.Collapsed;
            }
        }

        private void ShowAhError(string message)
        {
            TxtAhError.Text = message;
            TxtAhError.Visibility = Visibility.Visible;
            AhResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Resets the combo to index 14, the level 0.0 line, and both scores to "0". None of these
        /// fields is watched, so nothing recalculates until the next click.
        /// </summary>
        private void ClearAhFields()
        {
            TxtAhOdds.Text = "";
            CmbAhHandicap.SelectedIndex = 14;
            TxtAhStake.Text = "";
            TxtAhHomeScore.Text = "0";
            TxtAhAwayScore.Text = "0";

            AhResultsPanel.Visibility = Visibility.Collapsed;
            TxtAhError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Arb/Trio Calculator

        private void OnArbInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateArb();
        }

        private void OnArbInputChanged(object sender, RoutedEventArgs e)
        {
            CalculateArb();
        }

        private void BtnCalculateArb_Click(object sender, RoutedEventArgs e)
        {
            CalculateArb();
        }

        private void BtnClearArb_Click(object sender, RoutedEventArgs e)
        {
            ClearArbFields();
        }

        /// <summary>
        /// Collects included rows that have valid odds and keeps each row's original index so it
        /// can be matched to its bias radio. At least two are needed. It sums the inverses of the
        /// effective odds, and a sum below 1 is treated as an arb. In that case ArbStakeCalculator
        /// produces three stake strategies; otherwise only the effective odds are listed.
        /// </summary>
        private void CalculateArb()
        {
            try
            {
                // TryGetArbInputs returns ten tuples in row order, with null odds wherever parsing
                // failed.
                if (!TryGetArbInputs(out var inputs)) return;

                // The index is captured before filtering, so a selection from row 4 keeps index 3
                // and still maps to RdoArbBias4 after earlier rows are dropped.
                var allSelections = inputs
                    .Select((o, i) => new { Index = i, Input = o })
                    .Where(x => x.Input.Include && x.Input.BackOdds.HasValue)
                    .ToList();

                // For example, a single row with odds, or two rows where one is unticked, leaves
                // one selection and shows this message instead of results.
                if (allSelections.Count < 2)
                {
                    ShowArbError("Enter a Dutch pair (2+) or Trio (3+) with back odds.");
                    return;
                }

                // An empty or unparsable wager falls back to 100 instead of stopping the
                // calculation.
                double wager = TryParseOdds(TxtArbTotalWager.Text, out double w) ? w : 100;
                // The odds boost applies only when at least one bias radio is checked.
                bool hasBackLayBoost = RdoArbBias1.IsChecked == true
                                    || RdoArbBias2.IsChecked == true
                                    || RdoArbBias3.IsChecked == true
                                    || RdoArbBias4.IsChecked == true
                                    || RdoArbBias5.IsChecked == true
                                    || RdoArbBias6.IsChecked == true
                                    || RdoArbBias7.IsChecked == true
                                    || RdoArbBias8.IsChecked == true
                                    || RdoArbBias9.IsChecked == true
                                    || RdoArbBias10.IsChecked == true;

                // For a biased selection, stretches the profit part of the odds by 3.2: 2.0
                // becomes 1 + 1.0 × 3.2 = 4.2, and 1.5 becomes 2.6. Unbiased selections, and every
                // selection when no bias radio is checked, keep their back odds.
                double TransformOdds(double backOdds, bool biasLaid)
                {
                    if (!hasBackLayBoost || !biasLaid) return backOdds;
                    const double boostFactor = 3.2;
                    return 1.0 + (backOdds - 1.0) * boostFactor;
                }

                double sumProb = 0;
                foreach (var sel in allSelections)
                {
                    // Index-to-radio lookup; index 0 is RdoArbBias1. The input list has ten
                    // entries, so the fallback branch is never hit.
                    bool laid = sel.Index switch
                    {
                        0 => RdoArbBias1.IsChecked == true,
                        1 => RdoArbBias2.IsChecked == true,
                        2 => RdoArbBias3.IsChecked == true,
                        3 => RdoArbBias4.IsChecked == true,
                        4 => RdoArbBias5.IsChecked == true,
                        5 => RdoArbBias6.IsChecked == true,
                        6 => RdoArbBias7.IsChecked == true,
                        7 => RdoArbBias8.IsChecked == true,
                        8 => RdoArbBias9.IsChecked == true,
                        9 => RdoArbBias10.IsChecked == true,
                        _ => false
                    };
                    double effectiveOdds = TransformOdds(sel.Input.BackOdds!.Value, laid);
                    // With odds 2.1 and 2.1 and no bias, each inverse is about 0.4762, so the sum
                    // is about 0.9524.
                    sumProb += 1.0 / effectiveOdds;
                }

                // A sum of 0.9524 gives an arb with profit 4.76% and a displayed margin of -4.76%.
                // Odds 1.9 and 1.9 give a sum of about 1.0526, no arb, and a margin of 5.26%.
                bool isArb = sumProb < 1.0;
                double profitPct = (1.0 - sumProb) * 100;

                TxtArbStatus.Text = isArb ? $"ARB OPPORTUNITY" : $"NO ARB";
                TxtArbSumProb.Text = $"Implied probability sum: {sumProb:F6}";
                TxtArbMargin.Text = $"Bookmaker margin: {(sumProb - 1) * 100:F2}%";
                TxtArbProfitPercent.Text = isArb ? $"Arb profit: {profitPct:F2}%" : "N/A";

                if (isArb)
                {
                    // Each selection is passed as an (original odds, effective odds) pair in
                    // allSelections order, and the inline switch repeats the index-to-radio
                    // lookup. The returned Stakes, Returns and OriginalOdds arrays are read back
                    // by the same position i, so that order must be preserved.
                    var stakes = ArbStakeCalculator.CalculateAllStakeAllocations(
                        allSelections.Select(s => (s.Input.BackOdds!.Value, TransformOdds(s.Input.BackOdds!.Value, ((List<(bool Include, double? BackOdds)>)inputs)[s.Index].BackOdds != null && (s.Index switch { 0 => RdoArbBias1.IsChecked == true, 1 => RdoArbBias2.IsChecked == true, 2 => RdoArbBias3.IsChecked == true, 3 => RdoArbBias4.IsChecked == true, 4 => RdoArbBias5.IsChecked == true, 5 => RdoArbBias6.IsChecked == true, 6 => RdoArbBias7.IsChecked == true, 7 => RdoArbBias8.IsChecked == true, 8 => RdoArbBias9.IsChecked == true, 9 => RdoArbBias10.IsChecked == true, _ => false })))).ToList(),
                        wager);

                    // Each row holds a label with the original odds, the stake, the return, and
                    // profit as return minus the whole wager.
                    var entries1 = new List<(string Label, double Stake, double Return, double ProfitLoss)>();
                    for (int i = 0; i < allSelections.Count; i++)
                    {
                        double stake = stakes.Strategy1.Stakes[i];
                        double ret = stakes.Strategy1.Returns[i];
                        entries1.Add(($"Selection @ {stakes.Strategy1.OriginalOdds[i]:F2}",
                            stake, ret, ret - wager));
                    }
                    ArbStrategy1Stakes.ItemsSource = entries1;
                    // The strategy 1 headline figures are taken from the first selection's return.
                    TxtArb1Wins.Text = $"Guaranteed profit: {stakes.Strategy1.Returns[0] - wager:F2}";
                    TxtArb1Loses.Text = $"Return on all: {stakes.Strategy1.Returns[0]:F2}";

                    var entries2 = new List<(string Label, double Stake, double Return, double ProfitLoss)>();
                    for (int i = 0; i < allSelections.Count; i++)
                    {
                        double stake = stakes.Strategy2.Stakes[i];
                        double ret = stakes.Strategy2.Returns[i];
                        entries2.Add(($"Selection @ {stakes.Strategy2.OriginalOdds[i]:F2}",
                            stake, ret, ret - wager));
                    }
                    ArbStrategy2Stakes.ItemsSource = entries2;
                    // Strategy 2 reports the first selection's profit and the ROI computed by
                    // ArbStakeCalculator.
                    TxtArb2Profit.Text = $"Guaranteed profit: {stakes.Strategy2.Returns[0] - wager:F2}";
                    TxtArb2ROI.Text = $"ROI: {stakes.Strategy2.ROIPercent:F2}%";

                    var entries3 = new List<(string Label, double Stake, double Return, double ProfitLoss)>();
                    for (int i = 0; i < allSelections.Count; i++)
                    {
                        double stake = stakes.Strategy3.Stakes[i];
                        double ret = stakes.Strategy3.Returns[i];
                        entries3.Add(($"Selection @ {stakes.Strategy3.OriginalOdds[i]:F2}",
                            stake, ret, ret - wager));
                    }
                    ArbStrategy3Stakes.ItemsSource = entries3;
                    // Strategy 3 reports the first selection's profit against the second entry's
                    // return, falling back to 0 when only one return exists.
                    TxtArb3Wins.Text = $"Profit if selection wins: {stakes.Strategy3.Returns[0] - wager:F2}";
                    TxtArb3Others.Text = $"Return if others win: {(stakes.Strategy3.Returns.Length > 1 ? stakes.Strategy3.Returns[1] : 0):F2}";
                }
                else
                {
                    // Without an arb no stakes are computed. Each strategy 1 row carries the
                    // effective odds in its second slot and zeros for return and profit, while
                    // strategies 2 and 3 are emptied.
                    var entries1 = new List<(string Label, double Stake, double Return, double ProfitLoss)>();
                    for (int i = 0; i < allSelections.Count; i++)
                    {
                        double effOdds = TransformOdds(allSelections[i].Input.BackOdds!.Value,
                            allSelections[i].Index switch
                            {
                                0 => RdoArbBias1.IsChecked == true,
                                1 => RdoArbBias2.IsChecked == true,
                                2 => RdoArbBias3.IsChecked == true,
                                3 => RdoArbBias4.IsChecked == true,
                                4 => RdoArbBias5.IsChecked == true,
                                5 => RdoArbBias6.IsChecked == true,
                                6 => RdoArbBias7.IsChecked == true,
                                7 => RdoArbBias8.IsChecked == true,
                                8 => RdoArbBias9.IsChecked == true,
                                9 => RdoArbBias10.IsChecked == true,
                                _ => false
                            });
                        entries1.Add(($"Selection @ {allSelections[i].Input.BackOdds!.Value:F2}", 
                            effOdds, 0, 0));
                    }
                    ArbStrategy1Stakes.ItemsSource = entries1;
                    TxtArb1Wins.Text = "";
                    TxtArb1Loses.Text = "";

                    ArbStrategy2Stakes.ItemsSource = null;
                    TxtArb2Profit.Text = "N/A (no arb)";
                    TxtArb2ROI.Text = "N/A";

                    ArbStrategy3Stakes.ItemsSource = null;
                    TxtArb3Wins.Text = "";
                    TxtArb3Others.Text = "";
                }

                // The results panel is shown for both the arb and no-arb outcomes; only the error
                // path hides it.
                TxtArbError.Visibility = Visibility.Collapsed;
                ArbResultsPanel.Visibility = Visibility.Visible;
            }
            catch (ArgumentException ex)
            {
                ShowArbError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowArbError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Builds ten (Include, BackOdds) tuples in row order. BackOdds is null when a box fails
        /// TryParseDecimalOdds, that is when it is empty, non-numeric or below 1.01. Row order must
        /// match the RdoArbBias numbering because CalculateArb relies on the list index.
        /// </summary>
        private bool TryGetArbInputs(out List<(bool Include, double? BackOdds)> inputs)
        {
            inputs = new()
            {
                (ChkArbInclude1.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds1.Text, out double o1) ? o1 : null),
                (ChkArbInclude2.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds2.Text, out double o2) ? o2 : null),
                (ChkArbInclude3.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds3.Text, out double o3) ? o3 : null),
                (ChkArbInclude4.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds4.Text, out double o4) ? o4 : null),
                (ChkArbInclude5.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds5.Text, out double o5) ? o5 : null),
                (ChkArbInclude6.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds6.Text, out double o6) ? o6 : null),
                (ChkArbInclude7.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds7.Text, out double o7) ? o7 : null),
                (ChkArbInclude8.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds8.Text, out double o8) ? o8 : null),
                (ChkArbInclude9.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds9.Text, out double o9) ? o9 : null),
                (ChkArbInclude10.IsChecked == true,
                 TryParseDecimalOdds(TxtArbOdds10.Text, out double o10) ? o10 : null),
            };
            return true;
        }

        /// <summary>
        /// Hides the results panel so the message replaces any earlier strategy tables.
        /// </summary>
        private void ShowArbError(string message)
        {
            TxtArbError.Text = message;
            TxtArbError.Visibility = Visibility.Visible;
            ArbResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Clearing the odds boxes fires CalculateArb, which finds fewer than two selections and
        /// shows its error text. The final collapse must therefore come after all the clearing.
        /// Unchecking the radios raises no Checked event.
        /// </summary>
        private void ClearArbFields()
        {
            TxtArbOdds1.Text = ""; TxtArbOdds2.Text = ""; TxtArbOdds3.Text = "";
            TxtArbOdds4.Text = ""; TxtArbOdds5.Text = ""; TxtArbOdds6.Text = "";
            TxtArbOdds7.Text = ""; TxtArbOdds8.Text = ""; TxtArbOdds9.Text = "";
            TxtArbOdds10.Text = ""; TxtArbTotalWager.Text = "";

            ChkArbInclude1.IsChecked = false; RdoArbBias1.IsChecked = false;
            ChkArbInclude2.IsChecked = false; RdoArbBias2.IsChecked = false;
            ChkArbInclude3.IsChecked = false; RdoArbBias3.IsChecked = false;
            ChkArbInclude4.IsChecked = false; RdoArbBias4.IsChecked = false;
            ChkArbInclude5.IsChecked = false; RdoArbBias5.IsChecked = false;
            ChkArbInclude6.IsChecked = false; RdoArbBias6.IsChecked = false;
            ChkArbInclude7.IsChecked = false; RdoArbBias7.IsChecked = false;
            ChkArbInclude8.IsChecked = false; RdoArbBias8.IsChecked = false;
            ChkArbInclude9.IsChecked = false; RdoArbBias9.IsChecked = false;
            ChkArbInclude10.IsChecked = false; RdoArbBias10.IsChecked = false;

            ArbResultsPanel.Visibility = Visibility.Collapsed;
            TxtArbError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Kelly Criterion

        private void OnKellyInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateKelly();
        }

        private void BtnCalculateKelly_Click(object sender, RoutedEventArgs e)
        {
            CalculateKelly();
        }

        private void BtnClearKelly_Click(object sender, RoutedEventArgs e)
        {
            ClearKellyFields();
        }

        /// <summary>
        /// Reads bankroll, odds, Kelly fraction, optional push probability and win probability,
        /// then converts the win value into a probability. How that value is read depends on
        /// whether a push probability was given. The push probability is attached to the result
        /// after the call rather than passed into it.
        /// </summary>
        private void CalculateKelly()
        {
            try
            {
                // The bankroll goes through TryParseOdds and has no range check here.
                if (!TryParseOdds(TxtKellyBankroll.Text, out double bankroll))
                {
                    KellyResultsPanel.Visibility = Visibility.Collapsed;
                    TxtKellyError.Visibility = Visibility.Collapsed;
                    return;
                }

                if (!TryParseDecimalOdds(TxtKellyOdds.Text, out double odds))
                {
                    KellyResultsPanel.Visibility = Visibility.Collapsed;
                    TxtKellyError.Visibility = Visibility.Collapsed;
                    return;
                }

                // A blank box keeps a quarter Kelly. Any value is then clamped to 0.1 to 1.0, so
                // 0.05 becomes 0.1 and 2 becomes 1.0.
                double fraction = 0.25;
                if (!string.IsNullOrWhiteSpace(TxtKellyFraction.Text))
                {
                    // A failed TryParse overwrites fraction with 0, so the method returns instead
                    // of continuing.
                    if (!double.TryParse(TxtKellyFraction.Text.Trim(), out fraction))
                    {
                        KellyResultsPanel.Visibility = Visibility.Collapsed;
                        TxtKellyError.Visibility = Visibility.Collapsed;
                        return;
                    }
                }
                if (fraction < 0.1) fraction = 0.1;
                if (fraction > 1.0) fraction = 1.0;

                // The push probability is read as a fraction and clamped to 0 to 0.99: 1.5 becomes
                // 0.99 and -0.2 becomes 0.
                double pushProb = 0;
                if (!string.IsNullOrWhiteSpace(TxtKellyPushProb.Text))
                {
                    if (!double.TryParse(TxtKellyPushProb.Text.Trim(), out pushProb))
                    {
                        KellyResultsPanel.Visibility = Visibility.Collapsed;
                        TxtKellyError.Visibility = Visibility.Collapsed;
                        return;
                    }
                    pushProb = Math.Max(0, Math.Min(0.99, pushProb));
                }

                // The win box also goes through TryParseOdds, so its unit is decided by the
                // branches below.
                if (!TryParseOdds(TxtKellyWinProb.Text, out double winProbPercent))
                {
                    KellyResultsPanel.Visibility = Visibility.Collapsed;
                    TxtKellyError.Visibility = Visibility.Collapsed;
                    return;
                }

                var calculator = new TeldaZa.Core.BetCalculator();

                double winProb;
                string? noVigNote = null;

                // With no push and a value from 1 to 99, the value is a percentage, so 55 gives
                // 0.55.
                if (pushProb == 0 && winProbPercent >= 1 && winProbPercent <= 99)
                {
                    winProb = winProbPercent / 100.0;

                    // A 50% entry with odds within 0.05 of 1.909, the decimal form of American
                    // -110, assumes a 7.2% push. That value then flows to the result and the note.
                    if (Math.Abs(winProbPercent - 50) < 0.01 && Math.Abs(odds - 1.909) < 0.05)
                    {
                        pushProb = 0.072;
                        noVigNote = "Auto-detected: -110 odds + 50% win → 7.2% push";
                    }
                }
                else if (pushProb > 0)
                {
                    // When a push is given, values of 1 or more are percentages and smaller values
                    // are fractions: 60 and 0.6 both give 0.6. Both are clamped to 0.01 to 0.95,
                    // so 97 becomes 0.95.
                    winProb = winProbPercent >= 1 ? winProbPercent / 100.0 : winProbPercent;
                    if (winProb < 0.01) winProb = 0.01;
                    if (winProb > 0.95) winProb = 0.95;
                    noVigNote = "Manual push probability used";
                }
                else
                {
                    // With no push and a value outside 1 to 99, the raw number is used as the
                    // probability: 0.55 stays 0.55, 150 is clamped to 0.95 and 0 is raised to
                    // 0.01.
                    winProb = winProbPercent;
                    if (winProb < 0.01) winProb = 0.01;
                    if (winProb > 0.95) winProb = 0.95;
                    noVigNote = "Winning bets assumed (no push probability)";
                }

                // Only bankroll, odds, win probability and fraction reach the calculator; the push
                // fields are set on the result afterwards for display.
                var result = calculator.CalculateKellyCriterion(bankroll, odds, winProb, fraction);
                result.IncludesPush = pushProb > 0;
                result.PushProbability = pushProb;

                DisplayKellyResults(result, noVigNote);
                TxtKellyError.Visibility = Visibility.Collapsed;
            }
            catch (ArgumentException ex)
            {
                ShowKellyError(ex.Message);
            }
            catch (Exception ex)
            {
                ShowKellyError($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// When the result has no value, the percent, stake and EV show placeholders, while implied
        /// probability and edge are always shown. The "+0.0;-0.0;0.0" format prints positives with
        /// a plus, negatives with a minus and zero unsigned.
        /// </summary>
        private void DisplayKellyResults(TeldaZa.Core.KellyCriterionResult result, string? note)
        {
            KellyResultsPanel.Visibility = Visibility.Visible;
            TxtKellyError.Visibility = Visibility.Collapsed;

            TxtKellyPercent.Text = !result.HasValue ? "No Value" : $"{result.KellyFraction:F1}%";
            TxtKellyStake.Text = !result.HasValue ? "£0.00" : $"£{result.KellyStake:F2}";
            TxtKellyEV.Text = !result.HasValue ? "N/A" : $"{result.ExpectedValue:+0.0;-0.0;0.0}%";
            TxtKellyImpliedProb.Text = $"{result.ImpliedProbability:F1}%";
            TxtKellyEdge.Text = $"{result.EdgePercent:+0.0;-0.0;0.0}%";
        }

        /// <summary>
        /// Hides the results panel so the error is the only output.
        /// </summary>
        private void ShowKellyError(string message)
        {
            TxtKellyError.Text = message;
            TxtKellyError.Visibility = Visibility.Visible;
            KellyResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The bankroll is emptied first, so every recalculation triggered by the later assignments
        /// exits at its first check. The defaults "0.25" and "0.0" read the same as a quarter Kelly
        /// with no push.
        /// </summary>
        private void ClearKellyFields()
        {
            TxtKellyBankroll.Text = "";
            TxtKellyOdds.Text = "";
            TxtKellyWinProb.Text = "";
            TxtKellyFraction.Text = "0.25";
            TxtKellyPushProb.Text = "0.0";

            KellyResultsPanel.Visibility = Visibility.Collapsed;
            TxtKellyError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Odds Converter

        private void BtnConvertOdds_Click(object sender, RoutedEventArgs e)
        {
            ConvertOdds();
        }

        private void BtnClearOdds_Click(object sender, RoutedEventArgs e)
        {
            ClearOddsFields();
        }

        /// <summary>
        /// Applies the same rules as TryParseOdds but returns 0 on any failure instead of a flag,
        /// so "7/4" gives 2.75 and "abc" gives 0. Callers filter results below 1.01, which drops
        /// the 0.
        /// </summary>
        private static double ParseDecimalOdds(string text)
        {
            text = text.Trim();

            if (string.IsNullOrEmpty(text))
                return 0;

            if (text.Contains('/'))
            {
                string[] parts = text.Split('/');
                if (parts.Length != 2)
                    return 0;

                if (!double.TryParse(parts[0].Trim(), out double numerator))
                    return 0;

                if (!double.TryParse(parts[1].Trim(), out double denominator))
                    return 0;

                if (denominator == 0)
                    return 0;

                return (numerator / denominator) + 1;
            }

            if (double.TryParse(text, out double result))
            {
                return result;
            }

            return 0;
        }

        #endregion

        #region Parlay Calculator

        private void OnParlayInputChanged(object sender, TextChangedEventArgs e)
        {
            CalculateParlay();
        }

        private void BtnCalculateParlay_Click(object sender, RoutedEventArgs e)
        {
            CalculateParlay();
        }

        /// <summary>
        /// Emptying the legs fires CalculateParlay each time, and it hides the panel once fewer
        /// than two legs remain. The stake is cleared last, and the final lines hide both panels.
        /// </summary>
        private void BtnClearParlay_Click(object sender, RoutedEventArgs e)
        {
            foreach (var tb in new[]
            {
                TxtParlay1, TxtParlay2, TxtParlay3, TxtParlay4, TxtParlay5,
                TxtParlay6, TxtParlay7, TxtParlay8, TxtParlay9, TxtParlay10,
                TxtParlay11, TxtParlay12, TxtParlay13, TxtParlay14, TxtParlay15,
                TxtParlay16, TxtParlay17, TxtParlay18, TxtParlay19, TxtParlay20
            })
            {
                tb.Text = "";
            }

            TxtParlayStake.Text = "";
            ParlayResultsPanel.Visibility = Visibility.Collapsed;
            TxtParlayError.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Needs a positive stake and at least two legs of 1.01 or more. Blank or unusable leg
        /// boxes are skipped without any message. The combined odds are the product of the legs,
        /// and the return is stake times that product.
        /// </summary>
        private void CalculateParlay()
        {
            try
            {
                // The stake is parsed as a plain number, without the fractional form allowed for
                // the legs.
                if (!double.TryParse(TxtParlayStake.Text.Trim(), out double stake) || stake <= 0)
                {
                    ParlayResultsPanel.Visibility = Visibility.Collapsed;
                    TxtParlayError.Visibility = Visibility.Collapsed;
                    return;
                }

                var legs = new List<double>();
                var legTextBoxes = new[]
                {
                    TxtParlay1, TxtParlay2, TxtParlay3, TxtParlay4, TxtParlay5,
                    TxtParlay6, TxtParlay7, TxtParlay8, TxtParlay9, TxtParlay10,
                    TxtParlay11, TxtParlay12, TxtParlay13, TxtParlay14, TxtParlay15,
                    TxtParlay16, TxtParlay17, TxtParlay18, TxtParlay19, TxtParlay20
                };

                foreach (var tb in legTextBoxes)
                {
                    string val = tb.Text.Trim();
                    if (string.IsNullOrEmpty(val)) continue;
                    double decimalOdds = ParseDecimalOdds(val);
                    // A leg that fails to parse comes back as 0 and is dropped, as is "1.0", since
                    // both are below 1.01.
                    if (decimalOdds >= 1.01)
                        legs.Add(decimalOdds);
                }

                if (legs.Count < 2)
                {
                    ParlayResultsPanel.Visibility = Visibility.Collapsed;
                    TxtParlayError.Visibility = Visibility.Collapsed;
                    return;
                }

                // Legs 2.0 and 3.0 with a stake of 10 give combined odds of 6.0, a return of 60, a
                // profit of 50 and an implied probability of 16.7%. The combined odds are shown as
                // "6.00 (5.00/1)".
                double combinedOdds = 1.0;
                foreach (var odds in legs)
                    combinedOdds *= odds;

                double returnAmount = stake * combinedOdds;
                double profit = returnAmount - stake;
                double impliedProb = 1.0 / combinedOdds * 100;

                ParlayResultsPanel.Visibility = Visibility.Visible;
                TxtParlayError.Visibility = Visibility.Collapsed;

                TxtParlayLegs.Text = $"{legs.Count} legs";
                TxtParlayCombinedOdds.Text = $"{combinedOdds:F2} ({combinedOdds - 1:F2}/1)";
                TxtParlayReturn.Text = $"£{returnAmount:F2}";
                // A negative profit would be printed with the minus sign before the pound sign.
                TxtParlayProfit.Text = profit >= 0 ? $"+£{profit:F2}" : $"-£{Math.Abs(profit):F2}";
                TxtParlayImpliedProb.Text = $"{impliedProb:F1}%";
            }
            catch
            {
                // Any exception only hides the results panel; the error text is left as it was.
                ParlayResultsPanel.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region File Loading

        /// <summary>
        /// Requires ParseResult to hold statistics first, otherwise the user is warned and no
        /// dialog opens. The chosen file is parsed by ResultsLoader against those statistics. The
        /// outcome is stored in LoadedXlsxResults for the analysis view, and the labels report
        /// total and matched row counts.
        /// </summary>
        private void BtnLoadResultsFile_Click(object sender, RoutedEventArgs e)
        {
            var parseResult = ParseResult;
            if (parseResult == null || parseResult.Statistics.Count == 0)
            {
                MessageBox.Show("Please generate analysis data on the Data tab first.", "No Data",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Title = "Select Analysis File",
                Filter = "Excel / CSV Files (*.xlsx;*.csv)|*.xlsx;*.csv|Excel Files (*.xlsx)|*.xlsx|CSV Files (*.csv)|*.csv|All Files (*.*)|*.*",
                InitialDirectory = ViewContent.GetDefaultDownloadsPath()
            };
            if (dialog.ShowDialog() != true) return;

            try
            {
                // If loading throws, the handler below resets LoadedXlsxResults to null and hides
                // the container, so earlier results are not left showing beside a failed file.
                LoadedXlsxResults = ResultsLoader.LoadAndParse(dialog.FileName, parseResult.Statistics);

                TxtLoadedFileName.Text = Path.GetFileName(dialog.FileName);
                TxtLoadedRecordCount.Text = $"{LoadedXlsxResults.TotalLoaded} rows · {LoadedXlsxResults.MatchedCount} matched to loaded data";

                TxtLoadError.Visibility = Visibility.Collapsed;
                AnalysisContainer.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LoadedXlsxResults = null;
                TxtLoadError.Text = $"Loading failed: {ex.Message}";
                TxtLoadError.Visibility = Visibility.Visible;
                AnalysisContainer.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Suggests a name in the downloads folder stamped with the current time in yyyyMMdd_HHmmss
        /// form. A name ending in .xlsx, checked without regard to case, gets an Excel template;
        /// any other name, including one picked under "All Files", gets a CSV template.
        /// </summary>
        private void BtnDownloadTemplate_Click(object sender, RoutedEventArgs e)
        {
            var downloadsPath = ViewContent.GetDefaultDownloadsPath();
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Title = "Save Template",
                Filter = "Excel Files (*.xlsx)|*.xlsx|CSV Files (*.csv)|*.csv|All Files (*.*)|*.*",
                FileName = $"{downloadsPath}\\Results_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx"
            };
            if (dialog.ShowDialog() != true) return;

            try
            {
                if (dialog.FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    ResultsLoader.CreateTemplate(dialog.FileName);
                }
                else
                {
                    ResultsLoader.CreateCsvTemplate(dialog.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to create template: {ex.Message}", "Save Failed", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Returns the loaded-file area to its initial labels and drops the stored results, so the
        /// analysis view has nothing loaded.
        /// </summary>
        private void BtnClearLoadedData_Click(object sender, RoutedEventArgs e)
        {
            LoadedXlsxResults = null;
            TxtLoadedFileName.Text = "No file selected";
            TxtLoadedRecordCount.Text = "Load a file to begin analysis playback.";
            TxtLoadError.Visibility = Visibility.Collapsed;
            AnalysisContainer.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region P-Test Calculator

        private void OnPTestInputChanged(object sender, TextChangedEventArgs e) => CalculatePTest();
        private void OnPTestInputChanged(object sender, RoutedEventArgs e) => CalculatePTest();
        private void OnPTestELSBetsChanged(object sender, TextChangedEventArgs e) => CalculatePTest();
        private void OnPTestLosingStreakChanged(object sender, TextChangedEventArgs e) => CalculatePTest();

        private void BtnPTestCalculate_Click(object sender, RoutedEventArgs e) => CalculatePTest();
        private void BtnPTestClear_Click(object sender, RoutedEventArgs e) => ClearPTestFields();

        /// <summary>
        /// Each field must pass ValidateInt or ValidateDouble with the bounds shown: sample and
        /// wins 0 to 99999, significance 1 to 99, margin 0 to 99, and average odds 1.01 to 9999.
        /// Failure hides output without an error. Only the cross-field check on wins versus sample
        /// shows a message.
        /// </summary>
        private void CalculatePTest()
        {
            if (!ValidateInt(TxtPTestSample.Text, "Sample Size", 0, 99999, out _))
            {
                PTestResultsPanel.Visibility = Visibility.Collapsed;
                TxtPTestError.Visibility = Visibility.Collapsed;
                return;
            }
            if (!ValidateInt(TxtPTestBetsWon.Text, "Bets Won", 0, 99999, out _))
            {
                PTestResultsPanel.Visibility = Visibility.Collapsed;
                TxtPTestError.Visibility = Visibility.Collapsed;
                return;
            }
            if (!ValidateInt(TxtPTestSignificance.Text, "Significance", 1, 99, out _))
            {
                PTestResultsPanel.Visibility = Visibility.Collapsed;
                TxtPTestError.Visibility = Visibility.Collapsed;
                return;
            }
            // The percent sign is stripped, so "70%" and "70" are both accepted; the same
            // stripping is repeated where the value is parsed below.
            if (!ValidateInt(TxtPTestMargin.Text.Replace("%", "").Trim(), "Margin", 0, 99, out _))
            {
                PTestResultsPanel.Visibility = Visibility.Collapsed;
                TxtPTestError.Visibility = Visibility.Collapsed;
                return;
            }
            if (!ValidateDouble(TxtPTestAvgOdds.Text, "Avg Odds", 1.01, 9999, out _))
            {
                PTestResultsPanel.Visibility = Visibility.Collapsed;
                TxtPTestError.Visibility = Visibility.Collapsed;
                return;
            }

            // These parses rely on the checks above having accepted the same text, so the
            // validators and these lines must stay in step.
            int sampleSize = int.Parse(TxtPTestSample.Text.Trim());
            int betsWon = int.Parse(TxtPTestBetsWon.Text.Trim());
            int significance = int.Parse(TxtPTestSignificance.Text.Trim());
            int edge = int.Parse(TxtPTestMargin.Text.Replace("%", "").Trim());
            double avgOdds = double.Parse(TxtPTestAvgOdds.Text.Trim());
            bool isBack = RbPTestBack.IsChecked == true;

            // This comparison needs both values, so it cannot be done by the single-field
            // validators and runs only after both have parsed.
            if (betsWon > sampleSize)
            {
                ShowPTestError("Bets won cannot exceed sample size");
                return;
            }

            // The margin value is passed to the engine as the edge argument.
            var result = PixwinEngine.CalculatePValueStatistical(
                sampleSize, betsWon, avgOdds, isBack, significance, edge);

            PTestResultsPanel.Visibility = Visibility.Visible;
            TxtPTestError.Visibility = Visibility.Collapsed;

            TxtPTestPValue.Text = result.PValue.ToString("F3");
            TxtPTestInterpretation.Text = result.Interpretation.ToString();
        }

        private void ShowPTestError(string message)
        {
            TxtPTestError.Text = message;
            TxtPTestError.Visibility = Visibility.Visible;
            PTestResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Restores the defaults of 95% significance, a 70 margin, 12 ELS bets and Back selected.
        /// Each assignment can trigger CalculatePTest, and the final two lines hide whatever those
        /// runs displayed.
        /// </summary>
        private void ClearPTestFields()
        {
            TxtPTestSample.Text = "";
            TxtPTestBetsWon.Text = "";
            TxtPTestAvgOdds.Text = "";
            RbPTestBack.IsChecked = true;
            TxtPTestSignificance.Text = "95";
            TxtPTestMargin.Text = "70";
            TxtPTestELSBets.Text = "12";
            TxtPTestLosingStreak.Text = "";
            PTestResultsPanel.Visibility = Visibility.Collapsed;
            TxtPTestError.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region P-Value Calculator

        private void OnPValueInputChanged(object sender, TextChangedEventArgs e) => CalculatePValue();
        private void OnPValueOddsChanged(object sender, TextChangedEventArgs e) => CalculatePValue();

        private void BtnCalculatePValue_Click(object sender, RoutedEventArgs e) => CalculatePValue();
        private void BtnClearPValue_Click(object sender, RoutedEventArgs e) => ClearPValueFields();

        /// <summary>
        /// Total bets and wins are validated first. Valid decimal odds go straight to the engine;
        /// otherwise HandleManualOddsCalculation tries the implied-probability box instead.
        /// </summary>
        private void CalculatePValue()
        {
            if (!ValidateInt(TxtPValueSampleSize.Text, "Total Bets", 0, 99999, out _))
            {
                PValueResultsPanel.Visibility = Visibility.Collapsed;
                TxtPValueError.Visibility = Visibility.Collapsed;
                return;
            }
            if (!ValidateInt(TxtPValueWins.Text, "Wins", 0, 99999, out _))
            {
                PValueResultsPanel.Visibility = Visibility.Collapsed;
                TxtPValueError.Visibility = Visibility.Collapsed;
                return;
            }

            // An odds box that fails validation is not an error, because the implied probability
            // offers a second route to the same calculation.
            if (!ValidateDouble(TxtPValueOdds.Text, "Odds", 1.01, 9999, out double odds))
            {
                HandleManualOddsCalculation();
                return;
            }

            int totalBets = int.Parse(TxtPValueSampleSize.Text.Trim());
            int wins = int.Parse(TxtPValueWins.Text.Trim());

            // Checked only after both counts have parsed; the same rule is repeated in the manual
            // path.
            if (wins > totalBets)
            {
                ShowPValueError("Wins cannot exceed total bets");
                return;
            }

            var result = PixwinEngine.CalculatePValue(wins, totalBets, odds);

            PValueResultsPanel.Visibility = Visibility.Visible;
            TxtPValueError.Visibility = Visibility.Collapsed;

            TxtPValueResult.Text = result.PValue.ToString("F3");
            TxtZScoreResult.Text = result.ZScore.ToString("F2");
            TxtObservedRate.Text = $"{result.ObservedRate:F1}%";
            TxtExpectedRate.Text = $"{result.ExpectedRate:F1}%";
            TxtSignificanceLevel.Text = result.Significance;
            TxtInterpretation.Text = result.Interpretation;
        }

        /// <summary>
        /// Converts an implied probability in percent into odds as 100 / p, so 40 gives 2.5 and 25
        /// gives 4.0. A value that is not positive, or not a number, hides the output without an
        /// error. The interpretation text is replaced with a fixed prompt in this path.
        /// </summary>
        private void HandleManualOddsCalculation()
        {
            string impliedProbText = TxtPValueImpliedProb.Text.Trim();

            if (double.TryParse(impliedProbText, out double impliedProb) && impliedProb > 0)
            {
                // These fields already passed validation in CalculatePValue, the only caller.
                int totalBets = int.Parse(TxtPValueSampleSize.Text.Trim());
                int wins = int.Parse(TxtPValueWins.Text.Trim());

                if (wins > totalBets)
                {
                    ShowPValueError("Wins cannot exceed total bets");
                    return;
                }

                var result = PixwinEngine.CalculatePValue(wins, totalBets, 100 / impliedProb);

                PValueResultsPanel.Visibility = Visibility.Visible;
                TxtPValueError.Visibility = Visibility.Collapsed;

                TxtPValueResult.Text = result.PValue.ToString("F3");
                TxtZScoreResult.Text = result.ZScore.ToString("F2");
                TxtObservedRate.Text = $"{result.ObservedRate:F1}%";
                TxtExpectedRate.Text = $"{result.ExpectedRate:F1}%";
                TxtSignificanceLevel.Text = result.Significance;
                TxtInterpretation.Text = "Enter odds or implied probability";
            }
            else
            {
                PValueResultsPanel.Visibility = Visibility.Collapsed;
                TxtPValueError.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hides the results panel so the message stands alone until the next successful
        /// calculation.
        /// </summary>
        private void ShowPValueError(string message)
        {
            TxtPValueError.Text = message;
            TxtPValueError.Visibility = Visibility.Visible;
            PValueResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Each cleared box can trigger CalculatePValue; the final two lines hide whatever those
        /// runs displayed.
        /// </summary>
        private void ClearPValueFields()
        {
            TxtPValueSampleSize.Text = "";
            TxtPValueWins.Text = "";
            TxtPValueImpliedProb.Text = "";
            TxtPValueOdds.Text = "";
            TxtPValueCompOdds.Text = "";
            PValueResultsPanel.Visibility = Visibility.Collapsed;
            TxtPValueError.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
