/*
 * Carries the parameter of a completed long press. It is created only inside this assembly and is
 * read-only to handlers.
 */
using System;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class LongPressCompletedEventArgs : System.EventArgs
    {
        internal LongPressCompletedEventArgs (object parameter)
        {
            Parameter = parameter;
        }
        public object Parameter { get; private set; }
    }
}
