/*
 * Names an expander's two resting states and the two transitions leading into them.
 */
namespace MILENEX.Controls.Forms.UI.Controls.Expander
{
    public enum MilenexExpanderState
    {
        Expanding,
        Expanded,
        Collapsing,
        Collapsed
    }
}
