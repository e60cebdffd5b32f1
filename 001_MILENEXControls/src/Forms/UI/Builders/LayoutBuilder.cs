using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Builders
{
    /// <summary>
    /// Base of the builders that make a control's or dialog's view tree.
    /// </summary>
    internal abstract class LayoutBuilder
    {
        /// <summary>
        /// Builds the view tree and returns its root.
        /// </summary>
        internal abstract View Build();
    }
}
