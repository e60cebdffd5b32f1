/*
 * Builds the warning dialog's view and runs its confirmation delay. A root grid holds three
 * auto-sized rows: a title with a warning image, the message, and a separator above the confirm
 * button. The button starts disabled. A one-second timer, started when the page appears, counts
 * down from DelayInSeconds, showing the remaining seconds in the button text, then restores the
 * text and enables the button. A click after the count reaches zero completes the dialog's result
 * with true and closes the popup. The timer stops when the page disappears.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using FFImageLoading.Forms;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace MILENEX.Controls.Forms.UI.Dialogs.Warning
{
    internal sealed class WarningDialogBuilder : DialogBuilder
    {
        private readonly MilenexWarningDialog _milenexWarningDialog;
        private readonly Grid _rootGrid = new Grid();
        /// <summary>
        /// Set from DelayInSeconds, decreased by one per tick and compared to 0 exactly;
        /// HasDelayElapsed also depends on it.
        /// </summary>
        private double _secondsRemaining;
        private readonly Timer _timer;

        public WarningDialogBuilder(MilenexWarningDialog milenexWarningDialog)
        {
            _milenexWarningDialog = milenexWarningDialog;
            // Tapping the background cannot close the dialog, so the confirm button is the only
            // path that sets the result.
            _milenexWarningDialog.CloseWhenBackgroundIsClicked = false;
            _milenexWarningDialog.Appearing += MilenexWarningDialogOnAppearing;
            _milenexWarningDialog.Disappearing += MilenexWarningDialogOnDisappearing;
            _secondsRemaining = _milenexWarningDialog.Config.DelayInSeconds;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why button
            // updates go through the main thread.
            _timer = new Timer(1000) {AutoReset = true};
            _timer.Elapsed += TimerOnElapsed;
        }

        private async Task SetResultAsync()
        {
            // Clicks are ignored until the countdown has reached zero.
            if (!HasDelayElapsed())
                return;

            try
            {
                ConfirmButton.IsEnabled = true;
                // TrySetResult does not throw if the result is already set, so a repeated click is
                // harmless.
                _milenexWarningDialog.TaskCompletionSource.TrySetResult(true);
                // CloseAsync pops the top popup rather than removing this dialog by reference.
                await _milenexWarningDialog.CloseAsync();
            }
            catch (Exception e)
            {
                //ignored
            }
        }

        /// <summary>
        /// Order matters: the container and dialog frame must exist before the root grid is placed
        /// in the frame and the rows are added.
        /// </summary>
        internal override View Build()
        {
            SetContainer(_milenexWarningDialog.DialogBackgroundColor);
            SetDialogContainerProperties(_milenexWarningDialog.Config);
            SetRootGridProperties();
            SetTitleProperties();
            SetMessageLabelProperties();
            SetConfirmProperties();

            Container.Children.Add(DialogFrameContainer);

            return Container;
        }

        private void SetRootGridProperties()
        {
            _rootGrid.RowSpacing = 10;
            _rootGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            _rootGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
            _rootGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});

            DialogFrameContainer.Content = _rootGrid;
        }

        private void SetTitleProperties()
        {
            var titleContainer = new Grid();
            titleContainer.ColumnDefinitions.Add(new ColumnDefinition{Width = GridLength.Auto});
            titleContainer.ColumnDefinitions.Add(new ColumnDefinition{Width = GridLength.Star});

            var warningImage = new CachedImage
            {
                HeightRequest = 35,
                WidthRequest = 35,
                Source = _milenexWarningDialog.Config.WarningImage
            };

            var title = new Label
            {
                FontFamily = MilenexFonts.BoldFont,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = _milenexWarningDialog.Config.Title
            };

            Grid.SetColumn(warningImage, 0);
            // The title starts in column 0 and spans both columns, so it is centered across the
            // full width and overlaps the image column.
            Grid.SetColumn(title, 0);
            Grid.SetColumnSpan(title, 2);

            titleContainer.Children.Add(warningImage);
            titleContainer.Children.Add(title);

            Grid.SetRow(titleContainer, 0);

            _rootGrid.Children.Add(titleContainer);
        }

        private void SetMessageLabelProperties()
        {
            var messageLabel = new Label
            {
                FontSize = 14,
                Margin = new Thickness(0,5,0,5),
                FontFamily = MilenexFonts.RegularFont,
                TextColor = Color.Black,
                Text = _milenexWarningDialog.Config.Description
            };

            Grid.SetRow(messageLabel, 1);

            _rootGrid.Children.Add(messageLabel);
        }


        private void SetConfirmProperties()
        {
            var confirmContainer = new Grid
            {
                RowSpacing = 10
            };
            confirmContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            confirmContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            SetSeperatorProperties();
            SetConfirmButtonProperties(_milenexWarningDialog.Config);

            ConfirmButton.HorizontalOptions = LayoutOptions.Center;
            ConfirmButton.VerticalOptions = LayoutOptions.Center;

            // The button stays disabled until the timer finishes the countdown.
            ConfirmButton.IsEnabled = false;
            ConfirmButton.Clicked += ConfirmButtonOnClicked;
            ConfirmButton.FontAttributes = FontAttributes.Bold;
            ConfirmButton.FontFamily = MilenexFonts.BoldFont;

            Grid.SetRow(SeperatorBoxView,0);
            Grid.SetRow(ConfirmButton,1);
            // The confirm area fills row 2 of the root grid, under the title (row 0) and message
            // (row 1).
            Grid.SetRow(confirmContainer, 2);
            
            confirmContainer.Children.Add(SeperatorBoxView);
            confirmContainer.Children.Add(ConfirmButton);

            _rootGrid.Children.Add(confirmContainer);
        }
        

        private async void ConfirmButtonOnClicked(object sender, EventArgs e)
        {
            await SetResultAsync();
        }

        private void MilenexWarningDialogOnDisappearing(object sender, EventArgs e)
        {
            try
            {
                _timer.Stop();
            }
            catch (Exception ex)
            {
                //ignored
            }
        }

        /// <summary>
        /// With DelayInSeconds 3 and text "OK", the ticks show "OK (2)", "OK (1)", "OK (0)", and
        /// the fourth tick restores "OK" and enables the button, about four seconds after the page
        /// appears. A click after the third tick is already accepted.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                _timer.Start();

                if (_secondsRemaining == 0)
                {
                    _timer.Stop();
                    // After the count ends the timer is stopped and disposed, so it cannot fire
                    // again.
                    _timer.Dispose();

                    // The UI update is queued on the main thread and not awaited, since the
                    // handler is synchronous.
                    Device.InvokeOnMainThreadAsync(() =>
                    {
                        ConfirmButton.Text = _milenexWarningDialog.Config.ConfirmButtonConfig.Text;
                        ConfirmButton.IsEnabled = true;
                    });
                }
                else
                {
                    _secondsRemaining--;
                    // The text is built here on the timer thread so the main-thread lambda only
                    // assigns it.
                    var buttonText = _milenexWarningDialog.Config.ConfirmButtonConfig.Text + $" ({_secondsRemaining})";

                    Device.InvokeOnMainThreadAsync(() => { ConfirmButton.Text = buttonText; });
                }
            }
            catch (Exception ex)
            {
                //ignored
            }
        }

        private void MilenexWarningDialogOnAppearing(object sender, EventArgs e)
        {
            try
            {
                _timer.Start();
            }
            catch (Exception ex)
            {
                //ignored
            }
        }

        /// <summary>
        /// Exact equality with 0 is reached because the value drops in whole steps from its
        /// starting delay.
        /// </summary>
        private bool HasDelayElapsed()
        {
            return _secondsRemaining == 0;
        }
    }
}
