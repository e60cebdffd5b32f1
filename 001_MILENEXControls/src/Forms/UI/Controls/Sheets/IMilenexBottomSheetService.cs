/*
 * Contract for showing a bottom sheet and tracking it in Current, with events for opening,
 * dismissal and dismissal attempts; ShowAsync<T> yields the awaitable sheet's result.
 */
using MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs;
using System;
using System.Threading.Tasks;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{ 
    public interface IMilenexBottomSheetService
    {
        event EventHandler<BottomSheetEventArgs> OnOpened;

        event EventHandler<BottomSheetEventArgs> OnDismissed;

        event EventHandler<BottomSheetEventArgs> OnDidAttemptToDismiss;

        BottomSheet Current { get; set; }

        Task<T> ShowAsync<T>(AwaitableBottomSheet<T> sheet);

        Task ShowAsync(BottomSheet sheet);

        void Close();
    }
}
