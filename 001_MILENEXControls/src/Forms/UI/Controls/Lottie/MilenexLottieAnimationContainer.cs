/*
 * Exposes a Lottie animation as a view with bindable Loop and AnimationSource properties. The
 * builder created in the constructor draws the platform view, and it forwards later changes to
 * that view by listening to this object's PropertyChanged.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Lottie
{
    public class MilenexLottieAnimationContainer : MilenexView
    {
        public static readonly BindableProperty LoopProperty = BindableProperty.Create(
            propertyName: nameof(Loop),
            returnType: typeof(bool),
            declaringType: typeof(MilenexLottieAnimationContainer),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// On UWP this string must match a MilenexUwpLottieAnimationSource member name; elsewhere
        /// it is passed directly as the animation.
        /// </summary>
        public static readonly BindableProperty AnimationSourceProperty = BindableProperty.Create(
            propertyName: nameof(AnimationSource),
            returnType: typeof(string),
            declaringType: typeof(MilenexLottieAnimationContainer),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The builder subscribes to PropertyChanged before Build runs, so values set after
        /// construction, such as in an object initializer, still reach the platform view.
        /// </summary>
        public MilenexLottieAnimationContainer()
        {
            base.Content = new MilenexLottieAnimationContainerBuilder(this).Build();
        }

        public bool Loop
        {
            get => ((bool)GetValue(LoopProperty));
            set => SetValue(LoopProperty, value);
        }

        public string AnimationSource
        {
            get => ((string)GetValue(AnimationSourceProperty));
            set => SetValue(AnimationSourceProperty, value);
        }
    }
}
