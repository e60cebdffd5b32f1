/*
 * Drives MilenexBottomSheetService on Android, as an app would use it. Each test starts the
 * library through AppStart and shows a sheet. It then finds the one dialog the activity reports as
 * showing and checks the dialog's BottomSheetBehavior, its native content view and the callbacks
 * the sheet recorded. Touches are built as MotionEvents and sent to the dialog or to a
 * BottomSheetBackdropOverlayView, so the tests can check where a fling or a down lands against the
 * sheet. Heights are compared in pixels: dp times the density of 2.75, cut to int as the asserts
 * do.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Google.Android.Material.BottomSheet;
using MILENEX.Controls.Droid;
using MILENEX.Controls.Droid.Internals;
using MILENEX.Controls.Forms.UI.Controls.Sheets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace MILENEX.Controls.Tests
{
    /// <summary>
    /// Each test gets a new service, but the library's Forms and platform state is shared, so
    /// AppStart re-runs both Init calls every time.
    /// </summary>
    public class BottomSheetTests
    {
        // The stand-in display: 2340 px high at density 2.75; the status bar is 24 dp.
        private const float Density = 2.75f;

        /// <summary>
        /// A plain sheet whose four callbacks append a tag to Calls, so a test can check which
        /// callbacks ran and in what order.
        /// </summary>
        private sealed class TestSheet : BottomSheet
        {
            /// <summary>
            /// HeightRequest and SheetHeight get the same value, so the view's size and the
            /// dialog's peek height agree: 300 dp gives a peek of (int)(300 * 2.75) = 825 px.
            /// </summary>
            public TestSheet(double height = 300)
            {
                HeightRequest = SheetHeight = height;
                Content = new Label { Text = "Sheet" };
            }

            /// <summary>
            /// Filled only by the overrides below, in the order the library calls them.
            /// </summary>
            public List<string> Calls { get; } = new List<string>();

            public override void OnSheetDismissed() => Calls.Add("dismissed");

            public override void OnSheetDestroyed() => Calls.Add("destroyed");

            public override void OnSheetBackgroundClicked() => Calls.Add("background");

            public override void OnSheetDidAttemptToDismiss() => Calls.Add("attempt");
        }

        /// <summary>
        /// A sheet that returns a string through AwaitableBottomSheet, as an app's picker would.
        /// </summary>
        private sealed class ChoiceSheet : AwaitableBottomSheet<string>
        {
            public ChoiceSheet()
            {
                HeightRequest = SheetHeight = 200;
                // Result is set before CloseSheet runs, so the task from ShowAsync finishes with
                // "chosen" and not with the default that a bare close gives.
                Button.Clicked += (s, e) =>
                {
                    Result.SetResult("chosen");
                    CloseSheet();
                };
                Content = Button;
            }

            /// <summary>
            /// Built by its property initializer before the constructor body runs, so the handler
            /// and Content both see this same instance.
            /// </summary>
            public Button Button { get; } = new Button { Text = "Choose" };
        }

        private static (AppStart App, MilenexBottomSheetService Service) Start() => (AppStart.Start(), new MilenexBottomSheetService());

        /// <summary>
        /// SingleOrDefault gives null when no dialog is showing and throws if more than one is, so
        /// each call also checks that at most one sheet is open.
        /// </summary>
        private static CustomBottomSheetDialog Dialog(AppStart app) => (CustomBottomSheetDialog)app.Activity.ShowingDialogs.SingleOrDefault();

        /// <summary>
        /// The Material dialog hosts the sheet in its design_bottom_sheet container; its first
        /// child is the native view rendered from the Forms sheet.
        /// </summary>
        private static Android.Views.View SheetContent(BottomSheetDialog dialog) =>
            ((ViewGroup)dialog.Window.DecorView.FindViewById(Resource.Id.design_bottom_sheet)).GetChildAt(0);

        /// <summary>
        /// Every event shares down time 0 and x 500, so only the action, the y and the event time
        /// differ between the steps of a gesture.
        /// </summary>
        private static MotionEvent Touch(MotionEventActions action, float y, long time = 0) => MotionEvent.Obtain(0, time, action, 500, y, MetaState.None);

        /// <summary>
        /// Down, a move at the midpoint, then up, 20 ms apart, so the dialog sees one gesture with
        /// a speed along y; a positive toY - fromY is a downward swipe.
        /// </summary>
        private static void Swipe(BottomSheetDialog dialog, float fromY, float toY)
        {
            dialog.DispatchTouchEvent(Touch(MotionEventActions.Down, fromY));
            dialog.DispatchTouchEvent(Touch(MotionEventActions.Move, (fromY + toY) / 2, 20));
            dialog.DispatchTouchEvent(Touch(MotionEventActions.Up, toY, 40));
        }

        /// <summary>
        /// Opens a sheet, checks the dialog and the service events, then cancels the dialog as the
        /// user would.
        /// </summary>
        [Fact]
        public async Task ShowAsync_ShowsTheSheetInTheDialog_AndTheUsersCancelDismissesIt()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            var events = new List<string>();
            service.OnOpened += (s, e) => events.Add("opened " + (e.Current == sheet));
            // The second flag records whether service.Current is already cleared when OnDismissed
            // is raised; the expected "True True" needs it cleared first.
            service.OnDismissed += (s, e) => events.Add("dismissed " + (e.Current == sheet) + " " + (service.Current == null));
            var platformDismissals = 0;
            // Counts the platform service's own dismiss event, to check that one cancel raises it
            // exactly once.
            DependencyService.Get<IBottomSheetPlatformService>().OnSheetDismissed += (s, e) => platformDismissals++;

            await service.ShowAsync(sheet);

            var dialog = Dialog(app);
            Assert.Same(sheet, service.Current);
            Assert.Same(Platform.GetRenderer(sheet).View, SheetContent(dialog));
            // 300 dp at density 2.75 is 825 px.
            Assert.Equal((int)(300 * Density), dialog.Behavior.PeekHeight);
            Assert.Equal(new[] { "opened True" }, events);

            // Cancel stands for the user's back press or a drag off the screen, not for a close
            // from code.
            dialog.Cancel();

            Assert.Equal(new[] { "opened True", "dismissed True True" }, events);
            // Android dismisses the dialog at once and posts the cancel to the listener afterwards.
            Assert.Equal(new[] { "destroyed", "dismissed" }, sheet.Calls);
            // Only one platform dismissal even though the dialog both dismisses and cancels.
            Assert.Equal(1, platformDismissals);
            Assert.Null(service.Current);
            Assert.Empty(app.Activity.ShowingDialogs);
        }

        /// <summary>
        /// Shows a sheet that returns a value, then shows another one and cancels it, which must
        /// give default(string).
        /// </summary>
        [Fact]
        public async Task ShowAsyncOfT_ReturnsTheSheetsValue_OrDefaultWhenCancelled()
        {
            var (app, service) = Start();
            // Not awaited yet: the task finishes only when the sheet closes, while service.Current
            // is already set when ShowAsync returns the task.
            var shown = service.ShowAsync(new ChoiceSheet());

            ((ChoiceSheet)service.Current).Button.SendClicked();

            Assert.Equal("chosen", await shown);
            Assert.Empty(app.Activity.ShowingDialogs);

            var cancelled = service.ShowAsync(new ChoiceSheet());
            Dialog(app).Cancel();

            // A cancel with no result set gives default(string), which is null.
            Assert.Null(await cancelled);
        }

        /// <summary>
        /// Closing from code, by the service or by the sheet's own delegate, destroys the sheet but
        /// never calls OnSheetDismissed, which only a user cancel calls.
        /// </summary>
        [Fact]
        public async Task CloseAndCloseSheet_DismissTheDialog_AndTheSheetIsDestroyed()
        {
            var (app, service) = Start();
            var events = new List<string>();
            service.OnOpened += (s, e) => events.Add("opened");
            service.OnDismissed += (s, e) => events.Add("dismissed");
            var sheet = new TestSheet();
            await service.ShowAsync(sheet);

            service.Close();

            Assert.Empty(app.Activity.ShowingDialogs);
            Assert.Null(service.Current);
            Assert.Equal(new[] { "destroyed" }, sheet.Calls);
            // The service clears the sheet's CloseSheet delegate once the sheet is closed, so a
            // late call cannot reach a dialog that is gone.
            Assert.Null(sheet.CloseSheet);

            var second = new TestSheet();
            await service.ShowAsync(second);
            second.CloseSheet();

            Assert.Empty(app.Activity.ShowingDialogs);
            Assert.Null(service.Current);
            Assert.Equal(new[] { "destroyed" }, second.Calls);
            Assert.Equal(new[] { "opened", "dismissed", "opened", "dismissed" }, events);
        }

        /// <summary>
        /// Changes made while the sheet is shown must reach the dialog that is already open.
        /// </summary>
        [Fact]
        public async Task ChangingCanCloseAndSheetHeight_WhileShown_UpdatesTheDialog()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            await service.ShowAsync(sheet);
            var dialog = Dialog(app);
            var content = SheetContent(dialog);

            // CanClose false makes the behavior not hideable and the dialog not cancelable, so
            // neither a drag nor a back press can close it.
            sheet.CanClose = false;

            Assert.False(dialog.Behavior.Hideable);
            Assert.False(dialog.IsCancelable);

            sheet.CanClose = true;
            // Both heights change together, as in the constructor, so the view and the peek height
            // stay in step.
            sheet.HeightRequest = 400;
            sheet.SheetHeight = 400;

            Assert.True(dialog.Behavior.Hideable && dialog.IsCancelable);
            // A new height replaces the native content view instead of resizing the old one; 400
            // dp gives (int)(400 * 2.75) = 1100 px.
            Assert.NotSame(content, SheetContent(dialog));
            Assert.Equal((int)(400 * Density), SheetContent(dialog).Height);
            Assert.Equal((int)(400 * Density), dialog.Behavior.PeekHeight);
            Assert.Equal(400, dialog.SheetHeight);
        }

        /// <summary>
        /// One fling inside the band near the sheet's top and one down above the sheet; each must
        /// raise only its own callback.
        /// </summary>
        [Fact]
        public async Task FlingFromNearTheSheetHeight_AttemptsToDismiss_AndDownAboveTheSheet_ClicksTheBackground()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            var attempts = 0;
            service.OnDidAttemptToDismiss += (s, e) => attempts++;
            await service.ShowAsync(sheet);

            // The sheet is 300 dp high on 826.9 dp below the status bar, so a fling must start
            // 240 to 300 dp above the bottom: RawY 1449 to 1614 px. A down above the sheet's top
            // at 526.9 dp (1449 px) clicks the background.
            Swipe(Dialog(app), 1500, 2300);
            // Starts at 270 px, above the sheet's top at 1449 px, so the down counts as a tap on
            // the background rather than a fling.
            Swipe(Dialog(app), 270, 1200);

            Assert.Equal(1, attempts);
            // The fling records "attempt" and not "dismissed": the sheet stays open and the app
            // decides what to do.
            Assert.Equal(new[] { "attempt", "background" }, sheet.Calls);
        }

        [Fact]
        public async Task BackdropOverlay_ReportsATouchOutsideTheSheet_AndDismissesWhenCanClose()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            await service.ShowAsync(sheet);
            // The overlay is built over the open dialog with CanClose set, so a tap outside the
            // sheet may close it.
            var overlay = new BottomSheetBackdropOverlayView(app.Activity, Dialog(app)) { CanClose = true };
            var clicks = 0;
            overlay.OnSheetBackgroundClicked += (s, e) => clicks++;

            // y 100 px is well above the sheet's top at 1449 px.
            overlay.OnTouchEvent(Touch(MotionEventActions.Down, 100));

            Assert.Equal(1, clicks);
            Assert.Empty(app.Activity.ShowingDialogs);
            // Only "destroyed": a close through the overlay does not call OnSheetDismissed.
            Assert.Equal(new[] { "destroyed" }, sheet.Calls);
        }

        [Fact]
        public async Task ShowAsync_WithoutAnActivity_LogsAndShowsNothing()
        {
            var (app, service) = Start();
            // Init runs again with a null activity, leaving the service nowhere to host a dialog.
            MilenexControls.Init(app.Activity, new Bundle(), app.Options, null);

            await service.ShowAsync(new TestSheet());

            // RecordingLogger stores an exception as its ToString, which starts with the full type
            // name, so the prefix identifies the error type.
            Assert.Contains(app.Logger.Errors, e => e.StartsWith("System.InvalidOperationException"));
            Assert.Empty(app.Activity.ShowingDialogs);
            // Puts the activity back, so the global setup is left as Start made it.
            MilenexControls.Init(app.Activity, new Bundle(), app.Options, app.Activity);
        }

        [Fact]
        public async Task TouchesOutsideTheirBands_NeitherAttemptToDismissNorClickTheBackground()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            await service.ShowAsync(sheet);
            var dialog = Dialog(app);

            // Flings from outside the band 240-300 dp above the bottom (1449-1614 px); only the
            // first starts above the sheet's top at 527 dp (2000 px is 727 dp).
            Swipe(dialog, 301, 1200);
            Swipe(dialog, 2000, 2300);

            // Only the down at 301 px, above the sheet, clicks the background; neither swipe
            // starts in the band, so neither attempts to dismiss.
            Assert.Equal(new[] { "background" }, sheet.Calls);

            // The overlay lets a touch inside the sheet through, and keeps a sheet that cannot close.
            var overlay = new BottomSheetBackdropOverlayView(app.Activity, dialog);
            // CanClose is not set on this overlay, so the test expects it to keep the dialog open
            // when a touch outside the sheet is reported.
            var clicks = 0;
            overlay.OnSheetBackgroundClicked += (s, e) => clicks++;
            // 2000 px lies inside the sheet, so no click is reported; the following down at 100 px
            // is outside and reports one.
            overlay.OnTouchEvent(Touch(MotionEventActions.Down, 2000));
            overlay.OnTouchEvent(Touch(MotionEventActions.Down, 100));

            Assert.Equal(1, clicks);
            Assert.True(dialog.IsShowing);
        }

        /// <summary>
        /// After a cancel, the old sheet and its closed dialog are cut off from the service.
        /// </summary>
        [Fact]
        public async Task AfterACancel_TheServiceAndDialogNoLongerFollowTheSheet()
        {
            var (app, service) = Start();
            var sheet = new TestSheet();
            var opened = 0;
            service.OnOpened += (s, e) => opened++;
            await service.ShowAsync(sheet);
            var dialog = Dialog(app);
            dialog.Cancel();

            // Resizing the cancelled sheet must not reach the closed dialog, whose peek stays at
            // 825 px.
            sheet.HeightRequest = sheet.SheetHeight = 500;
            await service.ShowAsync(new TestSheet());

            Assert.Equal((int)(300 * Density), dialog.Behavior.PeekHeight);
            // The new sheet still opens normally and raises OnOpened a second time.
            Assert.Equal(2, opened);
        }

        /// <summary>
        /// SheetHeightPercentage reserves a fraction of the screen above the sheet and replaces the
        /// 300 the constructor set.
        /// </summary>
        [Fact]
        public async Task SheetHeightPercentage_CutsThatFractionOfTheScreen_FromTheSheetsHeight()
        {
            var (app, service) = Start();
            // 2340 px at density 2.75 is 850.9 dp; a quarter of it, truncated, is 212.
            var sheet = new TestSheet { SheetHeightPercentage = 0.25 };

            await service.ShowAsync(sheet);

            // 850.909 - 212 = 638.909 dp, checked to 6 decimals; the peek height below is that
            // times 2.75, about 1757 px, computed with the same expression so the truncation
            // matches.
            Assert.Equal(2340 / 2.75 - 212, sheet.HeightRequest, 6);
            Assert.Equal((int)((2340 / 2.75 - 212) * Density), Dialog(app).Behavior.PeekHeight);
        }
    }
}
