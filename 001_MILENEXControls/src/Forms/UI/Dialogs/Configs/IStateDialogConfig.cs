/*
 * Gives a dialog a settable StateDialogConfig; the settable Config keeps T invariant.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    internal interface IStateDialogConfig<T>
        where T : StateDialogConfig
    {
        T Config { get; set; }
    }
}
