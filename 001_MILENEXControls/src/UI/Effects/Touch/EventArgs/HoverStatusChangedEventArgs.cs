/*
 * Carries the HoverStatus of a hover change. Only code in this assembly can create it, and Status
 * cannot change afterward.
 */
using System;
using MILENEX.Controls.UI.Effects.Touch.Enums;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class HoverStatusChangedEventArgs : System.EventArgs
    {
        internal HoverStatusChangedEventArgs (HoverStatus status)
        {
            Status = status;
        }
        public HoverStatus Status { get; private set; }
    }
}
