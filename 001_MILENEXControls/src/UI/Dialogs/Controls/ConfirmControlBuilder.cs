/*
 * Builds a one- or two-button confirm bar for MilenexProgressConfirmControl and turns a button
 * click into the bool result of an awaitable ShowAsync. ShowAsync makes a fresh
 * TaskCompletionSource, shows the owner, labels the buttons and awaits. A click goes through
 * Close, which hides the owner, completes the task with true for the positive button or false for
 * the negative one, and asks the owner to raise Closed. Build must run before ShowAsync, because
 * ShowAsync works on RootGrid.
 */
using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    internal sealed class ConfirmControlBuilder : ControlBuilder
    {
        private readonly MilenexProgressConfirmControl _milenexProgressConfirmControl;

        /// <summary>
        /// Replaced on each ShowAsync call, and Close completes whichever source is current.
        /// </summary>
        private TaskCompletionSource<bool> _resultTaskCompletionSource;

        private readonly Button _positiveButton = new Button
        {
            BackgroundColor = Color.White,
            BorderColor = Color.LightGray,
            BorderWidth = 0.5,
            CornerRadius = 0,
            FontSize = 20,
            TextColor = MilenexColors.MilenexMainColor,
            FontFamily = MilenexFonts.BoldFont, FontAttributes = FontAttributes.Bold
        };

        private readonly Button _negativeButton = new Button
        {
            BackgroundColor = Color.White,
            BorderColor = Color.LightGray,
            TextColor = Color.FromHex("#989898"),
            BorderWidth = 0.5,
            CornerRadius = 0,
            FontSize = 20,
            FontFamily = MilenexFonts.BoldFont, FontAttributes = FontAttributes.Bold
        };

        public ConfirmControlBuilder(MilenexProgressConfirmControl milenexProgressConfirmControl)
        {
            _milenexProgressConfirmControl = milenexProgressConfirmControl;
        }

        internal override View Build()
        {
            // The owner stays hidden until ShowAsync makes it visible.
            _milenexProgressConfirmControl.IsVisible = false;

            RootGrid = new Grid { ColumnSpacing = 0 };
            RootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            RootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            Grid.SetColumn(_positiveButton, 0);
            Grid.SetColumn(_negativeButton, 1);

            RootGrid.Children.Add(_positiveButton);
            RootGrid.Children.Add(_negativeButton);

            return RootGrid;
        }

        public async Task<bool> ShowAsync(string positiveButton, string negativeButton = null)
        {
            _resultTaskCompletionSource = new TaskCompletionSource<bool>();
            _milenexProgressConfirmControl.IsVisible = true;
            // positiveButton must not be null, because ToUpper would throw on it.
            _positiveButton.Text = positiveButton.ToUpper();
            // Removing the handler before adding it keeps repeated ShowAsync calls from stacking
            // handlers, so one click calls Close once.
            _positiveButton.Clicked -= PositiveButtonOnClicked;
            _positiveButton.Clicked += PositiveButtonOnClicked;

            if (!string.IsNullOrEmpty(negativeButton))
            {
                // One child means an earlier call without a negative label stripped the grid down
                // to the positive button, so the negative button is put back in column 1.
                if (RootGrid.Children.Count == 1)
                {
                    Grid.SetColumn(_negativeButton, 1);
                    RootGrid.Children.Add(_negativeButton);
                }
                
                _negativeButton.Text = negativeButton.ToUpper();
                _negativeButton.Clicked -= NegativeButtonOnClicked;
                _negativeButton.Clicked += NegativeButtonOnClicked;
            }
            else
            {
                // With no negative label the grid keeps only the positive button, and with no
                // column definitions that button spans the full width.
                RootGrid.ColumnDefinitions.Clear();
                RootGrid.Children.Clear();
                RootGrid.Children.Add(_positiveButton);
            }

            return await _resultTaskCompletionSource.Task;
        }

        private async void NegativeButtonOnClicked(object sender, EventArgs e)
        {
            Close(false);
        }

        private void PositiveButtonOnClicked(object sender, EventArgs e)
        {
            Close(true);
        }

        private void Close(bool result)
        {
            _milenexProgressConfirmControl.IsVisible = false;
            // TrySetResult keeps a second click, after the task has completed, from throwing.
            _resultTaskCompletionSource.TrySetResult(result);
            _milenexProgressConfirmControl.Close();
        }
    }
}
