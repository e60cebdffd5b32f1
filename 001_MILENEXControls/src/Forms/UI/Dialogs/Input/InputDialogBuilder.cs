/*
 * Builds a text-input dialog and returns the entered string through the dialog's
 * TaskCompletionSource. The constructor hooks the dialog's lifecycle events, display-change events
 * and, optionally, background clicks. Build adds the title, optional description, entry, separator
 * and buttons, plus key handling on UWP, and the Disappearing handler detaches all of these. Every
 * way out goes through CloseAsync: confirm, Return in the entry, or Enter on confirm return the
 * typed text, while decline, Escape and a background click return an empty string.
 */
#region

using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Input
{
    internal sealed class InputDialogBuilder : DialogBuilder
    {
        private readonly StackLayout _dialogControlStackLayout = new StackLayout { Orientation = StackOrientation.Vertical };
        private readonly Entry _entry = new Entry();
        private readonly Thickness _portraitMargin = new Thickness(200.0, 50.0, 200.0, 200.0);
        private readonly MilenexInputDialog _milenexInputDialog;

        public InputDialogBuilder(MilenexInputDialog milenexInputDialog)
        {
            _milenexInputDialog = milenexInputDialog;
            // The dialog's background-click behavior follows the config, and the click handler is
            // attached only when that option is enabled.
            _milenexInputDialog.CloseWhenBackgroundIsClicked = _milenexInputDialog.Config.CloseWhenBackgroundIsClicked;
            _milenexInputDialog.Appearing += MilenexInputDialogOnAppearing;
            _milenexInputDialog.Disappearing += MilenexInputDialogOnDisappearing;
            // Skipped when the platform is Unknown; otherwise display changes such as rotation
            // recompute the container margin while the dialog is open.
            if (DeviceInfo.Platform != DevicePlatform.Unknown) DeviceDisplay.MainDisplayInfoChanged += DeviceDisplayOnMainDisplayInfoChanged;
            if (_milenexInputDialog.CloseWhenBackgroundIsClicked) _milenexInputDialog.BackgroundClicked += MilenexInputDialogOnBackgroundClicked;
        }

        private void MilenexInputDialogOnAppearing(object sender, EventArgs e)
        {
            // Focuses the entry when the dialog appears, so typing can start without a tap.
            _entry.Focus();
        }

        private void DeviceDisplayOnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            SetContainerMargin();
        }

        private void MilenexInputDialogOnDisappearing(object sender, EventArgs e)
        {
            // Detaching here keeps the static display and key events from holding this builder
            // and dialog alive after close.
            _milenexInputDialog.Appearing -= MilenexInputDialogOnAppearing;
            _milenexInputDialog.Disappearing -= MilenexInputDialogOnDisappearing;
            // Checked against the config flag, the same value the constructor copied onto the
            // dialog before attaching the handler.
            if (_milenexInputDialog.Config.CloseWhenBackgroundIsClicked) _milenexInputDialog.BackgroundClicked -= MilenexInputDialogOnBackgroundClicked;
            _entry.Completed -= EntryOnCompleted;
            DeviceDisplay.MainDisplayInfoChanged -= DeviceDisplayOnMainDisplayInfoChanged;
            MilenexUiHelpers.KeyPressed -= MilenexUiHelpersOnKeyPressed;
        }

        internal override View Build()
        {
            SetContainer(_milenexInputDialog.DialogBackgroundColor);
            SetDialogContainerProperties(_milenexInputDialog.Config);
            SetTitleLabelProperties(_milenexInputDialog.Config);
            SetConfirmButtonProperties(_milenexInputDialog.Config);
            SetDeclineButtonProperties(_milenexInputDialog.Config);
            SetSeperatorProperties();
            SetEntryProperties();
            SetActionGridProperties();
            ConfirmButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            ConfirmButton.Clicked += ConfirmButtonOnClicked;
            DeclineButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            DeclineButton.Clicked += DeclineButtonOnClicked;
            _dialogControlStackLayout.Children.Add(TitleLabel);
            if (!string.IsNullOrEmpty(_milenexInputDialog.Config.Description))
            {
                SetDescriptionLabelProperties(_milenexInputDialog.Config);
                _dialogControlStackLayout.Children.Add(DescriptionLabel);
            }

            // Return in the entry submits its text just like the confirm button.
            _entry.Completed += EntryOnCompleted;
            _dialogControlStackLayout.Children.Add(_entry);
            _dialogControlStackLayout.Children.Add(SeperatorBoxView);
            _dialogControlStackLayout.Children.Add(ActionButtonGrid);
            // The margin is set once here and again on every display change.
            SetContainerMargin();
            DialogFrameContainer.Content = _dialogControlStackLayout;
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                MilenexUiHelpers.KeyPressed += MilenexUiHelpersOnKeyPressed;
                FocusButton(ConfirmButton);
            }

            Container.Children.Add(DialogFrameContainer);
            return Container;
        }

        private async void EntryOnCompleted(object sender, EventArgs e)
        {
            // Null text becomes an empty string: e.g. null yields "" and "abc" yields "abc".
            await CloseAsync(!string.IsNullOrEmpty(_entry.Text) ? _entry.Text : string.Empty);
        }

        private void SetEntryProperties()
        {
            _entry.Placeholder = _milenexInputDialog.Config.Placeholder;
            _entry.MaxLength = _milenexInputDialog.Config.MaxLength;
            _entry.Margin = new Thickness(0, 10, 0, 10);
            _entry.BackgroundColor = Color.White;
            _entry.FontFamily = _milenexInputDialog.Config.FontFamily;
            _entry.HeightRequest = 45;
            _entry.Text = _milenexInputDialog.Config.Text;
            _entry.TextColor = Color.Black;
            _entry.PlaceholderColor = Color.Gray;
            // The placeholder color stays gray unless a placeholder text is configured, in which
            // case the config's placeholder color is used.
            if (!string.IsNullOrEmpty(_milenexInputDialog.Config.Placeholder)) _entry.PlaceholderColor = _milenexInputDialog.Config.PlaceholderTextColor;
            _entry.WidthRequest = 200.0;
            _entry.VerticalOptions = LayoutOptions.Center;
            _entry.HorizontalTextAlignment = TextAlignment.Center;
            _entry.FontSize = 21;
        }

        private async void DeclineButtonOnClicked(object sender, EventArgs e)
        {
            if (DeviceInfo.Platform == DevicePlatform.UWP) FocusButton(DeclineButton);
            // Decline uses the default empty result, the same value an empty confirm gives, so
            // callers see "" in both cases.
            await CloseAsync();
        }

        private async void ConfirmButtonOnClicked(object sender, EventArgs e)
        {
            if (DeviceInfo.Platform == DevicePlatform.UWP) FocusButton(ConfirmButton);
            await CloseAsync(!string.IsNullOrEmpty(_entry.Text) ? _entry.Text : string.Empty);
        }

        private async Task CloseAsync(string result = "")
        {
            // Unlike the confirm builders, the result is set before the close is awaited;
            // TrySetResult ignores later calls, so after e.g. Enter then Escape the typed text
            // stays the result.
            _milenexInputDialog.TaskCompletionSource.TrySetResult(result);
            await _milenexInputDialog.CloseAsync();
        }

        private async void MilenexInputDialogOnBackgroundClicked(object sender, EventArgs e)
        {
            // A background click cancels with an empty string.
            await CloseAsync();
        }

        private async void MilenexUiHelpersOnKeyPressed(object sender, KeyboardKey key)
        {
            // The catch swallows any failure so that an exception cannot escape this async void
            // handler.
            try
            {
                switch (key)
                {
                    case KeyboardKey.Escape:
                        await CloseAsync(string.Empty);
                        break;
                    case KeyboardKey.Left:
                    case KeyboardKey.Right:
                        Move(key);
                        break;
                    case KeyboardKey.Enter:
                        // Enter at index 0 submits the typed text; at index 1 it cancels with an
                        // empty string.
                        if (ActiveButtonIndex == 0) await CloseAsync(!string.IsNullOrEmpty(_entry.Text) ? _entry.Text : string.Empty);
                        if (ActiveButtonIndex == 1) await CloseAsync(string.Empty);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
