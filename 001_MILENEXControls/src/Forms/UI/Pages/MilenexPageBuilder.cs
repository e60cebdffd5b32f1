/*
 * Base class for page builders that hold one root grid with zero row and column spacing.
 * ClearRootGrid empties its children, columns and rows so that the same grid instance can be
 * filled again.
 */
using MILENEX.Controls.Forms.UI.Controls;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Pages
{
    internal abstract class MilenexPageBuilder
    {
        protected Grid RootGrid { get; set; } =
            new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0
            };

        protected void ClearRootGrid()
        {
            RootGrid.Children.Clear();
            RootGrid.ColumnDefinitions.Clear();
            RootGrid.RowDefinitions.Clear();
        }
        
    }
}
