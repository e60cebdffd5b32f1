/*
 * Shows pages and controls in a started Forms app and checks what they build and how they react.
 * MilenexOrientationPage builds its grid from its binding context, may rebuild when DeviceDisplay
 * reports a new orientation, and can shrink its header and fade a target as a scroll source moves.
 * Other tests cover ShadowEffect's native values, MilenexView's load events, the card, title bar,
 * dropdown, Lottie container, endless ring and ScrollValueConverter. DeviceDisplay is global, so
 * Dispose puts back the phone display after each test.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.Widget;
using MILENEX.Controls.Droid.Renderers;
using MILENEX.Controls.Forms.UI.Controls;
using MILENEX.Controls.Forms.UI.Controls.Cards;
using MILENEX.Controls.Forms.UI.Controls.Dropdown;
using MILENEX.Controls.Forms.UI.Controls.Loading;
using MILENEX.Controls.Forms.UI.Controls.Lottie;
using MILENEX.Controls.Forms.UI.Controls.TitleBar;
using MILENEX.Controls.Forms.UI.Converters;
using MILENEX.Controls.Forms.UI.Effects;
using MILENEX.Controls.Forms.UI.Pages.Orientation;
using MvvmCross.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Color = Xamarin.Forms.Color;
using FormsPlatform = Xamarin.Forms.Platform.Android.Platform;
using Label = Xamarin.Forms.Label;
using Rect = Android.Graphics.Rect;

namespace MILENEX.Controls.Tests
{
    /// <summary>
    /// xUnit disposes each instance after its test, so a test that changes the display does not
    /// leave it changed for the next one.
    /// </summary>
    public class PageTests : IDisposable
    {
        public sealed class ViewModel : IMvxViewModel
        {
        }

        /// <summary>
        /// A page with the four parts the orientation page lays out, and the scroll source and
        /// target its header animation uses.
        /// </summary>
        public sealed class Page : MilenexOrientationPage<ViewModel>
        {
            public readonly Label Head = new Label { Text = "head" };
            public readonly ScrollView Scroll = new ScrollView();
            public readonly BoxView Act = new BoxView();
            public readonly Label Target = new Label { Text = "target" };

            public Page()
            {
                Header = Head;
                PageContent = Scroll;
                Action = Act;
                ScrollAnimationSource = Scroll;
                ScrollAnimationTarget = Target;
            }
        }

        private sealed class TestView : MilenexView
        {
        }

        public void Dispose()
        {
            // 1080 by 2340 px at 2.75 is the phone display the other tests expect.
            DeviceDisplay.SetMainDisplayInfo(1080, 2340, 2.75f);
        }

        /// <summary>
        /// Runs Init before the Application is made, so the page is rendered with the library
        /// already set up.
        /// </summary>
        private static void Start(Xamarin.Forms.Page mainPage)
        {
            AppStart.Start();
            new Application { MainPage = mainPage };
        }

        private static Page ShowPage()
        {
            var page = new Page();
            Start(page);
            // The binding context is set after the page is shown, because that is what makes the
            // page build its content.
            page.BindingContext = new ViewModel();
            return page;
        }

        /// <summary>
        /// Depth first over logical children, root first.
        /// </summary>
        private static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController) element).LogicalChildren.SelectMany(Tree));

        /// <summary>
        /// The page wraps its layout grid in a ContentView.
        /// </summary>
        private static Grid Root(ContentPage page) => (Grid) ((ContentView) page.Content).Content;

        private static Android.Views.View Native(VisualElement element) => FormsPlatform.GetRenderer(element).View;

        // Job 1: the binding context builds the content once; a phone gets the portrait layout.
        [Fact]
        public void OrientationPage_BuildsPortraitLayoutOnceFromBindingContext()
        {
            // On the phone display the page builds the portrait layout: header, content and action
            // in rows 0 to 2.
            var page = ShowPage();
            var root = Root(page);

            Assert.IsType<MvxContentPageRenderer>(FormsPlatform.GetRenderer(page));
            Assert.Equal(DisplayOrientation.Portrait, page.CurrentLayoutOrientation);
            Assert.Equal(new[] { page.Head, (View) page.Scroll, page.Act }, root.Children);
            Assert.Equal(new[] { 0, 1, 2 }, root.Children.Select(Grid.GetRow));
            Assert.Equal(3, root.RowDefinitions.Count);

            // A new PageContent and a new binding context after the first build leave the old
            // Scroll in place, so the content is built once.
            page.PageContent = new Label();
            page.BindingContext = new ViewModel();
            Assert.Contains(page.Scroll, Root(page).Children);
        }

        // Job 1: a tablet turning to landscape rebuilds side by side and raises OrientationChanged.
        [Fact]
        public void OrientationPage_TabletRotationRebuildsAndRaisesOrientationChanged()
        {
            // 1600 by 2560 px at density 2 is 800 by 1280 dp, which the page treats as a tablet.
            DeviceDisplay.SetMainDisplayInfo(1600, 2560, 2);
            var page = ShowPage();
            var raised = new List<DisplayOrientation>();
            // OrientationChanged is static, so the handler keeps only events from this page and is
            // removed in finally so it does not outlive the test.
            EventHandler<DisplayOrientation> handler = (sender, orientation) =>
            {
                if (sender == page)
                    raised.Add(orientation);
            };
            MilenexOrientationPage<ViewModel>.OrientationChanged += handler;
            try
            {
                // Turned to landscape, the tablet rebuilds with two columns side by side and
                // raises the event once.
                DeviceDisplay.SetMainDisplayInfo(2560, 1600, 2);
                Assert.Equal(new[] { DisplayOrientation.Landscape }, raised);
                Assert.Equal(DisplayOrientation.Landscape, page.CurrentLayoutOrientation);
                Assert.Equal(2, Root(page).ColumnDefinitions.Count);

                // The same orientation again (another display size) does not rebuild.
                DeviceDisplay.SetMainDisplayInfo(2400, 1500, 2);
                // 2400 by 1500 is still landscape, so no second event is raised.
                Assert.Single(raised);

                // Hidden, the page no longer follows the display; shown again, it catches up.
                var controller = (IPageController) page;
                // Appearing then disappearing hides the page, so the next rotation is ignored
                // until it appears again.
                controller.SendAppearing();
                controller.SendDisappearing();
                DeviceDisplay.SetMainDisplayInfo(1600, 2560, 2);
                Assert.Equal(DisplayOrientation.Landscape, page.CurrentLayoutOrientation);
                controller.SendAppearing();
                // Shown again, the page catches up to the portrait display and drops the landscape
                // columns.
                Assert.Equal(DisplayOrientation.Portrait, page.CurrentLayoutOrientation);
                Assert.Empty(Root(page).ColumnDefinitions);
            }
            finally
            {
                MilenexOrientationPage<ViewModel>.OrientationChanged -= handler;
            }
        }

        // A phone keeps the layout it was built with when turned.
        [Fact]
        public void OrientationPage_PhoneKeepsItsLayoutOnRotation()
        {
            // 2340 by 1080 at 2.75 is the phone turned sideways; the page keeps its portrait build
            // and adds no columns.
            var page = ShowPage();
            DeviceDisplay.SetMainDisplayInfo(2340, 1080, 2.75f);
            Assert.Equal(DisplayOrientation.Portrait, page.CurrentLayoutOrientation);
            Assert.Empty(Root(page).ColumnDefinitions);
        }

        // Job 2: scrolling the source shrinks the header and fades the target; clearing stops it.
        [Fact]
        public void OrientationPage_ScrollAnimationShrinksHeaderAndFadesTarget()
        {
            var page = ShowPage();
            // Hooks the header shrink and target fade onto the scroll source; the target starts
            // fully visible.
            page.AddScrollAnimationBehavior();
            Assert.Equal(1, page.Target.Opacity);

            page.Scroll.SetScrolledPosition(0, 90);
            // At a scroll of 90 the header is 220 - (85 / 215) * 110, about 176.51, and the
            // target's opacity is 0.5.
            Assert.Equal(220 - (85.0 / 215) * 110, page.Head.HeightRequest, 6);
            Assert.Equal(0.5, page.Target.Opacity, 6);
            // Far past the range, the header stops at 110 and the opacity at 0.
            page.Scroll.SetScrolledPosition(0, 500);
            Assert.Equal(110, page.Head.HeightRequest);
            Assert.Equal(0, page.Target.Opacity);

            // Clearing puts the header back at 220 and stops it following the scroll.
            page.ClearScrollAnimationBehavior();
            Assert.Equal(220, page.Head.HeightRequest);
            page.Scroll.SetScrolledPosition(0, 300);
            Assert.Equal(220, page.Head.HeightRequest);
        }

        // With ScrollAnimationEnabled a portrait build animates the header; landscape stops that.
        [Fact]
        public void OrientationPage_LandscapeRebuildClearsScrollAnimation()
        {
            // A tablet in portrait, so the page can later rebuild for landscape.
            DeviceDisplay.SetMainDisplayInfo(1600, 2560, 2);
            // With ScrollAnimationEnabled the portrait build hooks the animation itself, so a
            // scroll of 300 already brings the header to 110.
            var page = new Page { ScrollAnimationEnabled = true };
            Start(page);
            page.BindingContext = new ViewModel();
            page.Scroll.SetScrolledPosition(0, 300);
            Assert.Equal(110, page.Head.HeightRequest);

            // The landscape rebuild puts the header back at 220 and unhooks the animation, so a
            // later scroll leaves it.
            DeviceDisplay.SetMainDisplayInfo(2560, 1600, 2);
            Assert.Equal(220, page.Head.HeightRequest);
            page.Scroll.SetScrolledPosition(0, 100);
            Assert.Equal(220, page.Head.HeightRequest);

            // Back in portrait, the header follows the scroll position the landscape layout left.
            page.Scroll.SetScrolledPosition(0, 0);
            // The scroll is first set back to 0, so on returning to portrait the header shows 220
            // and the target is fully visible.
            DeviceDisplay.SetMainDisplayInfo(1600, 2560, 2);
            Assert.Equal(220, page.Head.HeightRequest);
            Assert.Equal(1, page.Target.Opacity);
        }

        // A CollectionView source shrinks the header from its vertical offset.
        [Fact]
        public void OrientationPage_CollectionViewSourceShrinksHeader()
        {
            // The page's default ScrollView is replaced by a CollectionView as both content and
            // scroll source.
            var page = new Page();
            var list = new CollectionView();
            page.PageContent = list;
            page.ScrollAnimationSource = list;
            page.ScrollAnimationEnabled = true;
            Start(page);
            page.BindingContext = new ViewModel();

            // A vertical offset of 220 takes the header down to its 110 minimum.
            list.SendScrolled(new ItemsViewScrolledEventArgs { VerticalOffset = 220 });
            Assert.Equal(110, page.Head.HeightRequest);
        }

        // Job 3 and the page's shadows: elevation and outline on views, a text shadow on labels.
        [Fact]
        public void ShadowEffect_SetsElevationOutlineAndTextShadow()
        {
            // The box gets a fixed size so its outline has real bounds to offset.
            var box = new BoxView { WidthRequest = 100, HeightRequest = 40 };
            var label = new Label { Text = "shadow" };
            foreach (var view in new View[] { box, label })
            {
                ShadowEffect.SetColor(view, Color.Red);
                ShadowEffect.SetOpacity(view, 0.5);
                ShadowEffect.SetRadius(view, 4);
                ShadowEffect.SetOffsetX(view, 2);
                ShadowEffect.SetOffsetY(view, 3);
                view.Effects.Add(new ShadowEffect());
            }

            Start(new ContentPage { Content = new StackLayout { Children = { box, label } } });

            var native = Native(box);
            // Elevation is the radius 4 times density 2.75, 11 px.
            Assert.Equal(11f, native.Elevation);
            // Red at opacity 0.5 gives alpha 127 on the spot shadow colour.
            Assert.Equal(new Android.Graphics.Color(255, 0, 0, 127).ToArgb(), native.OutlineSpotShadowColor.ToArgb());
            var outline = new Outline();
            native.OutlineProvider.GetOutline(native, outline);
            var rect = new Rect();
            outline.GetRect(rect);
            // Offsets 2 and 3 times 2.75 are 5.5 and 8.25 px, kept as 5 and 8 in the outline's
            // integer rect.
            Assert.Equal((5, 8), (rect.Left, rect.Top));

            var text = (TextView) ((VisualElementRenderer) FormsPlatform.GetRenderer(label)).Control;
            // On a label the shadow goes onto the TextView's text shadow with radius 4 and offsets
            // 2 and 3, and the view itself gets no elevation.
            Assert.Equal((4f, 2f, 3f), (text.ShadowRadius, text.ShadowDx, text.ShadowDy));
            Assert.Equal(0f, Native(label).Elevation);

            // A later change is applied; a negative radius means the default of 10.
            ShadowEffect.SetRadius(box, -1);
            // A negative radius falls back to 10, and 10 times 2.75 is 27.5 px; the change reaches
            // the native view without re-adding the effect.
            Assert.Equal(27.5f, native.Elevation);
        }

        // The orientation page gives its action a shadow.
        [Fact]
        public void OrientationPage_ActionCastsShadow()
        {
            var page = ShowPage();
            // 55 px is 20 at density 2.75.
            Assert.Equal(55f, Native(page.Act).Elevation);
        }

        // Job 4: Loaded when shown, Unloaded when removed.
        [Fact]
        public void MilenexView_RaisesLoadedAndUnloaded()
        {
            var view = new TestView();
            var events = new List<string>();
            view.Loaded += (sender, _) => events.Add("loaded" + (sender == view));
            view.Unloaded += (sender, _) => events.Add("unloaded" + (sender == view));
            var layout = new StackLayout();
            Start(new ContentPage { Content = layout });

            // Added to a layout on a shown page, the view raises Loaded with itself as sender;
            // removing it raises Unloaded.
            layout.Children.Add(view);
            Assert.Equal(new[] { "loadedTrue" }, events);
            layout.Children.Remove(view);
            Assert.Equal(new[] { "loadedTrue", "unloadedTrue" }, events);
        }

        // Job 5: the card shows its parts and follows changes.
        [Fact]
        public void MilenexCard_ShowsTitleDescriptionIconAndContent()
        {
            AppStart.Start();
            var content = new Label { Text = "content" };
            // The icon's string is taken as given and only compared as text.
            var card = new MilenexCard { Title = "title", Description = "description", Icon = "\uF01C", CardContent = content };
            var labels = Tree(card).OfType<Label>().ToList();

            // The card's labels come in the order icon, title, description, then the content
            // label.
            Assert.Equal(new[] { "\uF01C", "title", "description", "content" }, labels.Select(l => l.Text));
            // The icon label is visible when Icon is set.
            Assert.True(labels[0].IsVisible);

            // Changes after building update the existing title label in place, so labels[1] still
            // refers to it.
            card.Title = "changed";
            card.TitleTextColor = Color.Blue;
            Assert.Equal("changed", labels[1].Text);
            Assert.Equal(Color.Blue, labels[1].TextColor);

            // New content replaces the old in its row; null leaves the row empty.
            card.CardContent = new Label { Text = "other" };
            Assert.Equal(new[] { "\uF01C", "changed", "description", "other" }, Tree(card).OfType<Label>().Select(l => l.Text));
            // With null content, the content label goes and three labels remain.
            card.CardContent = null;
            Assert.Equal(3, Tree(card).OfType<Label>().Count());
        }

        // Job 6: the title bar shows its title and its back icon runs BackCommand.
        [Fact]
        public void MilenexTitleBar_ShowsTitleAndRunsBackCommand()
        {
            var backs = 0;
            var bar = new MilenexTitleBar { Title = "Settings", BackCommand = new Command(() => backs++) };
            var labels = Tree(bar).OfType<Label>().ToList();

            // labels[0] is the back icon and labels[1] the title.
            Assert.Equal("Settings", labels[1].Text);
            ((TapGestureRecognizer) labels[0].GestureRecognizers.Single()).SendTapped(labels[0]);
            // Its one tap recognizer runs BackCommand, counted once.
            Assert.Equal(1, backs);
        }

        // Job 7: expanding shows the items; a tap selects once and collapses.
        [Fact]
        public void MilenexDropdown_TapSelectsItemRunsCommandOnceAndCollapses()
        {
            var items = new[] { new MilenexDropdownItem("one"), new MilenexDropdownItem("two") };
            var changes = 0;
            var dropdown = new MilenexDropdown { ItemSource = items, SelectionChangedCommand = new Command(() => changes++) };
            Start(new ContentPage { Content = dropdown });
            // Setting the binding context selects the first item, which runs the command; the
            // counter is reset so only the tap below is counted.
            dropdown.BindingContext = new object();
            Assert.Same(items[0], dropdown.SelectedItem);
            changes = 0;

            // The first Frame is the header, whose tap recognizer toggles the list open.
            var header = Tree(dropdown).OfType<Frame>().First();
            var list = Tree(dropdown).OfType<CollectionView>().Single();
            ((TapGestureRecognizer) header.GestureRecognizers.Single()).SendTapped(header);
            Assert.True(dropdown.IsExpanded);
            // The list sits in its own Frame, which becomes visible when expanded and shows the
            // given items.
            Assert.True(((Frame) list.Parent).IsVisible);
            Assert.Same(items, list.ItemsSource);

            // A row is built from the list's template and bound to the second item, as the list
            // would do when showing it.
            var row = (Grid) list.ItemTemplate.CreateContent();
            row.BindingContext = items[1];
            ((TapGestureRecognizer) row.GestureRecognizers.Single()).SendTapped(row);

            Assert.Same(items[1], dropdown.SelectedItem);
            Assert.Equal(1, dropdown.SelectedIndex);
            Assert.Equal(1, changes);
            Assert.False(dropdown.IsExpanded);
            // Only the chosen item is flagged, and the header's first label shows its text.
            Assert.Equal(new[] { false, true }, items.Select(i => i.IsSelected));
            Assert.Equal("two", Tree(header).OfType<Label>().First().Text);

            // An empty list leaves the selection empty; once filled, a tap selects as before.
            var later = new ObservableCollection<MilenexDropdownItem>();
            var filledLater = new MilenexDropdown { ItemSource = later, SelectionChangedCommand = new Command(() => changes++) };
            Start(new ContentPage { Content = filledLater });
            filledLater.BindingContext = new object();
            Assert.Null(filledLater.SelectedItem);

            // Items added later are offered by the list, and a tap selects them as before.
            later.Add(new MilenexDropdownItem("three"));
            row = (Grid) Tree(filledLater).OfType<CollectionView>().Single().ItemTemplate.CreateContent();
            row.BindingContext = later[0];
            ((TapGestureRecognizer) row.GestureRecognizers.Single()).SendTapped(row);

            Assert.Same(later[0], filledLater.SelectedItem);
            // The counter was not reset, so 2 is the earlier 1 plus one run for this tap.
            Assert.Equal(2, changes);
        }

        // Job 8: the Lottie container plays its source and follows Loop.
        [Fact]
        public void LottieContainer_PlaysAnimationSource()
        {
            Start(new ContentPage());
            var container = new MilenexLottieAnimationContainer { AnimationSource = "done.json", Loop = true };
            // The container hosts one Lottie AnimationView, which gets the source and Loop and
            // starts playing.
            var animation = Tree(container).OfType<global::Lottie.Forms.AnimationView>().Single();

            Assert.Equal(("done.json", true, true), (animation.Animation, animation.Loop, animation.IsPlaying));
        }

        // Job 8: the endless ring turns and shows while IsLoading (one turn with animations off).
        [Fact]
        public void EndlessRing_SpinsWhileLoading()
        {
            AppStart.Start();
            var ring = new MilenexEndlessRingAnimation();
            var arc = Tree(ring).OfType<Xamarin.Forms.Shapes.Path>().Single();
            // The ring is hidden until IsLoading is set.
            Assert.False(ring.Content.IsVisible);

            ring.IsLoading = true;
            Assert.True(ring.Content.IsVisible);
            // The arc's Rotation reads 360 after the turn.
            Assert.Equal(360, arc.Rotation);
            ring.IsLoading = false;
            Assert.False(ring.Content.IsVisible);
        }

        // Job 8: the parallax value from a scroll position.
        [Theory]
        [InlineData(0.0, "0.01;5;2;true;100", 5.0)]
        [InlineData(50.0, "0.01;5;2;true;100", 5.0)]
        [InlineData(150.0, "0.01;5;2;true;100", 1.0)]
        [InlineData(150.0, "-0.5;5;2;false;0", -150.0)]
        [InlineData(150.0, "0.01;5;0.5;true;100.5", 0.2525)]
        public void ScrollValueConverter_ConvertsScrollPosition(double scrolled, string parameter, double expected)
        {
            // The parameter's numbers are written with "." also where the culture's separator is ",".
            var culture = CultureInfo.CurrentCulture;
            // InvariantCulture is read-only, so a clone is changed to use "," for decimals and "."
            // for groups.
            var commaCulture = (CultureInfo) CultureInfo.InvariantCulture.Clone();
            commaCulture.NumberFormat.NumberDecimalSeparator = ",";
            commaCulture.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = commaCulture;
            try
            {
                // Compared to 6 decimals, so small floating point differences in the expected
                // values do not fail the test.
                Assert.Equal(expected, (double) new ScrollValueConverter().Convert(scrolled, typeof(double), parameter, null), 6);
            }
            finally
            {
                // CurrentCulture is restored in finally, so a failed assert does not leave later
                // tests on the comma culture.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
