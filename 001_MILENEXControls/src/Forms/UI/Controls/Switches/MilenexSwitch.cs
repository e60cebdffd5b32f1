/*
 * A Switch that gives haptic feedback when it is turned on. The constructor subscribes OnToggled
 * to Toggled through a MilenexWeakEventHandler wrapper. OnToggled reads two bindable properties:
 * feedback is enabled by default and uses LongPress by default. When they allow it, OnToggled asks
 * MilenexUiHelpers for a 50 millisecond feedback of the chosen type.
 */
using System;
using MILENEX.Controls.Services.HapticFeedback;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Switches
{
    public class MilenexSwitch : Switch
    {
        public static readonly BindableProperty HapticFeedbackEnabledProperty = BindableProperty.Create(
            nameof(HapticFeedbackEnabled), typeof(bool), typeof(MilenexSwitch), true, BindingMode.TwoWay);

        public bool HapticFeedbackEnabled
        {
            get => (bool)GetValue(HapticFeedbackEnabledProperty);
            set => SetValue(HapticFeedbackEnabledProperty, value);
        }

        public static readonly BindableProperty HapticFeedbackTypeProperty = BindableProperty.Create(
            nameof(HapticFeedbackType), 
            typeof(MilenexHapticFeedbackType), 
            typeof(MilenexSwitch), 
            MilenexHapticFeedbackType.LongPress,
            BindingMode.TwoWay);

        public MilenexHapticFeedbackType HapticFeedbackType
        {
            get => (MilenexHapticFeedbackType)GetValue(HapticFeedbackTypeProperty);
            set => SetValue(HapticFeedbackTypeProperty, value);
        }

        public MilenexSwitch()
        {
            // The handler is attached through the wrapper's Handler delegate instead of
            // subscribing OnToggled itself.
            Toggled += new MilenexWeakEventHandler<ToggledEventArgs>(OnToggled).Handler;
        }

        private void OnToggled(object sender, ToggledEventArgs e)
        {
            // Feedback happens only when the switch turns on (e.Value true), never when it turns
            // off, and never on UWP, whatever HapticFeedbackEnabled says.
            if (HapticFeedbackEnabled && DeviceInfo.Platform != DevicePlatform.UWP && e.Value)
            {
                MilenexUiHelpers.PerformHapticFeedback(HapticFeedbackType, TimeSpan.FromMilliseconds(50));
            }
        }
    }
}
