using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace TeldaZa
{
    /// <summary>
    /// Calculators view with Odds Converter, Implied Probability, Expected Return, P-Value, and Is Statistically Correct.
    /// </summary>
    public partial class CalculatorsView : UserControl
    {
        #region P-Value Calculation

        /// <summary>
        /// Calculates the probability of winning using binomial distribution
        /// </summary>
        private void BtnCalculatePValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clear any earlier error first. Every failure path below goes through
                // ShowPValueError, which also hides the results panel.
                TxtPValueError.Visibility = Visibility.Collapsed;

                // Parse Sample Size
                if (!int.TryParse(TxtPValueSampleSize.Text, out int sampleSize) || sampleSize <= 0)
                {
                    ShowPValueError("Please enter a valid sample size greater than 0.");
                    return;
                }

                // Parse Wins
                if (!int.TryParse(TxtPValueWins.Text, out int wins) || wins < 0)
                {
                    ShowPValueError("Please enter a valid number of wins (0 or greater).");
                    return;
                }

                if (wins > sampleSize)
                {
                    ShowPValueError("Number of wins cannot exceed sample size.");
                    return;
                }

                // Parse Implied Probability
                if (!double.TryParse(TxtPValueImpliedProb.Text.Replace(',', '.'), 
                    System.Globalization.NumberStyles.Any, 
                    System.Globalization.CultureInfo.InvariantCulture, out double impliedProb) || 
                    impliedProb <= 0 || impliedProb >= 100)
                {
                    // The bounds are exclusive so that p stays strictly between 0 and 1. Commas
                    // were turned into dots before parsing, so "52,5" reads as 52.5.
                    ShowPValueError("Please enter a valid implied probability between 0% and 100%.");
                    return;
                }

                // Convert to decimal
                double p = impliedProb / 100.0;

                // Calculate observed win rate
                double observedRate = (double)wins / sampleSize;

                // Calculate Z-score
                double standardError = Math.Sqrt(p * (1 - p) / sampleSize);
                
                if (standardError == 0)
                {
                    ShowPValueError("Cannot calculate: standard error is zero.");
                    return;
                }

                // Example: 100 bets, 55 wins and 50% implied give SE = sqrt(0.25 / 100) = 0.05 and
                // z = (0.55 - 0.5) / 0.05 = 1.0, for a p-value near 15.9%.
                double zScore = (observedRate - p) / standardError;

                // Calculate p-value using normal approximation to binomial
                double pValue = CalculatePValueFromZScore(zScore);

                // Display results
                DisplayPValueResults(pValue, zScore, observedRate * 100, impliedProb, sampleSize);

            }
            catch (Exception ex)
            {
                // Parsing uses TryParse, so exceptions that reach here come from the computation
                // or from updating the controls.
                ShowPValueError($"Calculation error: {ex.Message}");
            }
        }

        /// <summary>
        /// Calculates one-tailed p-value from Z-score using the normal CDF approximation
        /// </summary>
        private double CalculatePValueFromZScore(double zScore)
        {
            // Using error function approximation for normal CDF
            // P(Z > z) for one-tailed test
            
            // Abramowitz and Stegun approximation
            double t = zScore / Math.Sqrt(2.0);
            // The approximation covers t >= 0 only. Because erf is odd, the sign is split off here
            // and restored after the polynomial.
            int sign = t >= 0 ? 1 : -1;
            t = Math.Abs(t);

            // Constants for erf approximation
            double a1 = 0.254829592;
            double a2 = -0.284496736;
            double a3 = 1.421413741;
            double a4 = -1.453152027;
            double a5 = 1.061405429;
            double p = 0.3275911;

            double u = 1.0 / (1.0 + p * t);
            // The polynomial in u times exp(-t²) approximates erf(t) to within about 1.5e-7
            // absolute.
            double erf = 1.0 - (((((a5 * u + a4) * u) + a3) * u + a2) * u + a1) * u * Math.Exp(-t * t);

            erf = sign * erf;

            // One-tailed p-value (probability of getting this result or better by chance)
            double pValue = (1.0 - 0.5 * (1.0 + erf)) * 100.0;

            // Returns the upper tail 1 - Φ(z) in percent, from 0 to 100. For example, z = 0 gives
            // 50, z = 1.645 gives about 5, and z = -2 gives about 97.7.
            return pValue;
        }

        /// <summary>
        /// Displays the p-value calculation results with interpretation
        /// </summary>
        private void DisplayPValueResults(double pValue, double zScore, double observedRate, double expectedRate, int sampleSize)
        {
            // Format p-value nicely
            string pValueFormatted;
            // pValue is in percent. Very small values get more decimals so they don't collapse to
            // zero: 0.0032 shows as "0.0032%" rather than "0.00%".
            if (pValue < 0.01)
            {
                pValueFormatted = pValue.ToString("F4") + "%";
            }
            else if (pValue < 1.0)
            {
                pValueFormatted = pValue.ToString("F2") + "%";
            }
            else
            {
                pValueFormatted = pValue.ToString("F1") + "%";
            }

            TxtPValueResult.Text = pValueFormatted;
            TxtZScoreResult.Text = zScore.ToString("F2");
            TxtObservedRate.Text = observedRate.ToString("F1") + "%";
            TxtExpectedRate.Text = expectedRate.ToString("F1") + "%";

            // Determine significance level and interpretation
            string sigLevel;
            var sigColor = System.Windows.Media.Colors.Gray;
            string interpretation;

            // Bands on the percent scale: above 10 is not significant, above 5 is weak, above 1 is
            // significant, above 0.1 is very significant, and anything lower is highly
            // significant. A value of exactly 5 falls in the "Significant *" band.
            if (pValue > 10)
            {
                sigLevel = "Not significant";
                sigColor = System.Windows.Media.Colors.Gray;
                interpretation = $"Your results are within normal variance. With {sampleSize} bets, winning {observedRate:F1}% of the time when the expected rate is {expectedRate:F1}% is not unusual. There's a {pValue:F1}% chance of seeing results this good (or better) by pure luck.";
            }
            else if (pValue > 5)
            {
                sigLevel = "Weak evidence";
                sigColor = System.Windows.Media.Color.FromRgb(0xB8, 0x86, 0x0B); // DarkGoldenrod
                interpretation = $"There's some indication you might have an edge, but it's not conclusive. The probability of seeing results this good by chance is {pValue:F1}%. Consider tracking more bets to increase confidence.";
            }
            else if (pValue > 1)
            {
                sigLevel = "Significant *";
                sigColor = System.Windows.Media.Color.FromRgb(0x22, 0x8B, 0x22); // ForestGreen
                interpretation = $"Good evidence of a real edge! There's only a {pValue:F1}% probability that your {observedRate:F1}% win rate (vs {expectedRate:F1}% expected) is due to chance. Your results are statistically significant at the 5% level.";
            }
            else if (pValue > 0.1)
            {
                sigLevel = "Very significant **";
                sigColor = System.Windows.Media.Color.FromRgb(0x00, 0x64, 0x00); // DarkGreen
                interpretation = $"Strong evidence of a genuine edge! Only a {pValue:F2}% chance your results are due to luck. Your system appears to be outperforming the market significantly.";
            }
            else
            {
                sigLevel = "Highly significant ***";
                sigColor = System.Windows.Media.Color.FromRgb(0x00, 0x4D, 0x00); // Very DarkGreen
                interpretation = $"Extremely strong evidence of an edge! The probability of achieving these results by chance is just {pValue:F4}%. Your betting system shows exceptional performance that is highly unlikely to be random.";
            }

            TxtSignificanceLevel.Text = sigLevel;
            TxtSignificanceLevel.Foreground = new System.Windows.Media.SolidColorBrush(sigColor);
            TxtInterpretation.Text = interpretation;

            // Set P-Value color based on significance
            if (pValue <= 5)
            {
                // The colour cut-offs use <= so they agree with the bands above: 5 shows green and
                // 10 shows amber.
                TxtPValueResult.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromRgb(0x22, 0x8B, 0x22));
            }
            else if (pValue <= 10)
            {
                TxtPValueResult.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromRgb(0xB8, 0x86, 0x0B));
            }
            else
            {
                TxtPValueResult.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
            }

            // Show results panel
            PValueResultsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Clears the P-Value inputs and results
        /// </summary>
        private void BtnClearPValue_Click(object sender, RoutedEventArgs e)
        {
            TxtPValueSampleSize.Text = "";
            TxtPValueWins.Text = "";
            TxtPValueImpliedProb.Text = "";
            TxtPValueOdds.Text = "";
            TxtPValueCompOdds.Text = "";
            TxtPValueError.Visibility = Visibility.Collapsed;
            PValueResultsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows an error message in the P-Value section
        /// </summary>
        private void ShowPValueError(string message)
        {
            TxtPValueError.Text = message;
            TxtPValueError.Visibility = Visibility.Visible;
            // Hiding the panel keeps an earlier result from appearing next to the new error.
            PValueResultsPanel.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Is Statistically Correct Calculations

        /// <summary>
        /// Hides results when inputs change
        /// </summary>
        private void OnPTestInputChanged(object sender, RoutedEventArgs e)
        {
            // These handlers can fire while the XAML is still loading, before the named elements
            // are assigned, which is why the null checks are needed.
            if (PTestResultsPanel != null)
                PTestResultsPanel.Visibility = Visibility.Collapsed;
            if (TxtPTestError != null)
                TxtPTestError.Visibility = Visibility.Collapsed;
            // Stops the ELS and losing-streak handlers from recomputing with a win rate that no
            // longer matches the inputs.
            _pTestResultsCalculated = false;
        }

        /// <summary>
        /// Calculates the p-test for Is Statistically Correct
        /// </summary>
        private void BtnPTestCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtPTestError.Visibility = Visibility.Collapsed;

                // Parse Sample Size
                if (!int.TryParse(TxtPTestSample.Text, out int sampleSize) || sampleSize <= 0)
                {
                    ShowPTestError("Please enter a valid sample size greater than 0.");
                    return;
                }

                // Parse Bets Won
                if (!int.TryParse(TxtPTestBetsWon.Text, out int betsWon) || betsWon < 0)
                {
                    ShowPTestError("Please enter a valid number of bets won (0 or greater).");
                    return;
                }

                if (betsWon > sampleSize)
                {
                    ShowPTestError("Number of bets won cannot exceed sample size.");
                    return;
                }

                // Parse Average Odds
                if (!double.TryParse(TxtPTestAvgOdds.Text.Replace(',', '.'),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double avgOdds) || avgOdds <= 1)
                {
                    ShowPTestError("Please enter valid average odds greater than 1.");
                    return;
                }

                // Parse Significance Level
                if (!double.TryParse(TxtPTestSignificance.Text.Replace(',', '.'),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double significance) || 
                    significance <= 0 || significance >= 100)
                {
                    ShowPTestError("Please enter a valid significance level between 0% and 100%.");
                    return;
                }

                // Parse Bookmaker Margin
                if (!double.TryParse(TxtPTestMargin.Text.Replace(',', '.'),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture, out double margin) || 
                    margin < 0 || margin >= 100)
                {
                    // The margin must stay below 100 because the back-bet formula divides by 1 -
                    // margin/100.
                    ShowPTestError("Please enter a valid bookmaker margin between 0% and 100%.");
                    return;
                }

                // Calculate expected win rate based on betting type and odds
                double expectedWinRate;
                // Only an explicit true selects lay. Unchecked or null falls back to back.
                bool isLay = RbPTestLay.IsChecked == true;

                // Lay example: odds 2.0 with a 3% margin give (1 - 0.5) × 0.97 = 0.485. Back
                // example: the same odds and margin give 0.5 / 0.97 ≈ 0.5155.
                if (isLay)
                {
                    // For LAY bets: win rate = 1 - (1 / average lay odds)
                    expectedWinRate = 1.0 - (1.0 / avgOdds);
                    // Adjust for bookmaker margin
                    expectedWinRate = expectedWinRate * (1.0 - margin / 100.0);
                }
                else
                {
                    // For BACK bets: win rate = 1 / average odds
                    expectedWinRate = 1.0 / avgOdds;
                    // Adjust for bookmaker margin
                    expectedWinRate = expectedWinRate / (1.0 - margin / 100.0);
                }

                // Ensure valid probability
                if (expectedWinRate >= 1.0) expectedWinRate = 0.99;
                // The clamp keeps the rate a valid probability and the standard error above zero.
                // For example, back odds of 1.02 with a 3% margin give 0.98 / 0.97 ≈ 1.01, which
                // is clamped to 0.99.
                if (expectedWinRate <= 0) expectedWinRate = 0.01;

                // Calculate observed win rate
                double observedWinRate = (double)betsWon / sampleSize;
                // Stored before DisplayPTestResults runs, because the ELS and losing-streak
                // updates it calls read this field.
                _pTestObservedWinRate = observedWinRate;

                // Calculate z-score for binomial test
                // Using normal approximation: z = (observed - expected) / sqrt(expected * (1 - expected) / n)
                double standardError = Math.Sqrt(expectedWinRate * (1 - expectedWinRate) / sampleSize);
                
                if (standardError == 0)
                {
                    ShowPTestError("Cannot calculate: standard error is zero.");
                    return;
                }

                double zScore = (observedWinRate - expectedWinRate) / standardError;

                // Calculate p-value (one-tailed test: probability of getting these results or better by chance)
                double pValue = CalculatePTestPValue(zScore);

                // Display results
                DisplayPTestResults(pValue, significance, sampleSize, observedWinRate);

                // Set only after the results are shown. Text changes raised while the streak box
                // is filled during display therefore don't recompute, and later edits to the ELS
                // and streak boxes recompute live.
                _pTestResultsCalculated = true;
            }
            catch (Exception ex)
            {
                ShowPTestError($"Calculation error: {ex.Message}");
            }
        }

        /// <summary>
        /// Calculates p-value from z-score using normal CDF approximation
        /// </summary>
        private double CalculatePTestPValue(double zScore)
        {
            // Using error function approximation for normal CDF
            // P(Z > z) for one-tailed test
            
            // Abramowitz and Stegun approximation
            double t = zScore / Math.Sqrt(2.0);
            // Same computation as CalculatePValueFromZScore. A change to one belongs in the other
            // too, or the two calculators will disagree.
            int sign = t >= 0 ? 1 : -1;
            t = Math.Abs(t);

            // Constants for erf approximation
            double a1 = 0.254829592;
            double a2 = -0.284496736;
            double a3 = 1.421413741;
            double a4 = -1.453152027;
            double a5 = 1.061405429;
            double p = 0.3275911;

            double u = 1.0 / (1.0 + p * t);
            double erf = 1.0 - (((((a5 * u + a4) * u) + a3) * u + a2) * u + a1) * u * Math.Exp(-t * t);

            erf = sign * erf;

            // One-tailed p-value (probability of getting this result or better by chance)
            double pValue = (1.0 - 0.5 * (1.0 + erf)) * 100.0;

            return pValue;
        }

        /// <summary>
        /// Displays the p-test results
        /// </summary>
        private void DisplayPTestResults(double pValue, double significance, int sample, double observedWinRate)
        {
            // Format p-value
            string pValueFormatted;
            if (pValue < 0.01)
            {
                pValueFormatted = pValue.ToString("F4") + "%";
            }
            else if (pValue < 1.0)
            {
                pValueFormatted = pValue.ToString("F2") + "%";
            }
            else
            {
                pValueFormatted = pValue.ToString("F2") + "%";
            }

            TxtPTestPValue.Text = pValueFormatted;

            // Determine result: is p-value <= significance?
            if (pValue <= significance)
            {
                // Significance is entered in percent, the same scale as pValue, so 5 means 5%. A
                // p-value equal to the significance counts as significant.
                TxtPTestInterpretation.Text = TeldaZa.Resources.Strings.Calc_StatsSignificant;
                TxtPTestInterpretation.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromRgb(0x22, 0x8B, 0x22)); // ForestGreen
                TxtPTestPValue.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromRgb(0x22, 0x8B, 0x22));
            }
            else
            {
                TxtPTestInterpretation.Text = TeldaZa.Resources.Strings.Calc_ProbablyLucky;
                TxtPTestInterpretation.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Colors.DarkRed);
                TxtPTestPValue.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Colors.DarkRed);
            }

            // Calculate ELS from the observed loss rate
            UpdatePTestELS();

            // Calculate Losing Streak Probability
            UpdatePTestLosingStreakProb();

            // Show results panel
            PTestResultsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Called when Bets field changes to recalculate ELS
        /// </summary>
        private void OnPTestELSBetsChanged(object sender, TextChangedEventArgs e)
        {
            // Recomputes only after a successful calculation. Before that, the stored win rate is
            // unset or belongs to an earlier sample.
            if (_pTestResultsCalculated)
            {
                UpdatePTestELS();
            }
        }

        /// <summary>
        /// Calculates the Expected Longest Streak (ELS) of losses
        /// Formula: ELS = ln(n) / ln(1/p) where p = observed loss rate and n = number of bets
        /// </summary>
        private void UpdatePTestELS()
        {
            // int.TryParse returns false for null text, so a missing control also ends in the
            // placeholder.
            if (!int.TryParse(TxtPTestELSBets?.Text, out int n) || n <= 0)
            {
                if (TxtPTestELS != null)
                    TxtPTestELS.Text = "-";
                return;
            }

            // Calculate p = 1 - (observed wins / total bets) = loss rate
            double p = 1.0 - _pTestObservedWinRate;
            
            // If p is invalid, show placeholder
            if (p <= 0 || p >= 1)
            {
                // p must lie strictly between 0 and 1. At 0, ln(1/p) is infinite, and at 1 the
                // denominator is zero. An all-wins or all-losses sample therefore shows "-".
                if (TxtPTestELS != null)
                    TxtPTestELS.Text = "-";
                return;
            }

            // ELS = ln(n) / ln(1/p)
            double els = Math.Log(n) / Math.Log(1.0 / p);
            
            // Example: a loss rate of 0.5 over 100 bets gives ln 100 / ln 2 ≈ 6.64, shown as 7.
            // The suggested streak becomes round(13.29) = 13.
            if (TxtPTestELS != null)
                TxtPTestELS.Text = Math.Round(els).ToString();

            // Update the suggested losing streak input (2x ELS)
            int suggestedStreak = (int)Math.Round(els * 2);
            // Only an empty box is filled, so a value the user typed is kept. After a Clear the
            // box holds 14, so no suggestion is written until the user empties it.
            if (TxtPTestLosingStreak != null && string.IsNullOrEmpty(TxtPTestLosingStreak.Text))
            {
                TxtPTestLosingStreak.Text = suggestedStreak.ToString();
            }
        }

        /// <summary>
        /// Called when Losing Streak field changes to recalculate probability
        /// </summary>
        private void OnPTestLosingStreakChanged(object sender, TextChangedEventArgs e)
        {
            if (_pTestResultsCalculated)
            {
                UpdatePTestLosingStreakProb();
            }
        }

        /// <summary>
        /// Calculates the probability of a losing streak at least as long as the entered value
        /// Formula: P = p^streak where p = 1 - observed win rate
        /// </summary>
        private void UpdatePTestLosingStreakProb()
        {
            if (!int.TryParse(TxtPTestLosingStreak?.Text, out int streak) || streak <= 0)
            {
                if (TxtPTestLosingProb != null)
                    TxtPTestLosingProb.Text = "-";
                return;
            }

            // p = 1 - observed win rate (loss rate from actual results)
            double p = 1.0 - _pTestObservedWinRate;
            
            // The result depends only on the loss rate and the streak length, not on the ELS bet
            // count. It is the chance that one given run of that many consecutive bets all lose.
            if (p <= 0 || p >= 1)
            {
                if (TxtPTestLosingProb != null)
                    TxtPTestLosingProb.Text = "-";
                return;
            }

            // P = p^streak
            double probability = Math.Pow(p, streak) * 100.0;

            // Format nicely
            string formatted;
            // Example: a loss rate of 0.5 and a streak of 14 give 0.5^14 × 100 ≈ 0.0061%, printed
            // with F5 as "0.00610%". Values below 0.0001% switch to exponent notation so they
            // don't print as zeros.
            if (probability < 0.0001)
            {
                formatted = probability.ToString("E2") + "%";
            }
            else if (probability < 0.01)
            {
                formatted = probability.ToString("F5") + "%";
            }
            else if (probability < 1.0)
            {
                formatted = probability.ToString("F3") + "%";
            }
            else
            {
                formatted = probability.ToString("F2") + "%";
            }

            if (TxtPTestLosingProb != null)
                TxtPTestLosingProb.Text = formatted;
        }

        /// <summary>
        /// Clears all P-Test inputs and results
        /// </summary>
        private void BtnPTestClear_Click(object sender, RoutedEventArgs e)
        {
            TxtPTestSample.Text = "";
            TxtPTestBetsWon.Text = "";
            TxtPTestAvgOdds.Text = "";
            TxtPTestSignificance.Text = "5";
            TxtPTestMargin.Text = "3.00";
            RbPTestBack.IsChecked = true;
            TxtPTestELSBets.Text = "100";
            TxtPTestLosingStreak.Text = "14";
            TxtPTestError.Visibility = Visibility.Collapsed;
            PTestResultsPanel.Visibility = Visibility.Collapsed;
            // Both are reset so that nothing recomputes from the old sample until Calculate
            // succeeds again.
            _pTestResultsCalculated = false;
            _pTestObservedWinRate = 0;
        }

        /// <summary>
        /// Shows error message for P-Test calculator
        /// </summary>
        private void ShowPTestError(string message)
        {
            TxtPTestError.Text = message;
            TxtPTestError.Visibility = Visibility.Visible;
            PTestResultsPanel.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Load & Analyse: CSV Load

        /// <summary>
        /// Opens file dialog to load match results CSV
        /// Required columns: HomeGoals, AwayGoals
        /// Optional odds columns: Odd1, OddX, Odd2, OddO05, OddU05, OddO15, OddU15, OddO25, OddU25, OddO35, OddU35, OddO45, OddU45, OddGG, OddNG
        /// </summary>
        private void BtnLoadResultsFile_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog.Title = "Load Match Results File";

            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    LoadMatchesCsvFile(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    // Catches read failures and anything thrown while parsing or refreshing the
                    // statistics. A failure after the clear at the top of LoadMatchesCsvFile
                    // leaves no matches loaded.
                    ShowLoadError($"Error loading file: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Loads a CSV file with match results data.
        /// Required columns: HomeGoals, AwayGoals
        /// Optional columns: Date, League, HomeTeam, AwayTeam, Odd1, OddX, Odd2, OddO05, OddU05, OddO15, OddU15, OddO25, OddU25, OddO35, OddU35, OddO45, OddU45, OddGG, OddNG
        /// </summary>
        private void LoadMatchesCsvFile(string filePath)
        {
            // Hide any previous error
            TxtLoadError.Visibility = Visibility.Collapsed;

            // Cleared before any validation, so every early return below leaves _loadedAllMatches
            // empty.
            _loadedAllMatches.Clear();

            // The file is split on line breaks before CSV parsing, so a quoted field cannot span
            // lines.
            var lines = File.ReadAllLines(filePath);
            if (lines.Length < 2)
            {
                ShowLoadError("File must contain a header row and at least one data row.");
                return;
            }

            // Parse header row
            var headerFields = ParseCsvLine(lines[0]);
            var columnIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int j = 0; j < headerFields.Length; j++)
            {
                // Header names are trimmed and matched case-insensitively. If a name repeats, the
                // rightmost column wins.
                columnIndex[headerFields[j].Trim()] = j;
            }

            // Required columns
            if (!columnIndex.ContainsKey("HomeGoals"))
            {
                ShowLoadError("Missing required column: 'HomeGoals'");
                return;
            }
            if (!columnIndex.ContainsKey("AwayGoals"))
            {
                ShowLoadError("Missing required column: 'AwayGoals'");
                return;
            }

            int homeGoalsIdx = columnIndex["HomeGoals"];
            int awayGoalsIdx = columnIndex["AwayGoals"];

            // Optional columns
            int dateIdx = columnIndex.ContainsKey("Date") ? columnIndex["Date"] : -1;
            int leagueIdx = columnIndex.ContainsKey("League") ? columnIndex["League"] : -1;
            int homeTeamIdx = columnIndex.ContainsKey("HomeTeam") ? columnIndex["HomeTeam"] : -1;
            int awayTeamIdx = columnIndex.ContainsKey("AwayTeam") ? columnIndex["AwayTeam"] : -1;
            int odd1Idx = columnIndex.ContainsKey("Odd1") ? columnIndex["Odd1"] : -1;
            int oddXIdx = columnIndex.ContainsKey("OddX") ? columnIndex["OddX"] : -1;
            int odd2Idx = columnIndex.ContainsKey("Odd2") ? columnIndex["Odd2"] : -1;
            int oddO05Idx = columnIndex.ContainsKey("OddO05") ? columnIndex["OddO05"] : -1;
            int oddU05Idx = columnIndex.ContainsKey("OddU05") ? columnIndex["OddU05"] : -1;
            int oddO15Idx = columnIndex.ContainsKey("OddO15") ? columnIndex["OddO15"] : -1;
            int oddU15Idx = columnIndex.ContainsKey("OddU15") ? columnIndex["OddU15"] : -1;
            int oddO25Idx = columnIndex.ContainsKey("OddO25") ? columnIndex["OddO25"] : -1;
            int oddU25Idx = columnIndex.ContainsKey("OddU25") ? columnIndex["OddU25"] : -1;
            int oddO35Idx = columnIndex.ContainsKey("OddO35") ? columnIndex["OddO35"] : -1;
            int oddU35Idx = columnIndex.ContainsKey("OddU35") ? columnIndex["OddU35"] : -1;
            int oddO45Idx = columnIndex.ContainsKey("OddO45") ? columnIndex["OddO45"] : -1;
            int oddU45Idx = columnIndex.ContainsKey("OddU45") ? columnIndex["OddU45"] : -1;
            int oddGGIdx = columnIndex.ContainsKey("OddGG") ? columnIndex["OddGG"] : -1;
            int oddNGIdx = columnIndex.ContainsKey("OddNG") ? columnIndex["OddNG"] : -1;

            int recordIndex = 0;

            // Parse data rows
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (string.IsNullOrEmpty(line))
                    continue;

                var fields = ParseCsvLine(line);
                // Rows too short to reach both goal columns are skipped without using an Index.
                // Other columns may still be missing, so each one is bounds-checked separately.
                if (fields.Length <= Math.Max(homeGoalsIdx, awayGoalsIdx))
                    continue;

                // The Index is taken before the goals are validated, so a row dropped below still
                // uses up a number.
                var record = new LoadedMatchRecord { Index = recordIndex++ };

                // Parse goals (required)
                if (int.TryParse(fields[homeGoalsIdx].Trim(), out int homeGoals) && homeGoals >= 0 &&
                    int.TryParse(fields[awayGoalsIdx].Trim(), out int awayGoals) && awayGoals >= 0)
                {
                    // A negative or non-integer goal value drops the whole row, including its
                    // odds.
                    record.HomeGoals = homeGoals;
                    record.AwayGoals = awayGoals;

                    // Parse optional fields
                    if (dateIdx >= 0 && dateIdx < fields.Length)
                    {
                        // An unparseable date leaves Date null instead of dropping the row. The
                        // last fallback uses the current culture, so the same text can parse
                        // differently on another machine.
                        string dateStr = fields[dateIdx].Trim();
                        // Try parsing dd-MM-yyyy, then d-M-yyyy, then any recognised date format
                        if (DateTime.TryParseExact(dateStr, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
                            record.Date = dt;
                        else if (DateTime.TryParseExact(dateStr, "d-M-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt2))
                            record.Date = dt2;
                        else if (DateTime.TryParse(dateStr, out DateTime dt3))
                            record.Date = dt3;
                    }

                    if (leagueIdx >= 0 && leagueIdx < fields.Length)
                        record.League = fields[leagueIdx].Trim();
                    if (homeTeamIdx >= 0 && homeTeamIdx < fields.Length)
                        record.HomeTeam = fields[homeTeamIdx].Trim();
                    if (awayTeamIdx >= 0 && awayTeamIdx < fields.Length)
                        record.AwayTeam = fields[awayTeamIdx].Trim();

                    // Parse odds
                    record.Odd1 = ParseOdds(fields, odd1Idx);
                    record.OddX = ParseOdds(fields, oddXIdx);
                    record.Odd2 = ParseOdds(fields, odd2Idx);
                    record.OddO05 = ParseOdds(fields, oddO05Idx);
                    record.OddU05 = ParseOdds(fields, oddU05Idx);
                    record.OddO15 = ParseOdds(fields, oddO15Idx);
                    record.OddU15 = ParseOdds(fields, oddU15Idx);
                    record.OddO25 = ParseOdds(fields, oddO25Idx);
                    record.OddU25 = ParseOdds(fields, oddU25Idx);
                    record.OddO35 = ParseOdds(fields, oddO35Idx);
                    record.OddU35 = ParseOdds(fields, oddU35Idx);
                    record.OddO45 = ParseOdds(fields, oddO45Idx);
                    record.OddU45 = ParseOdds(fields, oddU45Idx);
                    record.OddGG = ParseOdds(fields, oddGGIdx);
                    record.OddNG = ParseOdds(fields, oddNGIdx);

                    _loadedAllMatches.Add(record);
                }
            }

            if (_loadedAllMatches.Count == 0)
            {
                ShowLoadError("No valid match records found in the file.");
                return;
            }

            // Success - display file info
            TxtLoadedFileName.Text = Path.GetFileName(filePath);
            TxtLoadedFileName.Foreground = new System.Windows.Media.SolidColorBrush(
                (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#2E7D32"));

            TxtLoadedRecordCount.Text = $"({_loadedAllMatches.Count} matches loaded)";
            BtnClearLoadedData.Visibility = Visibility.Visible;

            // By default, all dates are selected
            _loadedDateFilteredMatches = _loadedAllMatches.ToList();
            // Both lists start as copies of the full set, so filtering them never changes
            // _loadedAllMatches.
            _loadedFilteredMatches = _loadedAllMatches.ToList();

            // Initialize left lists
            InitializeLoadedLeaguesList();
            // Must run after the leagues list is built, because the teams come from
            // GetLoadedLeagueFilteredMatches, which reads the selected league.
            InitializeLoadedTeamsList();

            // Calculate statistics
            CalculateLoadedStatistics();
        }

        /// <summary>
        /// Parses odds from fields array at the given index. Returns 0 if invalid.
        /// </summary>
        private double ParseOdds(string[] fields, int idx)
        {
            // 0 doubles as "absent". A missing column, a short row, text that doesn't parse and
            // odds of 1.0 or less all return it, matching the > 1 checks in LoadedMatchRecord.
            if (idx < 0 || idx >= fields.Length)
                return 0;
            if (double.TryParse(fields[idx].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double val) && val > 1.0)
                return val;
            return 0;
        }

        /// <summary>
        /// Tries to parse a double value from user input, handling both period and comma as decimal separators.
        /// </summary>
        private static bool TryParseUserDouble(string text, out double result)
        {
            result = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            string cleaned = text.Trim();
            // If both separators present, determine which is decimal separator by position
            bool hasDot = cleaned.Contains('.');
            bool hasComma = cleaned.Contains(',');
            // When both separators appear, the last one is taken as the decimal separator and the
            // other is dropped, so "1.234,56" and "1,234.56" both give 1234.56. A lone comma is
            // treated as decimal, so "1,234" gives 1.234.
            if (hasDot && hasComma)
            {
                // The last separator is the decimal separator
                int lastDot = cleaned.LastIndexOf('.');
                int lastComma = cleaned.LastIndexOf(',');
                if (lastComma > lastDot)
                    cleaned = cleaned.Replace(".", "").Replace(',', '.');
                else
                    cleaned = cleaned.Replace(",", "");
            }
            else if (hasComma)
            {
                cleaned = cleaned.Replace(',', '.');
            }
            return double.TryParse(cleaned, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Parses a CSV line handling quoted fields
        /// </summary>
        private string[] ParseCsvLine(string line)
        {
            // Quote characters toggle quoted mode and are never copied, so a doubled quote inside
            // a quoted field disappears: "a""b" yields ab. Commas inside quotes are kept. Fields
            // are not trimmed here; callers trim each field.
            List<string> fields = new List<string>();
            bool inQuotes = false;
            StringBuilder currentField = new StringBuilder();

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (c == '"')
                {
                    inQuotes = !inQuotes;
                }
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(currentField.ToString());
                    currentField.Clear();
                }
                else
                {
                    currentField.Append(c);
                }
            }

            // The last field is always added, so an empty line gives one empty field and a
            // trailing comma gives a trailing empty field.
            fields.Add(currentField.ToString());
            return fields.ToArray();
        }

        #endregion

        #region Loaded Data Section Methods

        /// <summary>
        /// Initializes an empty table for Loaded Data section (1X2, O/U, GG/NG only)
        /// </summary>
        private void InitializeEmptyLoadedTable()
        {
            _loadedCurrentRows = new List<LoadedMarketRow>
            {
                new LoadedMarketRow { Market = "1X2", IsHeader = true },
                CreateEmptyLoadedRow("Home Win"),
                CreateEmptyLoadedRow("Draw"),
                CreateEmptyLoadedRow("Away Win"),
                new LoadedMarketRow { Market = "Over/Under", IsHeader = true },
                CreateEmptyLoadedRow("Over 0.5"),
                CreateEmptyLoadedRow("Under 0.5"),
                CreateEmptyLoadedRow("Over 1.5"),
                CreateEmptyLoadedRow("Under 1.5"),
                CreateEmptyLoadedRow("Over 2.5"),
                CreateEmptyLoadedRow("Under 2.5"),
                CreateEmptyLoadedRow("Over 3.5"),
                CreateEmptyLoadedRow("Under 3.5"),
                CreateEmptyLoadedRow("Over 4.5"),
                CreateEmptyLoadedRow("Under 4.5"),
                new LoadedMarketRow { Market = "GG/NG", IsHeader = true },
                CreateEmptyLoadedRow("GG (BTTS)"),
                CreateEmptyLoadedRow("NG")
            };

            LoadedGridStatistics.ItemsSource = _loadedCurrentRows;
        }

        /// <summary>
        /// Initializes the Leagues list with "All leagues" and league names (sorted alphabetically)
        /// </summary>
        private void InitializeLoadedLeaguesList()
        {
            _loadedAllLeagueItems = new List<LoadedListItem>
            {
                new LoadedListItem { Id = "ALL", Name = "All leagues", IsAll = true }
            };

            // Unique sorted league names
            var uniqueLeagues = _loadedAllMatches
                .Where(m => !string.IsNullOrWhiteSpace(m.League))
                .Select(m => m.League)
                .Distinct()
                .OrderBy(l => l)
                .ToList();

            // Distinct is case-sensitive, so names that differ only in case become separate
            // entries. Matches with a blank league get no entry and appear only under All leagues.
            foreach (var league in uniqueLeagues)
            {
                _loadedAllLeagueItems.Add(new LoadedListItem
                {
                    Id = league,
                    Name = league
                });
            }

            LoadedListLeagues.ItemsSource = _loadedAllLeagueItems;
            // Setting SelectedIndex raises SelectionChanged immediately.
            LoadedListLeagues.SelectedIndex = 0; // "All leagues" selected by default
        }

        /// <summary>
        /// Initializes the Teams list with "All teams" and unique team names (home + away, sorted alphabetically)
        /// </summary>
        private void InitializeLoadedTeamsList()
        {
            var allTeamItems = new List<LoadedListItem>
            {
                new LoadedListItem { Id = "ALL", Name = "All teams", IsAll = true }
            };

            // Built from the date- and league-filtered matches, so the list only offers teams that
            // appear under the current league. Each match contributes both its home and away name.
            var uniqueTeams = GetLoadedLeagueFilteredMatches()
                .SelectMany(m => new[]
                {
                    m.HomeTeam,
                    m.AwayTeam
                })
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .Distinct()
                .OrderBy(t => t)
                .ToList();

            foreach (var team in uniqueTeams)
            {
                allTeamItems.Add(new LoadedListItem
                {
                    Id = team,
                    Name = team
                });
            }

            // SelectionChanged fires synchronously while ItemsSource and SelectedIndex are set.
            // The flag lets handlers that check it ignore these changes.
            _loadedIsUpdating = true;
            LoadedListTeams.ItemsSource = allTeamItems;
            LoadedListTeams.SelectedIndex = 0; // "All teams" selected by default
            _loadedIsUpdating = false;
        }

        /// <summary>
        /// Gets matches filtered by selected league (but not team)
        /// </summary>
        private List<LoadedMatchRecord> GetLoadedLeagueFilteredMatches()
        {
            var selectedLeague = LoadedListLeagues.SelectedItem as LoadedListItem;
            if (selectedLeague == null || selectedLeague.IsAll)
            {
                // Returns the shared list itself, not a copy, so callers must not modify it.
                return _loadedDateFilteredMatches;
            }
            else
            {
                return _loadedDateFilteredMatches
                    .Where(m => m.League == selectedLeague.Id)
                    .ToList();
            }
        }

        /// <summary>
        /// Updates loaded filtered matches based on current selections
        /// </summary>
        private void UpdateLoadedFilteredMatches()
        {
            var selectedLeague = LoadedListLeagues.SelectedItem as LoadedListItem;
            var selectedTeam = LoadedListTeams.SelectedItem as LoadedListItem;

            // Filters apply in the order date, league, team. With no filter selected,
            // _loadedFilteredMatches refers to the same list as _loadedDateFilteredMatches.
            _loadedFilteredMatches = _loadedDateFilteredMatches;

            // Filter by league
            if (selectedLeague != null && !selectedLeague.IsAll)
            {
                _loadedFilteredMatches = _loadedFilteredMatches
                    .Where(m => m.League == selectedLeague.Id)
                    .ToList();
            }

            // Filter by team
            if (selectedTeam != null && !selectedTeam.IsAll)
            {
                // A team matches whether it played at home or away.
                _loadedFilteredMatches = _loadedFilteredMatches
                    .Where(m => m.HomeTeam == selectedTeam.Id || m.AwayTeam == selectedTeam.Id)
                    .ToList();
            }
        }
        #endregion
    }
}
