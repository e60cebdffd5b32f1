/*
 * Content page that builds its visible layout through a MilenexOrientationPageBuilder, which
 * receives the page itself, and rebuilds that layout when orientation or window size changes. On
 * platforms other than UWP, the first BindingContext change builds the content once, and the
 * builder's OrientationChanged event triggers a rebuild only on tablets. On UWP the layout is
 * chosen from the window width, with 870 or less meaning portrait. It is rebuilt on the first
 * binding, on each appearance and on each window-size change while the page is shown. The bindable
 * properties hold the slot views and flags a page declares; the builder can read them through the
 * page instance.
 */
using System;
using MvvmCross.ViewModels;
using MILENEX.Controls.Services.Uwp;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Pages.Orientation
{
    public class MilenexOrientationPage<T> : MilenexPage<T> where T: class, IMvxViewModel
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(DisplayOrientation), typeof(MilenexOrientationPage<T>));
        /// <summary>
        /// BuildLayout and BuilderOnOrientationChanged compare against this value to decide whether
        /// a rebuild is needed.
        /// </summary>
        public static readonly BindableProperty CurrentLayoutOrientationProperty = BindableProperty.Create(nameof(CurrentLayoutOrientation), typeof(DisplayOrientation), typeof(MilenexOrientationPage<T>));
        public static readonly BindableProperty ShouldChangeOrientationProperty = BindableProperty.Create(nameof(ShouldChangeOrientation), typeof(bool), typeof(MilenexOrientationPage<T>), defaultValue: true);
        
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(MilenexOrientationPage<T>));
        public static readonly BindableProperty DetailHeaderProperty = BindableProperty.Create(nameof(DetailHeader), typeof(View), typeof(MilenexOrientationPage<T>));

        public static readonly BindableProperty PageContentProperty = BindableProperty.Create(nameof(PageContent), typeof(View), typeof(MilenexOrientationPage<T>));

        public static readonly BindableProperty ActionProperty = BindableProperty.Create(nameof(Action), typeof(View), typeof(MilenexOrientationPage<T>));

        public static readonly BindableProperty TitleBarProperty = BindableProperty.Create(nameof(TitleBar), typeof(View), typeof(MilenexOrientationPage<T>));

        /// <summary>
        /// Registered under the name HeaderHeight with a default of 220, so bindings and styles
        /// must use that name rather than the field's name.
        /// </summary>
        public static readonly BindableProperty HeaderAnimationProperty = BindableProperty.Create(nameof(HeaderHeight), typeof(int), typeof(MilenexOrientationPage<T>), defaultValue: 220);
        public static readonly BindableProperty ScrollAnimationTargetProperty = BindableProperty.Create(nameof(ScrollAnimationTarget), typeof(View), typeof(MilenexOrientationPage<T>));
        public static readonly BindableProperty ScrollAnimationSourceProperty = BindableProperty.Create(nameof(ScrollAnimationSource), typeof(View), typeof(MilenexOrientationPage<T>));
        /// <summary>
        /// Has no explicit default, so it starts false; every other bool property here starts true.
        /// </summary>
        public static readonly BindableProperty ScrollAnimationEnabledProperty = BindableProperty.Create(nameof(ScrollAnimationEnabled), typeof(bool), typeof(MilenexOrientationPage<T>));

        public static readonly BindableProperty ApplyPagePaddingProperty = BindableProperty.Create(nameof(ApplyPagePadding), typeof(bool), typeof(MilenexOrientationPage<T>), defaultValue: true);
        public static readonly BindableProperty ShadowsEnabledProperty = BindableProperty.Create(nameof(ShadowsEnabled), typeof(bool), typeof(MilenexOrientationPage<T>), defaultValue: true);
        public static readonly BindableProperty IsOrientationChangeAllowedProperty = BindableProperty.Create(nameof(IsOrientationChangeAllowed), typeof(bool), typeof(MilenexOrientationPage<T>), defaultValue: true);

        /// <summary>
        /// Created with this page in the constructor and used for every build, including the
        /// scroll-animation calls.
        /// </summary>
        private readonly MilenexOrientationPageBuilder<T> _pageBuilder;

        /// <summary>
        /// A public static delegate field rather than an event. Because it is static in a generic
        /// class, each closed type MilenexOrientationPage&lt;T&gt; has its own field, shared by all
        /// pages of that type. It is raised only on tablet rebuilds.
        /// </summary>
        public static EventHandler<DisplayOrientation> OrientationChanged;
        
        /// <summary>
        /// Set after the first BindingContext change, so that later changes keep the existing
        /// content instead of rebuilding it.
        /// </summary>
        private bool _layoutRendered;

        /// <summary>
        /// Resolved only on UWP. When it is null, BuildLayout keeps the size passed in.
        /// </summary>
        private readonly IWindowsService _windowsService;

        public MilenexOrientationPage()
        {
            _pageBuilder = new MilenexOrientationPageBuilder<T>(this);
            _pageBuilder.OrientationChanged += BuilderOnOrientationChanged;
            // The first build waits for the binding context to be set; see
            // OnBindingContextChangedCalled.
            BindingContextChanged += OnBindingContextChangedCalled;

            if (DeviceInfo.Platform == DevicePlatform.UWP)
                _windowsService = DependencyService.Get<IWindowsService>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The size handler is detached while the page is hidden, so building here catches up
            // with any resize missed in between.
            if (DeviceInfo.Platform == DevicePlatform.UWP && IsOrientationChangeAllowed)
            {
                MilenexConstants.WindowSizeChanged += MilenexConstantsOnWindowSizeChanged;
                BuildLayout();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                // Detached regardless of IsOrientationChangeAllowed; removing a handler that was
                // never added does nothing.
                MilenexConstants.WindowSizeChanged -= MilenexConstantsOnWindowSizeChanged;
            }
        }

        private void MilenexConstantsOnWindowSizeChanged(object sender, Size e)
        {
            // Checked on every resize because the flag can change while the page is shown.
            if (!IsOrientationChangeAllowed)
            {
                return;
            }

            BuildLayout(e);
        }
        
        /// <summary>
        /// windowSize defaults to a zero size, which maps to portrait unless the Windows service
        /// replaces it.
        /// </summary>
        private void BuildLayout(Size windowSize = default(Size))
        {
            try
            {
                if (_windowsService != null)
                {
                    // When the service exists, the argument is replaced. The stored
                    // MilenexConstants.WindowsWindowSize wins unless its width is 0, in which case
                    // the service's current size is used.
                    windowSize = MilenexConstants.WindowsWindowSize.Width == 0 ? _windowsService.WindowSize : MilenexConstants.WindowsWindowSize;
                }

                // Example: a width of 870 gives Portrait, and 871 gives Landscape.
                var layoutOrientation = windowSize.Width <= 870 ? DisplayOrientation.Portrait : DisplayOrientation.Landscape;

                // Nothing to rebuild if neither size nor orientation changed
                if (windowSize == MilenexConstants.LastWindowsWindowSize && layoutOrientation == CurrentLayoutOrientation)
                {
                    return;
                }

                // LastWindowsWindowSize is static on MilenexConstants, so the comparison above
                // sees the size recorded by whichever page built last.
                MilenexConstants.LastWindowsWindowSize = windowSize;

                if (layoutOrientation == DisplayOrientation.Portrait)
                {
                    var portraitView = _pageBuilder.BuildWindows(DisplayOrientation.Portrait);

                    // A null view from the builder leaves the current Content in place.
                    if (portraitView != null)
                    {
                        Content = portraitView;
                    }
                }
                else
                {
                    var landscapeView = _pageBuilder.BuildWindows(DisplayOrientation.Landscape);

                    if (landscapeView != null)
                    {
                        Content = landscapeView;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed build leaves the previous content
                // shown.
                MilenexConstants.Logger?.Error(ex);
            }
        }

        private void OnBindingContextChangedCalled(object sender, EventArgs e)
        {
            if (_layoutRendered)
            {
                return;
            }

            // UWP builds from the window size, while other platforms use the builder's general
            // Build.
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                BuildLayout();
            }
            else
            {
                Content = _pageBuilder.Build();
            }

            // Set even when BuildLayout caught an error, so a failed first build is not retried on
            // later binding changes.
            _layoutRendered = true;
        }

        public DisplayOrientation Orientation
        {
            get => (DisplayOrientation) GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }
        public DisplayOrientation CurrentLayoutOrientation
        {
            get => (DisplayOrientation) GetValue(CurrentLayoutOrientationProperty);
            set => SetValue(CurrentLayoutOrientationProperty, value);
        }
        public bool ShouldChangeOrientation
        {
            get => (bool) GetValue(ShouldChangeOrientationProperty);
            set => SetValue(ShouldChangeOrientationProperty, value);
        }

        public View Header
        {
            get => (View) GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
        public View DetailHeader
        {
            get => (View) GetValue(DetailHeaderProperty);
            set => SetValue(DetailHeaderProperty, value);
        }
        public View PageContent
        {
            get => (View) GetValue(PageContentProperty);
            set => SetValue(PageContentProperty, value);
        }

        public View Action
        {
            get => (View) GetValue(ActionProperty);
            set => SetValue(ActionProperty, value);
        }

        public View TitleBar
        {
            get => (View) GetValue(TitleBarProperty);
            set => SetValue(TitleBarProperty, value);
        }
        
        public int HeaderHeight
        {
            get => (int) GetValue(HeaderAnimationProperty);
            set => SetValue(HeaderAnimationProperty, value);
        }
        
        public View ScrollAnimationTarget
        {
            get => (View) GetValue(ScrollAnimationTargetProperty);
            set => SetValue(ScrollAnimationTargetProperty, value);
        }
        
        public View ScrollAnimationSource
        {
            get => (View) GetValue(ScrollAnimationSourceProperty);
            set => SetValue(ScrollAnimationSourceProperty, value);
        }

        public bool ScrollAnimationEnabled
        {
            get => (bool) GetValue(ScrollAnimationEnabledProperty);
            set => SetValue(ScrollAnimationEnabledProperty, value);
        }

        public bool ApplyPagePadding
        {
            get => (bool) GetValue(ApplyPagePaddingProperty);
            set => SetValue(ApplyPagePaddingProperty, value);
        }
        
        public bool ShadowsEnabled
        {
            get => (bool) GetValue(ShadowsEnabledProperty);
            set => SetValue(ShadowsEnabledProperty, value);
        }
        
        public bool IsOrientationChangeAllowed
        {
            get => (bool) GetValue(IsOrientationChangeAllowedProperty);
            set => SetValue(IsOrientationChangeAllowedProperty, value);
        }

        private void BuilderOnOrientationChanged(object sender, DisplayOrientation orientation)
        {
            // Stored before the comparison, so Orientation always reflects the latest report even
            // when no rebuild follows.
            Orientation = orientation;

            // Do nothing if phone orientation has not changed
            if (CurrentLayoutOrientation == Orientation)
            {
                return;
            }

            // Only tablets rebuild here and notify the static OrientationChanged with this page as
            // sender; phones outside UWP only record the orientation.
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                Content = _pageBuilder.Build();
                OrientationChanged?.Invoke(this, orientation);
            }
            
            // On UWP the reported orientation is not used, because BuildLayout derives its own
            // from the window width. When both the tablet and UWP conditions hold, both branches
            // run for one event.
            if (DeviceInfo.Platform == DevicePlatform.UWP && IsOrientationChangeAllowed)
            {
                BuildLayout();
            }
        }
        
        /// <summary>
        /// Both scroll-animation methods only forward to the builder.
        /// </summary>
        public void AddScrollAnimationBehavior()
        {
            _pageBuilder.AddScrollAnimationBehavior();
        }

        public void ClearScrollAnimationBehavior()
        {
            _pageBuilder.ClearAnimationBehavior();
        }
    }
}
