/*
 * Carries the new TouchInteractionStatus of a touch interaction change. The constructor is
 * internal, so only this assembly creates it, and handlers cannot reset the value.
 */
using System;
using MILENEX.Controls.UI.Effects.Touch.Enums;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class TouchInteractionStatusChangedEventArgs : System.EventArgs
    {
        internal TouchInteractionStatusChangedEventArgs(TouchInteractionStatus touchInteractionStatus)
        {
            TouchInteractionStatus = touchInteractionStatus;
        }
        public TouchInteractionStatus TouchInteractionStatus { get; private set; }
    }
}
