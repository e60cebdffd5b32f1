/*
 * Wraps a ConfirmControlBuilder as a view. The constructor builds its content, ShowAsync awaits
 * the bool the user chooses, and Close raises Closed; the builder calls Close after each click.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    public class MilenexProgressConfirmControl : ContentView
    {
        private readonly ConfirmControlBuilder _confirmControlBuilder;
        public event EventHandler Closed;

        public MilenexProgressConfirmControl()
        {
            _confirmControlBuilder = new ConfirmControlBuilder(this);

            Content = _confirmControlBuilder.Build();
        }

        public async Task<bool> ShowAsync(string positiveButton, string negativeButton = null)
        {
            return await _confirmControlBuilder.ShowAsync(positiveButton, negativeButton);
        }

        public void Close()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
