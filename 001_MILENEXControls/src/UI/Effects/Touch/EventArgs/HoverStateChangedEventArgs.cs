/*
 * Carries the HoverState of a hover change. The internal constructor leaves creation to this
 * assembly, and State is fixed once it is set.
 */
using System;
using MILENEX.Controls.UI.Effects.Touch.Enums;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class HoverStateChangedEventArgs : System.EventArgs
    {
        internal HoverStateChangedEventArgs (HoverState state)
        {
            State = state;
        }
        public HoverState State { get; private set; }
    }
}
