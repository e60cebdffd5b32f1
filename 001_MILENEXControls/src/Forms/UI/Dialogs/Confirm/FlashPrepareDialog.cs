/*
 * Public entry point for the checklist dialog. ShowDialogAsync fills in a config and builds the
 * dialog, whose constructor builds its content at once, then returns the boolean the builder sets
 * when a button is pressed. If showing fails, it returns false without waiting.
 */
#region

using System.Collections.Generic;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using Xamarin.Essentials;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    public sealed class FlashPrepareDialog : MilenexDialog, IAwaitableResultDialog<bool>, IDialogConfig<FlashPrepareDialogConfig>
    {
        public FlashPrepareDialog(FlashPrepareDialogConfig config)
        {
            Config = config;
            CloseWhenBackgroundIsClicked = false;
            Content = new FlashPrepareDialogBuilder(this).Build();
        }

        public FlashPrepareDialogConfig Config { get; }
        public TaskCompletionSource<bool> TaskCompletionSource { get; set; }

        public static async Task<bool> ShowDialogAsync(string title, string confirmButtonText, string declineButtonText, IList<FlashPrepareDialogItem> items, FlashPrepareDialogConfig config = null)
        {
            // A config passed by the caller is changed in place: the button texts, title and items
            // are overwritten by the arguments.
            if (config == null) config = new FlashPrepareDialogConfig();
            if (config.ConfirmButtonConfig == null) config.ConfirmButtonConfig = new DialogButtonConfig();
            config.ConfirmButtonConfig.Text = confirmButtonText;
            if (config.DeclineButtonConfig == null) config.DeclineButtonConfig = new DialogButtonConfig();
            config.DeclineButtonConfig.Text = declineButtonText;
            config.Title = title;
            config.Items = items;
            // TaskCompletionSource is assigned after the constructor has built the content; the
            // builder reads it only on button clicks, so it is in place by then.
            var prepareDialog = new FlashPrepareDialog(config) { TaskCompletionSource = new TaskCompletionSource<bool>() };
            if (!await prepareDialog.ShowAsync()) return false;
            return await prepareDialog.TaskCompletionSource.Task;
        }
    }
}
