using System.Windows;
using System.Windows.Controls;
using Manipulation;

namespace telvoVia
{
    /// <summary>
    /// The material panel: the values its controls take from code, and the replace of parts.
    /// </summary>
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// The model-type buttons carry the texts SelectModelTypeFromTag compares with; the
        /// catalogue trees' menu marks the two items that only a material (not a size) allows, as
        /// UpdatePropertyPanel reads them; the texture list of the catalogue input holds the
        /// texture names in TextureNo order (0: none, n: glTexId[n - 1]) and starts on the first.
        /// </summary>
        private void InitializeMaterialInputs()
        {
            ButtonLumber.Tag = (string)EmbeddedStrings.dgv();
            ButtonPineBoard.Tag = (string)EmbeddedStrings.dgw();
            ButtonPlywood.Tag = (string)EmbeddedStrings.dgx();
            ButtonCylinder.Tag = (string)EmbeddedStrings.dgy();
            ButtonRoundBoard.Tag = (string)EmbeddedStrings.dgz();
            ButtonDiyMaterial.Tag = (string)EmbeddedStrings.dho();
            ButtonPolygon.Tag = (string)EmbeddedStrings.dha();

            // Items 1 and 2 of the menu: add a size, copy the material.
            ((MenuItem)tvLumber.ContextMenu.Items[1]).Tag = (string)EmbeddedStrings.dfj();
            ((MenuItem)tvLumber.ContextMenu.Items[2]).Tag = (string)EmbeddedStrings.dge();

            // InitializeMainView runs again after a language change.
            cbStdTexToAdd.Items.Clear();
            foreach (string name in TextureCatalog.texNames)
            {
                cbStdTexToAdd.Items.Add(name);
            }
            cbStdTexToAdd.SelectedIndex = 0;
        }

        /// <summary>
        /// A catalogue entry's colour: its first swatch in the colour list that Apply and Create
        /// read, selected, and the preview's colour.
        /// </summary>
        private void ApplyStandardDiyColor(OpenTK.Graphics.Color4 color)
        {
            System.Windows.Media.Color obcolor = System.Windows.Media.Color.FromRgb((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255));
            ((System.Windows.Shapes.Rectangle)((WrapPanel)((ComboBoxItem)cbStdColToAdd.Items[0]).Content).Children[0]).Fill = new System.Windows.Media.SolidColorBrush(obcolor);
            cbStdColToAdd.SelectedIndex = 0;
            ApplyStandardDiyColor(obcolor);
        }

        /// <summary>
        /// Replace: while the add button, the add tab and the material tab carry the replace
        /// headers, each material chosen takes the place of the selected parts (ApplyStandardObject,
        /// SelectDiyMaterialItem and SelectPolygonItem test these headers). A second click, or a
        /// double click on a material, ends it in RefreshSelectedObjects, which makes the new parts
        /// the selection and gives the headers back.
        /// </summary>
        private void OnReplaceObjectsClick(object sender, RoutedEventArgs e)
        {
            if (tabMain_Object.Header != Properties.Resources.mainTabObjectHeaderObjRep)
            {
                btnObjectAdd.Header = Properties.Resources.mainrbnButtonObjectReplace;
                tbiModelStdAdd.Header = Properties.Resources.mainrbnButtonObjectReplace;
                tabMain_Object.Header = Properties.Resources.mainTabObjectHeaderObjRep;
                return;
            }
            RefreshSelectedObjects(sender, e);
        }
    }
}
