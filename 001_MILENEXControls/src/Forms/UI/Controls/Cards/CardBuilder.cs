/*
 * Builds the visual tree of a card: a white, rounded Frame holding a two-row Grid. The first row
 * shows an optional icon beside a title and description, and the second row holds content the
 * caller supplies. The abstract base creates the frame and the three labels with their default
 * styling. The sealed subclass arranges them and keeps them in step with a MilenexCard by copying
 * each changed property onto the matching label, frame or grid row. Only changes are copied,
 * because the constructor reads none of the card's current values. Each call of Build adds rows,
 * columns and children again, so one builder serves one Build.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using System.ComponentModel;
using System.Linq;
namespace MILENEX.Controls.Forms.UI.Controls.Cards
{
    /// <summary>
    /// Holds the frame and labels that every card builder shares; the subclass's Build decides how
    /// they are arranged.
    /// </summary>
    internal abstract class CardBuilder
    {
        internal readonly Frame RootFrame;
        internal readonly Label TitleLabel;
        internal readonly Label DescriptionLabel;
        internal readonly Label IconLabel;
        internal abstract View Build();
        protected CardBuilder()
        {
            // Only Android gets a shadow; other platforms get a flat frame with a corner radius
            // and padding of 10.
            RootFrame = new Frame
            {
                HasShadow = DeviceInfo.Platform == DevicePlatform.Android,
                CornerRadius = 10,
                Padding = 10,
                BackgroundColor = Color.White
            };
            TitleLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = MilenexFonts.BoldFont,
                FontSize = 22
            };
            DescriptionLabel = new Label {
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = MilenexFonts.RegularFont,
                FontSize = 17
            };
            // Starts hidden and is shown only when the card's Icon becomes non-empty.
            IconLabel = new Label
            {
                TextColor = Color.Black,
                IsVisible = false,
                FontFamily = MilenexFonts.IconFont,
                FontSize = 35
            };
        }
    }
    internal sealed class MilenexCardBuilder : CardBuilder
    {
        private readonly MilenexCard _milenexCard;
        private readonly StackLayout _titleStackLayout;
        private readonly Grid _rootGrid;
        private readonly Grid _titleGrid;
        public MilenexCardBuilder(MilenexCard milenexCard)
        {
            _rootGrid = new Grid();
            // The 10-unit column spacing still applies when the hidden icon column is zero-wide;
            // the -10 margin on the text stack cancels it.
            _titleGrid = new Grid { ColumnSpacing = 10 };
            // The negative left margin pulls the text over the empty, hidden icon column so it
            // sits flush at the left; the Icon case sets it to zero while an icon is shown.
            _titleStackLayout = new StackLayout { Spacing = 0, Margin = new Thickness(-10, 0, 0, 0), Orientation = StackOrientation.Vertical };
            _milenexCard = milenexCard;
            // Changes that arrive before Build still land on the labels, the frame and the grid,
            // and they show once Build attaches those views.
            _milenexCard.PropertyChanged += MilenexCardOnPropertyChanged;
        }
        private void MilenexCardOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as literal strings; any name not listed here is ignored.
            switch (e.PropertyName)
            {
                case "Title":
                    TitleLabel.Text = _milenexCard.Title;
                    break;
                case "TitleTextColor":
                    TitleLabel.TextColor = _milenexCard.TitleTextColor;
                    break;
                case "TitleLineBreakMode":
                    TitleLabel.LineBreakMode = _milenexCard.TitleLineBreakMode;
                    break;
                case "TitleFontFamily":
                    TitleLabel.FontFamily = _milenexCard.TitleFontFamily;
                    break;
                case "TitleFontAttributes":
                    TitleLabel.FontAttributes = _milenexCard.TitleFontAttributes;
                    break;
                case "TitleFontSize":
                    TitleLabel.FontSize = _milenexCard.TitleFontSize;
                    break;
                case "Description":
                    DescriptionLabel.Text = _milenexCard.Description;
                    break;
                case "DescriptionFontFamily":
                    DescriptionLabel.FontFamily = _milenexCard.DescriptionFontFamily;
                    break;
                case "DescriptionFontAttributes":
                    DescriptionLabel.FontAttributes = _milenexCard.DescriptionFontAttributes;
                    break;
                case "DescriptionLineBreakMode":
                    DescriptionLabel.LineBreakMode = _milenexCard.DescriptionLineBreakMode;
                    break;
                case "DescriptionTextColor":
                    DescriptionLabel.TextColor = _milenexCard.DescriptionTextColor;
                    break;
                case "DescriptionFontSize":
                    DescriptionLabel.FontSize = _milenexCard.DescriptionFontSize;
                    break;
                case "Icon":
                    // A null or empty Icon hides the icon again and restores the negative margin.
                    IconLabel.IsVisible = !string.IsNullOrEmpty(_milenexCard.Icon);
                    IconLabel.Text = _milenexCard.Icon;
                    // Example: with an icon shown, a margin of 0 keeps the text 10 units to the
                    // right of the icon column; with the icon hidden, -10 moves the text back to
                    // the frame's padding edge.
                    _titleStackLayout.Margin = new Thickness(IconLabel.IsVisible ? 0 : -10, 0, 0, 0);
                    break;
                case "IconColor":
                    IconLabel.TextColor = _milenexCard.IconColor;
                    break;
                case "IconSize":
                    IconLabel.FontSize = _milenexCard.IconSize;
                    break;
                case "CardContent":
                    // The old content leaves row 1 before the new one, if any, takes its place.
                    foreach (var oldContent in _rootGrid.Children.Where(c => Grid.GetRow(c) == 1).ToList())
                        _rootGrid.Children.Remove(oldContent);
                    // A null CardContent leaves row 1 empty once the old content has been removed.
                    if (_milenexCard.CardContent == null)
                        break;
                    // The row is set before adding, so the next CardContent change finds this view
                    // in row 1 and removes it.
                    Grid.SetRow(_milenexCard.CardContent, 1);
                    _rootGrid.Children.Add(_milenexCard.CardContent);
                    break;
                case "CardBorderColor":
                    RootFrame.BorderColor = _milenexCard.CardBorderColor;
                    break;
                case "CardBackground":
                    RootFrame.Background = _milenexCard.CardBackground;
                    break;
                case "CardPadding":
                    RootFrame.Padding = _milenexCard.CardPadding;
                    break;
            }
        }
        internal override View Build()
        {
            // Row 0 holds the title area and row 1 holds CardContent; both rows size to their
            // content.
            _rootGrid.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto });
            _rootGrid.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto });
            CreateTitle();
            // The frame wraps the grid, and the frame is the view returned to the caller.
            RootFrame.Content = _rootGrid;
            return RootFrame;
        }
        private void CreateTitle()
        {
            // Both columns size to their content, so the hidden icon column takes no width beyond
            // the column spacing.
            _titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            _titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(IconLabel, 0);
            _titleGrid.Children.Add(IconLabel);
            // The title sits above the description, and the stack's zero spacing keeps the two
            // touching.
            _titleStackLayout.Children.Add(TitleLabel);
            _titleStackLayout.Children.Add(DescriptionLabel);
            Grid.SetColumn(_titleStackLayout, 1);
            _titleGrid.Children.Add(_titleStackLayout);
            // The title area takes row 0, which leaves row 1 free for the CardContent case.
            Grid.SetRow(_titleGrid, 0);
            _rootGrid.Children.Add(_titleGrid);
        }
    }
}
