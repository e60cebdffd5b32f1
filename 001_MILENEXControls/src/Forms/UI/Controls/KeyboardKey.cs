/*
 * Names single keys and Ctrl key combinations together as one set of values.
 */
namespace MILENEX.Controls.Forms.UI.Controls
{
    public enum KeyboardKey
    {
        F1,
        F5, 
        CtrlS, 
        CtrlN,
        CtrlI,
        CtrlH,
        Back,
        Enter,
        Up,
        Down,
        Left,
        Right,
        Escape,
    }
}
