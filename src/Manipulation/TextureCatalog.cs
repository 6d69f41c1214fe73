namespace Manipulation {
    /// <summary>
    /// Texture lookups shared by the editor; texNames has six entries but texFiles only five: the
    /// first name (none) has no file, and name n (TextureNo n) uses file n - 1.
    /// </summary>
    internal static class TextureCatalog {
        public static readonly string[] texNames = new string[]
        {telvoVia.Properties.Resources.EditStdCboItemsNashi,
            telvoVia.Properties.Resources.EditStdcboItemKimoku,
            telvoVia.Properties.Resources.EditStdcboItemGLTmbr,
            telvoVia.Properties.Resources.EditStdcboItemVeneer,
            telvoVia.Properties.Resources.EditStdcboItemIronA,
            EmbeddedStrings.dhr() };

        /// <summary>
        /// Kept in texNames order, one file per name.
        /// </summary>
        public static readonly string[] texFiles = new string[]
        {EmbeddedStrings.dhs(), EmbeddedStrings.dht(), EmbeddedStrings.dhu(), EmbeddedStrings.dhv(), EmbeddedStrings.dhw() };
    }
}
