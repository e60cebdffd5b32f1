/*
 * Builds the visual tree for a MilenexDropdown: a tappable header showing the selected item's
 * Value and an icon, above a framed CollectionView of MilenexDropdownItem rows whose visibility
 * follows IsExpanded. The constructor creates the views, copies the control's current styling into
 * them and subscribes to its PropertyChanged and BindingContextChanged events, so later property
 * changes are pushed into the views by the switch in the property handler. Build must run before
 * the list shows anything, because it assembles the grid, fills the list frame and sets the
 * bindings. Header taps toggle IsExpanded, while row taps and SelectedItem changes both go through
 * SetSelectedItem, which matches items by Guid and applies the selection on the main thread.
 */
using System;
using System.Linq;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Services.HapticFeedback;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;

namespace MILENEX.Controls.Forms.UI.Controls.Dropdown
{
    /// <summary>
    /// Keeps the views in fields so the property handler can restyle them at any time, before or
    /// after Build.
    /// </summary>
    internal sealed class MilenexDropdownBuilder : ControlBuilder
    {
        private readonly MilenexDropdown _milenexDropdown;
        private Frame _contentFrame;
        private readonly Frame _headerFrame;
        private readonly Label _iconLabel;
        private readonly Label _selectedValueLabel;
        private readonly CollectionView _itemsCollectionView;
        /// <summary>
        /// True only while SetSelectedItem writes SelectedItem, so the SelectedItem change that
        /// write raises does not start a second selection pass.
        /// </summary>
        private bool _isApplyingSelection;

        public MilenexDropdownBuilder(MilenexDropdown milenexDropdown)
        {
            _milenexDropdown = milenexDropdown;

            // The list frame starts 165 units tall; the constructor does not read
            // DropdownContentSize, so that height changes only when that property raises a change.
            // The negative top margin pulls the frame up under the header, and the top padding
            // offsets the list from it.
            _contentFrame = new Frame
            {
                HeightRequest = 165,
                CornerRadius = 5,
                Padding = new Thickness(0, 10, 0, 0),
                Margin = new Thickness(0, -8, 0, 0),
                HasShadow = DeviceInfo.Platform != DevicePlatform.iOS
            };

            _headerFrame = new Frame
            {
                CornerRadius = 5,
                Padding = new Thickness(10, 5, 10, 5),
                HeightRequest = 45,
                HasShadow = DeviceInfo.Platform != DevicePlatform.iOS
            };

            _iconLabel = new Label
            {
                FontFamily = MilenexFonts.IconFont,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };

            _selectedValueLabel = new Label
            {
                FontFamily = MilenexFonts.BoldFont,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(30, 0, 0, 0),
                TextColor = Color.Black
            };

            _itemsCollectionView = new CollectionView
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never
            };

            // Subscribing here, before Build, means style changes are mirrored into the views even
            // if they happen before the control is laid out.
            _milenexDropdown.PropertyChanged += MilenexDropdownOnPropertyChanged;
            _milenexDropdown.BindingContextChanged += MilenexDropdownOnBindingContextChanged;

            _iconLabel.Text = _milenexDropdown.DropdownIcon;
            _iconLabel.TextColor = _milenexDropdown.DropdownIconColor;
            _iconLabel.FontSize = _milenexDropdown.DropdownIconSize;

            _selectedValueLabel.FontSize = _milenexDropdown.DropdownItemFontSize;
            _selectedValueLabel.TextColor = _milenexDropdown.DropdownTextColor;

            _headerFrame.Background = _milenexDropdown.DropdownBackground;
            _contentFrame.Background = _milenexDropdown.DropdownBackground;

            // Repeats the rule from the initializers: on iOS neither frame draws a shadow.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                _contentFrame.HasShadow = false;
                _headerFrame.HasShadow = false;
            }
        }

        /// <summary>
        /// A new binding context without a selection defaults to the first item; with a null or
        /// empty ItemSource, SelectedItem is set to null.
        /// </summary>
        private void MilenexDropdownOnBindingContextChanged(object? sender, System.EventArgs e)
        {
            if (_milenexDropdown.SelectedItem is null)
            {
                _milenexDropdown.SelectedItem = _milenexDropdown.ItemSource?.FirstOrDefault();
            }
        }

        private void MilenexDropdownOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof on a member access yields only the last identifier, so each case compares
            // against the bare property name, for example "DropdownIcon".
            switch (e.PropertyName)
            {
                case nameof(_milenexDropdown.DropdownBackground):
                    _headerFrame.Background = _milenexDropdown.DropdownBackground;
                    _contentFrame.Background = _milenexDropdown.DropdownBackground;
                    break;
                case nameof(_milenexDropdown.DropdownIcon):
                    _iconLabel.Text = _milenexDropdown.DropdownIcon;
                    break;
                case nameof(_milenexDropdown.DropdownContentSize):
                    _contentFrame.HeightRequest = _milenexDropdown.DropdownContentSize;
                    break;
                case nameof(_milenexDropdown.DropdownIconColor):
                    _iconLabel.TextColor = _milenexDropdown.DropdownIconColor;
                    break;
                case nameof(_milenexDropdown.ItemSource):
                    // The path resolves against the collection view's binding context, which
                    // BuildContent sets to the dropdown, so re-applying the binding makes the list
                    // read the new ItemSource.
                    _itemsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(_milenexDropdown.ItemSource));
                    break;
                case nameof(_milenexDropdown.DropdownItemFontSize):
                    _selectedValueLabel.FontSize = _milenexDropdown.DropdownItemFontSize;
                    break;
                case nameof(_milenexDropdown.DropdownTextColor):
                    _selectedValueLabel.TextColor = _milenexDropdown.DropdownTextColor;
                    break;
                case nameof(_milenexDropdown.SelectedItem):
                    try
                    {
                        // With an empty ItemSource the selection stays null.
                        if (_milenexDropdown.SelectedItem is null && _milenexDropdown.ItemSource is not null)
                        {
                            // If this assignment raises another SelectedItem change, the handler
                            // re-enters this case with the first item before the rest of this pass
                            // runs.
                            _milenexDropdown.SelectedItem = _milenexDropdown.ItemSource.FirstOrDefault();
                        }

                        _selectedValueLabel.SetBinding(Label.TextProperty, "SelectedItem.Value");
                        // Matching by Guid rather than by reference maps a SelectedItem that is a
                        // different object with the same Guid onto the instance held in
                        // ItemSource; with no match the result is null, and anything thrown is
                        // logged by the catch below.
                        var selectedItem = _milenexDropdown.ItemSource?.FirstOrDefault(x => x.Guid == _milenexDropdown.SelectedItem?.Guid);
                        SetSelectedItem(selectedItem);
                    }
                    catch (Exception exception)
                    {
                        MilenexConstants.Logger?.Error(exception);
                    }
                    break;
            }
        }

        internal override View Build()
        {
            // Row 0 holds the header and takes the remaining height; row 1 holds the list frame
            // and sizes to it.
            RootGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };


            View headerView = BuildHeader();
            Grid.SetRow(headerView, 0);
            
            // BuildContent fills and returns the same frame created in the constructor, so the
            // field keeps pointing at that frame.
            _contentFrame = BuildContent();
            Grid.SetRow(_contentFrame, 1);

            RootGrid.Children.Add(headerView);
            RootGrid.Children.Add(_contentFrame);

            // The list's bindings resolve against the control itself, not the page's binding
            // context, so "IsExpanded" and "ItemSource" refer to MilenexDropdown properties.
            _contentFrame.BindingContext = _milenexDropdown;
            _contentFrame.SetBinding(Frame.IsVisibleProperty, nameof(MilenexDropdown.IsExpanded));

            _selectedValueLabel.BindingContext = _milenexDropdown;
            // The header label shows the Value of the dropdown's SelectedItem; the SelectedItem
            // case of the property handler applies this same binding again.
            _selectedValueLabel.SetBinding(Label.TextProperty, "SelectedItem.Value");

            return RootGrid;
        }

        private View BuildHeader()
        {
            var layoutGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };


            Grid.SetColumn(_selectedValueLabel, 0);
            Grid.SetColumn(_iconLabel, 1);


            layoutGrid.Children.Add(_selectedValueLabel);
            layoutGrid.Children.Add(_iconLabel);

            _headerFrame.Content = layoutGrid;

            var headerTapGestureRecognizer = new TapGestureRecognizer();
            // IsExpanded is flipped first, and the list frame's IsVisible binding follows it, so
            // listeners of RaiseExpanded see the new state.
            headerTapGestureRecognizer.Tapped += (_, _) =>
            {
                _milenexDropdown.IsExpanded = !_milenexDropdown.IsExpanded;
                _milenexDropdown.RaiseExpanded();
            };

            // The header frame is reused across Build calls, so clearing first keeps repeated
            // calls from stacking tap handlers.
            _headerFrame.GestureRecognizers.Clear();
            _headerFrame.GestureRecognizers.Add(headerTapGestureRecognizer);
            return _headerFrame;
        }

        private Frame BuildContent()
        {
            _itemsCollectionView.BindingContext = _milenexDropdown;
            _itemsCollectionView.HorizontalOptions = LayoutOptions.Center;
            // Built-in selection is off; rows are selected through their own tap recognizers and
            // the IsSelected flags set in SetSelectedItem.
            _itemsCollectionView.SelectionMode = SelectionMode.None;
            // Every row takes the size measured for the first item, so rows are expected to share
            // one height.
            _itemsCollectionView.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
            _itemsCollectionView.VerticalOptions = LayoutOptions.Center;
            _itemsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "ItemSource");
            _itemsCollectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 2 };
            // The template runs for each row the list creates, and that row's BindingContext is
            // its MilenexDropdownItem.
            _itemsCollectionView.ItemTemplate = new DataTemplate(() =>
            {
                var dataTemplateLayoutGrid = new Grid
                {
                    Padding = 10,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width = new GridLength(15)}, 
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var selectedUnicodeIconLabel = new Label
                {
                    FontFamily = MilenexFonts.IconFont,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.Black,
                    Text = "\uF12C",
                    FontSize = 19,
                    Margin = new Thickness(0,0, 0, 0)
                };
                // The check icon in the 15-unit column is visible only while the row's IsSelected
                // is true.
                selectedUnicodeIconLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(MilenexDropdownItem.IsSelected));

                // FontSize is read once when the row is created rather than bound, so a later
                // DropdownItemFontSize change reaches the header label but not rows already
                // created.
                var itemLabel = new Label
                {
                    FontFamily = MilenexFonts.BoldFont,
                    FontAttributes = FontAttributes.Bold,
                    VerticalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(10, 0, 0, 0),
                    TextColor = Color.Black,
                    FontSize = _milenexDropdown.DropdownItemFontSize
                };

                Grid.SetColumn(selectedUnicodeIconLabel, 0);
                Grid.SetColumn(itemLabel, 1);


                // OneTime: the text is read when the row is bound and not updated if Value changes
                // later.
                itemLabel.SetBinding(Label.TextProperty, nameof(MilenexDropdownItem.Value), BindingMode.OneTime);

                var itemGestureRecognizer = new TapGestureRecognizer();
                itemGestureRecognizer.Tapped += ItemGestureRecognizerOnTapped;
                dataTemplateLayoutGrid.GestureRecognizers.Clear();
                dataTemplateLayoutGrid.GestureRecognizers.Add(itemGestureRecognizer);
                dataTemplateLayoutGrid.Children.Add(selectedUnicodeIconLabel);
                dataTemplateLayoutGrid.Children.Add(itemLabel);
                return dataTemplateLayoutGrid;
            });

            _contentFrame.Content = _itemsCollectionView;

            return _contentFrame;
        }

        /// <summary>
        /// Ignores taps when there is no ItemSource or the row cannot be resolved to its item;
        /// otherwise closes the list and hands the item to SetSelectedItem.
        /// </summary>
        private void ItemGestureRecognizerOnTapped(object? sender, EventArgs e)
        {
            if (_milenexDropdown.ItemSource is null)
            {
                return;
            }

            // The sender is the row's template Grid, whose BindingContext is the
            // MilenexDropdownItem shown in that row.
            if (sender is not Grid grid)
            {
                return;
            }

            if (grid.BindingContext is not MilenexDropdownItem selectedItem)
            {
                return;
            }

            // The list collapses before RaiseExpanded, as on a header tap, so handlers read the
            // new IsExpanded value; the selection is applied afterwards on the main thread.
            _milenexDropdown.IsExpanded = false;
            _milenexDropdown.RaiseExpanded();
            SetSelectedItem(selectedItem);
        }

        /// <summary>
        /// Finds the item's position in ItemSource by Guid and stops when none matches. With items
        /// whose Guids are A, B and C, a tap on B gives index 1: SelectedItem becomes element 1,
        /// SelectedIndex becomes 1 and only B's IsSelected is true. The try block covers only the
        /// lookup and the scheduling; the queued work runs later, outside it.
        /// </summary>
        private void SetSelectedItem(MilenexDropdownItem milenexDropdownItem)
        {
            // The flag check ends the nested call that the queued work triggers when it sets
            // SelectedItem below.
            if (_milenexDropdown.ItemSource is null || _isApplyingSelection)
            {
                return;
            }

            try
            {
                var selectedIndex = _milenexDropdown.ItemSource.IndexOf(x => x.Guid == milenexDropdownItem.Guid);

                if (selectedIndex < 0)
                {
                    return;
                }

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _milenexDropdown.IsExpanded = false;
                    // The stored item is the instance from ItemSource, not the argument, so the
                    // matching uses that list's objects. Setting it re-enters the SelectedItem
                    // case of the property handler, which skips this selection while it is applied.
                    _isApplyingSelection = true;
                    _milenexDropdown.SelectedItem = _milenexDropdown.ItemSource.ElementAt(selectedIndex);
                    _isApplyingSelection = false;
                    _milenexDropdown.SelectedIndex = selectedIndex;

                    // Marking by Guid refreshes every row's check icon, and all items sharing the
                    // selected Guid are marked.
                    foreach (var item in _milenexDropdown.ItemSource)
                    {
                        item.IsSelected = (item.Guid == milenexDropdownItem.Guid);
                    }

                    // A short click haptic plays on every platform except UWP.
                    if (DeviceInfo.Platform != DevicePlatform.UWP)
                    {
                        MilenexUiHelpers.PerformHapticFeedback(MilenexHapticFeedbackType.Click, TimeSpan.FromMilliseconds(50));
                    }

                    // The command runs last, once SelectedItem, SelectedIndex and the IsSelected
                    // flags are updated, and gets no parameter.
                    _milenexDropdown.SelectionChangedCommand?.Execute(null);
                });
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }
        }
    }
}
