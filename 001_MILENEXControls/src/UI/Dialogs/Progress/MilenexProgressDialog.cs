using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs;
using MILENEX.Controls.Forms.UI.Dialogs.Progress;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Progress
{
    /// <summary>
    /// Card-style progress dialog: status icon, title, message, a progress bar or action buttons,
    /// and an optional custom view. Its builder follows each property change.
    /// </summary>
    public sealed class MilenexProgressDialog : MilenexDialog
    {
        private readonly MilenexProgressDialogBuilder _milenexProgressDialogBuilder;
        private ProgressStatus _progressStatus;
        private double _progress;
        private bool _closeButtonEnabled;
        private string _message;
        private View _customView;
        private bool _isSeperatorVisible = true;
        private bool _isProgressBarVisible = true;

        /// <summary>
        /// A background tap closes only once closing is enabled or the work has finished.
        /// </summary>
        private MilenexProgressDialog()
        {
            CloseWhenBackgroundIsClicked = false;
            _milenexProgressDialogBuilder = new MilenexProgressDialogBuilder(this);
            Content = _milenexProgressDialogBuilder.Build();
        }

        public ProgressStatus ProgressStatus
        {
            get => _progressStatus;
            set { _progressStatus = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// From 0 to 100; at 100 the bar hides.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set { _progress = value; OnPropertyChanged(); }
        }

        public bool CloseButtonEnabled
        {
            get => _closeButtonEnabled;
            set { _closeButtonEnabled = value; OnPropertyChanged(); }
        }

        public string Message
        {
            get => _message;
            set { _message = value; OnPropertyChanged(); }
        }

        public View CustomView
        {
            get => _customView;
            set { _customView = value; OnPropertyChanged(); }
        }

        public bool IsSeperatorVisible
        {
            get => _isSeperatorVisible;
            set { _isSeperatorVisible = value; OnPropertyChanged(); }
        }

        public bool IsProgressBarVisible
        {
            get => _isProgressBarVisible;
            set { _isProgressBarVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Shows one action button in place of the bar; completes when it is tapped.
        /// </summary>
        public Task<object> ShowActionAsync(string actionText, Action action = null)
        {
            return _milenexProgressDialogBuilder.ShowActionAsync(actionText, action);
        }

        /// <summary>
        /// Shows the confirm buttons in place of the bar; true for the positive button, false for
        /// the negative one.
        /// </summary>
        public Task<bool> ShowConfirmAsync(string positiveButton, string negativeButton = null)
        {
            return _milenexProgressDialogBuilder.ShowConfirmAsync(positiveButton, negativeButton);
        }

        public void StopAnimation()
        {
            _milenexProgressDialogBuilder.StopAnimation();
        }

        /// <summary>
        /// Called by the close button and by a background tap while closing is enabled.
        /// </summary>
        internal async void Closed()
        {
            await DismissAsync();
        }

        /// <summary>
        /// Shows the dialog and returns it, so the caller can report progress on it and close it.
        /// </summary>
        public static async Task<MilenexProgressDialog> ShowDialogAsync(string title, string message = null)
        {
            var dialog = new MilenexProgressDialog
            {
                Title = title,
                Message = message
            };
            await dialog.ShowAsync();

            return dialog;
        }
    }
}
