/*
 * Builds the platform animation for a MilenexLottieAnimationContainer and keeps it in step with
 * the container's properties. On UWP it creates a MilenexUwpLottieAnimation and sets its
 * AnimationSource from the container's string. Elsewhere it creates a Lottie AnimationView and
 * copies both the string and Loop. The constructor subscribes to the container's PropertyChanged,
 * so Build must run before AnimationSource or Loop next change, because the handler uses the view
 * that Build creates.
 */
using System;
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Essentials;
using Xamarin.Forms;
using LottieView = Lottie.Forms.AnimationView;

namespace MILENEX.Controls.Forms.UI.Controls.Lottie
{
    internal sealed class MilenexLottieAnimationContainerBuilder : ControlBuilder
    {
        private readonly MilenexLottieAnimationContainer _milenexLottieAnimationContainer;
        /// <summary>
        /// Set only on UWP; null on other platforms.
        /// </summary>
        private MilenexUwpLottieAnimation _milenexUwpLottieAnimation;
        /// <summary>
        /// Set only when not on UWP; null on UWP.
        /// </summary>
        private LottieView _animationView;

        public MilenexLottieAnimationContainerBuilder(MilenexLottieAnimationContainer milenexLottieAnimationContainer)
        {
            _milenexLottieAnimationContainer = milenexLottieAnimationContainer;
            _milenexLottieAnimationContainer.PropertyChanged += MilenexLottieAnimationContainerOnPropertyChanged;
        }

        private void MilenexLottieAnimationContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MilenexLottieAnimationContainer.AnimationSource))
            {
                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    // Enum.Parse matches the string to a member name, case-sensitively, and throws
                    // on null or on a name with no matching member.
                    _milenexUwpLottieAnimation.AnimationSource = (MilenexUwpLottieAnimationSource)Enum.Parse(typeof(MilenexUwpLottieAnimationSource), _milenexLottieAnimationContainer.AnimationSource);
                }
                else
                {
                    _animationView.Animation = _milenexLottieAnimationContainer.AnimationSource;
                }
            }

            if (e.PropertyName == nameof(MilenexLottieAnimationContainer.Loop))
            {
                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    // Loop changes are not forwarded on UWP; the handler returns here.
                    return;
                }
                _animationView.Loop = _milenexLottieAnimationContainer.Loop;
            }
        }

        internal override View Build()
        {
            RootGrid = new Grid();

            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                _milenexUwpLottieAnimation = new MilenexUwpLottieAnimation
                {
                    HeightRequest = MilenexConstants.AnimationHeight + 27,
                    WidthRequest = MilenexConstants.AnimationHeight + 27,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                RootGrid.Children.Add(_milenexUwpLottieAnimation);
            }
            else
            {
                // Loop is copied from the container here, while AnimationSource is applied only by
                // the change handler.
                _animationView = new LottieView()
                {
                    Loop = _milenexLottieAnimationContainer.Loop,
                    HeightRequest = MilenexConstants.AnimationHeight,
                    WidthRequest = MilenexConstants.AnimationWidth,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    IsPlaying = true
                };
                RootGrid.Children.Add(_animationView);
            }

            return RootGrid;
        }
    }
}
