// Stand-in for Lottie.Forms' AnimationView and Lottie.Forms.Droid's AnimationViewRenderer (the
// package is not served here). There is no renderer to draw the animation: the view holds which
// animation file it plays, whether it loops and whether it is playing.
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(string), typeof(AnimationView));

        public static readonly BindableProperty LoopProperty =
            BindableProperty.Create(nameof(Loop), typeof(bool), typeof(AnimationView), false);

        public static readonly BindableProperty IsPlayingProperty =
            BindableProperty.Create(nameof(IsPlaying), typeof(bool), typeof(AnimationView), false);

        /// <summary>
        /// Path of the animation's JSON file among the app's assets.
        /// </summary>
        public string Animation
        {
            get => (string)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool Loop
        {
            get => (bool)GetValue(LoopProperty);
            set => SetValue(LoopProperty, value);
        }

        public bool IsPlaying
        {
            get => (bool)GetValue(IsPlayingProperty);
            set => SetValue(IsPlayingProperty, value);
        }
    }
}

namespace Lottie.Forms.Droid
{
    public static class AnimationViewRenderer
    {
        /// <summary>
        /// Keeps the renderer from being linked away on a device; nothing to set up here.
        /// </summary>
        public static void Init()
        {
        }
    }
}
