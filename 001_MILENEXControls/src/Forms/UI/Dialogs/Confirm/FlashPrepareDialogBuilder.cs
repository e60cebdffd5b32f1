/*
 * Lays out a checklist dialog as a white five-row grid inside the dialog frame. The rows are a
 * circular icon badge, the title, a scrollable list with one icon-and-text row per configured
 * item, a separator, and the confirm/decline row. Confirm and decline each close the dialog and
 * then complete its TaskCompletionSource with true or false; there is no keyboard handling. Build
 * returns the frame itself rather than a background container.
 */
#region

using FFImageLoading.Svg.Forms;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    internal sealed class FlashPrepareDialogBuilder : DialogBuilder
    {
        private readonly FlashPrepareDialog _flashPrepareDialog;
        /// <summary>
        /// Holds the 80-unit filled circle with the 40-unit information icon stacked on top of it
        /// in one cell.
        /// </summary>
        private readonly Grid _iconGrid;
        private readonly Ellipse _ellipse;

        public FlashPrepareDialogBuilder(FlashPrepareDialog flashPrepareDialog)
        {
            _iconGrid = new Grid();
            _ellipse = new Ellipse
            {
                HeightRequest = 80,
                WidthRequest = 80,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Fill = new SolidColorBrush(MilenexColors.MilenexMainColor)
            };
            _flashPrepareDialog = flashPrepareDialog;
        }

        internal override View Build()
        {
            // InputTransparent with CascadeInputTransparent off makes the grid itself ignore taps
            // while its children, including the buttons, still receive them.
            var contentGrid = new Grid
            {
                BackgroundColor = Color.White,
                InputTransparent = true,
                CascadeInputTransparent = false
            };
            SetDialogContainerProperties(_flashPrepareDialog.Config);
            SetTitleLabelProperties(_flashPrepareDialog.Config);
            SetConfirmButtonProperties(_flashPrepareDialog.Config);
            SetDeclineButtonProperties(_flashPrepareDialog.Config);
            SetSeperatorProperties();
            SetActionGridProperties();
            // These assignments override what the Set*Properties calls above just applied to the
            // buttons.
            ConfirmButton.BorderColor = Color.LightGray;
            ConfirmButton.TextColor = MilenexColors.MilenexMainColor;
            ConfirmButton.FontFamily = MilenexFonts.BoldFont;
            DeclineButton.BorderColor = Color.LightGray;
            DeclineButton.TextColor = Color.Gray;
            DeclineButton.FontFamily = MilenexFonts.BoldFont;
            DeclineButton.TextColor = Color.Gray;
            TitleLabel.FontSize = 15;
            TitleLabel.Margin = new Thickness(0, 10, 0, 0);
            TitleLabel.VerticalTextAlignment = TextAlignment.Center;
            ConfirmButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            ConfirmButton.Clicked += ConfirmButtonOnClicked;
            DeclineButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            DeclineButton.Clicked += DeclineButtonOnClicked;
            // Rows: 0 is the icon badge at a fixed 90, 1 the title, 2 the item list taking the
            // remaining height, 3 the separator, 4 the buttons.
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = 90 });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowSpacing = 0;

            var icon = new SvgCachedImage
            {
                Source = "ic_information.svg",
                Aspect = Aspect.AspectFit,
                HeightRequest = 40,
                WidthRequest = 40,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // Both go in the same cell and are added in this order, so the icon is drawn over the
            // circle; both are centered, leaving a 20-unit ring around the 40-unit icon.
            _iconGrid.Children.Add(_ellipse);
            _iconGrid.Children.Add(icon);
            Grid.SetRow(_iconGrid, 0);
            contentGrid.Children.Add(_iconGrid);

            Grid.SetRow(TitleLabel, 1);
            TitleLabel.Margin = new Thickness(0, 10, 0, 0);
            contentGrid.Children.Add(TitleLabel);

            var scrollview = CreateItemsLayout();
            scrollview.Margin = new Thickness(0, 10, 0, 0);
            scrollview.HorizontalOptions = LayoutOptions.Center;
            Grid.SetRow(scrollview, 2);
            contentGrid.Children.Add(scrollview);

            // Negative side margins stretch the separator past the grid into the frame's 30-unit
            // side padding, and the frame clips whatever extends beyond its bounds.
            SeperatorBoxView.Margin = new Thickness(-40, 0, -40, 0);
            Grid.SetRow(SeperatorBoxView, 3);
            contentGrid.Children.Add(SeperatorBoxView);

            Grid.SetRow(ActionButtonGrid, 4);
            contentGrid.Children.Add(ActionButtonGrid);
            ActionButtonGrid.IsClippedToBounds = true;
            ActionButtonGrid.VerticalOptions = LayoutOptions.End;

            // A thin vertical line centered horizontally in the button row; the -15 bottom margin
            // lets it run past the bottom of that row.
            var middleDivider = new BoxView
            {
                WidthRequest = 0.5,
                BackgroundColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, -15)
            };

            Grid.SetRow(middleDivider, 4);
            contentGrid.Children.Add(middleDivider);

            contentGrid.BackgroundColor = Color.White;
            contentGrid.VerticalOptions = LayoutOptions.Center;
            // Tablets and desktops get a fixed 400-unit width; phones keep the frame's default
            // width.
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet || DeviceInfo.Idiom == DeviceIdiom.Desktop) DialogFrameContainer.WidthRequest = 400;
            DialogFrameContainer.IsClippedToBounds = true;
            DialogFrameContainer.Padding = new Thickness(30, 20, 30, 0);
            DialogFrameContainer.Content = contentGrid;

            return DialogFrameContainer;
        }

        private ScrollView CreateItemsLayout()
        {
            // The fixed height of 290 caps the ScrollView, so longer checklists scroll inside it.
            var stack = new StackLayout
            {
                Padding = new Thickness(10),
                Spacing = 7
            };

            // Items must be non-null, since foreach over null throws; an empty list leaves the
            // scroll area blank.
            foreach (var item in _flashPrepareDialog.Config.Items)
            {
                var itemStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10
                };
                itemStack.HorizontalOptions = LayoutOptions.FillAndExpand;

                // item.Icon is used directly as the SVG image source of the 31-unit row icon.
                var itemIcon = new SvgCachedImage
                {
                    Source = item.Icon,
                    HeightRequest = 31,
                    WidthRequest = 31,
                    VerticalOptions = LayoutOptions.Center
                };
                var itemLabel = new Label
                {
                    Text = item.Text,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 12,
                    TextColor = Color.Black

                };
                itemStack.Children.Add(itemIcon);
                itemStack.Children.Add(itemLabel);
                stack.Children.Add(itemStack);
            }

            return new ScrollView
            {
                HeightRequest = 290,
                Content = stack
            };
        }

        private async void ConfirmButtonOnClicked(object sender, System.EventArgs e)
        {
            await CloseAsync();
        }

        private async void DeclineButtonOnClicked(object sender, System.EventArgs e)
        {
            await CloseAsync(false);
        }

        /// <summary>
        /// Closes the dialog before completing the task, so the awaiting caller resumes only after
        /// the close; TrySetResult keeps the first result if both buttons fire.
        /// </summary>
        private async System.Threading.Tasks.Task CloseAsync(bool result = true)
        {
            await _flashPrepareDialog.CloseAsync();
            _flashPrepareDialog.TaskCompletionSource.TrySetResult(result);
        }
    }
}
