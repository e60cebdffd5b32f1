/*
 * Declares the title bar's bindable properties and builds its content once, in the constructor, by
 * handing this control to MilenexTitleBarBuilder.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.TitleBar
{
    /// <summary>
    /// A title bar with a back icon, which runs BackCommand when tapped, and a title.
    /// </summary>
    public class MilenexTitleBar : ContentView
    {
        /// <summary>
        /// No default value, so BackCommand stays null until it is bound or set.
        /// </summary>
        public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(nameof(BackCommand), typeof(ICommand), typeof(MilenexTitleBar));
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(MilenexTitleBar));
        /// <summary>
        /// The title and icon fonts default to fixed family names, not to the MilenexFonts values.
        /// </summary>
        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(MilenexTitleBar), "RobotoBold");
        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(MilenexTitleBar), "MaterialDesignIcons");

        public MilenexTitleBar()
        {
            // This runs before any caller can set a property, so the builder sees only the
            // defaults at build time.
            Content = new MilenexTitleBarBuilder(this).Build();
        }

        public ICommand BackCommand
        {
            // Each wrapper reads and writes the bindable store, so bindings and direct sets share
            // one value.
            get => (ICommand) GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string TitleFontFamily
        {
            get => (string) GetValue(TitleFontFamilyProperty);
            set => SetValue(TitleFontFamilyProperty, value);
        }

        public string IconFontFamily
        {
            get => (string) GetValue(IconFontFamilyProperty);
            set => SetValue(IconFontFamilyProperty, value);
        }
    }
}
