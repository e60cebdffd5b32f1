/*
 * Makes the action button for MilenexProgressActionControl and links its click to the owner's
 * callback, an awaitable ShowAsync and the owner's Closed event. The label and callback come
 * either from the owner's bindable properties, copied in on each change, or straight from
 * ShowAsync. Whichever was set last wins.
 */
using System;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    internal sealed class MilenexProgressActionControlBuilder : ControlBuilder
    {
        private readonly Button _actionButton = new Button
        {
            BackgroundColor = Color.White,
            BorderColor = Color.LightGray,
            BorderWidth = 0.5,
            CornerRadius = 0,
            FontSize = 20,
            TextColor = MilenexColors.MilenexMainColor,
            FontFamily = MilenexFonts.BoldFont,
            FontAttributes = FontAttributes.Bold
        };

        private TaskCompletionSource<object> _resultTaskCompletionSource;

        private Action _action;
        private readonly MilenexProgressActionControl _milenexProgressActionControl;

        public MilenexProgressActionControlBuilder(MilenexProgressActionControl progressActionControl)
        {
            _milenexProgressActionControl = progressActionControl;
            // Subscribed in the constructor, so bound values set after construction reach the
            // button and _action.
            _milenexProgressActionControl.PropertyChanged += MilenexProgressActionControlOnPropertyChanged;
        }

        private void MilenexProgressActionControlOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // nameof on the owner's properties gives the same names that PropertyChanged
                // reports, such as ActionText.
                case nameof(_milenexProgressActionControl.ActionText):
                    _actionButton.Text=_milenexProgressActionControl.ActionText;
                    break;
                case nameof(_milenexProgressActionControl.Action):
                    _action=_milenexProgressActionControl.Action;
                    break;
            }
        }

        internal override View Build()
        {
            // Build is called once, from the owner's constructor, so the click handler is attached
            // once.
            _actionButton.Clicked += ActionButtonOnClicked;
            return _actionButton;
        }

        public async Task<object> ShowAsync(string actionText, Action action = null)
        {
            _resultTaskCompletionSource = new TaskCompletionSource<object>();

            _actionButton.Text = actionText;
            // Overwrites any bound Action. A null action leaves the click only to hide the button
            // and complete the wait.
            _action = action;
            // A click hides the button, so each ShowAsync call shows it again.
            _actionButton.IsVisible = true;
            return await _resultTaskCompletionSource.Task;
        }

        public void ShowAction(string actionName)
        {
        }

        /// <summary>
        /// Hides the button before the action runs, then completes the wait. TrySetResult keeps a
        /// second click from throwing; a click on a bound action with no ShowAsync call has no
        /// wait to complete.
        /// </summary>
        private void ActionButtonOnClicked(object sender, EventArgs e)
        {
            _actionButton.IsVisible = false;
            _action?.Invoke();
            _resultTaskCompletionSource?.TrySetResult(null);
            _milenexProgressActionControl.Close();
        }
    }
}
