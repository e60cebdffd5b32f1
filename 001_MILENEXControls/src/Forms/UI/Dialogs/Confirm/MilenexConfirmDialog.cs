/*
 * Yes-or-no dialog that resolves to true or false. ShowDialogAsync writes the title, message and
 * both button texts into a config, builds the dialog with a fresh TaskCompletionSource and waits
 * for the answer.
 */
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    public sealed class MilenexConfirmDialog : MilenexDialog, IAwaitableResultDialog<bool>, IDialogConfig<ConfirmDialogConfig>
    {
        public MilenexConfirmDialog(ConfirmDialogConfig config)
        {
            // Config is assigned before the builder receives this dialog, so it is already set
            // while Build runs.
            Config = config;
            
            Content = new ConfirmDialogBuilder(this)
                .Build();
        }

        public TaskCompletionSource<bool> TaskCompletionSource { get; set; }

        public ConfirmDialogConfig Config { get; }

        public static async Task<bool> ShowDialogAsync(string title, string message, string confirmButtonText,
            string declineButtonText, ConfirmDialogConfig config = null)
        {
            config ??= new ConfirmDialogConfig();
            
            // ??= replaces a button config the caller set to null, but the new config lacks
            // DialogConfig's default colours and font. The config passed in is changed in place.
            config.ConfirmButtonConfig ??= new DialogButtonConfig();
            config.ConfirmButtonConfig.Text = confirmButtonText;

            config.DeclineButtonConfig ??= new DialogButtonConfig();
            config.DeclineButtonConfig.Text = declineButtonText;

            config.Title = title;
            config.Description = message;

            var confirmDialog = new MilenexConfirmDialog(config)
            {
                TaskCompletionSource = new TaskCompletionSource<bool>()
            };
            // Showing and answering are awaited separately; the result comes when something
            // completes TaskCompletionSource, or at once as false when the dialog is not shown.
            if (!await confirmDialog.ShowAsync()) return false;

            return await confirmDialog.TaskCompletionSource.Task;
        }
    }
}
