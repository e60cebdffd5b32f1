/*
 * Drives the progress dialogs and progress controls as a user would: it sets their properties,
 * then fires clicks and taps on elements pulled from their logical tree. It then checks the labels
 * shown, the status reported and whether the dialog is on the popup stack. Each test calls Start
 * first, so a new Application with an empty page exists before anything is created. The helpers
 * walk the tree again on each call, so every assertion sees the state left by the steps before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lottie.Forms;
using MILENEX.Controls.Forms.UI.Controls.Buttons;
using MILENEX.Controls.Forms.UI.Controls.Loading;
using MILENEX.Controls.Forms.UI.Controls.Lottie;
using MILENEX.Controls.Forms.UI.Controls.Progress;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using MILENEX.Controls.Forms.UI.Dialogs.Progress;
using MILENEX.Controls.UI.Dialogs.Controls;
using MILENEX.Controls.UI.Dialogs.Progress;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace MILENEX.Controls.Tests
{
    public class ProgressTests
    {
        /// <summary>
        /// Help and Summary are the exact texts the tests later search for, so changing them breaks
        /// those lookups.
        /// </summary>
        private static readonly ProgressDialogConfig Config = new ProgressDialogConfig { HelpButtonText = "Help", FlashSummaryButtonText = "Summary" };

        /// <summary>
        /// Replacing Application.Current after AppStart.Start gives each test a fresh MainPage.
        /// </summary>
        private static void Start()
        {
            AppStart.Start();
            Application.Current = new Application { MainPage = new ContentPage() };
        }

        /// <summary>
        /// Pre-order depth-first walk over IElementController.LogicalChildren: the root, then each
        /// child's subtree in order.
        /// </summary>
        private static IEnumerable<Element> Tree(Element root) =>
            new[] { root }.Concat(((IElementController)root).LogicalChildren.SelectMany(Tree));

        /// <summary>
        /// Returns the first match in Tree order, or any T when match is null; First throws
        /// InvalidOperationException when nothing matches, which fails the test.
        /// </summary>
        private static T Find<T>(Element root, Func<T, bool> match = null) where T : Element =>
            Tree(root).OfType<T>().First(e => match == null || match(e));

        /// <summary>
        /// Exact Label.Text match; visibility is not checked.
        /// </summary>
        private static bool Shows(Element root, string text) => Tree(root).OfType<Label>().Any(l => l.Text == text);

        /// <summary>
        /// Found by its FontImageSource glyph; other image sources give null through as and ?. and
        /// are skipped.
        /// </summary>
        private static Button CloseButton(Element root) =>
            Find<Button>(root, b => (b.ImageSource as FontImageSource)?.Glyph == "\uF156");

        /// <summary>
        /// Assumes a ContentPage whose Content holds a TapGestureRecognizer at index 0; any other
        /// shape throws on a cast or on the index.
        /// </summary>
        private static void TapBackground(Page dialog) =>
            ((TapGestureRecognizer)((View)((ContentPage)dialog).Content).GestureRecognizers[0]).SendTapped((View)((ContentPage)dialog).Content);

        /// <summary>
        /// Being on PopupNavigation's popup stack is what these tests count as shown.
        /// </summary>
        private static bool IsShown(Page dialog) => PopupNavigation.Instance.PopupStack.Contains(dialog);

        [Fact]
        public async Task ProgressDialog_MovesFromProgressToSuccess_ShowsItsValues_RunsSummary_AndCloses()
        {
            Start();
            var dialog = await ProgressDialog.ShowDialogAsync("Flashing", config: Config);
            var closed = 0;
            dialog.CloseButtonClicked += (_, _) => closed++;

            // Progress is expected as the label "42%".
            dialog.Progress = 42;
            dialog.InfoTitle = "Writing";
            dialog.Message = "Keep the engine off";

            Assert.True(IsShown(dialog));
            Assert.Equal(ProgressStatus.Progress, dialog.Status);
            Assert.True(Shows(dialog, "Flashing") && Shows(dialog, "42%") && Shows(dialog, "Writing") && Shows(dialog, "Keep the engine off"));

            dialog.SwitchStatus(ProgressStatus.Success);
            dialog.Hints = new[] { new ProgressHint("\uF0EB", "Turn the ignition on") };
            // Expected hidden here, yet the click below must still reach SummaryAction, which is
            // set only after this lookup.
            var summaryButton = Find<MilenexButton>(dialog, b => b.Text == "Summary");
            Assert.False(summaryButton.IsVisible);
            var summaryRan = false;
            dialog.SummaryAction = () => summaryRan = true;
            summaryButton.SendClicked();

            Assert.Equal(ProgressStatus.Success, dialog.Status);
            Assert.True(summaryRan);
            Assert.True(Shows(dialog, "Turn the ignition on") && Shows(dialog, "Keep the engine off"));

            // New hints replace the shown ones; null hints leave none, and the message stays.
            dialog.Hints = new[] { new ProgressHint("\uF0EB", "Keep the doors shut") };
            Assert.True(Shows(dialog, "Keep the doors shut") && !Shows(dialog, "Turn the ignition on"));
            dialog.Hints = null;
            Assert.True(!Shows(dialog, "Keep the doors shut") && Shows(dialog, "Keep the engine off"));

            // Expected to raise CloseButtonClicked once and take the dialog off the popup stack.
            CloseButton(dialog).SendClicked();

            Assert.Equal(1, closed);
            Assert.False(IsShown(dialog));
        }

        [Fact]
        public async Task ProgressDialog_MovesFromProgressToError_HelpOpensUrl_AndDeviceLinesShow()
        {
            Start();
            var dialog = await ProgressDialog.ShowDialogAsync("Flashing", config: Config);
            dialog.HelpButtonUrl = "https://help.example/flash";

            dialog.SwitchStatus(ProgressStatus.Error);
            Find<MilenexButton>(dialog, b => b.Text == "Help").SendClicked();

            Assert.Equal(ProgressStatus.Error, dialog.Status);
            // The last entry of Launcher.OpenedUris must be the help URL as a Uri.
            Assert.Equal(new Uri("https://help.example/flash"), Launcher.OpenedUris.Last());
            Assert.True(Shows(dialog, "Pixel 5 | Android 11") && Shows(dialog, "1.0 (1)"));
            await dialog.DismissAsync();
        }

        [Fact]
        public async Task ProgressDialog_ClosesOnBackgroundOnlyWhenFinishedAndEnabled_AndRefusesUnlistedStatus()
        {
            Start();
            var dialog = await ProgressDialog.ShowDialogAsync("Flashing", ProgressStatus.Loading, Config);

            // In Loading, neither a real tap nor SendBackgroundClick may close the dialog.
            TapBackground(dialog);
            await dialog.SendBackgroundClick();
            Assert.True(IsShown(dialog));

            dialog.SwitchStatus(ProgressStatus.Success);
            // Success alone is not enough: with IsCloseEnabled false, the tap and the close button
            // are both ignored and that button is hidden.
            dialog.IsCloseEnabled = false;
            TapBackground(dialog);
            CloseButton(dialog).SendClicked();
            Assert.True(IsShown(dialog));
            Assert.False(CloseButton(dialog).IsVisible);

            dialog.IsCloseEnabled = true;
            TapBackground(dialog);
            Assert.False(IsShown(dialog));

            // SwitchStatus rejects SendLogs, even on a closed dialog.
            Assert.Throws<ArgumentOutOfRangeException>(() => dialog.SwitchStatus(ProgressStatus.SendLogs));
        }

        [Fact]
        public async Task ProgressDialog_EndlessState_ShowsALoadingRing()
        {
            Start();
            var dialog = await ProgressDialog.ShowDialogAsync("Connecting", ProgressStatus.Endless, Config);

            // Endless status is expected to put a ring animation in the tree with IsLoading true.
            Assert.True(Find<MilenexEndlessRingAnimation>(dialog).IsLoading);
            await dialog.DismissAsync();
        }

        [Fact]
        public async Task MilenexProgressDialog_FollowsProgress_ShowsCustomView_ConfirmsActs_AndCloses()
        {
            Start();
            var dialog = await MilenexProgressDialog.ShowDialogAsync("Updating", "Please wait");
            var customView = new Label { Text = "Custom" };

            // 42.5 on the 0–100 scale is expected as "43%" and as bar Percentage 0.425.
            dialog.Progress = 42.5;
            dialog.CustomView = customView;

            Assert.True(Shows(dialog, "Updating") && Shows(dialog, "Please wait") && Shows(dialog, "43%"));
            Assert.Equal(0.425f, Find<MilenexProgressBar>(dialog).Percentage);
            // Assert.Same: the assigned instance itself sits in the tree.
            Assert.Same(customView, Find<Label>(dialog, l => l.Text == "Custom"));

            // Each task completes from a click, false from No and true from Yes; the texts appear
            // upper-cased, hence the searches for NO and YES.
            var declined = dialog.ShowConfirmAsync("Yes", "No");
            Find<Button>(dialog, b => b.Text == "NO").SendClicked();
            var confirmed = dialog.ShowConfirmAsync("Yes", "No");
            Find<Button>(dialog, b => b.Text == "YES").SendClicked();
            var acted = false;
            var action = dialog.ShowActionAsync("Retry", () => acted = true);
            Find<Button>(dialog, b => b.Text == "Retry").SendClicked();

            Assert.False(await declined);
            Assert.True(await confirmed);
            Assert.True(action.IsCompleted && acted);

            dialog.CloseButtonEnabled = true;
            CloseButton(dialog).SendClicked();
            Assert.False(IsShown(dialog));
        }

        [Fact]
        public async Task MilenexProgressDialog_ClosesOnBackgroundOnlyOnceEnabledOrFinished_AndHidesFullBar()
        {
            Start();
            var dialog = await MilenexProgressDialog.ShowDialogAsync("Updating");

            dialog.Progress = 100;
            // At 100 the bar's parent view is expected hidden.
            Assert.False(((View)Find<MilenexProgressBar>(dialog).Parent).IsVisible);

            TapBackground(dialog);
            await dialog.SendBackgroundClick();
            Assert.True(IsShown(dialog));

            // Expected to reach the icon control; once in Error, a background click closes the
            // dialog.
            dialog.ProgressStatus = ProgressStatus.Error;
            Assert.Equal(ProgressStatus.Error, Find<MilenexProgressIconControl>(dialog).ProgressStatus);
            await dialog.SendBackgroundClick();
            Assert.False(IsShown(dialog));
        }

        [Fact]
        public async Task ProgressControlsOnAPage_CompleteFromTheirButtons_AndShowStatusAndHints()
        {
            Start();
            var actionControl = new MilenexProgressActionControl();
            var confirmControl = new MilenexProgressConfirmControl();
            var iconControl = new MilenexProgressIconControl();
            var hintControl = new MilenexProgressHintControl();
            Application.Current.MainPage = new ContentPage
            {
                Content = new StackLayout { Children = { actionControl, confirmControl, iconControl, hintControl } }
            };

            var acted = false;
            // ShowAsync returns a task that the button click completes; the confirm control's "Ok"
            // likewise appears as OK.
            var action = actionControl.ShowAsync("Go", () => acted = true);
            Find<Button>(actionControl, b => b.Text == "Go").SendClicked();
            var confirm = confirmControl.ShowAsync("Ok");
            Find<Button>(confirmControl, b => b.Text == "OK").SendClicked();

            Assert.True(action.IsCompleted && acted);
            Assert.True(await confirm);

            // Bound through its properties, the action runs and the control closes.
            var boundControl = new MilenexProgressActionControl { ActionText = "Retry", Action = () => acted = false };
            var closed = 0;
            boundControl.Closed += (_, _) => closed++;
            Find<Button>(boundControl, b => b.Text == "Retry").SendClicked();
            Assert.True(!acted && closed == 1);

            var animation = Find<AnimationView>(iconControl);
            var errorImage = Find<Image>(iconControl);
            // Before any status is set, the icon loops the loading animation.
            Assert.True(animation.Loop && animation.Animation == "loading.json");
            iconControl.ProgressStatus = ProgressStatus.Success;
            // Success plays the success animation once, no longer looping, and keeps the error
            // image hidden.
            Assert.True(!animation.Loop && animation.Animation == "success.json" && !errorImage.IsVisible);
            iconControl.ProgressStatus = ProgressStatus.Error;
            // Error shows ic_error.png and hides the animation container.
            Assert.True(errorImage.IsVisible && ((FileImageSource)errorImage.Source).File == "ic_error.png");
            Assert.False(Find<MilenexLottieAnimationContainer>(iconControl).IsVisible);

            hintControl.Title = "Tips";
            hintControl.Items = new[] { "Keep the battery charged", "Stay close" };
            Assert.True(Shows(hintControl, "Tips") && Shows(hintControl, "Keep the battery charged"));
            hintControl.Items = new[] { "Keep the doors shut" };
            // Replacing Items must leave a single carousel, not add another.
            Assert.Single(Tree(hintControl).OfType<PanCardView.CarouselView>());
        }

        [Fact]
        public void ProgressBar_TextTakesTheAlternativeColourUntilTheMiddle_AndTheFillGoesBackFromFull()
        {
            Start();
            var bar = new MilenexProgressBar { TextColor = Color.White, AlternativeTextColor = Color.Black, Percentage = 0.25f };
            Application.Current.MainPage = new ContentPage { Content = bar };
            var text = Find<Label>(bar);

            // Below the middle the text uses AlternativeTextColor, above it TextColor.
            Assert.Equal(("25%", Color.Black), (text.Text, text.TextColor));
            bar.Percentage = 0.75f;
            Assert.Equal(("75%", Color.White), (text.Text, text.TextColor));

            // The laid-out bar goes from full back to empty, then follows the next value.
            bar.Percentage = 1.7f;
            bar.Percentage = 0;
            bar.Percentage = 0.5f;
            Assert.Equal("50%", text.Text);
            // The fill is the first column of the label's parent grid, and its width value is the
            // fraction, 0.5 here.
            Assert.Equal(0.5, ((Grid)text.Parent).ColumnDefinitions[0].Width.Value);
        }
    }
}
