using System.Windows.Controls;
using OpenTK;

namespace telvoVia
{
    /// <summary>
    /// The heading above the stock boards of one material: sj shows its name, sk its size; Size and
    /// ModelType are those of the boards below it.
    /// </summary>
    public partial class CutBaseSeparator : UserControl
    {
        public CutBaseSeparator()
        {
            InitializeComponent();
        }

        public CutBaseSeparator(CutBaseSeparator separator) : this()
        {
            Size = separator.Size;
            ModelType = separator.ModelType;
            Height = separator.Height;
            sj.Text = separator.sj.Text;
            sk.Text = separator.sk.Text;
        }

        public Vector3 Size { get; set; }

        public ModelType ModelType { get; set; }
    }
}
