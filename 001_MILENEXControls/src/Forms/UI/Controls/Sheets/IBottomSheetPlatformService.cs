/*
 * Lets shared code show or close a bottom sheet through a platform implementation. Events report
 * when the sheet opens, when it is dismissed, and when a dismissal is attempted.
 */
using MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs;
using System;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{
    public interface IBottomSheetPlatformService
    {
        event EventHandler<BottomSheetEventArgs> OnSheetOpened;
        event EventHandler<BottomSheetEventArgs> OnSheetDismissed;
        event EventHandler<BottomSheetEventArgs> OnSheetDidAttemptToDismiss;

        void Show(BottomSheet bottomSheet);
        void Close();
    }
}
