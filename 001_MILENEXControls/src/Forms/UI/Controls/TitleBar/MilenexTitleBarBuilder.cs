/*
 * Builds the visual content of a MilenexTitleBar as a two-column grid. An icon label sits in an
 * auto-sized first column, and a title label fills the remaining star column. Both labels are
 * long-lived fields, and the builder listens to the title bar's PropertyChanged. Changes to Title,
 * BackCommand, TitleFontFamily or IconFontFamily are therefore written into the same label
 * instances that Build placed in the grid. Values set on the title bar before the builder
 * subscribed are not copied by this code.
 */
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.TitleBar
{
    internal sealed class MilenexTitleBarBuilder : ControlBuilder
    {
        private readonly MilenexTitleBar _milenexTitleBar;
        /// <summary>
        /// The icon shows one fixed glyph. IconFontFamily can change its font, but no property here
        /// changes the glyph itself.
        /// </summary>
        private readonly Label _iconLabel = new Label
        {
            BackgroundColor = Color.Transparent,
            Padding = 0,
            Text = "\uF04D",
            FontSize = 25,
            FontFamily = "MaterialDesignIcons",
            TextColor = Color.White,
        };
        private readonly Label _titleLabel = new Label
        {
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Color.White,
            FontSize = 18,
            FontFamily = "RobotoBold",
            FontAttributes = FontAttributes.Bold,
        };

        public MilenexTitleBarBuilder(MilenexTitleBar milenexTitleBar)
        {
            _milenexTitleBar = milenexTitleBar;
            // The subscription is made once per builder, and only property changes raised after
            // this point reach the labels.
            _milenexTitleBar.PropertyChanged += MilenexTitleBarOnPropertyChanged;
        }

        private void MilenexTitleBarOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MilenexTitleBar.BackCommand):
                    // Clearing first keeps one tap recognizer on the icon. Replacing BackCommand
                    // then swaps the command instead of leaving the old one active as well.
                    _iconLabel.GestureRecognizers.Clear();
                    var tapGestureRecognizer = new TapGestureRecognizer
                    {
                        Command = _milenexTitleBar.BackCommand
                    };
                    _iconLabel.GestureRecognizers.Add(tapGestureRecognizer);
                    break;
                case nameof(MilenexTitleBar.Title):
                    _titleLabel.Text = _milenexTitleBar.Title;
                    break;
                case nameof(MilenexTitleBar.TitleFontFamily):
                    _titleLabel.FontFamily = _milenexTitleBar.TitleFontFamily;
                    break;
                case nameof(MilenexTitleBar.IconFontFamily):
                    _iconLabel.FontFamily = _milenexTitleBar.IconFontFamily;
                    break;
            }
        }

        internal override View Build()
        {
            // Each call assigns a fresh grid to RootGrid but reuses the same two label fields, so
            // property updates still reach the labels shown.
            RootGrid = new Grid();

            RootGrid.Padding = 0;
            RootGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            RootGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });
            RootGrid.ColumnSpacing = 20;

            Grid.SetColumn(_iconLabel, 0);
            Grid.SetColumn(_titleLabel, 1);

            RootGrid.Children.Add(_iconLabel);
            RootGrid.Children.Add(_titleLabel);

            return RootGrid;
        }
    }
}
