/*
 * Exposes a bindable Progress, default 0, and builds its content with
 * MilenexProgressRingControlBuilder, which listens for Progress changes and redraws.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Loading
{
    /// <summary>
    /// A ring that fills clockwise with Progress, from 0 to 100.
    /// </summary>
    public class MilenexProgressRingControl : ContentView
    {
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(double), typeof(MilenexProgressRingControl), 0d);

        public MilenexProgressRingControl()
        {
            // The builder gets this control so it can read Progress and subscribe to its changes.
            Content = new MilenexProgressRingControlBuilder(this).Build();
        }

        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }
    }
}
