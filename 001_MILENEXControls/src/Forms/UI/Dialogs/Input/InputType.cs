/*
 * Names the input kinds an input dialog can use, from plain text through passwords to Choice.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Input
{
    public enum InputType
    {
        Default,
        Plain,
        Chat,
        Email,
        Numeric,
        Telephone,
        Text,
        Url,
        Password,
        NumericPassword,
        Choice
    }
}
