/*
 * Immutable pair of an SVG image source and the text shown as one checklist row.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    public sealed class FlashPrepareDialogItem
    {
        public FlashPrepareDialogItem(string icon, string text)
        {
            Icon = icon;
            Text = text;
        }

        public string Icon { get; }
        public string Text { get; }
    }
}
