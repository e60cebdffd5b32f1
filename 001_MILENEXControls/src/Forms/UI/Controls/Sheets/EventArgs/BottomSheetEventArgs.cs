/*
 * Event data naming the BottomSheet an event concerns, fixed at construction.
 */
namespace MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs
{
    public class BottomSheetEventArgs : System.EventArgs
    {
        public BottomSheetEventArgs(BottomSheet current)
        {
            Current = current;
        }

        public BottomSheet Current { get; }
    }
}
