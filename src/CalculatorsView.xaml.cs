using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using TeldaZa.Resources;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        private TextBox[] _oddsTextBoxes;
        private CheckBox[] _primaryCheckBoxes;
        private CheckBox[] _secondaryCheckBoxes;
        private bool _isUpdating = false;
        
        // Arb Line control arrays
        private CheckBox[] _arbIncludeCheckBoxes;
        private RadioButton[] _arbBiasRadioButtons;
        private TextBox[] _arbOddsTextBoxes;
        
        // Parlay/Accumulator control arrays
        private TextBox[] _parlayTextBoxes;

        // Track if a p-value calculation is in progress (to prevent recursion)
        private bool _isPValueUpdating = false;

        // Track observed win rate for margin updates
        private double _pTestObservedWinRate = 0;

        // Track whether results have been calculated (to avoid showing margin when not needed)
        private bool _pTestResultsCalculated = false;
        // Flag to prevent recursive calls to OnLoadedInputChanged
        private bool _loadedIsUpdating = false;

        private List<LoadedMatchRecord> _loadedAllMatches = new List<LoadedMatchRecord>();
        private List<LoadedMatchRecord> _loadedFilteredMatches = new List<LoadedMatchRecord>();
        private List<LoadedMatchRecord> _loadedDateFilteredMatches = new List<LoadedMatchRecord>();
        private List<LoadedListItem> _loadedAllLeagueItems = new List<LoadedListItem>();
        private List<LoadedMarketRow> _loadedCurrentRows = new List<LoadedMarketRow>();

        public CalculatorsView()
        {
            InitializeComponent();
            InitializeControlArrays();
            InitializeEmptyLoadedTable();
            Loaded += (s, e) =>
            {
                // Apply commission suffix to Yield column header
                CommissionHelper.ApplyHeaderSuffix(LoadedGridStatistics, Strings.Calc_YieldPercent);
            };
        }

        // Called when the commission rate changes
        public void OnCommissionChanged()
        {
            // Yields use net odds after commission, so the statistics and the header suffix must
            // follow a rate change.
            CommissionHelper.ApplyHeaderSuffix(LoadedGridStatistics, Strings.Calc_YieldPercent);
            if (_loadedAllMatches.Count > 0)
                CalculateLoadedStatistics();
        }


        /// <summary>
        /// Input events can arrive while InitializeComponent is still creating controls, before
        /// these arrays are filled.
        /// </summary>
        private bool AreControlsInitialized => 
            _oddsTextBoxes != null && _primaryCheckBoxes != null && _secondaryCheckBoxes != null;

        private void InitializeControlArrays()
        {
            _oddsTextBoxes = new[] { TxtOdds1, TxtOdds2, TxtOdds3, TxtOdds4, TxtOdds5, TxtOdds6, TxtOdds7, TxtOdds8, TxtOdds9, TxtOdds10 };
            _primaryCheckBoxes = new[] { ChkPrimary1, ChkPrimary2, ChkPrimary3, ChkPrimary4, ChkPrimary5, ChkPrimary6, ChkPrimary7, ChkPrimary8, ChkPrimary9, ChkPrimary10 };
            _secondaryCheckBoxes = new[] { ChkSecondary1, ChkSecondary2, ChkSecondary3, ChkSecondary4, ChkSecondary5, ChkSecondary6, ChkSecondary7, ChkSecondary8, ChkSecondary9, ChkSecondary10 };
        }

        private void OnInputChanged(object sender, RoutedEventArgs e)
        {
            if (!AreControlsInitialized) return;
            // Unchecking the partner box raises this handler again; the flag stops that nested
            // call.
            if (_isUpdating) return;
            
            _isUpdating = true;
            
            try
            {
                if (sender is CheckBox changedCheckBox)
                {
                    // Ensure mutual exclusivity between Primary and Secondary
                    for (int i = 0; i < _primaryCheckBoxes.Length; i++)
                    {
                        // A row can be Primary or Secondary but not both. Checking one side clears
                        // the other side in the same row.
                        if (_primaryCheckBoxes[i] == changedCheckBox)
                        {
                            // This is a Primary checkbox
                            if (changedCheckBox.IsChecked == true)
                            {
                                // Uncheck corresponding Secondary checkbox
                                _secondaryCheckBoxes[i].IsChecked = false;
                            }
                            break;
                        }
                        else if (_secondaryCheckBoxes[i] == changedCheckBox)
                        {
                            // This is a Secondary checkbox
                            if (changedCheckBox.IsChecked == true)
                            {
                                // Uncheck corresponding Primary checkbox
                                _primaryCheckBoxes[i].IsChecked = false;
                            }
                            break;
                        }
                    }
                }

                // Hide results when input changes
                ResultsPanel.Visibility = Visibility.Collapsed;
                TxtError.Visibility = Visibility.Collapsed;
            }
            finally
            {
                // The flag is reset even if hiding the panels throws, so later input is not
                // ignored for good.
                _isUpdating = false;
            }
        }

        private void BtnCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reset error display
                TxtError.Visibility = Visibility.Collapsed;

                // Validate total wager
                if (!double.TryParse(TxtTotalWager.Text.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double totalWager) || totalWager <= 0)
                {
                    ShowError(Strings.Calc_EnterValidWager);
                    return;
                }

                // Collect selections
                var selections = new List<BettingSelection>();

                // Ten rows, matching the length of the control arrays.
                for (int i = 0; i < 10; i++)
                {
                    string oddsText = _oddsTextBoxes[i].Text.Trim();
                    
                    // Only process rows with odds entered (selection exists)
                    if (!string.IsNullOrEmpty(oddsText))
                    {
                        // Odds of 1.0 or below return no profit and would break the stake split,
                        // so they are rejected.
                        if (!TryParseUserDouble(oddsText, out double odds) || odds <= 1.0)
                        {
                            ShowError(string.Format(Strings.Calc_SelectionInvalidOdds, i + 1));
                            return;
                        }

                        // Checkboxes are read only for rows with odds entered; ticks on empty rows
                        // are ignored.
                        bool isPrimary = _primaryCheckBoxes[i].IsChecked == true;
                        bool isSecondary = _secondaryCheckBoxes[i].IsChecked == true;

                        selections.Add(new BettingSelection
                        {
                            SelectionNumber = i + 1,
                            Odds = odds,
                            IsPrimary = isPrimary,
                            IsSecondary = isSecondary
                        });
                    }
                }

                // Validate minimum selections
                if (selections.Count < 2)
                {
                    ShowError(Strings.Calc_EnterOddsAtLeast2);
                    return;
                }

                // Check if any hedging is selected
                bool hasHedging = selections.Any(s => s.IsPrimary || s.IsSecondary);

                if (hasHedging)
                {
                    // Validate hedging requirements
                    bool hasPrimary = selections.Any(s => s.IsPrimary);
                    bool hasSecondary = selections.Any(s => s.IsSecondary);

                    // A hedge needs both groups: Primary rows carry the profit and Secondary rows
                    // only return the wager.
                    if (!hasPrimary)
                    {
                        ShowError(Strings.Calc_HedgedSelectPrimary);
                        return;
                    }
                    if (!hasSecondary)
                    {
                        ShowError(Strings.Calc_HedgedSelectSecondary);
                        return;
                    }
                }

                // Calculate stakes
                CalculateStakes(selections, totalWager);

                // Display results
                DisplayResults(selections, totalWager);
            }
            catch (Exception ex)
            {
                ShowError($"Calculation error: {ex.Message}");
            }
        }

        private void CalculateStakes(List<BettingSelection> selections, double totalWager)
        {
            // Calculate Dutch stakes (proportional method)
            double sumInverseOdds = selections.Sum(s => 1.0 / s.Odds);

            foreach (var selection in selections)
            {
                // Each stake is proportional to 1/odds, so every selection returns the same
                // amount. Example: 100 on 2.0 and 3.0 gives stakes of 60 and 40, each returning
                // 120.
                selection.DutchStake = totalWager * (1.0 / selection.Odds) / sumInverseOdds;
            }

            // Calculate Dutch common profit
            double dutchCommonProfit = (selections[0].DutchStake * selections[0].Odds) - totalWager;

            // Set Dutch profit for all selections
            foreach (var selection in selections)
            {
                // All Dutch returns are equal, so the first selection's return gives the common
                // profit (20 in the example). The caller guarantees at least two selections.
                selection.DutchProfit = dutchCommonProfit;
            }

            // Calculate Hedged stakes if applicable
            bool hasHedging = selections.Any(s => s.IsPrimary) && selections.Any(s => s.IsSecondary);

            // When Primary or Secondary is missing, the hedged figures simply copy the Dutch ones.
            if (!hasHedging)
            {
                // If no hedging selected, Dutch = Hedged
                foreach (var selection in selections)
                {
                    selection.HedgedStake = selection.DutchStake;
                    selection.HedgedProfit = selection.DutchProfit;
                }
                return;
            }

            // Split selections into Primary and Secondary groups
            var primarySelections = selections.Where(s => s.IsPrimary).ToList();
            var secondarySelections = selections.Where(s => s.IsSecondary).ToList();
            // Hedged calculation: give priority to Primary, Secondary are saves

            // Intermediate calculations
            double primaryInverseOddsSum = primarySelections.Sum(s => 1.0 / s.Odds);
            // P = W·(1 − Sp − Ss)/Sp, with primary stakes (W + P)/odds and secondary stakes
            // W/odds, adds up to exactly W. Example: W = 100, Primary 2.0, Secondary 4.0 gives Sp
            // 0.5, Ss 0.25, P = 50, and stakes of 75 and 25.
            double secondaryInverseOddsSum = secondarySelections.Sum(s => 1.0 / s.Odds);

            // If primary sum is 0 or near 0, fall back to Dutch
            if (Math.Abs(primaryInverseOddsSum) < 0.0001)
            {
                // Guards the division by the primary sum below.
                foreach (var selection in selections)
                {
                    selection.HedgedStake = selection.DutchStake;
                    selection.HedgedProfit = selection.DutchProfit;
                }
                return;
            }

            // Calculate PrimaryProfit
            // This is the profit selections get when hedged
            double primaryProfit = totalWager * (1.0 - primaryInverseOddsSum - secondaryInverseOddsSum) / primaryInverseOddsSum;

            // Apply stakes based on selection type
            foreach (var selection in selections)
            {
                if (selection.IsPrimary)
                {
                    // Primary selections: Get both wager back AND the profit
                    selection.HedgedStake = (totalWager + primaryProfit) / selection.Odds;
                    // P is negative when the Primary and Secondary implied probabilities together
                    // exceed 1.
                    selection.HedgedProfit = primaryProfit;
                }
                else if (selection.IsSecondary)
                {
                    // Secondary selections: Only get wager back, no profit (these are saves)
                    selection.HedgedStake = totalWager / selection.Odds;
                    // A secondary stake returns exactly the total wager, so it breaks even.
                    selection.HedgedProfit = 0;
                }
                else
                {
                    // Unselected: same as Dutch
                    selection.HedgedStake = selection.DutchStake;
                    selection.HedgedProfit = selection.DutchProfit;
                }
            }

            // Normalize to ensure total equals wager
            double totalHedgedStake = selections.Sum(s => s.HedgedStake);
            // Primary plus Secondary stakes already sum to the wager, so this only triggers when
            // unmarked rows add their Dutch stakes on top.
            if (Math.Abs(totalHedgedStake - totalWager) > 0.01)
            {
                double normalizer = totalWager / totalHedgedStake;
                foreach (var selection in selections)
                {
                    selection.HedgedStake *= normalizer;
                    // After scaling, profits come from the scaled stakes, so Secondary rows no
                    // longer break even exactly.
                    selection.HedgedProfit = selection.HedgedStake * selection.Odds - totalWager;
                }
            }
        }
    }
}
