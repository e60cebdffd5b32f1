/*
 * Carries the TouchStatus of a touch status change. Creation is limited to this assembly, and
 * Status is set once, in the constructor.
 */
using System;
using MILENEX.Controls.UI.Effects.Touch.Enums;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class TouchStatusChangedEventArgs : System.EventArgs
    {
        internal TouchStatusChangedEventArgs (TouchStatus status)
        {
            Status = status;
        }
        public TouchStatus Status { get; private set; }
    }
}
