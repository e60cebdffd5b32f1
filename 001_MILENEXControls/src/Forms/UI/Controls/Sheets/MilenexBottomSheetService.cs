/*
 * Shows bottom sheets through the IBottomSheetPlatformService resolved from DependencyService,
 * running each Show on the main thread. Each show sets Current and subscribes three handlers that
 * re-raise the platform's opened, dismissed and dismiss-attempt events from this service. The
 * dismissal handler unsubscribes them and clears Current. The generic ShowAsync returns the
 * sheet's own Result task, while the plain one completes once Show has returned on the main
 * thread. The lock covers only the caller-side setup, since the show itself runs later.
 */
using MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{
    public sealed class MilenexBottomSheetService : IMilenexBottomSheetService
    {
        private readonly object _lock = new object();
        private readonly IBottomSheetPlatformService _bottomSheetPlatformService;

        public MilenexBottomSheetService()
        {
            _bottomSheetPlatformService = DependencyService.Get<IBottomSheetPlatformService>();
        }

        public event EventHandler<BottomSheetEventArgs> OnOpened;
        public event EventHandler<BottomSheetEventArgs> OnDismissed;
        public event EventHandler<BottomSheetEventArgs> OnDidAttemptToDismiss;

        public BottomSheet Current { get; set; }

        /// <summary>
        /// The returned task completes through the sheet's Result source, not when the sheet has
        /// been shown; a failed show fails it.
        /// </summary>
        public Task<T> ShowAsync<T>(AwaitableBottomSheet<T> sheet)
        {
            lock (_lock)
            {
                Current = sheet;
                _bottomSheetPlatformService.OnSheetDismissed += OnBottomSheetDismissed;
                _bottomSheetPlatformService.OnSheetDidAttemptToDismiss += OnBottomSheetDidAttemptToDismiss;
                _bottomSheetPlatformService.OnSheetOpened += OnBottomSheetOpened;

                // The continuation runs only on failure and moves the show's exceptions into the
                // sheet's Result, because the task returned to the caller does not otherwise
                // observe the show task.
                InvokeThreadSafe(async () => _bottomSheetPlatformService.Show(sheet))
                    .ContinueWith(show => sheet.Result.TrySetException(show.Exception.InnerExceptions), TaskContinuationOptions.OnlyOnFaulted);
                return sheet.Result.Task;
            }
        }

        private void OnBottomSheetOpened(object sender, BottomSheetEventArgs e)
        {
            OnOpened?.Invoke(this, e);
        }

        private void OnBottomSheetDidAttemptToDismiss(object sender, BottomSheetEventArgs e)
        {
            OnDidAttemptToDismiss?.Invoke(this, e);
        }

        private void OnBottomSheetDismissed(object sender, BottomSheetEventArgs e)
        {
            // Unsubscribing before raising OnDismissed means that a listener which shows another
            // sheet from OnDismissed keeps the subscriptions that new show adds.
            _bottomSheetPlatformService.OnSheetDismissed -= OnBottomSheetDismissed;
            _bottomSheetPlatformService.OnSheetDidAttemptToDismiss -= OnBottomSheetDidAttemptToDismiss;
            _bottomSheetPlatformService.OnSheetOpened -= OnBottomSheetOpened;
            Current = null;
            OnDismissed?.Invoke(this, e);
        }

        public Task ShowAsync(BottomSheet sheet)
        {
            lock (_lock)
            {
                Current = sheet;
                // Unlike the generic overload, the handlers are subscribed on the main thread just
                // before Show, outside the lock, and the returned task completes when Show
                // returns, not on dismissal.
                return InvokeThreadSafe(() =>
                {
                    _bottomSheetPlatformService.OnSheetDismissed += OnBottomSheetDismissed;
                    _bottomSheetPlatformService.OnSheetDidAttemptToDismiss += OnBottomSheetDidAttemptToDismiss;
                    _bottomSheetPlatformService.OnSheetOpened += OnBottomSheetOpened;
                    
                    _bottomSheetPlatformService.Show(sheet);
                    return Task.CompletedTask;
                });
            }
        }

        public void Close()
        {
            lock (_lock)
            {
                // Close does not unsubscribe the handlers; that happens only in
                // OnBottomSheetDismissed.
                _bottomSheetPlatformService.Close();
                Current = null;
            }
        }

        /// <summary>
        /// Returns before the action runs; the task then reports the action's completion or its
        /// exception, which is also logged when a Logger is set.
        /// </summary>
        private static Task InvokeThreadSafe(Func<Task> action)
        {
            var tcs = new TaskCompletionSource<bool>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await action();
                    tcs.SetResult(true);
                }
                catch (Exception e)
                {
                    MilenexConstants.Logger?.Error(e);
                    tcs.SetException(e);
                }
            });

            return tcs.Task;
        }
    }
}
