using System.Collections;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    /// <summary>
    /// A titled carousel that rotates through its hint items every SlideDuration milliseconds.
    /// </summary>
    public class MilenexProgressHintControl : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(MilenexProgressHintControl));

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IEnumerable), typeof(MilenexProgressHintControl));

        public static readonly BindableProperty SlideDurationProperty =
            BindableProperty.Create(nameof(SlideDuration), typeof(int), typeof(MilenexProgressHintControl));

        /// <summary>
        /// The builder subscribes to PropertyChanged, so it is made before any property is set.
        /// </summary>
        public MilenexProgressHintControl()
        {
            Content = new MilenexProgressHintControlBuilder(this).Build();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public IEnumerable Items
        {
            get => (IEnumerable)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public int SlideDuration
        {
            get => (int)GetValue(SlideDurationProperty);
            set => SetValue(SlideDurationProperty, value);
        }
    }
}
