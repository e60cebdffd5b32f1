/*
 * Provides a button with a white background, a one-unit border, and bold text in the Milenex main
 * color, set in the constructor. Two one-way bindable properties decide whether a click gives
 * haptic feedback and which kind. The click handler reads both properties at click time, so later
 * changes to either one apply to the next click. When feedback is on, the chosen kind and a 50 ms
 * duration go to MilenexUiHelpers.
 */
using System;
using MILENEX.Controls.Services.HapticFeedback;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Buttons
{
    public class MilenexButton : Button
    {
        /// <summary>
        /// Defaults to true, so every new button gives feedback until a caller turns it off.
        /// </summary>
        public static readonly BindableProperty HapticFeedbackEnabledProperty =
            BindableProperty.Create(nameof(HapticFeedbackEnabled), typeof(bool), typeof(MilenexButton), true, BindingMode.OneWay);

        /// <summary>
        /// Defaults to the Click kind of feedback.
        /// </summary>
        public static readonly BindableProperty HapticFeedbackTypeProperty =
            BindableProperty.Create(nameof(HapticFeedbackType), typeof(MilenexHapticFeedbackType),
                typeof(MilenexButton), MilenexHapticFeedbackType.Click, BindingMode.OneWay);

        public MilenexButton()
        {
            BackgroundColor = Color.White;
            BorderColor = MilenexConstants.MilenexMainColor;
            BorderWidth = 1;
            TextColor = MilenexConstants.MilenexMainColor;
            FontAttributes = FontAttributes.Bold;
            FontFamily = MilenexFonts.BoldFont;

            // Clicked is subscribed to the Handler of a wrapper built around OnClicked, not to
            // OnClicked directly.
            Clicked += new MilenexWeakEventHandler<EventArgs>(OnClicked).Handler;
        }

        public bool HapticFeedbackEnabled
        {
            get => (bool)GetValue(HapticFeedbackEnabledProperty);
            set => SetValue(HapticFeedbackEnabledProperty, value);
        }

        public MilenexHapticFeedbackType HapticFeedbackType
        {
            get => (MilenexHapticFeedbackType)GetValue(HapticFeedbackTypeProperty);
            set => SetValue(HapticFeedbackTypeProperty, value);
        }

        private void OnClicked(object sender, EventArgs e)
        {
            // Both conditions must hold; on UWP the helper is never called, even when feedback is
            // enabled.
            if (HapticFeedbackEnabled && DeviceInfo.Platform != DevicePlatform.UWP)
            {
                MilenexUiHelpers.PerformHapticFeedback(HapticFeedbackType, TimeSpan.FromMilliseconds(50));
            }
        }
    }
}
