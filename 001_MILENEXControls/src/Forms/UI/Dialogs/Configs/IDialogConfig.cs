/*
 * Exposes a read-only, covariant DialogConfig, so dialogs with derived config types share one
 * contract.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    internal interface IDialogConfig<out T>
         where T : DialogConfig
    {
        T Config { get; }
    }
}
