/*
 * Lays out a MilenexOrientationPage's header, title bar, detail header, content and action view in
 * one of two ways: as stacked rows for portrait, or as a narrow left column beside the content for
 * landscape. Build picks the layout from the device display orientation, and iOS on Desktop always
 * gets landscape; BuildWindows picks it from a window width. Both fill the inherited RootGrid,
 * place it in the one _rootView and record the choice in the page's CurrentLayoutOrientation. Only
 * then do they apply shadows, which read that recorded value. Portrait builds attach scroll-driven
 * header animations and landscape builds remove them; on tablets, display changes are passed on
 * through OrientationChanged.
 */
using System;
using System.Linq;
using MILENEX.Controls.Forms.UI.Behaviors;
using MILENEX.Controls.Forms.UI.Effects;
using MILENEX.Controls.Services.Uwp;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Pages.Orientation
{
	/// <summary>
	/// Turns a MilenexOrientationPage's parts into one root view, rebuilt each time the layout
	/// changes. Every build reuses the same Header, Action and PageContent instances, so each build
	/// clears RootGrid before re-parenting them.
	/// </summary>
	internal sealed class MilenexOrientationPageBuilder<T> : MilenexPageBuilder where T : class, MvvmCross.ViewModels.IMvxViewModel
	{
		#region Properties

		/// <summary>
		/// The one view every build returns; only its Content is swapped, so a caller can hold this
		/// reference across rebuilds.
		/// </summary>
		private readonly ContentView _rootView = new ContentView();
		private readonly MilenexOrientationPage<T> _milenexOrientationPage;

		/// <summary>
		/// Fixed height of the action row in the landscape left column; portrait gives the action
		/// row an Auto height instead.
		/// </summary>
		private const int ActionViewHeight = 75;

		/// <summary>
		/// The orientation of the built layout, so the shadow offsets follow the layout, also where
		/// a window's width or the Desktop idiom picked it.
		/// </summary>
		private DisplayOrientation LayoutOrientation => _milenexOrientationPage.CurrentLayoutOrientation;

		/// <summary>
		/// Recreated on every portrait build that finds a CollectionView source, whereas the
		/// ScrollView behavior below is created once and then reused.
		/// </summary>
		private MilenexCollectionViewScrollBehavior _milenexCollectionViewScrollBehavior;
		private ScrollViewScrollBehavior _scrollViewScrollBehavior;

		/// <summary>
		/// Null on every platform but UWP, so elsewhere a zero width stored in MilenexConstants
		/// stays zero and yields a portrait layout.
		/// </summary>
		private readonly IWindowsService _windowsService;

		#endregion

		#region Events

		/// <summary>
		/// Carries the display orientation, raised on display changes and again each time the page
		/// reappears.
		/// </summary>
		public event EventHandler<DisplayOrientation> OrientationChanged;

		#endregion

		#region Constructors

		public MilenexOrientationPageBuilder(MilenexOrientationPage<T> milenexOrientationPage)
		{
			_milenexOrientationPage = milenexOrientationPage;

			// Only tablets get this subscription, so phones never raise OrientationChanged.
			// A page that disappears leaves the static DeviceDisplay event, so a closed page is
			// not kept alive by it; on appearing again it rejoins and catches up with the display.
			if(DeviceInfo.Idiom == DeviceIdiom.Tablet)
			{
				DeviceDisplay.MainDisplayInfoChanged += DeviceDisplayOnMainDisplayInfoChanged;
				milenexOrientationPage.Disappearing += MilenexOrientationPageOnDisappearing;
			}

			if (DeviceInfo.Platform == DevicePlatform.UWP)
				_windowsService = DependencyService.Get<IWindowsService>();
		}

		#endregion

		#region Public Method implementations

		/// <summary>
		/// Returns null and rebuilds nothing when the recorded layout orientation already equals
		/// the argument, so a caller can pass the orientation it has and test for null. Any other
		/// value rebuilds from the window width, which can still land on the same orientation.
		/// </summary>
		public View BuildWindows(DisplayOrientation orientation = DisplayOrientation.Unknown)
		{
			if(_milenexOrientationPage.CurrentLayoutOrientation == orientation)
				return null;

			OnWindowsOrientation();

			return _rootView;
		}

		/// <summary>
		/// Rebuilds every time, with no comparison against the recorded orientation, and returns
		/// the same _rootView.
		/// </summary>
		public View Build()
		{
			OnOrientationChanged();

			return _rootView;
		}

		#endregion

		#region Private Helpers

		/// <summary>
		/// MainDisplayInfoChanged also fires for display changes other than rotation, so
		/// subscribers can receive the orientation they already have.
		/// </summary>
		private void DeviceDisplayOnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
			=> OrientationChanged?.Invoke(this, e.DisplayInfo.Orientation);

		/// <summary>
		/// Each disappearance queues one Appearing handler, which removes itself when it runs, so
		/// handlers do not pile up across repeated visits.
		/// </summary>
		private void MilenexOrientationPageOnDisappearing(object sender, EventArgs e)
		{
			DeviceDisplay.MainDisplayInfoChanged -= DeviceDisplayOnMainDisplayInfoChanged;
			_milenexOrientationPage.Appearing += MilenexOrientationPageOnAppearing;
		}

		private void MilenexOrientationPageOnAppearing(object sender, EventArgs e)
		{
			_milenexOrientationPage.Appearing -= MilenexOrientationPageOnAppearing;
			DeviceDisplay.MainDisplayInfoChanged += DeviceDisplayOnMainDisplayInfoChanged;
			// The current orientation is sent unconditionally, even when it matches the layout
			// built before the page was hidden.
			OrientationChanged?.Invoke(this, DeviceDisplay.MainDisplayInfo.Orientation);
		}

		private void OnWindowsOrientation()
		{
			// Any exception while building is logged and not rethrown; if Logger is null it is
			// dropped, and the layout can be left half-built.
			try
			{
				// A nonzero stored width is used as is; for example, a stored 1024 gives landscape
				// without asking the service.
				var windowsWindowSize = MilenexConstants.WindowsWindowSize;

				// A zero width stored in MilenexConstants means no size is known yet, so the size
				// is asked from the Windows service. That service exists only on UWP.
				if (windowsWindowSize.Width == 0.0 && _windowsService != null)
					windowsWindowSize = _windowsService.WindowSize;

				// Widths of 870 and below count as portrait, so 870 builds portrait and 871 builds
				// landscape. The orientation is recorded after the build and before the shadow
				// step, because the shadow methods read it through LayoutOrientation.
				if (windowsWindowSize.Width <= 870)
				{
					OnBuildPortraitLayout();
                    _milenexOrientationPage.CurrentLayoutOrientation = DisplayOrientation.Portrait;
				}
				else
				{
					OnBuildLandscapeLayout();
                    _milenexOrientationPage.CurrentLayoutOrientation = DisplayOrientation.Landscape;
				}

				// With shadows disabled, effects added by earlier builds are left in place.
				if (!_milenexOrientationPage.ShadowsEnabled)
					return;

				SetActionViewShadows();
				SetHeaderShadows();
			}
			catch (Exception ex)
			{
				MilenexConstants.Logger?.Error(ex);
			}
		}

        private void OnOrientationChanged()
        {
	        // This path returns before the shadow step, so it never applies shadows.
	        if (DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Idiom == DeviceIdiom.Desktop)
	        {
		        OnBuildLandscapeLayout();
		        _milenexOrientationPage.CurrentLayoutOrientation = DisplayOrientation.Landscape;
		        return;
	        }

	        // Only Portrait and Landscape build anything. For any other value, such as Unknown,
	        // the previous content and recorded orientation stay, though shadows are still applied
	        // below.
	        switch (DeviceDisplay.MainDisplayInfo.Orientation)
            {
                case DisplayOrientation.Portrait:
                    OnBuildPortraitLayout();
                    _milenexOrientationPage.CurrentLayoutOrientation = DisplayOrientation.Portrait;
                    break;
                case DisplayOrientation.Landscape:
                    OnBuildLandscapeLayout();
                    _milenexOrientationPage.CurrentLayoutOrientation = DisplayOrientation.Landscape;
                    break;
            }

            if (!_milenexOrientationPage.ShadowsEnabled)
                return;

            SetActionViewShadows();
            SetHeaderShadows();
        }

        private void OnBuildLandscapeLayout()
		{
			ClearRootGrid();

            // Widths 0.4* and 1* split the space 0.4 : 1, so a 1400-wide grid gives 400 to the
            // left column and 1000 to the content.
            RootGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(0.4, GridUnitType.Star)
            });

            RootGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });

            var leftSideGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };

            // This top row takes all the height left over after the optional fixed 75-unit action
            // row below it.
            leftSideGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Star
            });

            if (_milenexOrientationPage.Action != null)
            {
                _milenexOrientationPage.Action.VerticalOptions = LayoutOptions.End;
                leftSideGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(ActionViewHeight)
                });
            }

			View rightContent;

            // With a title bar, the header sits inside the title bar layout; without one, the
            // header goes directly in the top row.
            if (_milenexOrientationPage.TitleBar != null)
            {
                var titleBarLayout = ConstructTitleBarLayout();

                Grid.SetRow(titleBarLayout, 0);
                leftSideGrid.Children.Add(titleBarLayout);
            }
            else
            {
                Grid.SetRow(_milenexOrientationPage.Header, 0);
                leftSideGrid.Children.Add(_milenexOrientationPage.Header);

                if (_milenexOrientationPage.Action != null) 
                    leftSideGrid.Children.Add(_milenexOrientationPage.Action);
            }

            // The action view is pinned to the second, fixed-height row and aligned to its bottom
            // edge.
            if (_milenexOrientationPage.Action != null)
            {
                Grid.SetRow(_milenexOrientationPage.Action, 1);
                leftSideGrid.Children.Add(_milenexOrientationPage.Action);
            }

            // A detail header stacks above the content in an Auto row, with 25 units of top
            // padding around both; otherwise the content is wrapped alone with no padding.
            if (_milenexOrientationPage.DetailHeader != null)
            {
	            var mainGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };

				mainGrid.RowDefinitions.Add(new RowDefinition
				{
					Height = GridLength.Auto
				});

				mainGrid.RowDefinitions.Add(new RowDefinition
				{
					Height = GridLength.Star
				});

				Grid.SetRow(_milenexOrientationPage.DetailHeader, 0);
				Grid.SetRow(_milenexOrientationPage.PageContent, 1);

				mainGrid.Children.Add(_milenexOrientationPage.DetailHeader);
				mainGrid.Children.Add(_milenexOrientationPage.PageContent);

                rightContent = new ContentView
				{
					Content = mainGrid,
					Padding = new Thickness(0, 25, 0, 0)
				};
			}
			else
			{
				rightContent = new ContentView
				{
					Content = _milenexOrientationPage.PageContent
				};
            }

            // Portrait sets Start on this same header, so every landscape build has to set
            // FillAndExpand again.
            _milenexOrientationPage.Header.VerticalOptions = LayoutOptions.FillAndExpand;

			Grid.SetColumn(leftSideGrid, 0);
			Grid.SetColumn(rightContent, 1);

			RootGrid.Children.Add(leftSideGrid);
			RootGrid.Children.Add(rightContent);

            // Landscape has no scroll animation, so behaviors added by a portrait build are
            // cleared and the header height is reset to HeaderHeight.
            if (_milenexOrientationPage.ScrollAnimationEnabled)
                ClearAnimationBehavior();

            _rootView.Content = RootGrid;
        }

		private void OnBuildPortraitLayout()
		{
			ClearRootGrid();

            // The first row is Auto on phones and on pages with ShouldChangeOrientation set;
            // otherwise it takes the fixed HeaderHeight. The content always fills the star row
            // below it.
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto
                });

                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Star
                });
            }
            else if (_milenexOrientationPage.ShouldChangeOrientation)
            {
                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto
                });

                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Star
                });
            }
            else
            {
                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = _milenexOrientationPage.HeaderHeight
                });

                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Star
                });
            }

            // A third, Auto-height row holds the action view at the bottom.
            if (_milenexOrientationPage.Action != null)
            {
                RootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto
                });

                _milenexOrientationPage.Action.VerticalOptions = LayoutOptions.End;
            }

            _milenexOrientationPage.Header.VerticalOptions = LayoutOptions.Start;

            if (_milenexOrientationPage.DetailHeader != null)
            {
                // The title bar layout takes the star row and the detail header an Auto row
                // beneath it, both inside the first row of RootGrid.
                if (_milenexOrientationPage.TitleBar != null)
                {
                    var animationLayout = new Grid { ColumnSpacing = 0, RowSpacing = 0 };

                    animationLayout.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Star
                    });

                    animationLayout.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Auto
                    });

                    var titleBarLayout = ConstructTitleBarLayout();

                    Grid.SetRow(titleBarLayout, 0);
                    Grid.SetRow(_milenexOrientationPage.DetailHeader, 1);

                    animationLayout.Children.Add(titleBarLayout);
                    animationLayout.Children.Add(_milenexOrientationPage.DetailHeader);

                    Grid.SetRow(animationLayout, 0);
                    Grid.SetRow(_milenexOrientationPage.PageContent, 1);

                    RootGrid.Children.Add(animationLayout);
                    RootGrid.Children.Add(_milenexOrientationPage.PageContent);
                }
                else
                {
                    // Without a title bar, the header and detail header stack in two Auto rows
                    // that together fill the first row.
                    var topHeader = new Grid { RowSpacing = 0 };

                    topHeader.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Auto
                    });

                    topHeader.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Auto
                    });

                    Grid.SetRow(_milenexOrientationPage.Header, 0);
                    Grid.SetRow(_milenexOrientationPage.DetailHeader, 1);

                    topHeader.Children.Add(_milenexOrientationPage.Header);
                    topHeader.Children.Add(_milenexOrientationPage.DetailHeader);

                    Grid.SetRow(topHeader, 0);
                    Grid.SetRow(_milenexOrientationPage.PageContent, 1);

                    RootGrid.Children.Add(topHeader);
                    RootGrid.Children.Add(_milenexOrientationPage.PageContent);
                }

                if (_milenexOrientationPage.Action != null)
                {
                    Grid.SetRow(_milenexOrientationPage.Action, 2);
                    RootGrid.Children.Add(_milenexOrientationPage.Action);
                }
            }
            else if (_milenexOrientationPage.TitleBar != null)
            {
                // With only a title bar, its layout replaces the bare header in the first row.
                var titleBarLayout = ConstructTitleBarLayout();

                Grid.SetRow(titleBarLayout, 0);
                Grid.SetRow(_milenexOrientationPage.PageContent, 1);

                RootGrid.Children.Add(titleBarLayout);
                RootGrid.Children.Add(_milenexOrientationPage.PageContent);
            }
            else
            {
                Grid.SetRow(_milenexOrientationPage.Header, 0);
                Grid.SetRow(_milenexOrientationPage.PageContent, 1);

                RootGrid.Children.Add(_milenexOrientationPage.Header);
                RootGrid.Children.Add(_milenexOrientationPage.PageContent);
            }

            // The action view goes in the third row, under the content.
            if (_milenexOrientationPage.Action != null)
            {
                Grid.SetRow(_milenexOrientationPage.Action, 2);
                RootGrid.Children.Add(_milenexOrientationPage.Action);
            }

            // AddScrollAnimationBehavior clears old behaviors first, so repeated portrait builds
            // do not stack them on the header.
            if (_milenexOrientationPage.ScrollAnimationEnabled)
                AddScrollAnimationBehavior();

            _rootView.Content = RootGrid;
		}

		/// <summary>
		/// A CollectionView source is checked first and a ScrollView second; any other source type
		/// only gets the clearing. Both branches tie the header's HeightRequest to the behavior's
		/// ScrollY, and only the ScrollView branch also ties the target's Opacity to it.
		/// </summary>
		public void AddScrollAnimationBehavior()
        {
            ClearAnimationBehavior();

            if (!(_milenexOrientationPage.ScrollAnimationSource is CollectionView collectionView))
            {
                if (!(_milenexOrientationPage.ScrollAnimationSource is ScrollView scrollView))
                    return;

                // Reused across calls; ClearAnimationBehavior has just removed it from the source,
                // so it is attached only once.
                _scrollViewScrollBehavior ??= new ScrollViewScrollBehavior();
                scrollView.Behaviors.Add(_scrollViewScrollBehavior);

                var milenexHeaderProgress = Animations.AnimateProgressDouble.CreateAnimationProgress(VisualElement.HeightRequestProperty, nameof(ScrollViewScrollBehavior.ScrollY), _scrollViewScrollBehavior,
                    5, _milenexOrientationPage.HeaderHeight, _milenexOrientationPage.HeaderHeight, 110);

                _milenexOrientationPage.Header.Behaviors.Add(milenexHeaderProgress);

                var milenexContentOpacity = Animations.AnimateProgressDouble.CreateAnimationProgress(VisualElement.OpacityProperty, nameof(ScrollViewScrollBehavior.ScrollY),
                    _scrollViewScrollBehavior, 0, 180, 1, 0);

                _milenexOrientationPage.ScrollAnimationTarget?.Behaviors.Add(milenexContentOpacity);
            }
            else
            {
                _milenexCollectionViewScrollBehavior = new MilenexCollectionViewScrollBehavior();
                collectionView.Behaviors.Add(_milenexCollectionViewScrollBehavior);

                var milenexAnimationProgress = Animations.AnimateProgressDouble.CreateAnimationProgress(VisualElement.HeightRequestProperty, nameof(MilenexCollectionViewScrollBehavior.ScrollY), _milenexCollectionViewScrollBehavior,
                    5, _milenexOrientationPage.HeaderHeight, _milenexOrientationPage.HeaderHeight, 110);

                _milenexOrientationPage.Header.Behaviors.Add(milenexAnimationProgress);
            }
        }

        /// <summary>
        /// Does nothing unless a source is set. When it runs, it clears every behavior on the
        /// header, source and target (if any), including ones added elsewhere.
        /// </summary>
        public void ClearAnimationBehavior()
        {
            if (_milenexOrientationPage.ScrollAnimationSource == null)
                return;

            _milenexOrientationPage.Header.Behaviors.Clear();
            _milenexOrientationPage.ScrollAnimationTarget?.Behaviors.Clear();
            _milenexOrientationPage.ScrollAnimationSource.Behaviors.Clear();

            // After clearing, the target is hidden at opacity 0 and the header is set back to its
            // full HeaderHeight, undoing whatever the progress behaviors last set.
            if (_milenexOrientationPage.ScrollAnimationTarget != null)
                _milenexOrientationPage.ScrollAnimationTarget.Opacity = 0;
            _milenexOrientationPage.Header.HeightRequest = _milenexOrientationPage.HeaderHeight;
        }

        private Grid ConstructTitleBarLayout()
        {
            // The header spans both rows, and the title bar, added after it, sits in the Auto top
            // row drawn over the header's upper part.
            var layout = new Grid();

            layout.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            layout.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Star
            });

            Grid.SetRowSpan(_milenexOrientationPage.Header, 2);
            layout.Children.Add(_milenexOrientationPage.Header);
            layout.Children.Add(_milenexOrientationPage.TitleBar);

            return layout;
        }

        /// <summary>
        /// Portrait offsets the shadow sideways along X and landscape downward along Y. Android
        /// uses 5 units with opacity 1.5 and radius 20; iOS and UWP use 1 unit with opacity 0.8 and
        /// radius 2. Other platforms get only the black color.
        /// </summary>
        private void SetActionViewShadows()
        {
            if (_milenexOrientationPage.Action == null)
                return;

            ShadowEffect.SetColor(_milenexOrientationPage.Action, Color.Black);

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                ShadowEffect.SetOpacity(_milenexOrientationPage.Action, 1.5);
                ShadowEffect.SetRadius(_milenexOrientationPage.Action, 20);

                if (LayoutOrientation == DisplayOrientation.Portrait)
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 5);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 0);
				}
				else
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 0);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 5);
	            }
            }
            else if(DeviceInfo.Platform == DevicePlatform.iOS)
            {
                ShadowEffect.SetOpacity(_milenexOrientationPage.Action, 0.8);
                ShadowEffect.SetRadius(_milenexOrientationPage.Action, 2);

                if (LayoutOrientation == DisplayOrientation.Portrait)
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 1);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 0);
				}
				else
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 0);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 1);
	            }
            }
			else if(DeviceInfo.Platform == DevicePlatform.UWP)
            {
                ShadowEffect.SetOpacity(_milenexOrientationPage.Action, 0.8);
                ShadowEffect.SetRadius(_milenexOrientationPage.Action, 2);

                if (LayoutOrientation == DisplayOrientation.Portrait)
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 1);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 0);
				}
				else
	            {
		            ShadowEffect.SetOffsetX(_milenexOrientationPage.Action, 0);
		            ShadowEffect.SetOffsetY(_milenexOrientationPage.Action, 1);
	            }
            }

            // Clearing before adding keeps exactly one ShadowEffect over repeated builds, but it
            // also drops any other effect on the action view.
            _milenexOrientationPage.Action.Effects.Clear();
            _milenexOrientationPage.Action.Effects.Add(new ShadowEffect());
        }

		private void SetHeaderShadows()
		{
			if (_milenexOrientationPage.Header == null)
				return;

			ShadowEffect.SetColor(_milenexOrientationPage.Header, Color.Black);

			// Portrait has no header shadow, so one added in an earlier landscape build is removed.
			if (LayoutOrientation == DisplayOrientation.Portrait)
			{
				_milenexOrientationPage.Header.Effects.Remove(_milenexOrientationPage.Header.Effects.OfType<ShadowEffect>().FirstOrDefault());
				return;
			}

			// Landscape header shadows point downward only: 5 units on Android and 1 unit on iOS
			// and UWP, with UWP's opacity set to 0.
			if (DeviceInfo.Platform == DevicePlatform.Android)
			{
				ShadowEffect.SetOpacity(_milenexOrientationPage.Header, 1.5);
				ShadowEffect.SetRadius(_milenexOrientationPage.Header, 20);
				ShadowEffect.SetOffsetX(_milenexOrientationPage.Header, 0);
				ShadowEffect.SetOffsetY(_milenexOrientationPage.Header, 5);
			}
			else if (DeviceInfo.Platform == DevicePlatform.iOS)
			{
				ShadowEffect.SetOpacity(_milenexOrientationPage.Header, 0.8);
				ShadowEffect.SetRadius(_milenexOrientationPage.Header, 2);
				ShadowEffect.SetOffsetX(_milenexOrientationPage.Header, 0);
				ShadowEffect.SetOffsetY(_milenexOrientationPage.Header, 1);
			}
			else if (DeviceInfo.Platform == DevicePlatform.UWP)
			{
				ShadowEffect.SetOpacity(_milenexOrientationPage.Header, 0);
				ShadowEffect.SetRadius(_milenexOrientationPage.Header, 2);
				ShadowEffect.SetOffsetX(_milenexOrientationPage.Header, 0);
				ShadowEffect.SetOffsetY(_milenexOrientationPage.Header, 1);
			}

            // As with the action view, every header effect is replaced by a single ShadowEffect.
            _milenexOrientationPage.Header.Effects.Clear();
            _milenexOrientationPage.Header.Effects.Add(new ShadowEffect());
		}

		#endregion
	}
}
