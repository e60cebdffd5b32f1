/*
 * Alert dialog settings that add an optional don't-show-again choice, off by default.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class AlertDialogConfig : DialogConfig
    {
        public string DontShowAgainText { get; set; }

        public bool ShowDontShowAgain { get; set; }
    }
}
