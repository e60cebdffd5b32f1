/*
 * Builds the success screen: a success animation that plays once in row 0, then the title, message
 * and a summary button in row 1, with the button held at the bottom of that row. The button starts
 * hidden and is shown when SummaryAction changes, and clicking it runs the dialog's SummaryAction.
 * The constructor sets the status to Success and subscribes this class's own handler, which hides
 * the base one.
 */
using MILENEX.Controls.Forms.UI.Controls.Buttons;
using MILENEX.Controls.Services.HapticFeedback;
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal sealed class ProgressDialogSuccessState : ProgressDialogState
    {
        /// <summary>
        /// Created once with the state, so its visibility carries over between the change handler
        /// and Handle. LongPress haptic feedback is set on it.
        /// </summary>
        private readonly MilenexButton _flashSummaryButton = new MilenexButton
        {
            CornerRadius = 30,
            FontSize = 20,
            HeightRequest = 65,
            HapticFeedbackType = MilenexHapticFeedbackType.LongPress
        };

        public ProgressDialogSuccessState(ProgressDialog dialog)
        {
            Dialog = dialog;
            Dialog.Status = ProgressStatus.Success;
            Dialog.PropertyChanged += DialogOnPropertyChanged;
        }

        /// <summary>
        /// Repeats the base cases for title, message and hints, and adds a case for SummaryAction.
        /// </summary>
        private new void DialogOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ProgressDialog.InfoTitle):
                    InfoTitleLabel.Text = Dialog.InfoTitle;
                    break;
                case nameof(ProgressDialog.Message):
                    MessageLabel.Text = Dialog.Message;
                    break;
                case nameof(ProgressDialog.Hints):
                    if (DeviceInfo.Platform != DevicePlatform.UWP)
                    {
                        CreateMobileHintLayout();
                    }
                    else
                    {
                        CreateUwpHintLayout();
                    }
                    break;
                case nameof(ProgressDialog.SummaryAction):
                    // Any SummaryAction change shows the button, including a change to null.
                    // Clicking then does nothing, because the call is null-conditional.
                    _flashSummaryButton.IsVisible = true;
                    break;
            }
        }

        internal override View Handle()
        {
            SetRootGridProperties();
            SetAnimationContainer(MilenexConstants.SuccessAnimation);
            SetMessageStackLayout();
            SetFlashSummaryButtonProperties();
            return RootGrid;
        }

        private void SetFlashSummaryButtonProperties()
        {
            _flashSummaryButton.Text = Dialog.Config.FlashSummaryButtonText;
            // End keeps the button at the bottom of row 1, below the message stack that shares the
            // row.
            _flashSummaryButton.VerticalOptions = LayoutOptions.End;
            _flashSummaryButton.ImageSource = new FontImageSource()
            {
                Glyph = "\uF2FD",
                FontFamily = MilenexFonts.IconFont,
                Color = MilenexConstants.MilenexMainColor
            };
            _flashSummaryButton.IsVisible = false;
            _flashSummaryButton.Clicked += FlashSummaryButtonOnClicked;

            // Bottom margins differ by platform: iOS 30, Android 50 and UWP 40. UWP also fixes the
            // width at 250 and centers the button.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                _flashSummaryButton.Margin = new Thickness(30, 0, 30, 30);
            }

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                _flashSummaryButton.Margin = new Thickness(10, 0, 10, 50);
            }

            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                _flashSummaryButton.Margin = new Thickness(0, 0, 0, 40);
                _flashSummaryButton.WidthRequest = 250;
                _flashSummaryButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
            }

            Grid.SetRow(_flashSummaryButton, 1);
            RootGrid.Children.Add(_flashSummaryButton);
        }

        private void FlashSummaryButtonOnClicked(object sender, EventArgs e)
        {
            // SummaryAction is read at click time, so the click runs the latest action assigned.
            Dialog.SummaryAction?.Invoke();
        }
    }
}
