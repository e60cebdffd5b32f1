/*
 * Carries the parameter of a completed touch. Handlers can read it, but only this assembly can
 * create one.
 */
using System;

namespace MILENEX.Controls.UI.Effects.Touch.EventArgs
{
    public class TouchCompletedEventArgs : System.EventArgs
    {
        internal TouchCompletedEventArgs (object parameter)
        {
            Parameter = parameter;
        }
        public object Parameter { get; private set; }
    }
}
