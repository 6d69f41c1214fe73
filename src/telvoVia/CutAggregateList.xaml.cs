using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// The stock to buy for the cut list: one row per material and size with its unit price,
    /// count and subtotal, and the total cost.
    /// </summary>
    public partial class CutAggregateList : UserControl
    {
        /// <summary>
        /// One row, as display texts.
        /// </summary>
        public class AggregateRow
        {
            public string Name { get; set; }
            public string Size { get; set; }
            public string UnitPrice { get; set; }
            public int Qty { get; set; }
            public string Subtotal { get; set; }
        }

        private ObservableCollection<AggregateRow> m_Rows = new ObservableCollection<AggregateRow>();
        private float m_Cost;

        public CutAggregateList()
        {
            InitializeComponent();
            aggregateListView.ItemsSource = m_Rows;
            Cost = 0;
        }

        /// <summary>
        /// The total cost shown under the rows.
        /// </summary>
        public float Cost
        {
            get { return m_Cost; }
            set
            {
                m_Cost = value;
                textBlockTotalCost.Text = PriceText(value);
            }
        }

        public void Clear()
        {
            m_Rows.Clear();
            Cost = 0;
        }

        /// <summary>
        /// Adds a row of count pieces at price each and returns its subtotal. bases are the stock
        /// boards the row stands for (none for parts priced by the piece).
        /// </summary>
        public float Add(string name, string size, float price, int count, List<CutBaseControl> bases)
        {
            float subtotal = price * count;
            m_Rows.Add(new AggregateRow { Name = name, Size = size, UnitPrice = PriceText(price), Qty = count, Subtotal = PriceText(subtotal) });
            return subtotal;
        }

        private static string PriceText(float price)
        {
            return string.Format(CultureResources.JapanCulture, Properties.Resources.costTerm, price);
        }
    }
}
