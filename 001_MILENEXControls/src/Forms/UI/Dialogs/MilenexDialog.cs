/*
 * Base popup page for the dialogs: its constructor sets a black background at 58% opacity, turns
 * off system padding and uses a 250 ms fade in each direction. ShowAsync pushes the page only when
 * no popup of the same runtime type is on the popup stack; otherwise it removes this instance and
 * returns false. CloseAsync pops whatever popup is on top, while DismissAsync removes this page.
 * Each navigation call swallows its exceptions.
 */
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs
{
    public abstract class MilenexDialog : PopupPage
    {
        protected internal Color DialogBackgroundColor;

        protected MilenexDialog()
        {
            DialogBackgroundColor = Color.FromRgba(0, 0, 0, 0.58);
            HasSystemPadding = false;
            Animation = new FadeAnimation
            {
                DurationIn = 250,
                DurationOut = 250
            };
        }

        protected internal async Task CloseAsync()
        {
            try
            {
                // PopAsync removes the top popup, which is this dialog only if nothing was pushed
                // after it.
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                    await PopupNavigation.Instance.PopAsync();
            }
            catch
            {
                //ignored
            }
        }

        private bool CanShowPopup()
        {
            try
            {
                // Matches exact runtime types, so two different dialog subclasses can be open
                // together; ToList copies the stack before searching it.
                return !PopupNavigation.Instance.PopupStack.ToList().Exists(p => p.GetType() == GetType());
            }
            catch
            {
                //ignored
            }

            // Reached only when reading the stack threw, so a failure counts as "cannot show".
            return false;
        }

        /// <summary>
        /// False when the dialog was not shown, so the caller completes its result itself.
        /// </summary>
        protected async Task<bool> ShowAsync()
        {
            try
            {
                // When a dialog of the same type is already showing, this instance is removed
                // rather than pushed.
                if (CanShowPopup())
                {
                    await PopupNavigation.Instance.PushAsync(this);
                    return true;
                }

                await DismissAsync();
            }
            catch
            {
                //ignored
            }

            return false;
        }

        public async Task DismissAsync()
        {
            try
            {
                // If Instance or PopupStack is null, the lifted comparison is false and no removal
                // is tried.
                if (PopupNavigation.Instance?.PopupStack?.Count > 0)
                    await PopupNavigation.Instance.RemovePageAsync(this);
            }
            catch
            {
                //ignored
            }
        }
    }
}
