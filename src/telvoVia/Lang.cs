namespace telvoVia
{
    /// <summary>
    /// Numbered texts of the program (e.g. 3192, the dimension label's font family).
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// The numbered texts are not in the repository, so every number gives an empty text; an
        /// empty font family makes the label fall back to the default font.
        /// </summary>
        public static string ac(int id)
        {
            return string.Empty;
        }
    }
}
