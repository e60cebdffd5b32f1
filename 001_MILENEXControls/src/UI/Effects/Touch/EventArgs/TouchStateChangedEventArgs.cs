/*
 * Carries the TouchState of a touch state change. It is built only inside this assembly and stays
 * fixed after construction.
 */
using System;
using MILENEX.Controls.UI.Effects.Touch.Enums;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class TouchStateChangedEventArgs : System.EventArgs
    {
        internal TouchStateChangedEventArgs (TouchState state)
        {
            State = state;
        }
        public TouchState State { get; private set; }
    }
}
