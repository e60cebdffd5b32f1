/*
 * Public entry point for the text-input dialog. ShowDialogAsync copies its arguments into a config
 * and builds the dialog, whose constructor builds the content, then awaits the string the builder
 * sets. The message argument becomes the config's Description, and a config passed by the caller
 * is overwritten in place.
 */
#region

using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using Xamarin.Essentials;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Input
{
    public sealed class MilenexInputDialog : MilenexDialog, IAwaitableResultDialog<string>, IDialogConfig<InputDialogConfig>
    {
        public MilenexInputDialog(InputDialogConfig config)
        {
            Config = config;
            Content = new InputDialogBuilder(this).Build();
        }

        public TaskCompletionSource<string> TaskCompletionSource { get; set; }
        public InputDialogConfig Config { get; }

        /// <summary>
        /// Defaults are "Ok" and "Cancel" buttons, at most 10 characters, an empty placeholder and
        /// no initial text.
        /// </summary>
        public static async Task<string> ShowDialogAsync(string title, string message, string confirmButtonText = "Ok", string declineButtonText = "Cancel", int maxLength = 10, string placeholder = "", string value = "",
            InputDialogConfig config = null)
        {
            if (config == null) config = new InputDialogConfig();
            if (config.ConfirmButtonConfig == null) config.ConfirmButtonConfig = new DialogButtonConfig();
            config.ConfirmButtonConfig.Text = confirmButtonText;
            if (config.DeclineButtonConfig == null) config.DeclineButtonConfig = new DialogButtonConfig();
            config.DeclineButtonConfig.Text = declineButtonText;
            config.MaxLength = maxLength;
            config.Placeholder = placeholder;
            config.Title = title;
            config.Text = value;
            config.Description = message;
            var inputDialog = new MilenexInputDialog(config) { TaskCompletionSource = new TaskCompletionSource<string>() };
            // A failed show returns an empty string at once, the same value a cancel gives.
            if (!await inputDialog.ShowAsync()) return string.Empty;
            return await inputDialog.TaskCompletionSource.Task;
        }
    }
}
