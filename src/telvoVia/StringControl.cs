namespace telvoVia
{
    /// <summary>
    /// Text pieces used when values are written into the project file.
    /// </summary>
    public static class StringControl
    {
        /// <summary>
        /// The separator between the parts of a saved size ("x,y,z"); the SizeStr setters split
        /// on ',', so it is a comma.
        /// </summary>
        public static string Space()
        {
            return ",";
        }
    }
}
