/*
 * Hosts a single action button whose label and callback can be bound through ActionText and Action
 * or passed to ShowAsync. The builder is created with this control in the constructor. It watches
 * those properties, completes ShowAsync when the button is clicked, and then calls Close to raise
 * Closed.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    public class MilenexProgressActionControl : ContentView
    {
        public static readonly BindableProperty ActionProperty =
            BindableProperty.Create(nameof(Action), typeof(Action), typeof(MilenexProgressActionControl));

        public static readonly BindableProperty ActionTextProperty = BindableProperty.Create(nameof(ActionText),
            typeof(string), typeof(MilenexProgressActionControl));

        private readonly MilenexProgressActionControlBuilder _milenexProgressActionControlBuilder;

        public MilenexProgressActionControl()
        {
            _milenexProgressActionControlBuilder = new MilenexProgressActionControlBuilder(this);
            Content = _milenexProgressActionControlBuilder.Build();
        }

        public event EventHandler Closed;

        public Action Action
        {
            get => (Action)GetValue(ActionProperty);
            set => SetValue(ActionProperty, value);
        }

        public string ActionText
        {
            get => (string)GetValue(ActionTextProperty);
            set => SetValue(ActionTextProperty, value);
        }

        public async Task<object> ShowAsync(string actionButtonText, Action action = null)
        {
            // Completes with null after the button is clicked, so the result carries no value.
            return await _milenexProgressActionControlBuilder.ShowAsync(actionButtonText, action);
        }

        public void Close()
        {
            // Called by the builder after a click, so subscribers learn that the button was used.
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
