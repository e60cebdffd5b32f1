using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress
{
    /// <summary>
    /// Full-screen state dialog: shown with a title, moved through its states by SwitchStatus and
    /// closed by its close button, a background tap in a finished state, or DismissAsync.
    /// </summary>
    public sealed class ProgressDialog : MilenexDialog, IStateDialogConfig<ProgressDialogConfig>
    {
        private readonly ProgressDialogBuilder _progressDialogBuilder;
        private ProgressStatus _status;
        private bool _isCloseEnabled = true;
        private double _progress;
        private string _infoTitle;
        private string _message;
        private IEnumerable<ProgressHint> _hints;
        private string _helpButtonUrl;
        private Action _summaryAction;

        private ProgressDialog(ProgressDialogConfig config)
        {
            Config = config;
            // The builder handles background taps on its root grid.
            CloseWhenBackgroundIsClicked = false;
            _progressDialogBuilder = new ProgressDialogBuilder(this);
            Content = _progressDialogBuilder.Build();
        }

        /// <summary>
        /// Raised by the close button, and by a background tap in a finished state, before the
        /// dialog is dismissed.
        /// </summary>
        public event EventHandler CloseButtonClicked;

        public ProgressDialogConfig Config { get; set; }

        /// <summary>
        /// Set by each state when SwitchStatus builds it.
        /// </summary>
        public ProgressStatus Status
        {
            get => _status;
            internal set { _status = value; OnPropertyChanged(); }
        }

        public bool IsCloseEnabled
        {
            get => _isCloseEnabled;
            set { _isCloseEnabled = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Shown by the progress ring of the Progress state, from 0 to 100.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set { _progress = value; OnPropertyChanged(); }
        }

        public string InfoTitle
        {
            get => _infoTitle;
            set { _infoTitle = value; OnPropertyChanged(); }
        }

        public string Message
        {
            get => _message;
            set { _message = value; OnPropertyChanged(); }
        }

        public IEnumerable<ProgressHint> Hints
        {
            get => _hints;
            set { _hints = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Opened by the Error state's help button.
        /// </summary>
        public string HelpButtonUrl
        {
            get => _helpButtonUrl;
            set { _helpButtonUrl = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Run by the Success state's summary button, which shows once this is set.
        /// </summary>
        public Action SummaryAction
        {
            get => _summaryAction;
            set { _summaryAction = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Replaces the shown state; ProgressFlash, SendLogs and Connect have no state and throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SwitchStatus(ProgressStatus status)
        {
            _progressDialogBuilder.SwitchStatus(status);
        }

        internal void OnCloseButtonClicked()
        {
            CloseButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the dialog in the given state and returns it, so the caller can move it on and
        /// close it.
        /// </summary>
        public static async Task<ProgressDialog> ShowDialogAsync(string title, ProgressStatus status = ProgressStatus.Progress, ProgressDialogConfig config = null)
        {
            var dialog = new ProgressDialog(config ?? new ProgressDialogConfig())
            {
                Title = title
            };
            dialog.SwitchStatus(status);
            await dialog.ShowAsync();

            return dialog;
        }
    }
}
