/*
 * Builds a hint panel for MilenexProgressHintControl: a bold title above a PanCardView carousel
 * that cycles through the control's Items as centered text, with indicator dots. The builder
 * listens to the owner's PropertyChanged. Title is copied to the label, and SlideDuration is
 * applied to the current carousel. Each Items change swaps in a freshly bound carousel inside a
 * fixed container grid. The title label, the container and the indicators control live as long as
 * the builder does, while the carousel is replaced.
 */
using PanCardView;
using PanCardView.Controls;
using CarouselView = PanCardView.CarouselView;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    internal sealed class MilenexProgressHintControlBuilder : ControlBuilder
    {
        private readonly MilenexProgressHintControl _milenexProgressHintControl;

        private readonly Label _titleLabel = new Label
        {
            TextColor = Color.Black,
            FontAttributes = FontAttributes.Bold,
            FontFamily = MilenexFonts.BoldFont,
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.Center,
            FontSize = 16,
            Margin = new Thickness(0,5,0,0)
        };
        
        /// <summary>
        /// Stays in row 1 of RootGrid, so swapping the carousel changes only this grid's children.
        /// </summary>
        private readonly Grid _carouselContainer = new Grid();

        /// <summary>
        /// This first instance is never added to the container. It gives the first Items change a
        /// carousel to stop and remove, and at that point Remove finds nothing.
        /// </summary>
        private CarouselView _carouselView = new CarouselView();

        /// <summary>
        /// One indicators control is reused and added to each new carousel.
        /// </summary>
        private readonly IndicatorsControl _indicatorsControl = new IndicatorsControl();
        public MilenexProgressHintControlBuilder(MilenexProgressHintControl progressHintControl)
        {
            _milenexProgressHintControl = progressHintControl;
            _milenexProgressHintControl.PropertyChanged += MilenexProgressHintControlOnPropertyChanged;
            CreateIndicatorStyles();
        }

        private void CreateIndicatorStyles()
        {
            // Selected and unselected dots differ in background, and unselected dots also get a
            // white border.
            var selectedStyle = new Style(typeof(Frame))
            {
                Setters = { new Setter { Property = Frame.BackgroundColorProperty, Value = Color.FromHex("#a6a6a6") } }
            };

            var unselectedStyle = new Style(typeof(Frame))
            {
                Setters = {
                    new Setter { Property = Frame.BackgroundColorProperty, Value = Color.FromHex("#cccccc") },
                    new Setter { Property = Frame.BorderColorProperty, Value = Color.White } 
                }
            };

            _indicatorsControl.SelectedIndicatorStyle = selectedStyle;
            _indicatorsControl.UnselectedIndicatorStyle = unselectedStyle;
        }

        /// <summary>
        /// Each change of Items builds a new carousel in place of the earlier one, whose slide show
        /// is stopped.
        /// </summary>
        private void MilenexProgressHintControlOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_milenexProgressHintControl.Title))
            {
                _titleLabel.Text=_milenexProgressHintControl.Title;
            }

            if (e.PropertyName == nameof(_milenexProgressHintControl.Items))
            {
                _carouselView.IsAutoInteractionRunning = false;
                _carouselContainer.Children.Remove(_carouselView);
                // BindingContext is set first so the Items binding resolves against the owner. The
                // indicators below copy ItemsSource and ItemsCount from this carousel after the
                // binding is applied.
                _carouselView = new CarouselView
                {
                    BindingContext = _milenexProgressHintControl,
                    BackgroundColor = Color.Transparent
                };
                
                _carouselView.SetBinding(CarouselView.ItemsSourceProperty,
                    new Binding(nameof(_milenexProgressHintControl.Items)));
                
                _carouselView.IsAutoInteractionRunning = true;
                // Read when the carousel is rebuilt. Later SlideDuration changes go through the
                // branch below.
                _carouselView.SlideShowDuration = _milenexProgressHintControl.SlideDuration;
                
                _carouselView.ItemTemplate = new DataTemplate(() =>
                {
                    var contentLabel = new Label
                    {
                        FontFamily = MilenexFonts.RegularFont,
                        TextColor = Color.LightGray,
                        FontSize = 14,
                        Margin =new Thickness(0, -25,0,0),
                        Padding =new Thickness(20,0,20,0),
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.Center
                    };
                    // "." binds Text to the item itself, so each item is shown as one slide of
                    // text.
                    contentLabel.SetBinding(Label.TextProperty, ".");
                    contentLabel.FontFamily = MilenexFonts.RegularFont;

                    return contentLabel;
                });
                
                _indicatorsControl.ItemsSource = _carouselView.ItemsSource;
                _indicatorsControl.ItemsCount = _carouselView.ItemsCount;
                _carouselView.Children.Add(_indicatorsControl);
                _carouselContainer.Children.Add(_carouselView);
            }

            // Changes the duration on the current carousel without rebuilding it.
            if (e.PropertyName == nameof(_milenexProgressHintControl.SlideDuration) && _carouselView!=null)
            {
                _carouselView.SlideShowDuration = _milenexProgressHintControl.SlideDuration;
            }
        }

        internal override View Build()
        {
            // Asks for at least 120 units of height, even while the container holds no carousel.
            RootGrid = new Grid
            {
                MinimumHeightRequest = 120
            };
            // Row 0 sizes to the title, and row 1 takes the remaining height for the carousel.
            RootGrid.RowDefinitions.Add(new RowDefinition{Height = GridLength.Auto});
            RootGrid.RowDefinitions.Add(new RowDefinition{Height = GridLength.Star});

            Grid.SetRow(_titleLabel,0);
            RootGrid.Children.Add(_titleLabel);
            Grid.SetRow(_carouselContainer,1);
            RootGrid.Children.Add(_carouselContainer);

            return RootGrid;
        }
    }
}
