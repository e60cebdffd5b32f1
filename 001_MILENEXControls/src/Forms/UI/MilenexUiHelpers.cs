/*
 * Static helpers shared across the UI: a process-wide key-press event that any caller can raise, a
 * check for whether an iOS device model needs safe-area insets, and a throttled call into the
 * platform haptic service resolved through the Xamarin.Forms DependencyService. The one piece of
 * shared mutable state is the timestamp of the last successful haptic call, which every caller of
 * PerformHapticFeedback shares.
 */
using System;
using MILENEX.Controls.Forms.UI.Controls;
using MILENEX.Controls.Services.HapticFeedback;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI
{
    public static class MilenexUiHelpers
    {
        public static double ScreenWidth;
        public static double ScreenHeight;
        
        internal static event EventHandler<KeyboardKey> KeyPressed;
        
        // Haptic things
        private static DateTime _hapticFeedbackPerformedAt = new DateTime();

        /// <summary>
        /// Raises KeyPressed with a null sender, so handlers must rely only on the key argument.
        /// </summary>
        public static void OnKeyPressed(KeyboardKey key)
        {
            KeyPressed?.Invoke(null, key);
        }

        /// <summary>
        /// Returns false on any known platform other than iOS. On iOS or an unknown platform the
        /// model identifier decides. Unexpected input, including a null model whose
        /// ToLowerInvariant call throws, falls through the catch to true.
        /// </summary>
        public static bool SafeAreaRequired(string model)
        {
            if (DeviceInfo.Platform != DevicePlatform.Unknown && DeviceInfo.Platform != DevicePlatform.iOS)
            {
                return false;
            }

            try
            {
                string id = model.ToLowerInvariant();

                if (string.IsNullOrEmpty(id))
                {
                    return true;
                }
        
                // Identifiers that do not start with iphone, such as iPad ones, are treated as
                // needing the safe area.
                if (!id.StartsWith("iphone", StringComparison.OrdinalIgnoreCase))
                    return true;
        
                // do not require safe area
                if (id.StartsWith("iphone7", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone8", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone9", StringComparison.OrdinalIgnoreCase))
                    return false;
                    
                // special cases which do not require safe area: in generation 10 only 10,3 and
                // 10,6 have the notch
                if(id.StartsWith("iphone10,1", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone10,2", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone10,4", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone10,5", StringComparison.OrdinalIgnoreCase))
                    return false;
        
                // Trace: "iPhone10,3" lowercases to "iphone10,3", matches none of the 7/8/9
                // prefixes or the four listed 10,x ids, and ends at true, while "iPhone10,1"
                // returns false above.
                if (id.StartsWith("iphone12", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone13", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone14", StringComparison.OrdinalIgnoreCase) || id.StartsWith("iphone15", StringComparison.OrdinalIgnoreCase))
                    return true;
        
                // Every identifier not excluded above yields true, including generations newer
                // than those listed.
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Skips the call when the time since the last successful haptic is at most delayBetween.
        /// Example: with delayBetween 300 ms and the last haptic at t, a call at t+200 ms returns
        /// without vibrating. With the default zero span, only a call at the same or an earlier
        /// clock reading is skipped. The initial DateTime.MinValue timestamp lets the first call
        /// through.
        /// </summary>
        public static void PerformHapticFeedback(MilenexHapticFeedbackType hapticFeedbackType, TimeSpan delayBetween = new TimeSpan())
        {
            try
            {
                // Prevent haptic feedback to be called multiple times
                if (DateTime.Now - _hapticFeedbackPerformedAt <= delayBetween)
                {
                    return;
                }

                var service = DependencyService.Get<IMilenexHapticFeedbackService>();

                if (service == null)
                {
                    // Better to catch silently instead of crashing everything
                    MilenexConstants.Logger?.Error("Could not resolve IMilenexHapticFeedbackService");
                    return;
                }

                service.Perform(hapticFeedbackType);
                // Stamped only after Perform returns, so an unresolved service or a throwing call
                // does not start the throttle window.
                _hapticFeedbackPerformedAt = DateTime.Now;
            }
            catch (FeatureNotSupportedException e)
            {
                // Both handlers only log, so a haptic failure never reaches the caller.
                MilenexConstants.Logger?.Error(e);
            }
            catch (Exception e)
            {
                MilenexConstants.Logger?.Error(e);
            }
        }
        
    }

}
