/*
 * Adds a protected, settable Grid that derived layout builders can use as their root.
 */
using Xamarin.Forms;
namespace MILENEX.Controls.Forms.UI.Builders
{
    internal abstract class ControlBuilder : LayoutBuilder
    {
        protected Grid RootGrid { get; set; }
    }
}
