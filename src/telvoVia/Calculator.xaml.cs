using System;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// A calculator: the keys write an expression into the display and = replaces it with the
    /// result. Opened for an input box it is modal and OK hands back calculatorDisplay.Value;
    /// Instance is the one free calculator shown without the OK group.
    /// </summary>
    public partial class Calculator : Window
    {
        private static Calculator instance;

        public Calculator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A closed window cannot be shown again, so a new one is made after the last was closed.
        /// </summary>
        public static Calculator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Calculator();
                    instance.Closed += (sender, e) => instance = null;
                }
                return instance;
            }
        }

        private void OnKeyClick(object sender, RoutedEventArgs e)
        {
            string key = (string)((Button)e.OriginalSource).Content;
            switch (key)
            {
                case "=":
                    calculatorDisplay.Value = calculatorDisplay.Value;
                    break;
                case "C":
                    calculatorDisplay.Text = "";
                    break;
                case "BS":
                    if (calculatorDisplay.Text.Length > 0)
                    {
                        calculatorDisplay.Text = calculatorDisplay.Text.Substring(0, calculatorDisplay.Text.Length - 1);
                    }
                    break;
                default:
                    calculatorDisplay.Text += key;
                    break;
            }
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }

    /// <summary>
    /// The calculator's display: the text is an arithmetic expression and Value is its result,
    /// or null when the text cannot be worked out.
    /// </summary>
    public class CalculatorDisplay : TextBox
    {
        public decimal? Value
        {
            get
            {
                try
                {
                    // DataTable.Compute works out the four operations and brackets; the text is
                    // read with the invariant culture, so the decimal point is always a period.
                    DataTable table = new DataTable();
                    table.Locale = CultureInfo.InvariantCulture;
                    return Convert.ToDecimal(table.Compute(Text, ""), CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                Text = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "";
            }
        }
    }
}
