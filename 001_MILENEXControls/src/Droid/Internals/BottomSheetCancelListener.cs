/*
 * Passes the dialog's Java cancel callback on as a .NET OnDismissed event; it extends
 * Java.Lang.Object so it can be given to SetOnCancelListener.
 */
using Android.Content;
using System;

namespace MILENEX.Controls.Droid.Internals
{
    public class BottomSheetCancelListener: Java.Lang.Object, IDialogInterfaceOnCancelListener
    {
        public event EventHandler OnDismissed;

        public void OnCancel(IDialogInterface dialog)
        {
            OnDismissed?.Invoke(this, EventArgs.Empty);
        }
    }
}
