// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. The ribbon window is a plain WPF window.
namespace Fluent
{
    /// <summary>Window that hosts a ribbon; the program's MainWindow derives from it.</summary>
    public class RibbonWindow : System.Windows.Window
    {
    }
}
