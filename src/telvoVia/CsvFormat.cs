namespace telvoVia
{
    /// <summary>
    /// Layout of the material CSV files.
    /// </summary>
    public static class CsvFormat
    {
        /// <summary>
        /// The separator between the items of a line.
        /// </summary>
        public const string ITEM_SEPARATER = ",";
    }
}
