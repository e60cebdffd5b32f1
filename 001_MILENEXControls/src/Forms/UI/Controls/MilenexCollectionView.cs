/*
 * A CollectionView whose constructor always shows the vertical scroll bar.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls
{
    public class MilenexCollectionView : CollectionView
    {
        public MilenexCollectionView()
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Always;
        }
    }
}
