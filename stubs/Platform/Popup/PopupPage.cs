// Stand-in for Rg.Plugins.Popup's PopupPage and FadeAnimation (the package is not served here).
// A page shown above the app through PopupNavigation; there is no native overlay, so the host's
// background tap is reported through SendBackgroundClick.
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty HasSystemPaddingProperty =
            BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(FadeAnimation), typeof(PopupPage));

        public event EventHandler BackgroundClicked;

        public bool HasSystemPadding
        {
            get => (bool)GetValue(HasSystemPaddingProperty);
            set => SetValue(HasSystemPaddingProperty, value);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public FadeAnimation Animation
        {
            get => (FadeAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>
        /// The host reports a tap on the page's background: raises BackgroundClicked, then removes
        /// the page from the popup stack when CloseWhenBackgroundIsClicked and it is still there.
        /// </summary>
        public async Task SendBackgroundClick()
        {
            BackgroundClicked?.Invoke(this, EventArgs.Empty);

            // A handler of BackgroundClicked may have closed the page already.
            if (CloseWhenBackgroundIsClicked && PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Fades a popup in and out; durations in milliseconds.
    /// </summary>
    public class FadeAnimation
    {
        public uint DurationIn { get; set; } = 200;

        public uint DurationOut { get; set; } = 200;
    }
}
