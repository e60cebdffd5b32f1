/*
 * Carries a UWP Lottie animation's settings as bindable properties: the animation as a
 * MilenexUwpLottieAnimationSource member, plus Loop and AutoPlay flags.
 * MilenexLottieAnimationContainerBuilder creates it on UWP and sets only AnimationSource, parsed
 * from the container's string.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Lottie
{
    public class MilenexUwpLottieAnimation : MilenexView
    {
        /// <summary>
        /// Typed as the enum rather than a string, so callers holding a name must convert it first,
        /// as the container builder does with Enum.Parse.
        /// </summary>
        public static readonly BindableProperty AnimationSourceProperty = BindableProperty.Create(
            propertyName: nameof(AnimationSource),
            returnType: typeof(MilenexUwpLottieAnimationSource),
            declaringType: typeof(MilenexUwpLottieAnimation),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty LoopProperty = BindableProperty.Create(
            propertyName: nameof(Loop),
            returnType: typeof(bool),
            declaringType: typeof(MilenexUwpLottieAnimation),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(
            propertyName: nameof(AutoPlay),
            returnType: typeof(bool),
            declaringType: typeof(MilenexUwpLottieAnimation),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);
        
        public MilenexUwpLottieAnimationSource AnimationSource
        {
            get => ((MilenexUwpLottieAnimationSource)GetValue(AnimationSourceProperty));
            set => SetValue(AnimationSourceProperty, value);
        }

        public bool AutoPlay
        {
            get => ((bool)GetValue(AutoPlayProperty));
            set => SetValue(AutoPlayProperty, value);
        }

        /// <summary>
        /// The container builder does not pass its own Loop value to this property.
        /// </summary>
        public bool Loop
        {
            get => ((bool)GetValue(LoopProperty));
            set => SetValue(LoopProperty, value);
        }

    }
}
