/*
 * Declares the card's look as bindable properties, one per setting of the title, description, icon
 * and outer card, and hands itself to MilenexCardBuilder in the constructor to make the view tree
 * set as Content. Each CLR property only wraps GetValue and SetValue on its BindableProperty, so
 * values set in code, in XAML or by a binding all go through the same store and raise
 * PropertyChanged. Properties created without a default, such as Title, Description, Icon and
 * CardContent, start as null.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Cards
{
    /// <summary>
    /// A card with an optional icon, a title, a description and content under them. The defaults
    /// match the views the builder makes; the builder mirrors every later change.
    /// </summary>
    public class MilenexCard : ContentView
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(MilenexCard));
        /// <summary>
        /// The colours default to plain values, black for title and icon and gray for description,
        /// so a card with no setters still has readable text.
        /// </summary>
        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create(nameof(TitleTextColor), typeof(Color), typeof(MilenexCard), Color.Black);
        public static readonly BindableProperty TitleLineBreakModeProperty = BindableProperty.Create(nameof(TitleLineBreakMode), typeof(LineBreakMode), typeof(MilenexCard), LineBreakMode.WordWrap);
        /// <summary>
        /// defaultValueCreator runs per card the first time the value is needed, so
        /// MilenexFonts.BoldFont is read then rather than when the type loads.
        /// </summary>
        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(MilenexCard), defaultValueCreator: _ => MilenexFonts.BoldFont);
        public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create(nameof(TitleFontAttributes), typeof(FontAttributes), typeof(MilenexCard), FontAttributes.None);
        /// <summary>
        /// Sizes are device-independent units: the title at 22 sits above a description at 17.
        /// </summary>
        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(MilenexCard), 22.0);

        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(MilenexCard));
        public static readonly BindableProperty DescriptionTextColorProperty = BindableProperty.Create(nameof(DescriptionTextColor), typeof(Color), typeof(MilenexCard), Color.Gray);
        public static readonly BindableProperty DescriptionLineBreakModeProperty = BindableProperty.Create(nameof(DescriptionLineBreakMode), typeof(LineBreakMode), typeof(MilenexCard), LineBreakMode.WordWrap);
        /// <summary>
        /// Same lazy default as the title font, with the regular font instead.
        /// </summary>
        public static readonly BindableProperty DescriptionFontFamilyProperty = BindableProperty.Create(nameof(DescriptionFontFamily), typeof(string), typeof(MilenexCard), defaultValueCreator: _ => MilenexFonts.RegularFont);
        public static readonly BindableProperty DescriptionFontAttributesProperty = BindableProperty.Create(nameof(DescriptionFontAttributes), typeof(FontAttributes), typeof(MilenexCard), FontAttributes.None);
        public static readonly BindableProperty DescriptionFontSizeProperty = BindableProperty.Create(nameof(DescriptionFontSize), typeof(double), typeof(MilenexCard), 17.0);

        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(MilenexCard));
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(MilenexCard), Color.Black);
        /// <summary>
        /// 35 units by default; like the other sizes it has no range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(MilenexCard), 35.0);

        public static readonly BindableProperty CardContentProperty = BindableProperty.Create(nameof(CardContent), typeof(View), typeof(MilenexCard));
        /// <summary>
        /// Color.Default is not a real colour and marks the border colour as unset.
        /// </summary>
        public static readonly BindableProperty CardBorderColorProperty = BindableProperty.Create(nameof(CardBorderColor), typeof(Color), typeof(MilenexCard), Color.Default);
        /// <summary>
        /// Brush.Default likewise marks the background as unset.
        /// </summary>
        public static readonly BindableProperty CardBackgroundProperty = BindableProperty.Create(nameof(CardBackground), typeof(Brush), typeof(MilenexCard), Brush.Default);
        /// <summary>
        /// 10 units on each of the four sides.
        /// </summary>
        public static readonly BindableProperty CardPaddingProperty = BindableProperty.Create(nameof(CardPadding), typeof(Thickness), typeof(MilenexCard), new Thickness(10));

        public MilenexCard()
        {
            // The constructor runs before object initializers or XAML attributes assign anything,
            // so at build time every property still holds its default.
            Content = new MilenexCardBuilder(this).Build();
        }

        /// <summary>
        /// Setting a value equal to the stored one raises no PropertyChanged, because the bindable
        /// store compares old and new values first.
        /// </summary>
        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color TitleTextColor
        {
            get => (Color) GetValue(TitleTextColorProperty);
            set => SetValue(TitleTextColorProperty, value);
        }

        public LineBreakMode TitleLineBreakMode
        {
            get => (LineBreakMode) GetValue(TitleLineBreakModeProperty);
            set => SetValue(TitleLineBreakModeProperty, value);
        }

        public string TitleFontFamily
        {
            get => (string) GetValue(TitleFontFamilyProperty);
            set => SetValue(TitleFontFamilyProperty, value);
        }

        public FontAttributes TitleFontAttributes
        {
            get => (FontAttributes) GetValue(TitleFontAttributesProperty);
            set => SetValue(TitleFontAttributesProperty, value);
        }

        public double TitleFontSize
        {
            get => (double) GetValue(TitleFontSizeProperty);
            set => SetValue(TitleFontSizeProperty, value);
        }

        public string Description
        {
            get => (string) GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public Color DescriptionTextColor
        {
            get => (Color) GetValue(DescriptionTextColorProperty);
            set => SetValue(DescriptionTextColorProperty, value);
        }

        public LineBreakMode DescriptionLineBreakMode
        {
            get => (LineBreakMode) GetValue(DescriptionLineBreakModeProperty);
            set => SetValue(DescriptionLineBreakModeProperty, value);
        }

        public string DescriptionFontFamily
        {
            get => (string) GetValue(DescriptionFontFamilyProperty);
            set => SetValue(DescriptionFontFamilyProperty, value);
        }

        public FontAttributes DescriptionFontAttributes
        {
            get => (FontAttributes) GetValue(DescriptionFontAttributesProperty);
            set => SetValue(DescriptionFontAttributesProperty, value);
        }

        public double DescriptionFontSize
        {
            get => (double) GetValue(DescriptionFontSizeProperty);
            set => SetValue(DescriptionFontSizeProperty, value);
        }

        public string Icon
        {
            get => (string) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Color IconColor
        {
            get => (Color) GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public double IconSize
        {
            get => (double) GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public View CardContent
        {
            get => (View) GetValue(CardContentProperty);
            set => SetValue(CardContentProperty, value);
        }

        public Color CardBorderColor
        {
            get => (Color) GetValue(CardBorderColorProperty);
            set => SetValue(CardBorderColorProperty, value);
        }

        /// <summary>
        /// Typed as Brush, so a SolidColorBrush and a gradient brush both fit.
        /// </summary>
        public Brush CardBackground
        {
            get => (Brush) GetValue(CardBackgroundProperty);
            set => SetValue(CardBackgroundProperty, value);
        }

        /// <summary>
        /// Thickness also takes per-side values, e.g. new Thickness(10, 5) gives 10 left and right
        /// and 5 top and bottom.
        /// </summary>
        public Thickness CardPadding
        {
            get => (Thickness) GetValue(CardPaddingProperty);
            set => SetValue(CardPaddingProperty, value);
        }
    }
}
