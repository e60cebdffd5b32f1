/*
 * Performs haptic feedback on the current activity's decor view, mapping the library's feedback
 * type to an Android constant. Failures are logged, never thrown.
 */
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Services.HapticFeedback;
using System;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using FeedbackConstants = Android.Views.FeedbackConstants;

namespace MILENEX.Controls.Droid.Internals
{
    public class MilenexHapticFeedbackService: IMilenexHapticFeedbackService
    {
        public void Perform(MilenexHapticFeedbackType type)
        {
            try
            {
                // Needs Init to have set Context; a null Context throws here, and the exception is
                // caught and logged.
                var activity = MilenexControls.Context.GetActivity();
            
                if (activity == null)
                {
                    MilenexConstants.Logger?.Error("Could not get activity");
                    return;
                }
            
                activity.Window?.DecorView?.PerformHapticFeedback(ConvertType(type));
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }
        }

        private static FeedbackConstants ConvertType(MilenexHapticFeedbackType type)
        {
#pragma warning disable 618
            return type == MilenexHapticFeedbackType.LongPress ? FeedbackConstants.LongPress : FeedbackConstants.ContextClick;
#pragma warning restore 618
        }
    }
}
