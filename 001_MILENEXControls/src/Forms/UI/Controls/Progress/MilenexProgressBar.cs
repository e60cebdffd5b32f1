/*
 * Declares the bar's colours, corner radius and fill amount as bindable properties and hands
 * itself to MilenexProgressBarBuilder in the constructor to make the view set as Content. The
 * property wrappers only read and write the bindable store.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Progress
{
    /// <summary>
    /// A gradient progress bar; Percentage runs from 0 to 1.
    /// </summary>
    public class MilenexProgressBar : ContentView
    {
        /// <summary>
        /// The gradient runs between the two library colours by default; both can be replaced per
        /// bar.
        /// </summary>
        public static readonly BindableProperty GradientStartColorProperty =
            BindableProperty.Create(nameof(GradientStartColor), typeof(Color), typeof(MilenexProgressBar), MilenexColors.MilenexMainColor);

        public static readonly BindableProperty GradientEndColorProperty =
            BindableProperty.Create(nameof(GradientEndColor), typeof(Color), typeof(MilenexProgressBar), MilenexColors.MilenexSecondaryColor);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MilenexProgressBar), Color.White);

        /// <summary>
        /// Black by default, the opposite of TextColor's white.
        /// </summary>
        public static readonly BindableProperty AlternativeTextColorProperty =
            BindableProperty.Create(nameof(AlternativeTextColor), typeof(Color), typeof(MilenexProgressBar), Color.Black);

        /// <summary>
        /// No default is given, so it starts as default(CornerRadius), zero on every corner.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(MilenexProgressBar));

        /// <summary>
        /// The default is written 0f because the property is declared float; a double default would
        /// not match the declared type.
        /// </summary>
        public static readonly BindableProperty PercentageProperty =
            BindableProperty.Create(nameof(Percentage), typeof(float), typeof(MilenexProgressBar), 0f);

        public MilenexProgressBar()
        {
            // Built in the constructor, so the builder sees every property at its default before
            // any initializer or XAML value is applied.
            Content = new MilenexProgressBarBuilder(this).Build();
        }

        public Color GradientStartColor
        {
            get => (Color)GetValue(GradientStartColorProperty);
            set => SetValue(GradientStartColorProperty, value);
        }

        public Color GradientEndColor
        {
            get => (Color)GetValue(GradientEndColorProperty);
            set => SetValue(GradientEndColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color AlternativeTextColor
        {
            get => (Color)GetValue(AlternativeTextColorProperty);
            set => SetValue(AlternativeTextColorProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public float Percentage
        {
            get => (float)GetValue(PercentageProperty);
            set => SetValue(PercentageProperty, value);
        }
    }
}
