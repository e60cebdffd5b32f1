/*
 * Single-choice dialog whose result is the zero-based index of the picked item, or -1 when it is
 * dismissed or not shown. ShowDialogAsync fills a config, creates the dialog with a fresh
 * TaskCompletionSource and waits for ChoiceDialogBuilder to complete it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;

namespace MILENEX.Controls.Forms.UI.Dialogs.Choice
{
    public class MilenexChoiceDialog : MilenexDialog, IAwaitableResultDialog<int>, IDialogConfig<ChoiceDialogConfig>
    {
        public MilenexChoiceDialog(ChoiceDialogConfig config)
        {
            // Config is set before building because the builder reads it in its constructor and in
            // Build.
            Config = config;
            
            Content = new ChoiceDialogBuilder(this).Build();
        }

        public TaskCompletionSource<int> TaskCompletionSource { get; set; }
        
        public ChoiceDialogConfig Config { get; }

        public static async Task<int> ShowDialogAsync(string title, IList<string> items, string description = "", ChoiceDialogConfig config = null)
        {
            // A config passed in is modified in place: its Title, Description and Items are
            // overwritten.
            config ??= new ChoiceDialogConfig();
            config.Title = title;
            config.Description = description;
            config.Items = items;
            
            if (config.Items == null || config.Items.Count == 0)
            {
                throw new ArgumentNullException($"{nameof(config.Items)} cannot be null or empty");
            }
            
            var dialog = new MilenexChoiceDialog(config)
            {
                TaskCompletionSource = new TaskCompletionSource<int>()
            };
            if (!await dialog.ShowAsync()) return -1;

            return await dialog.TaskCompletionSource.Task;
        }
    }
}
