namespace telvoVia
{
    /// <summary>
    /// One line of the cost estimate: parts with the same name, standard size and dummy flag,
    /// with the sizes, count and prices as display texts and Price for the total.
    /// </summary>
    public class AggregateItem
    {
        public bool Aggregated { get; set; }
        public string Text { get; set; }
        public string Tickness { get; set; }
        public string Width { get; set; }
        public string Length { get; set; }
        public int Num { get; set; }
        public string UnitPrice { get; set; }
        public string PriceText { get; set; }
        public int Price { get; set; }
        public string Comment { get; set; }
    }
}
