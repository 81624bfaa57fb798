/*
 * Draws the Loaded Analysis line graphs for the market selected in LoadedGridStatistics. Tab,
 * checkbox and canvas-size events call DrawLoadedGraphs. It reads the chosen period and p-value
 * threshold, splits _loadedFilteredMatches when a split period is chosen, and passes each slice to
 * CalculateLoadedGraphData. That method turns a slice into one cumulative data point per match
 * that has odds for the market, each holding a running p-value, win rate and yield.
 * DrawLoadedSingleGraph then rebuilds a canvas on a fixed -20 to 100 scale and hands each ticked
 * series to DrawLoadedLine. While _loadedIsUpdating is set, checkbox and size events don't redraw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        // =====================================================
        // LOADED ANALYSIS - TAB HANDLERS
        // =====================================================

        private void AnalysisTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Redraws only when the graphs tab is the one now selected; the null check lets the
            // handler run harmlessly while LoadedTabGraphs is still unset.
            if (LoadedTabGraphs != null && LoadedTabGraphs.IsSelected)
            {
                DrawLoadedGraphs();
            }
        }

        private void LoadedGraphCheckbox_Changed(object sender, RoutedEventArgs e)
        {
            // DrawLoadedSingleGraph reads the Show checkboxes at draw time, so a plain redraw is
            // enough to add or remove a series; changes made while _loadedIsUpdating is set are
            // ignored.
            if (!_loadedIsUpdating)
                DrawLoadedGraphs();
        }

        private void LoadedCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Plot coordinates come from ActualWidth and ActualHeight, so a resize needs a full
            // redraw; it is skipped while the tab is hidden, since selecting the tab redraws
            // anyway.
            if (!_loadedIsUpdating && LoadedTabGraphs != null && LoadedTabGraphs.IsSelected)
            {
                DrawLoadedGraphs();
            }
        }

        // =====================================================
        // LOADED ANALYSIS - GRAPH DRAWING
        // =====================================================

        /// <summary>
        /// Draws the line graphs for Loaded Analysis using market-specific probability calculations
        /// </summary>
        private void DrawLoadedGraphs()
        {
            // Returns before touching any control if the first canvas hasn't been created yet.
            if (LoadedCanvasGraph1 == null)
                return;

            // Get selected market from grid
            var selectedRow = LoadedGridStatistics.SelectedItem as LoadedMarketRow;
            // Header rows aren't markets, and with no selection there is nothing to draw; in both
            // cases the canvases keep what they showed before.
            if (selectedRow == null || selectedRow.IsHeader)
                return;

            string marketName = selectedRow.Market;

            // Get selected time period
            var periodItem = ComboLoadedCalculateFor.SelectedItem as ComboBoxItem;
            // The period tag is "100" for the entire period, otherwise a one-letter prefix
            // followed by a percentage, such as "F30"; a missing item or tag falls back to the
            // entire period.
            string periodValue = periodItem?.Tag?.ToString() ?? "100";

            double pValueThreshold;
            // Commas become dots and the text is parsed with the invariant culture, so either
            // decimal separator is accepted; text that still doesn't parse gives a threshold of
            // 10.
            if (!double.TryParse(TxtLoadedPValueMax.Text.Replace(',', '.'), 
                NumberStyles.Any, CultureInfo.InvariantCulture, out pValueThreshold))
                pValueThreshold = 10.0;

            if (periodValue == "100")
            {
                // Entire period - only one graph
                LoadedSecondGraphRow.Height = new GridLength(0);
                // Collapsing the container alone would leave an empty star row, so the row height
                // is also set to zero; the split branch restores both.
                LoadedGraph2Container.Visibility = Visibility.Collapsed;
                
                TxtLoadedGraph1Title.Text = $"{marketName} - Entire period";
                // The whole filtered list goes to one graph; the second canvas is only hidden, not
                // cleared.
                var graphData = CalculateLoadedGraphData(marketName, _loadedFilteredMatches);
                DrawLoadedSingleGraph(LoadedCanvasGraph1, graphData, pValueThreshold);
            }
            else
            {
                // Two graphs - first X% and last (100-X)% OR first (100-X)% and last X%
                LoadedSecondGraphRow.Height = new GridLength(1, GridUnitType.Star);
                LoadedGraph2Container.Visibility = Visibility.Visible;

                // Any prefix other than "F" is treated as the mirrored split, where the given
                // percentage is the last part.
                bool isFirstPeriod = periodValue.StartsWith("F");
                int percentage = int.Parse(periodValue.Substring(1));

                int totalMatches = _loadedFilteredMatches.Count;
                // The product is truncated toward zero: 33 matches with F30 give 9.9, so 9, and
                // the graphs get 9 and 24 matches. List order in _loadedFilteredMatches decides
                // which matches count as first.
                int splitIndex = (int)(totalMatches * percentage / 100.0);

                List<LoadedMatchRecord> firstPeriod, secondPeriod;

                if (isFirstPeriod)
                {
                    // First X% and last (100-X)%
                    firstPeriod = _loadedFilteredMatches.Take(splitIndex).ToList();
                    secondPeriod = _loadedFilteredMatches.Skip(splitIndex).ToList();

                    TxtLoadedGraph1Title.Text = $"{marketName} - First {percentage}%";
                    TxtLoadedGraph2Title.Text = $"{marketName} - Last {100 - percentage}%";
                }
                else
                {
                    // First (100-X)% and last X%
                    firstPeriod = _loadedFilteredMatches.Take(totalMatches - splitIndex).ToList();
                    // In the mirrored split, 50 matches and a tag of 30 give splitIndex 15, so the
                    // first graph takes 35 matches and the second the last 15.
                    secondPeriod = _loadedFilteredMatches.Skip(totalMatches - splitIndex).ToList();

                    TxtLoadedGraph1Title.Text = $"{marketName} - First {100 - percentage}%";
                    TxtLoadedGraph2Title.Text = $"{marketName} - Last {percentage}%";
                }

                // Each slice is computed from its own start, so the second graph's cumulative
                // values begin afresh rather than continuing from the first.
                var data1 = CalculateLoadedGraphData(marketName, firstPeriod);
                var data2 = CalculateLoadedGraphData(marketName, secondPeriod);

                DrawLoadedSingleGraph(LoadedCanvasGraph1, data1, pValueThreshold);
                DrawLoadedSingleGraph(LoadedCanvasGraph2, data2, pValueThreshold);
            }
        }

        /// <summary>
        /// Calculates graph data points for a single market based on matches
        /// using a cumulative probability calculation
        /// </summary>
        private List<LoadedGraphDataPoint> CalculateLoadedGraphData(string marketName, List<LoadedMatchRecord> matches)
        {
            // An empty list is returned for an unknown market name or when no match has odds for
            // the market; DrawLoadedSingleGraph then leaves the canvas blank.
            var dataPoints = new List<LoadedGraphDataPoint>();

            // Define market-specific filter and calculation logic
            Func<LoadedMatchRecord, bool> marketCondition;
            Func<LoadedMatchRecord, double> wonOdd;
            Func<LoadedMatchRecord, double> lostOdd;
            Func<LoadedMatchRecord, double> thirdOdd = null;
            Func<LoadedMatchRecord, bool> dataAvailable;
            bool has1X2 = false; // Flag for 1X2 markets

            // Each case sets when the bet won, the odd paid on a win, the opposing odd or odds
            // used to remove the margin, and which matches carry those odds. For 1X2 the two other
            // outcomes go into lostOdd and thirdOdd; their order doesn't matter because they are
            // only summed.
            switch (marketName)
            {
                case "Home Win":
                    marketCondition = m => m.IsHomeWin;
                    wonOdd = m => m.Odd1;
                    lostOdd = m => m.OddX;
                    thirdOdd = m => m.Odd2;
                    dataAvailable = m => m.Has1X2;
                    has1X2 = true;
                    break;

                case "Draw":
                    marketCondition = m => m.IsDraw;
                    wonOdd = m => m.OddX;
                    lostOdd = m => m.Odd1;
                    thirdOdd = m => m.Odd2;
                    dataAvailable = m => m.Has1X2;
                    has1X2 = true;
                    break;

                case "Away Win":
                    marketCondition = m => m.IsAwayWin;
                    wonOdd = m => m.Odd2;
                    lostOdd = m => m.Odd1;
                    thirdOdd = m => m.OddX;
                    dataAvailable = m => m.Has1X2;
                    has1X2 = true;
                    break;

                case "Over 0.5":
                    // Over lines compare whole goals: Over 0.5 wins with at least one goal, Over
                    // 2.5 with at least three, and each Under case is the exact complement.
                    marketCondition = m => m.TotalGoals >= 1;
                    wonOdd = m => m.OddO05;
                    lostOdd = m => m.OddU05;
                    dataAvailable = m => m.HasO05;
                    break;

                case "Under 0.5":
                    marketCondition = m => m.TotalGoals < 1;
                    wonOdd = m => m.OddU05;
                    lostOdd = m => m.OddO05;
                    dataAvailable = m => m.HasO05;
                    break;

                case "Over 1.5":
                    marketCondition = m => m.TotalGoals >= 2;
                    wonOdd = m => m.OddO15;
                    lostOdd = m => m.OddU15;
                    dataAvailable = m => m.HasO15;
                    break;

                case "Under 1.5":
                    marketCondition = m => m.TotalGoals < 2;
                    wonOdd = m => m.OddU15;
                    lostOdd = m => m.OddO15;
                    dataAvailable = m => m.HasO15;
                    break;

                case "Over 2.5":
                    marketCondition = m => m.TotalGoals >= 3;
                    wonOdd = m => m.OddO25;
                    lostOdd = m => m.OddU25;
                    dataAvailable = m => m.HasO25;
                    break;

                case "Under 2.5":
                    marketCondition = m => m.TotalGoals < 3;
                    wonOdd = m => m.OddU25;
                    lostOdd = m => m.OddO25;
                    dataAvailable = m => m.HasO25;
                    break;

                case "Over 3.5":
                    marketCondition = m => m.TotalGoals >= 4;
                    wonOdd = m => m.OddO35;
                    lostOdd = m => m.OddU35;
                    dataAvailable = m => m.HasO35;
                    break;

                case "Under 3.5":
                    marketCondition = m => m.TotalGoals < 4;
                    wonOdd = m => m.OddU35;
                    lostOdd = m => m.OddO35;
                    dataAvailable = m => m.HasO35;
                    break;

                case "Over 4.5":
                    marketCondition = m => m.TotalGoals >= 5;
                    wonOdd = m => m.OddO45;
                    lostOdd = m => m.OddU45;
                    dataAvailable = m => m.HasO45;
                    break;

                case "Under 4.5":
                    marketCondition = m => m.TotalGoals < 5;
                    wonOdd = m => m.OddU45;
                    lostOdd = m => m.OddO45;
                    dataAvailable = m => m.HasO45;
                    break;

                case "GG (BTTS)":
                    marketCondition = m => m.IsBTTS;
                    wonOdd = m => m.OddGG;
                    lostOdd = m => m.OddNG;
                    dataAvailable = m => m.HasGGNG;
                    break;

                case "NG":
                    // NG is the complement of IsBTTS and uses the same GG/NG odds pair, reversed.
                    marketCondition = m => !m.IsBTTS;
                    wonOdd = m => m.OddNG;
                    lostOdd = m => m.OddGG;
                    dataAvailable = m => m.HasGGNG;
                    break;

                default:
                    return dataPoints;
            }

            // Filter matches with available data
            var validMatches = matches.Where(dataAvailable).ToList();

            // Points are indexed over validMatches, so matches without odds for this market are
            // skipped entirely rather than counted as losses.
            if (validMatches.Count == 0)
                return dataPoints;

            // Running totals: wins counts won bets, oddSum adds the winning odd of each won bet,
            // and sumWonProb adds each match's margin-free win probability.
            int wins = 0;
            double oddSum = 0;
            double sumWonProb = 0;

            // Calculate cumulative statistics for each match
            for (int i = 0; i < validMatches.Count; i++)
            {
                var match = validMatches[i];

                if (marketCondition(match))
                {
                    wins++;
                    oddSum += wonOdd(match);
                }

                // Calculate probabilities
                double wonProb = 1.0 / wonOdd(match);
                double lostProb = 1.0 / lostOdd(match);
                
                double allProb;
                // Implied probabilities are divided by their sum to remove the margin. For 1X2
                // odds 2.0, 4.0 and 4.0 they are 0.5, 0.25 and 0.25, summing to 1, so the result
                // stays 0.5; for a two-way pair of 1.8 and 2.0 they are 0.556 and 0.5, summing to
                // 1.056, giving 0.526.
                if (has1X2 && thirdOdd != null)
                {
                    // For 1X2 markets: 3 outcomes
                    double thirdProb = 1.0 / thirdOdd(match);
                    allProb = wonProb + lostProb + thirdProb;
                }
                else
                {
                    // For O/U and GG/NG markets: only 2 outcomes
                    allProb = wonProb + lostProb;
                }
                
                double wonProbNormalized = wonProb / allProb;

                sumWonProb += wonProbNormalized;

                // Calculate P, Won%, Yield%
                double expectedProb = sumWonProb / (i + 1);
                // expectedProb is the mean normalised probability over the first i+1 matches, and
                // with the win count it feeds CalculateLoadedPValue, so every point covers all
                // matches up to this one.
                double pValue = CalculateLoadedPValue(i + 1, wins, expectedProb);

                double wonPercent = (wins / (double)(i + 1)) * 100.0;
                // Yield assumes a stake of 1 on every match, with the odd returned on a win and
                // nothing on a loss: three bets with wins at 2.0 and 1.5 give oddSum 3.5, so 3.5 /
                // 3 * 100 - 100 = 16.7%.
                double yieldPercent = (oddSum / (i + 1)) * 100.0 - 100.0;

                // Index is the 0-based position within validMatches; the X labels show the range
                // as 1 to Count.
                dataPoints.Add(new LoadedGraphDataPoint
                {
                    Index = i,
                    Date = match.Date,
                    PValue = pValue,
                    WonPercent = wonPercent,
                    YieldPercent = yieldPercent
                });
            }

            return dataPoints;
        }

        /// <summary>
        /// Draws a single line graph on a canvas with the given data points
        /// </summary>
        private void DrawLoadedSingleGraph(Canvas canvas, List<LoadedGraphDataPoint> dataPoints, double pValueThreshold)
        {
            // Every draw is a full rebuild; with fewer than two points the canvas stays empty
            // because a line needs two ends.
            canvas.Children.Clear();

            if (dataPoints.Count < 2)
                return;

            // Before layout has run, ActualWidth and ActualHeight are 0, so a default size of 700
            // by 250 is used.
            double canvasWidth = (canvas.ActualWidth > 0) ? canvas.ActualWidth : 700;
            double canvasHeight = (canvas.ActualHeight > 0) ? canvas.ActualHeight : 250;

            double leftMargin = 45;
            double rightMargin = 10;
            double topMargin = 10;
            double bottomMargin = 25;

            double graphWidth = canvasWidth - leftMargin - rightMargin;
            double graphHeight = canvasHeight - topMargin - bottomMargin;

            // A canvas smaller than its margins leaves no plot area, so nothing is drawn.
            if (graphWidth <= 0 || graphHeight <= 0)
                return;

            // Fixed Y range
            double yMin = -20;  // Yield% can be negative
            double yMax = 100;  // Won% max is 100
            // All three series share this -20 to 100 scale, so P, Won% and Yield% are read on one
            // percent axis.
            double yRange = yMax - yMin;

            // Draw vertical axis (Y axis) at the left margin
            Line yAxis = new Line
            {
                X1 = leftMargin,
                Y1 = topMargin,
                X2 = leftMargin,
                Y2 = canvasHeight - bottomMargin,
                Stroke = ThemeManager.GetBrush("TextPrimaryBrush") ?? Brushes.Black,
                StrokeThickness = 1
            };
            canvas.Children.Add(yAxis);

            // Draw horizontal grid lines and Y labels
            for (double yValue = yMin; yValue <= yMax; yValue += 20)
            {
                // Maps a value to canvas Y with 100 at the top: a 250-high canvas gives a 215-high
                // plot, and 0 maps to 10 + 215 - (20 / 120) * 215 ≈ 189.2. Stepping by 20 gives
                // seven lines from -20 to 100.
                double y = topMargin + graphHeight - (((yValue - yMin) / yRange) * graphHeight);

                // Draw thick line at 0%
                if (Math.Abs(yValue) < 0.01)
                {
                    // The 0 line is matched with a tolerance and drawn thicker in the text colour
                    // so the level where yield turns negative stands out.
                    Line zeroLine = new Line
                    {
                        X1 = leftMargin,
                        Y1 = y,
                        X2 = canvasWidth - rightMargin,
                        Y2 = y,
                        Stroke = ThemeManager.GetBrush("TextPrimaryBrush") ?? Brushes.Black,
                        StrokeThickness = 2
                    };
                    canvas.Children.Add(zeroLine);
                }
                else
                {
                    // Regular gridline
                    Line gridLine = new Line
                    {
                        X1 = leftMargin,
                        Y1 = y,
                        X2 = canvasWidth - rightMargin,
                        Y2 = y,
                        Stroke = ThemeManager.GetBrush("BackgroundDarkBrush") ?? Brushes.LightGray,
                        StrokeThickness = 0.5
                    };
                    canvas.Children.Add(gridLine);
                }

                // Y-axis labels
                TextBlock yLabel = new TextBlock
                {
                    Text = $"{yValue:0}%",
                    FontSize = 9,
                    Foreground = ThemeManager.GetBrush("TextPrimaryBrush") ?? Brushes.Black
                };
                Canvas.SetLeft(yLabel, 2);
                // Shifting the label up by 7 roughly centres the 9-point text on its grid line.
                Canvas.SetTop(yLabel, y - 7);
                canvas.Children.Add(yLabel);
            }

            // Draw P-value threshold line (green horizontal line)
            double pValueY = topMargin + graphHeight - (((pValueThreshold - yMin) / yRange) * graphHeight);
            // The threshold is drawn on the same percent scale and only when it lies between -20
            // and 100; outside that range no line appears at all.
            if (pValueY >= topMargin && pValueY <= canvasHeight - bottomMargin)
            {
                Line thresholdLine = new Line
                {
                    X1 = leftMargin,
                    Y1 = pValueY,
                    X2 = canvasWidth - rightMargin,
                    Y2 = pValueY,
                    Stroke = ThemeManager.GetBrush("PositiveTextBrush") ?? Brushes.DarkGreen,
                    StrokeThickness = 2
                };
                canvas.Children.Add(thresholdLine);
            }

            // X-axis scaling
            double indexRange = dataPoints.Count - 1;
            // indexRange is a double, so idx / indexRange below divides in floating point; with
            // Count at least 2 it is at least 1.
            if (indexRange == 0) indexRange = 1;

            // Convert data value to Y coordinate
            Func<double, double> valueToY = (double v) =>
            {
                // Values outside the fixed range are clamped to its edge, so a large yield or P
                // runs along the top or bottom border instead of leaving the plot.
                double clampedValue = Math.Max(yMin, Math.Min(yMax, v));
                return topMargin + graphHeight - (((clampedValue - yMin) / yRange) * graphHeight);
            };

            // Convert data index to X coordinate
            Func<int, double> indexToX = (int idx) =>
            {
                // Points are spaced evenly by position, not by date: with 11 points, index 5 lands
                // in the middle of the plot width.
                return leftMargin + (idx / indexRange) * graphWidth;
            };

            // Draw P line
            if (ChkLoadedShowPValue.IsChecked == true)
            {
                // Series are added in P, Won%, Yield% order, so later ones are drawn on top where
                // they overlap; a null IsChecked counts as off.
                DrawLoadedLine(canvas, dataPoints, (p) => p.PValue, indexToX, valueToY, 
                    ThemeManager.GetBrush("LossBrush") ?? Brushes.Red, 2);
            }

            // Draw Won% line (brown)
            if (ChkLoadedShowWonPercent.IsChecked == true)
            {
                // Won% uses a fixed brown brush, so unlike the other series it doesn't follow
                // ThemeManager.
                DrawLoadedLine(canvas, dataPoints, (p) => p.WonPercent, indexToX, valueToY,
                    new SolidColorBrush(Color.FromRgb(139, 69, 19)), 2);
            }

            // Draw Yield% line
            if (ChkLoadedShowYield.IsChecked == true)
            {
                DrawLoadedLine(canvas, dataPoints, (p) => p.YieldPercent, indexToX, valueToY,
                    ThemeManager.GetBrush("AwayTeamBrush") ?? Brushes.Blue, 2);
            }

            // X-axis labels (start and end only)
            var startLabel = new TextBlock
            {
                Text = "1",
                FontSize = 8,
                Foreground = ThemeManager.GetBrush("TextPrimaryBrush") ?? Brushes.Black
            };
            Canvas.SetLeft(startLabel, leftMargin);
            Canvas.SetTop(startLabel, canvasHeight - bottomMargin + 5);
            canvas.Children.Add(startLabel);

            var endLabel = new TextBlock
            {
                Text = dataPoints.Count.ToString(),
                FontSize = 8,
                Foreground = ThemeManager.GetBrush("TextPrimaryBrush") ?? Brushes.Black
            };
            // The end label sits 20 units left of the plot's right edge so the count text stays
            // inside the canvas.
            Canvas.SetLeft(endLabel, canvasWidth - rightMargin - 20);
            Canvas.SetTop(endLabel, canvasHeight - bottomMargin + 5);
            canvas.Children.Add(endLabel);
        }

        /// <summary>
        /// Draws a single line on the graph
        /// </summary>
        private void DrawLoadedLine(Canvas canvas, List<LoadedGraphDataPoint> dataPoints, Func<LoadedGraphDataPoint, double> getValue,
            Func<int, double> indexToX, Func<double, double> valueToY, Brush color, double thickness)
        {
            // Round joins smooth the corners where consecutive segments meet.
            Polyline line = new Polyline
            {
                Stroke = color,
                StrokeThickness = thickness,
                StrokeLineJoin = PenLineJoin.Round
            };

            // One vertex per data point, so the polyline passes through every cumulative value
            // from the first match to the last.
            for (int i = 0; i < dataPoints.Count; i++)
            {
                double xPos = indexToX(i);
                double yPos = valueToY(getValue(dataPoints[i]));
                line.Points.Add(new Point(xPos, yPos));
            }

            canvas.Children.Add(line);
        }
    }
}
