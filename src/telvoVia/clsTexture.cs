/*
 * Gives each instance its own six-entry array of texture display names: five come from resources
 * and one from an embedded string.
 */
namespace telvoVia {
    public class clsTexture {
        /// <summary>
        /// Unlike TextureCatalog.texNames, this array puts the embedded string at index 4 and the
        /// IronA item at index 5.
        /// </summary>
        public readonly string[] texNames = new string[]
        {telvoVia.Properties.Resources.EditStdCboItemsNashi,
            telvoVia.Properties.Resources.EditStdcboItemKimoku,
            telvoVia.Properties.Resources.EditStdcboItemGLTmbr,
            telvoVia.Properties.Resources.EditStdcboItemVeneer,
            Manipulation.EmbeddedStrings.dhr(),
            telvoVia.Properties.Resources.EditStdcboItemIronA};
    }
}
