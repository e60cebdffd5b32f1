using MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs;
using System;
using System.Threading.Tasks;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{
    /// <summary>
    /// Current has a public setter, so callers can replace the tracked sheet outside ShowAsync.
    /// </summary>
    public interface IMilenexBottomSheetService
    {
        event EventHandler<BottomSheetEventArgs> OnOpened;
        event EventHandler<BottomSheetEventArgs> OnDismissed;
        event EventHandler<BottomSheetEventArgs> OnDidAttemptToDismiss;
        public BottomSheet Current { get; set; }
        /// <summary>
        /// The returned task completes with the value the awaitable sheet produces, letting callers
        /// await a typed result.
        /// </summary>
        Task<T> ShowAsync<T>(AwaitableBottomSheet<T> sheet);
        Task ShowAsync(BottomSheet sheet);
        void Close();
    }
}
