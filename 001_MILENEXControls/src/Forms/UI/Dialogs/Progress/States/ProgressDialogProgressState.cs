/*
 * Builds the progress screen: a progress ring in row 0 in place of an animation, the title and
 * message in row 1, and a hint card when the dialog has hints. The constructor sets the status to
 * Progress and subscribes this class's own handler, which hides the base one.
 */
using MILENEX.Controls.Forms.UI.Controls.Loading;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal sealed class ProgressDialogProgressState : ProgressDialogState
    {
        private readonly MilenexProgressRingControl _milenexProgressRingControl = new MilenexProgressRingControl();
        public ProgressDialogProgressState(ProgressDialog dialog)
        {
            Dialog = dialog;
            Dialog.Status = ProgressStatus.Progress;
            Dialog.PropertyChanged += DialogOnPropertyChanged;
        }

        /// <summary>
        /// Hides the base handler, so only Progress, InfoTitle and Message changes are followed. A
        /// later Hints change does not rebuild the hint card, which Handle builds only once.
        /// </summary>
        private new void DialogOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ProgressDialog.Progress):
                    // The ring gets a value only from these change events. Handle does not copy
                    // the current Progress into it.
                    _milenexProgressRingControl.Progress = Dialog.Progress;
                    break;
                case nameof(ProgressDialog.InfoTitle):
                    InfoTitleLabel.Text = Dialog.InfoTitle;
                    break;
                case nameof(ProgressDialog.Message):
                    MessageLabel.Text = Dialog.Message;
                    break;
            }
        }

        internal override View Handle()
        {
            SetRootGridProperties();
            SetProgressAnimationProperties();
            SetMessageStackLayout();

            if (Dialog.Hints != null)
            {
                if (DeviceInfo.Platform != DevicePlatform.UWP)
                {
                    CreateMobileHintLayout();
                }
                else
                {
                    CreateUwpHintLayout();
                }
            }

            return RootGrid;
        }

        private void SetProgressAnimationProperties()
        {
            Grid.SetRow(_milenexProgressRingControl, 0);
            RootGrid.Children.Add(_milenexProgressRingControl);
        }
    }
}
