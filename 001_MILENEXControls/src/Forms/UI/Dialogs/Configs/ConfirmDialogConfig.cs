/*
 * Confirm dialog settings; they add nothing to the shared DialogConfig defaults.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class ConfirmDialogConfig : DialogConfig
    {
    }
}
