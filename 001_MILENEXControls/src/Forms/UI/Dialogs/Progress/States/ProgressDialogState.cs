/*
 * Holds the layout shared by the progress dialog screens: a root Grid whose first two Star rows
 * take an animation or ring (row 0) and a title and message block (row 1), plus hint-card builders
 * that differ for UWP and the mobile platforms. Subclasses set Dialog in their constructor. Handle
 * then calls SetRootGridProperties before any other builder, since each builder adds to RootGrid.
 * The title and message labels are created once per state and reused by every layout that shows
 * them, so a text change reaches whichever layout holds them. _hintLayout keeps the current hint
 * view, so each rebuild removes the previous one before adding its own.
 */
using MILENEX.Controls.Forms.UI.Controls.Lottie;
using System.ComponentModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal abstract class ProgressDialogState
    {
        /// <summary>
        /// Holds the most recent message stack. CreateMessageStackLayout replaces it on every call,
        /// and CreateMobileHintLayout adjusts the one it has just built.
        /// </summary>
        private StackLayout _messageStackLayout;

        /// <summary>
        /// The hint view currently in RootGrid, null until a hint builder runs. It is used to
        /// remove the old card when hints are rebuilt.
        /// </summary>
        private View _hintLayout;

        internal abstract View Handle();

        /// <summary>
        /// A new Grid is created on each SetRootGridProperties call. It is null before the first
        /// call, so a builder called earlier throws on RootGrid.Children.
        /// </summary>
        protected Grid RootGrid { get; private set; }

        /// <summary>
        /// Set by each subclass constructor. Every builder reads the title, message, hints and
        /// config from it.
        /// </summary>
        protected ProgressDialog Dialog { get; set; }

        private MilenexLottieAnimationContainer AnimationContainer { get; set; }

        /// <summary>
        /// One instance per state, shared by every layout built in it, so the change handlers only
        /// need to set Text.
        /// </summary>
        protected Label InfoTitleLabel { get; } = new Label
        {
            FontFamily = MilenexFonts.BoldFont,
            FontSize = 20,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Color.White,
            VerticalTextAlignment = TextAlignment.Start,
            LineBreakMode = LineBreakMode.WordWrap
        };

        protected Label MessageLabel { get; } = new Label
        {
            FontFamily = MilenexFonts.RegularFont,
            FontSize = 17,
            VerticalTextAlignment = TextAlignment.Start,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Color.White
        };

        /// <summary>
        /// Shared handler: the title and message labels update in place, while a Hints change
        /// builds a new hint layout in place of the previous one.
        /// </summary>
        protected void DialogOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ProgressDialog.InfoTitle):
                    InfoTitleLabel.Text = Dialog.InfoTitle;
                    break;
                case nameof(ProgressDialog.Message):
                    MessageLabel.Text = Dialog.Message;
                    break;
                case nameof(ProgressDialog.Hints):
                    // This is the same platform test the states use in Handle, so a rebuild makes
                    // the same kind of hint layout as the first build.
                    if (DeviceInfo.Platform != DevicePlatform.UWP)
                    {
                        CreateMobileHintLayout();
                    }
                    else
                    {
                        CreateUwpHintLayout();
                    }
                    break;
            }
        }

        private StackLayout CreateMessageStackLayout()
        {
            // Assigns the field as well as returning the stack, so later code adjusts the stack
            // from the most recent call.
            _messageStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(20, 0, 20, 0),
                Spacing = 8,
                VerticalOptions = LayoutOptions.Start
            };
            _messageStackLayout.Children.Add(InfoTitleLabel);
            // The ScrollView lets a long message scroll inside its row instead of growing past it.
            _messageStackLayout.Children.Add(new ScrollView()
            {
                Content = MessageLabel
            });

            return _messageStackLayout;
        }

        protected void SetMessageStackLayout()
        {
            // The texts are copied now because the change handlers only act on later changes.
            InfoTitleLabel.Text = Dialog.InfoTitle;
            MessageLabel.Text = Dialog.Message;
            // Overrides the 17 set in the initializer, so messages show at size 16.
            MessageLabel.FontSize = 16;

            StackLayout messageStackLayout = CreateMessageStackLayout();

            // Row 1 is the second Star row of the root grid.
            Grid.SetRow(messageStackLayout, 1);
            RootGrid.Children.Add(messageStackLayout);
        }

        protected void SetAnimationContainer(string animation, bool loop = false)
        {
            // InputTransparent lets touches pass through the animation. Loop stays false unless a
            // caller passes true: loading loops, while error and success play once.
            AnimationContainer = new MilenexLottieAnimationContainer
            {
                InputTransparent = true,
                AnimationSource = animation,
                Loop = loop
            };
            Grid.SetRow(AnimationContainer, 0);
            RootGrid.Children.Add(AnimationContainer);
        }

        protected void SetRootGridProperties()
        {
            RootGrid = new Grid();
            // Two Star rows split the height evenly. States add further rows after this call, such
            // as the error state's Auto row 2.
            RootGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
            RootGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });
        }

        protected void CreateMobileHintLayout()
        {
            // Puts the message block on top at its natural height (Auto), with the hint card in
            // the Star row below it.
            var hintGrid = new Grid();
            hintGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            hintGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Star });

            // VerticalOptions End pushes the card to the bottom of its Star row.
            var infoGrid = new Grid
            {
                Padding = 10,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };

            var frameHint = new Frame
            {
                BorderColor = MilenexConstants.MilenexMainColor,
                HasShadow = false,
                BackgroundColor = Color.White,
                Padding = 7,
                CornerRadius = 10
            };

            var stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            // Android uses spacing 7 and a bottom margin of 40, and iOS uses 10 and 20. Any other
            // non-UWP platform keeps the defaults.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                stackLayout.Spacing = 7;
                hintGrid.Margin = new Thickness(0, 0, 0, 40);
            }

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                stackLayout.Spacing = 10;
                frameHint.HasShadow = false;
                hintGrid.Margin = new Thickness(0, 0, 0, 20);
            }

            // A null Hints, reached through a property change, gives no hint card.
            foreach (var hint in Dialog.Hints ?? Enumerable.Empty<ProgressHint>())
            {
                // Each hint gets a row with its icon in an Auto column sized to the glyph. The
                // text fills the rest and is cut off at the tail when too long.
                var hintItemGrid = new Grid
                {
                    Padding = 10
                };

                hintItemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                hintItemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var icon = new Label
                {
                    Text = hint.Icon,
                    FontSize = 20,
                    TextColor = MilenexConstants.MilenexMainColor,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };

                var text = new Label
                {
                    Text = hint.Text,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };

                // Both mobile platforms set the hint text to 16. Other platforms keep the label
                // default.
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    text.FontSize = 16;
                }

                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    text.FontSize = 16;
                }

                icon.FontFamily = MilenexFonts.IconFont;
                text.FontFamily = MilenexFonts.RegularFont;

                Grid.SetColumn(icon, 0);
                Grid.SetColumn(text, 1);

                hintItemGrid.Children.Add(icon);
                hintItemGrid.Children.Add(text);
                stackLayout.Children.Add(hintItemGrid);
            }

            frameHint.Content = stackLayout;
            infoGrid.Children.Add(frameHint);
            // With null hints the loop adds nothing and the empty card is hidden, but the message
            // block is still built.
            infoGrid.IsVisible = Dialog.Hints != null;

            // Builds another message stack holding the same shared labels, and it becomes
            // _messageStackLayout.
            var messageStackLayout = CreateMessageStackLayout();

            // The texts are read again so the labels match the dialog at rebuild time.
            InfoTitleLabel.Text = Dialog.InfoTitle;
            MessageLabel.Text = Dialog.Message;

            Grid.SetRow(messageStackLayout, 0);
            Grid.SetRow(infoGrid, 1);
            // The whole hint grid sits in root row 1, the same row as the stack added by
            // SetMessageStackLayout.
            Grid.SetRow(hintGrid, 1);
            hintGrid.Children.Add(messageStackLayout);
            hintGrid.Children.Add(infoGrid);

            _messageStackLayout.VerticalOptions = LayoutOptions.Start;
            // The previous hint layout, if any, is replaced.
            if (_hintLayout != null) RootGrid.Children.Remove(_hintLayout);
            _hintLayout = hintGrid;
            RootGrid.Children.Add(hintGrid);
        }

        protected void CreateUwpHintLayout()
        {
            // Unlike the mobile layout, this card goes in its own root row below the message
            // instead of sharing row 1.
            var infoGrid = new Grid
            {
                Padding = 10,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };

            var frameHint = new Frame
            {
                BorderColor = MilenexConstants.MilenexMainColor,
                HasShadow = false,
                BackgroundColor = Color.White,
                Padding = 7,
                CornerRadius = 10
            };

            var stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            // Both callers shown reach this method only on UWP, so this block applies there. It
            // gives the card a shadow, a width of UWPWidth and a bottom margin of 20.
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                frameHint.HasShadow = true;
                infoGrid.WidthRequest = MilenexConstants.UWPWidth;
                infoGrid.Margin = new Thickness(0, 0, 0, 20);
            }

            foreach (var hint in Dialog.Hints ?? Enumerable.Empty<ProgressHint>())
            {
                var hintItemGrid = new Grid
                {
                    Padding = 10
                };
                hintItemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                hintItemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var icon = new Label
                {
                    Text = hint.Icon,
                    FontSize = 20,
                    TextColor = MilenexConstants.MilenexMainColor,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };

                var text = new Label
                {
                    Text = hint.Text,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };

                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    text.FontSize = 16;
                }

                icon.FontFamily = MilenexFonts.IconFont;
                text.FontFamily = MilenexFonts.RegularFont;

                Grid.SetColumn(icon, 0);
                Grid.SetColumn(text, 1);

                hintItemGrid.Children.Add(icon);
                hintItemGrid.Children.Add(text);
                stackLayout.Children.Add(hintItemGrid);
            }

            // Row 2 is added once; later Hints changes replace the card in it.
            if (RootGrid.RowDefinitions.Count < 3) RootGrid.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            // Row 2 exists at this point because of the check just above.
            Grid.SetRow(infoGrid, 2);
            frameHint.Content = stackLayout;
            infoGrid.Children.Add(frameHint);
            // Null hints give a hidden, empty card in row 2.
            infoGrid.IsVisible = Dialog.Hints != null;
            if (_hintLayout != null) RootGrid.Children.Remove(_hintLayout);
            _hintLayout = infoGrid;
            RootGrid.Children.Add(infoGrid);
        }
    }
}
