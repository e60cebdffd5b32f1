/*
 * Warning popup that completes only through its confirm button. ShowDialogAsync creates a config
 * if none is given, writes the title, message and button text into it and builds the page, whose
 * content comes from WarningDialogBuilder. It then shows the page and awaits the completion
 * source, which the builder completes with true when the user confirms.
 */
using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;

namespace MILENEX.Controls.Forms.UI.Dialogs.Warning
{
    public class MilenexWarningDialog : MilenexDialog, IAwaitableResultDialog<bool>, IDialogConfig<WarningDialogConfig>
    {
        public WarningDialogConfig Config { get; }
        public TaskCompletionSource<bool> TaskCompletionSource { get; set; }

        private MilenexWarningDialog(WarningDialogConfig config)
        {
            Config = config;

            // Config is assigned first because the builder's constructor already reads
            // Config.DelayInSeconds.
            Content = new WarningDialogBuilder(this).Build();
        }
        public static async Task<bool> ShowDialogAsync(
            string title,
            string message,
            string confirmButtonText,
            WarningDialogConfig config = null)
        {
            if (config == null)
                config = new WarningDialogConfig();

            if (config.ConfirmButtonConfig == null)
                config.ConfirmButtonConfig = new DialogButtonConfig();

            // These assignments change the caller's config object, overwriting any Title,
            // Description or button text already set in it.
            config.ConfirmButtonConfig.Text = confirmButtonText;
            config.Title = title;
            config.Description = message;

            var warningDialog = new MilenexWarningDialog(config)
            {
                TaskCompletionSource = new TaskCompletionSource<bool>()
            };

            // The result task is only completed by the confirm button, so this await lasts until
            // the user confirms; a dialog that is not shown gives false.
            if (!await warningDialog.ShowAsync()) return false;

            return await warningDialog.TaskCompletionSource.Task;
        }
    }
}
