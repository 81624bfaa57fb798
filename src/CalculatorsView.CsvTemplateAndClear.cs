/*
 * Handles two buttons on the calculators view and shows load errors. One writes a sample CSV, with
 * a header row and four example match rows, to a path the user picks and reports success or the
 * exception message in a message box. The other empties the loaded-match collections and resets
 * the loaded-file panel to its empty state, which also hides any error shown by the helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TeldaZa
{
    public partial class CalculatorsView : UserControl
    {
        private void BtnDownloadTemplate_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "CSV files (*.csv)|*.csv",
                FileName = "match_results_template.csv",
                Title = "Save Template File"
            };

            // ShowDialog returns a nullable bool, so comparing with true treats both cancel
            // (false) and null as no save.
            if (dialog.ShowDialog() == true)
            {
                try
                {
                    // WriteAllText replaces any existing file at the chosen path. The dates use
                    // day-month-year order with dashes, and the last row has no trailing newline.
                    System.IO.File.WriteAllText(dialog.FileName,
                        "Date,HomeTeam,AwayTeam,HomeGoals,AwayGoals,Odd1,OddX,Odd2,OddO25,OddU25,OddGG,OddNG,League\n" +
                        "15-01-2024,Arsenal,Chelsea,2,1,1.85,3.50,4.20,1.90,1.95,1.75,2.10,Premier League\n" +
                        "16-01-2024,Barcelona,Real Madrid,1,1,2.10,3.40,3.50,1.85,2.00,1.80,2.00,La Liga\n" +
                        "17-01-2024,Juventus,Milan,0,2,1.95,3.30,4.00,2.05,1.80,1.70,2.15,Serie A\n" +
                        "18-01-2024,Bayern,Dortmund,3,2,1.55,4.20,5.50,1.75,2.10,1.65,2.25,Bundesliga");
                    System.Windows.MessageBox.Show(TeldaZa.Resources.Strings.Calc_TemplateSavedMessage,
                        TeldaZa.Resources.Strings.Calc_TemplateSavedTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (System.Exception ex)
                {
                    // Any exception from writing, such as a locked or read-only file, is caught
                    // and its message is put into the localized error format.
                    System.Windows.MessageBox.Show(string.Format(TeldaZa.Resources.Strings.Calc_ErrorSavingTemplate, ex.Message), TeldaZa.Resources.Strings.Common_Error,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        private void BtnClearLoadedData_Click(object sender, RoutedEventArgs e)
        {
            // All five loaded collections are cleared before the empty table is rebuilt, so no
            // stale matches, leagues or rows remain.
            _loadedAllMatches.Clear();
            _loadedFilteredMatches.Clear();
            _loadedDateFilteredMatches.Clear();
            _loadedAllLeagueItems.Clear();
            _loadedCurrentRows.Clear();
            TxtLoadedFileName.Text = "No file loaded";
            TxtLoadedFileName.Foreground = (Brush)FindResource("TextMutedBrush");
            TxtLoadedRecordCount.Text = "";
            BtnClearLoadedData.Visibility = Visibility.Collapsed;
            TxtLoadError.Visibility = Visibility.Collapsed;
            InitializeEmptyLoadedTable();
            // Setting ItemsSource to null detaches the league and team lists instead of emptying
            // their sources.
            LoadedListLeagues.ItemsSource = null;
            LoadedListTeams.ItemsSource = null;
        }

    private void ShowLoadError(string message)
    {
        // The text is set before the block is made visible, so it never shows with an older
        // message.
        TxtLoadError.Text = message;
        TxtLoadError.Visibility = Visibility.Visible;
    }
    }
}
