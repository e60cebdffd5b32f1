/*
 * Checks that tapping a MilenexButton and switching a MilenexSwitch on both call
 * PerformHapticFeedback on the activity's DecorView, and that HapticFeedbackEnabled false skips
 * it. Each action waits past the library's 50 ms gap between feedbacks, so no action is dropped
 * for coming too soon after the last one.
 */
using System.Threading;
using Android.Views;
using MILENEX.Controls.Forms.UI.Controls.Buttons;
using MILENEX.Controls.Forms.UI.Controls.Switches;
using Xunit;

namespace MILENEX.Controls.Tests
{
    public class HapticFeedbackTests
    {
        // The library skips feedback asked for within 50 ms of the last one.
        private static void WaitPastFeedbackDelay() => Thread.Sleep(60);

        [Fact]
        public void TappingButtonAndSwitchingOn_PerformFeedbackOnTheActivity_UnlessDisabled()
        {
            var app = AppStart.Start();
            // The list is taken once up front; it grows as the library performs feedback, so later
            // checks read the same instance.
            var performed = app.Activity.Window.DecorView.PerformedHapticFeedback;

            // 60 ms is longer than the 50 ms gap, so the button's feedback is not skipped.
            WaitPastFeedbackDelay();
            new MilenexButton().SendClicked();
            WaitPastFeedbackDelay();
            new MilenexSwitch().IsToggled = true;

            // The button gives ContextClick and the switch turning on gives LongPress, in that
            // order.
            Assert.Equal(new[] { FeedbackConstants.ContextClick, FeedbackConstants.LongPress }, performed);

            WaitPastFeedbackDelay();
            new MilenexButton { HapticFeedbackEnabled = false }.SendClicked();
            WaitPastFeedbackDelay();
            new MilenexSwitch { HapticFeedbackEnabled = false }.IsToggled = true;

            // Still 2: the views with feedback disabled add nothing.
            Assert.Equal(2, performed.Count);
            // The logger stays empty, so no feedback call failed and was caught.
            Assert.Empty(app.Logger.Errors);
        }
    }
}
