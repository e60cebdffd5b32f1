/*
 * Builds the UI of a yes/no confirmation dialog and turns a button press, or on UWP a key press,
 * into the boolean result of the dialog's TaskCompletionSource. The constructor wires up keyboard
 * handling, and Build puts the title, optional description, separator and button row into the
 * dialog frame. Every exit path goes through CloseAsync, which detaches the key handler, closes
 * the dialog and then completes the task: true for confirm, false for decline or Escape. The
 * button handlers are attached in Build, so Build must run before any click can complete the
 * result.
 */
#region

using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    internal sealed class ConfirmDialogBuilder : DialogBuilder
    {
        /// <summary>
        /// Dialog being built; it supplies the config and colors and owns the TaskCompletionSource
        /// that CloseAsync completes.
        /// </summary>
        private readonly MilenexConfirmDialog _milenexConfirmDialog;
        private readonly StackLayout _dialogControlStackLayout = new StackLayout { Orientation = StackOrientation.Vertical };

        public ConfirmDialogBuilder(MilenexConfirmDialog milenexConfirmDialog)
        {
            _milenexConfirmDialog = milenexConfirmDialog;
            // Background tapping is turned off for confirm dialogs whatever the config says, so
            // the result comes from the buttons and keys handled here.
            milenexConfirmDialog.CloseWhenBackgroundIsClicked = false;
            // Key handling is subscribed in the constructor and detached by CloseAsync.
            if (DeviceInfo.Platform == DevicePlatform.UWP) MilenexUiHelpers.KeyPressed += MilenexUiHelpersOnKeyPressed;
        }

        internal override View Build()
        {
            SetContainer(_milenexConfirmDialog.DialogBackgroundColor);
            SetDialogContainerProperties(_milenexConfirmDialog.Config);
            SetTitleLabelProperties(_milenexConfirmDialog.Config);
            SetConfirmButtonProperties(_milenexConfirmDialog.Config);
            SetDeclineButtonProperties(_milenexConfirmDialog.Config);
            SetSeperatorProperties();
            SetActionGridProperties();
            ConfirmButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            ConfirmButton.Clicked += ConfirmButtonOnClicked;
            DeclineButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            DeclineButton.Clicked += DeclineButtonOnClicked;
            _dialogControlStackLayout.Children.Add(TitleLabel);
            // A null or empty description skips the ScrollView, so the title sits directly above
            // the separator.
            if (!string.IsNullOrEmpty(_milenexConfirmDialog.Config.Description))
            {
                var descriptionScrollView = new ScrollView();
                SetDescriptionLabelProperties(_milenexConfirmDialog.Config);
                _dialogControlStackLayout.Children.Add(DescriptionLabel);
                descriptionScrollView.Content = DescriptionLabel;
                _dialogControlStackLayout.Children.Add(descriptionScrollView);
            }

            _dialogControlStackLayout.Children.Add(SeperatorBoxView);
            _dialogControlStackLayout.Children.Add(ActionButtonGrid);
            DialogFrameContainer.Content = _dialogControlStackLayout;
            // On UWP, where key presses drive the dialog, the initial keyboard focus goes to the
            // confirm button.
            if (DeviceInfo.Platform == DevicePlatform.UWP) FocusButton(ConfirmButton);
            Container.Children.Add(DialogFrameContainer);
            return Container;
        }

        private async void DeclineButtonOnClicked(object sender, EventArgs e)
        {
            if (DeviceInfo.Platform == DevicePlatform.UWP) FocusButton(DeclineButton);
            await CloseAsync(false);
        }

        private async void ConfirmButtonOnClicked(object sender, EventArgs e)
        {
            if (DeviceInfo.Platform == DevicePlatform.UWP) FocusButton(ConfirmButton);
            await CloseAsync();
        }

        private async Task CloseAsync(bool result = true)
        {
            // Detached first, so key presses that arrive while the close is being awaited no
            // longer reach this builder.
            if (DeviceInfo.Platform == DevicePlatform.UWP) MilenexUiHelpers.KeyPressed -= MilenexUiHelpersOnKeyPressed;
            await _milenexConfirmDialog.CloseAsync();
            // TrySetResult ignores every call after the first, so a double click, or a click plus
            // Enter, cannot throw; the first result wins, e.g. false from Escape.
            _milenexConfirmDialog.TaskCompletionSource.TrySetResult(result);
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
                        await CloseAsync(false);
                        break;
                    case KeyboardKey.Left:
                    case KeyboardKey.Right:
                        Move(key);
                        break;
                    case KeyboardKey.Enter:
                        // Enter acts on the highlighted button: index 0 confirms with true, index
                        // 1 declines with false, and any other index does nothing.
                        if (ActiveButtonIndex == 0) await CloseAsync();
                        if (ActiveButtonIndex == 1) await CloseAsync(false);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
