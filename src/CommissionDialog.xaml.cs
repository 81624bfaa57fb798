/*
 * Edits the winnings commission percentage. It pre-fills the current value in invariant format,
 * accepts only 0–50, saves through CommissionHelper and closes with DialogResult true so the owner
 * knows to refresh.
 */
using System;
using System.Globalization;
using System.Windows;

namespace TeldaZa
{
    public partial class CommissionDialog : Window
    {
        public CommissionDialog()
        {
            InitializeComponent();
            TxtPercent.Text = CommissionHelper.Percent.ToString("0.##", CultureInfo.InvariantCulture);
            TxtPercent.Focus();
            TxtPercent.SelectAll();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Commas become dots so both "2,5" and "2.5" parse under the invariant culture;
            // unparseable or out-of-range input shows the error and keeps the dialog open.
            var text = TxtPercent.Text.Trim().Replace(',', '.');
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var val) || val < 0 || val > 50)
            {
                TxtError.Text = "0 – 50";
                TxtError.Visibility = Visibility.Visible;
                return;
            }
            CommissionHelper.Save(val);
            DialogResult = true;
        }
    }
}
