/*
 * Shows a modal alert with a title, a message, an optional "don't show again" checkbox and one
 * confirm button, and reports a bool result. ShowDialogAsync fills an AlertDialogConfig and
 * creates MilenexAlertDialog, whose constructor runs AlertDialogBuilder.Build to produce the
 * content. It then shows the dialog and awaits TaskCompletionSource. The builder can close the
 * dialog from the confirm button, from a background tap when configured, or from Enter and Escape
 * on UWP. Every path goes through CloseAsync, which removes the key handler, closes the dialog and
 * then completes the task.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls;
using MILENEX.Controls.Forms.UI.Controls.Labels;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Alert
{
    /// <summary>
    /// Assembles the alert layout from the base DialogBuilder parts and owns every close path of
    /// one MilenexAlertDialog.
    /// </summary>
    internal sealed class AlertDialogBuilder : DialogBuilder
    {
        private readonly MilenexAlertDialog _milenexAlertDialog;
        private readonly StackLayout _dialogControlStackLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical
        };

        private readonly ScrollView _messageScrollView = new ScrollView();

        //Optional fields
        private CheckBox _dontShowAgainCheckBox;
        private StackLayout _dontShowAgainStackLayout;
        private Label _dontShowAgainLabel;

        public AlertDialogBuilder(MilenexAlertDialog milenexAlertDialog)
        {
            _milenexAlertDialog = milenexAlertDialog;
            // The dialog's flag is copied from the config here. The background handler is attached
            // only when it is true, so with false a background tap does not close the dialog.
            _milenexAlertDialog.CloseWhenBackgroundIsClicked = milenexAlertDialog.Config.CloseWhenBackgroundIsClicked;

            if (_milenexAlertDialog.CloseWhenBackgroundIsClicked)
            {
                _milenexAlertDialog.BackgroundClicked += MilenexAlertDialogOnBackgroundClicked;
            }
        }

        /// <summary>
        /// The container and shared title, button and separator parts are configured from the
        /// config before assembly. The stack then runs title, message, optional checkbox row,
        /// separator, confirm button.
        /// </summary>
        internal override View Build()
        {
            SetContainer(_milenexAlertDialog.DialogBackgroundColor);

            SetDialogContainerProperties(_milenexAlertDialog.Config);
            SetTitleLabelProperties(_milenexAlertDialog.Config);
            SetConfirmButtonProperties(_milenexAlertDialog.Config);
            ConstructMessageLabel();
            SetSeperatorProperties();

            ConfirmButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            ConfirmButton.Clicked += ConfirmButtonOnClicked;

            _dialogControlStackLayout.Children.Add(TitleLabel);
            _dialogControlStackLayout.Children.Add(_messageScrollView);

            if (_milenexAlertDialog.Config.ShowDontShowAgain)
            {
                _dontShowAgainStackLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Orientation = StackOrientation.Horizontal
                };
                _dontShowAgainCheckBox = new CheckBox();
                _dontShowAgainLabel = new Label
                {
                    Text = _milenexAlertDialog.Config.DontShowAgainText,
                    VerticalTextAlignment = TextAlignment.Center
                };
                _dontShowAgainStackLayout.Children.Add(_dontShowAgainCheckBox);
                _dontShowAgainStackLayout.Children.Add(_dontShowAgainLabel);

                _dialogControlStackLayout.Children.Add(_dontShowAgainStackLayout);
            }

            _dialogControlStackLayout.Children.Add(SeperatorBoxView);
            _dialogControlStackLayout.Children.Add(ConfirmButton);

            DialogFrameContainer.Content = _dialogControlStackLayout;

            // On UWP the builder listens to MilenexUiHelpers.KeyPressed and gives the confirm
            // button the main colour. CloseAsync removes that subscription.
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                MilenexUiHelpers.KeyPressed += MilenexUiHelpersOnKeyPressed;
                ConfirmButton.BackgroundColor = MilenexConstants.MilenexMainColor;
                ConfirmButton.TextColor = Color.White;
            }

            Container.Children.Add(DialogFrameContainer);

            return Container;
        }

        private async void ConfirmButtonOnClicked(object sender, EventArgs e)
        {
            // When the checkbox row exists, confirming reports its checked state, so confirming
            // without ticking it yields false. Without the row, confirming yields true.
            if (_dontShowAgainCheckBox != null)
            {
                await CloseAsync(_dontShowAgainCheckBox.IsChecked);
            }
            else
            {
                await CloseAsync(true);
            }
        }

        private async void MilenexAlertDialogOnBackgroundClicked(object sender, EventArgs e)
        {
            // A background tap always reports false.
            await CloseAsync(false);
        }

        private void ConstructMessageLabel()
        {
            try
            {
                // Finds markdown-style links: bracketed text followed by a parenthesised target
                // ending at whitespace or a closing parenthesis. For example, "[site](page)"
                // matches, while "see (page)" does not. Any match renders the whole description
                // through MilenexMarkdownLabel instead of the plain description label.
                var markDownLinks = new Regex(@"\[([^]]*)\]\(([^\s^\)]*)[\s\)]").Matches(_milenexAlertDialog.Config.Description).Cast<Match>().Select(m => m.Value)
                    .ToList();

                if (markDownLinks.Count > 0)
                {
                    var messageMarkDownLabel = new MilenexMarkdownLabel(_milenexAlertDialog.Config.Description);
                    _messageScrollView.Content = messageMarkDownLabel;
                }
                else
                {
                    SetDescriptionLabelProperties(_milenexAlertDialog.Config);
                    _messageScrollView.Content = DescriptionLabel;
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// The dialog is closed before the task is completed, so a caller awaiting ShowDialogAsync
        /// resumes only after the close. TrySetResult leaves an already completed task unchanged
        /// instead of throwing if a second close path runs.
        /// </summary>
        private async Task CloseAsync(bool result)
        {
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                MilenexUiHelpers.KeyPressed -= MilenexUiHelpersOnKeyPressed;
            }

            await _milenexAlertDialog.CloseAsync();
            _milenexAlertDialog.TaskCompletionSource.TrySetResult(result);
        }

        /// <summary>
        /// Enter acts like confirm, reporting the checkbox when it is shown, and Escape like a
        /// background tap.
        /// </summary>
        private async void MilenexUiHelpersOnKeyPressed(object sender, KeyboardKey key)
        {
            switch (key)
            {
                case KeyboardKey.Enter:
                    await CloseAsync(_dontShowAgainCheckBox?.IsChecked ?? true);
                    break;
                case KeyboardKey.Escape:
                    await CloseAsync(false);
                    break;
            }
        }
    }

    public class MilenexAlertDialog : MilenexDialog, IAwaitableResultDialog<bool>, IDialogConfig<AlertDialogConfig>
    {
        public MilenexAlertDialog(AlertDialogConfig config)
        {
            Config = config;
            // Config is assigned first because the builder reads it both in its constructor and in
            // Build.
            Content = new AlertDialogBuilder(this).Build();
        }

        /// <summary>
        /// ShowDialogAsync sets this before showing, and CloseAsync completes it.
        /// </summary>
        public TaskCompletionSource<bool> TaskCompletionSource { get; set; }

        public AlertDialogConfig Config { get; }

        public static async Task<bool> ShowDialogAsync(string title, string message, string buttonText = "Ok", AlertDialogConfig config = null)
        {
            if (config == null)
            {
                config = new AlertDialogConfig();
            }
            // A missing button config is created so its text can be set. A caller-supplied config
            // is changed in place with the title, message and button text.
            config.ConfirmButtonConfig ??= new DialogButtonConfig();

            config.ConfirmButtonConfig.Text = buttonText; 
            config.Title = title;
            config.Description = message;

            var alertDialog = new MilenexAlertDialog(config)
            {
                TaskCompletionSource = new TaskCompletionSource<bool>()
            };

            // If ShowAsync reports false, false is returned without waiting for the result task.
            if (!await alertDialog.ShowAsync()) return false;
            return await alertDialog.TaskCompletionSource.Task;
        }
    }
}
