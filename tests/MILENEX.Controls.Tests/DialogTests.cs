/*
 * Opens each dialog through MilenexDialogService and answers it through its own controls: buttons,
 * the background, a checkbox, a list row, or the host's alert and prompt. Each Show call returns a
 * task that is held, not awaited, while the test finds the popup on top of the Rg.Plugins.Popup
 * stack and walks its logical tree for the control to press. Awaiting the task afterwards gives
 * the answer that press produced. The popup stack is shared by all tests, so Dispose empties it
 * after each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Controls.Labels;
using MILENEX.Controls.Forms.UI.Dialogs;
using MILENEX.Controls.Forms.UI.Dialogs.Alert;
using MILENEX.Controls.Forms.UI.Dialogs.Choice;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using MILENEX.Controls.Forms.UI.Dialogs.Confirm;
using MILENEX.Controls.Forms.UI.Dialogs.Input;
using MILENEX.Controls.Forms.UI.Dialogs.Warning;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace MILENEX.Controls.Tests
{
    /// <summary>
    /// The dialogs as an app opens them through MilenexDialogService, answered through their own
    /// controls.
    /// </summary>
    public sealed class DialogTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a new service.
        /// </summary>
        private readonly MilenexDialogService _service = new MilenexDialogService();
        private readonly AppStart _app;

        public DialogTests()
        {
            _app = AppStart.Start();
            // Application.Current gets a main page before any dialog is opened.
            Application.Current = new Application { MainPage = new ContentPage() };
        }

        public void Dispose()
        {
            // Pops until the shared stack is empty, so a dialog a test left open cannot sit on top
            // in the next test and break its Top<T> lookup.
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync().Wait();
        }

        /// <summary>
        /// The last entry is the popup pushed most recently; IsType both asserts its type and
        /// returns it cast.
        /// </summary>
        private static T Top<T>() where T : PopupPage => Assert.IsType<T>(PopupNavigation.Instance.PopupStack.Last());

        /// <summary>
        /// Depth first and root first through logical children, so controls inside nested layouts
        /// and templates already built are found.
        /// </summary>
        private static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(All));

        /// <summary>
        /// Single fails when no button, or more than one, shows that text, so each lookup also
        /// checks the button is unique.
        /// </summary>
        private static Button Button(Element root, string text) => All(root).OfType<Button>().Single(b => b.Text == text);

        private static void Tap(Element root, string text) => Button(root, text).SendClicked();

        [Fact]
        public async Task Alert_ButtonGivesTrue_BackgroundTapGivesFalse()
        {
            // A confirm text is given here; the second call below leaves it out and still closes
            // the dialog by a background tap.
            var confirmed = _service.ShowAlertDialogAsync("Update", "Done", "Ok");
            var dialog = Top<MilenexAlertDialog>();
            // The test checks the backdrop colour of the grid that fills the popup.
            Assert.Equal(Color.FromRgba(0, 0, 0, 0.58), ((Grid)dialog.Content).BackgroundColor);
            Tap(dialog, "Ok");
            Assert.True(await confirmed);

            var dismissed = _service.ShowAlertDialogAsync("Update", "Done");
            // SendBackgroundClick is awaited, so the dialog has left the stack before the result
            // and the empty stack are checked.
            await Top<MilenexAlertDialog>().SendBackgroundClick();
            Assert.False(await dismissed);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        // Unticked, the button gives false, where an alert without the checkbox gives true.
        [Fact]
        public async Task Alert_WithDontShowAgain_ButtonGivesTheCheckboxState()
        {
            // ShowDontShowAgain adds a checkbox; the button then reports its checked state instead
            // of plain true.
            var config = new AlertDialogConfig { ShowDontShowAgain = true, DontShowAgainText = "Don't show again" };
            var result = _service.ShowAlertDialogAsync("Hint", "Swipe to go back", "Ok", config);
            var dialog = Top<MilenexAlertDialog>();
            // The box starts unchecked, so pressing the button without ticking it gives false.
            Assert.False(All(dialog).OfType<CheckBox>().Single().IsChecked);
            Tap(dialog, "Ok");
            Assert.False(await result);
        }

        [Fact]
        public async Task Alert_MarkdownLinkIsShownAndOpensItsUrl()
        {
            // The message holds a Markdown link; the label must show only the link text and make
            // it tappable.
            var result = _service.ShowAlertDialogAsync("Terms", "Read [the terms](https://example.org/terms) first.");
            var dialog = Top<MilenexAlertDialog>();
            var label = All(dialog).OfType<MilenexMarkdownLabel>().Single();
            // Joining all spans gives the text without Markdown syntax, so the link is split into
            // its own span.
            Assert.Equal("Read the terms first.", string.Concat(label.FormattedText.Spans.Select(s => s.Text)));

            // Spans[1] is the span between the plain text before and after the link; its tap
            // recognizer opens the link.
            label.FormattedText.Spans[1].GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(label);
            // Launcher.OpenedUris records what the tap opened, and its last entry is checked
            // against the link's address.
            Assert.Equal(new Uri("https://example.org/terms"), Launcher.OpenedUris.Last());

            // "Ok" is the button text used when the call gives none.
            Tap(dialog, "Ok");
            Assert.True(await result);
        }

        [Fact]
        public async Task Confirm_ConfirmGivesTrue_DeclineGivesFalse()
        {
            var confirmed = _service.ShowConfirmDialogAsync("Delete", "Delete the log?", "Yes", "No");
            Tap(Top<MilenexConfirmDialog>(), "Yes");
            Assert.True(await confirmed);

            var declined = _service.ShowConfirmDialogAsync("Delete", "Delete the log?", "Yes", "No");
            Tap(Top<MilenexConfirmDialog>(), "No");
            Assert.False(await declined);
        }

        [Fact]
        public async Task Input_GivesTypedTextOnConfirm_EmptyOnDecline_AndEntryKeepsMaxLength()
        {
            // maxLength goes onto the Entry; "Anna" has 4 characters, so it fits within 5.
            var typed = _service.ShowInputDialogAsync("Name", "Your name", "Ok", "Cancel", maxLength: 5);
            var dialog = Top<MilenexInputDialog>();
            var entry = All(dialog).OfType<Entry>().Single();
            Assert.Equal(5, entry.MaxLength);
            entry.Text = "Anna";
            Tap(dialog, "Ok");
            Assert.Equal("Anna", await typed);

            // A pre-filled value does not come back on decline: Cancel gives string.Empty, not
            // "Bob".
            var declined = _service.ShowInputDialogAsync("Name", "Your name", value: "Bob");
            Tap(Top<MilenexInputDialog>(), "Cancel");
            Assert.Equal(string.Empty, await declined);
        }

        [Fact]
        public async Task Choice_GivesTappedIndex_MinusOneOnBackgroundTap_AndThrowsWithoutItems()
        {
            // Two items share a text: the index is the tapped one's, not the first match's.
            var picked = _service.ShowChoiceDialogAsync("Unit", new List<string> { "km", "mi", "km" });
            // The list builds rows from its template, so a tap is reached through a row built from
            // that template.
            var list = All(Top<MilenexChoiceDialog>()).OfType<CollectionView>().Single();
            // The list realises a row from its template, as the platform does when it shows it.
            var row = (View)list.ItemTemplate.CreateContent();
            // ElementAt(2) is the second "km", at index 2, so a result of 0 would mean the dialog
            // searched by text.
            row.BindingContext = list.ItemsSource.Cast<object>().ElementAt(2);
            All(row).OfType<Button>().Single().SendClicked();
            Assert.Equal(2, await picked);

            // The config overload takes the same title and items as the plain one.
            var dismissed = _service.ShowChoiceDialogAsync(new ChoiceDialogConfig { Title = "Unit", Items = new List<string> { "km" } });
            await Top<MilenexChoiceDialog>().SendBackgroundClick();
            // -1 marks a dialog closed without a choice.
            Assert.Equal(-1, await dismissed);

            // An empty item list is rejected with ArgumentNullException; ThrowsAsync covers both a
            // throw and a faulted task.
            await Assert.ThrowsAsync<ArgumentNullException>(() => _service.ShowChoiceDialogAsync("Unit", new List<string>()));
        }

        [Fact]
        public async Task Warning_ConfirmIsEnabledOnlyAfterCountdown_ThenGivesTrue()
        {
            // A one-second countdown keeps the confirm button disabled.
            var confirmed = _service.ShowWarningDialogAsync("Careful", "The unit gets hot", "Go", new WarningDialogConfig { DelayInSeconds = 1 });
            var button = All(Top<MilenexWarningDialog>()).OfType<Button>().Single();
            Assert.False(button.IsEnabled);
            // Clicking a disabled button must not complete the task, so IsCompleted is still
            // false.
            button.SendClicked();
            Assert.False(confirmed.IsCompleted);

            // Polls up to 50 times 100 ms, 5 seconds in all, for the countdown to enable the
            // button, so a slow run does not fail on a fixed delay.
            for (var waited = 0; !button.IsEnabled && waited < 50; waited++)
                await Task.Delay(100);

            // Once the countdown ends the button shows the confirm text given to the call.
            Assert.Equal("Go", button.Text);
            button.SendClicked();
            Assert.True(await confirmed);
        }

        [Fact]
        public async Task FlashPrepare_ShowsItems_ConfirmGivesTrue_CancelGivesFalse()
        {
            // Each item pairs an icon file with a line of text.
            var items = new List<FlashPrepareDialogItem> { new("ic_battery.svg", "Charge the battery"), new("ic_engine.svg", "Stop the engine") };
            var confirmed = _service.ShowPrepareFlashDialogAsync("Before flashing", "Start", "Cancel", items);
            var dialog = Top<FlashPrepareDialog>();
            // Intersect keeps the items' order and drops the other labels, so the checklist must
            // show both texts in order.
            Assert.Equal(new[] { "Charge the battery", "Stop the engine" }, items.Select(i => i.Text).Intersect(All(dialog).OfType<Label>().Select(l => l.Text)));
            Tap(dialog, "Start");
            Assert.True(await confirmed);

            var cancelled = _service.ShowPrepareFlashDialogAsync("Before flashing", "Start", "Cancel", items);
            Tap(Top<FlashPrepareDialog>(), "Cancel");
            Assert.False(await cancelled);

            // A checklist taller than the 290-high list area scrolls there, with every item in it.
            var longList = Enumerable.Range(1, 12).Select(i => new FlashPrepareDialogItem("ic_check.svg", "Step " + i)).ToList();
            // Twelve steps are more than the list area can hold.
            var scrolled = _service.ShowPrepareFlashDialogAsync("Before flashing", "Start", "Cancel", longList);
            dialog = Top<FlashPrepareDialog>();
            // A renderer and a layout pass are needed before heights are real; 392 by 826 is the
            // size the popup is laid out at.
            Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(dialog, _app.Activity);
            dialog.Layout(new Rectangle(0, 0, 392, 826));
            var scroll = All(dialog).OfType<ScrollView>().Single();
            var lastItem = (View)((StackLayout)scroll.Content).Children.Last();
            // The ScrollView is fixed at 290 while its content grows past it, and the last step
            // still lies inside that content, so every step can be scrolled to.
            Assert.Equal(290, scroll.Height, 6);
            Assert.True(lastItem.Bounds.Bottom <= scroll.Content.Height && scroll.Content.Height > 290);
            Tap(dialog, "Cancel");
            Assert.False(await scrolled);
        }

        /// <summary>
        /// On Android the bottom-sheet variants are answered through the host's alert and prompt,
        /// which HostAlerts records as pending.
        /// </summary>
        [Fact]
        public async Task BottomSheetVariants_OnAndroid_ReturnTheAnswerGivenToTheHostsAlertAndPrompt()
        {
            var alert = _service.ShowAlertDialogBottomSheetAsync("Update", "Restart the app", "Ok");
            var shownAlert = HostAlerts.Pending.Single();
            Assert.Equal(("Update", "Restart the app"), (shownAlert.Title, shownAlert.Message));
            // Answering with the confirm text lets the alert task finish; it has no value to
            // check.
            shownAlert.Answer("Ok");
            await alert;

            var confirm = _service.ShowConfirmDialogBottomSheetAsync("Delete", "Delete the log?", "Yes", "No");
            // The decline text gives false.
            HostAlerts.Pending.Single().Answer("No");
            Assert.False(await confirm);

            var input = _service.ShowInputDialogBottomSheetAsync("Name", "Your name", "Ok", "Cancel", maxLength: 8);
            var prompt = HostAlerts.Pending.Single();
            // The input's maxLength of 8 reaches the prompt.
            Assert.Equal(8, prompt.MaxLength);
            // The prompt's answer carries the button pressed and the typed text, which becomes the
            // task's result.
            prompt.Answer("Ok", "Anna");
            Assert.Equal("Anna", await input);
        }

        /// <summary>
        /// Only one dialog of a type can be open; a second request for that type is answered at
        /// once.
        /// </summary>
        [Fact]
        public async Task SecondDialogOfAnOpenType_IsNotShown_AndGivesTheCancelAnswer()
        {
            var first = _service.ShowConfirmDialogAsync("First", "Message", "Yes", "No");
            var second = _service.ShowConfirmDialogAsync("Second", "Message", "Yes", "No");

            // The stack holds only the first dialog, checked by its config's title.
            Assert.Equal("First", Assert.IsType<MilenexConfirmDialog>(Assert.Single(PopupNavigation.Instance.PopupStack)).Config.Title);
            // The second task is already complete before anything is tapped, with false, the
            // decline answer.
            Assert.True(second.IsCompleted);
            Assert.False(await second);
            Tap(Top<MilenexConfirmDialog>(), "Yes");
            Assert.True(await first);

            // The input dialog that is not shown gives the cancel answer.
            var input = _service.ShowInputDialogAsync("Name", "Your name", value: "Anna");
            var secondInput = _service.ShowInputDialogAsync("Name", "Your name", value: "Bob");
            // For an input dialog the cancel answer is string.Empty, not the "Bob" passed in.
            Assert.True(secondInput.IsCompleted);
            Assert.Equal(string.Empty, await secondInput);
            Tap(Top<MilenexInputDialog>(), "Ok");
            // The first dialog still works and returns its own pre-filled value on Ok.
            Assert.Equal("Anna", await input);
        }

        [Fact]
        public async Task Config_IsAppliedToTitleDescriptionButtonsAndFrame_UnsetButtonValuesKeepDefaults()
        {
            // DeclineButtonConfig is set to null, so the decline button gets no config and must
            // keep the Button defaults.
            var config = new ConfirmDialogConfig
            {
                TitleTextColor = Color.Red, TitleFontSize = 25, TitleHorizontalTextAlignment = TextAlignment.Start,
                DescriptionTextColor = Color.Blue, BackgroundColor = Color.Yellow, CornerRadius = 3, HorizontalOptions = LayoutOptions.Fill,
                DeclineButtonConfig = null
            };
            // Only some properties of ConfirmButtonConfig are set, so unset ones keep their
            // defaults.
            config.ConfirmButtonConfig.TextColor = Color.Green;
            config.ConfirmButtonConfig.FontSize = 22;
            config.ConfirmButtonConfig.BorderWidth = 2;
            var declined = _service.ShowConfirmDialogAsync("Title", "Message", "Yes", "No", config);
            var dialog = Top<MilenexConfirmDialog>();
            var labels = All(dialog).OfType<Label>().ToList();

            var title = labels.Single(l => l.Text == "Title");
            Assert.Equal((Color.Red, 25d, TextAlignment.Start), (title.TextColor, title.FontSize, title.HorizontalTextAlignment));
            Assert.Equal(Color.Blue, labels.Single(l => l.Text == "Message").TextColor);
            var frame = All(dialog).OfType<Frame>().Single();
            // The frame's margin of 30, 50, 30, 50 comes from the dialog and not from this config.
            Assert.Equal((Color.Yellow, 3f, LayoutOptions.Fill, new Thickness(30, 50, 30, 50)), (frame.BackgroundColor, frame.CornerRadius, frame.HorizontalOptions, frame.Margin));
            // The dialog holds one BoxView, and its height of 0.3 is checked.
            Assert.Equal(0.3, All(dialog).OfType<BoxView>().Single().HeightRequest);

            var yes = Button(dialog, "Yes");
            Assert.Equal((Color.Green, 22d, 2d), (yes.TextColor, yes.FontSize, yes.BorderWidth));
            var no = Button(dialog, "No");
            // Checked against Color.Default and Button's own default BorderWidth, so a config left
            // null applies nothing.
            Assert.Equal((Color.Default, (double)Xamarin.Forms.Button.BorderWidthProperty.DefaultValue), (no.TextColor, no.BorderWidth));

            Tap(dialog, "No");
            Assert.False(await declined);
        }
    }
}
