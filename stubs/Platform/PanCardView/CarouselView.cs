// Stand-in for PanCardView's CarouselView and PanCardView.Controls.IndicatorsControl (the package is
// not served here). The carousel shows the item at SelectedIndex through its ItemTemplate and, while
// IsAutoInteractionRunning, moves on to the next item every SlideShowDuration milliseconds. Views
// added to Children (such as the indicators) are laid over the current item.
using System;
using System.Collections;
using System.Linq;
using PanCardView.Controls;
using Xamarin.Forms;

namespace PanCardView
{
    public class CarouselView : AbsoluteLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselView),
                propertyChanged: (bindable, _, _) => ((CarouselView)bindable).OnItemsChanged());

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselView),
                propertyChanged: (bindable, _, _) => ((CarouselView)bindable).ShowCurrentItem());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CarouselView), 0,
                propertyChanged: (bindable, _, _) => ((CarouselView)bindable).ShowCurrentItem());

        public static readonly BindableProperty IsAutoInteractionRunningProperty =
            BindableProperty.Create(nameof(IsAutoInteractionRunning), typeof(bool), typeof(CarouselView), false,
                propertyChanged: (bindable, _, _) => ((CarouselView)bindable).StartSlideShow());

        public static readonly BindableProperty SlideShowDurationProperty =
            BindableProperty.Create(nameof(SlideShowDuration), typeof(int), typeof(CarouselView), 0,
                propertyChanged: (bindable, _, _) => ((CarouselView)bindable).StartSlideShow());

        private View _currentView;
        private int _slideShowRun;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public bool IsAutoInteractionRunning
        {
            get => (bool)GetValue(IsAutoInteractionRunningProperty);
            set => SetValue(IsAutoInteractionRunningProperty, value);
        }

        /// <summary>
        /// Milliseconds each item stays before the next one; zero or less stops the slide show.
        /// </summary>
        public int SlideShowDuration
        {
            get => (int)GetValue(SlideShowDurationProperty);
            set => SetValue(SlideShowDurationProperty, value);
        }

        public int ItemsCount => ItemsSource?.Cast<object>().Count() ?? 0;

        private void OnItemsChanged()
        {
            OnPropertyChanged(nameof(ItemsCount));
            SelectedIndex = 0;
            ShowCurrentItem();
        }

        /// <summary>
        /// The stub builds only the view for the item at SelectedIndex and swaps it in at once.
        /// PanCardView keeps views for the neighbouring items ready and animates the move between
        /// them as the user pans. No pan or swipe gesture is handled here either, so the current
        /// item changes only when SelectedIndex is set, by code or by the slide-show timer.
        /// </summary>
        private void ShowCurrentItem()
        {
            if (_currentView != null)
            {
                Children.Remove(_currentView);
                _currentView = null;
            }

            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(SelectedIndex);

            if (item != null && ItemTemplate?.CreateContent() is View view)
            {
                view.BindingContext = item;
                SetLayoutFlags(view, AbsoluteLayoutFlags.All);
                SetLayoutBounds(view, new Rectangle(0, 0, 1, 1));
                Children.Insert(0, view);
                _currentView = view;
            }

            foreach (var indicators in Children.OfType<IndicatorsControl>())
            {
                indicators.SelectedIndex = SelectedIndex;
            }
        }

        /// <summary>
        /// Each start ends the run before it, so one timer at most moves the items.
        /// </summary>
        private void StartSlideShow()
        {
            var run = ++_slideShowRun;

            if (!IsAutoInteractionRunning || SlideShowDuration <= 0)
            {
                return;
            }

            Device.StartTimer(TimeSpan.FromMilliseconds(SlideShowDuration), () =>
            {
                if (run != _slideShowRun)
                {
                    return false;
                }

                var count = ItemsCount;

                if (count > 0)
                {
                    SelectedIndex = (SelectedIndex + 1) % count;
                }

                return true;
            });
        }
    }
}

namespace PanCardView.Controls
{
    /// <summary>
    /// A row of ItemsCount indicator frames; the one at SelectedIndex takes SelectedIndicatorStyle,
    /// the others UnselectedIndicatorStyle.
    /// </summary>
    public class IndicatorsControl : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(IndicatorsControl));

        public static readonly BindableProperty ItemsCountProperty =
            BindableProperty.Create(nameof(ItemsCount), typeof(int), typeof(IndicatorsControl), 0,
                propertyChanged: (bindable, _, _) => ((IndicatorsControl)bindable).CreateIndicators());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(IndicatorsControl), 0,
                propertyChanged: (bindable, _, _) => ((IndicatorsControl)bindable).ApplyStyles());

        public static readonly BindableProperty SelectedIndicatorStyleProperty =
            BindableProperty.Create(nameof(SelectedIndicatorStyle), typeof(Style), typeof(IndicatorsControl),
                propertyChanged: (bindable, _, _) => ((IndicatorsControl)bindable).ApplyStyles());

        public static readonly BindableProperty UnselectedIndicatorStyleProperty =
            BindableProperty.Create(nameof(UnselectedIndicatorStyle), typeof(Style), typeof(IndicatorsControl),
                propertyChanged: (bindable, _, _) => ((IndicatorsControl)bindable).ApplyStyles());

        public IndicatorsControl()
        {
            Orientation = StackOrientation.Horizontal;
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.End;
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int ItemsCount
        {
            get => (int)GetValue(ItemsCountProperty);
            set => SetValue(ItemsCountProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public Style SelectedIndicatorStyle
        {
            get => (Style)GetValue(SelectedIndicatorStyleProperty);
            set => SetValue(SelectedIndicatorStyleProperty, value);
        }

        public Style UnselectedIndicatorStyle
        {
            get => (Style)GetValue(UnselectedIndicatorStyleProperty);
            set => SetValue(UnselectedIndicatorStyleProperty, value);
        }

        private void CreateIndicators()
        {
            Children.Clear();

            for (var i = 0; i < ItemsCount; i++)
            {
                Children.Add(new Frame { WidthRequest = 10, HeightRequest = 10, CornerRadius = 5, Padding = 0, HasShadow = false });
            }

            ApplyStyles();
        }

        private void ApplyStyles()
        {
            for (var i = 0; i < Children.Count; i++)
            {
                Children[i].Style = i == SelectedIndex ? SelectedIndicatorStyle : UnselectedIndicatorStyle;
            }
        }
    }
}
