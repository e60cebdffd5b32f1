/*
 * Names the states a state layout can show, including None and Custom.
 */
namespace MILENEX.Controls.Forms.UI.Controls.StateLayout
{
    public enum LayoutState
    {
        None,
        Loading,
        Saving,
        Success,
        Error,
        Empty,
        Custom,
        NotAuthenticated,
    }
}
