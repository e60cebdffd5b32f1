/*
 * Empty base for state dialog configs, kept separate from DialogConfig.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public abstract class StateDialogConfig
    {
    }
}
