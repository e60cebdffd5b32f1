/*
 * Builds the view for a single-choice dialog and reports which item was picked. The view has a
 * title, an optional description and a vertical list with one button per configured item. Each
 * item gets a fresh Guid, so a click maps back to its list position even when two texts repeat.
 * Button clicks, background clicks and, on UWP, the Enter and Escape keys all lead into
 * CloseAsync. CloseAsync closes the owning dialog and completes its TaskCompletionSource with the
 * item index, or with -1 when the dialog is dismissed. On UWP the Up and Down keys move a
 * highlight, tracked by _currentIndex and by each item's IsSelected flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.Internals;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Choice
{
    internal sealed class ChoiceDialogBuilder : DialogBuilder
    {
        /// <summary>
        /// Owning dialog: it supplies Config and the background colour while the view is built, and
        /// CloseAsync closes it and hands it the result.
        /// </summary>
        private readonly MilenexChoiceDialog _milenexChoiceDialog;
        private MilenexCollectionView _milenexCollectionView;

        /// <summary>
        /// Holds the list and gets the same height request as the list, so the dialog reserves room
        /// for the visible rows.
        /// </summary>
        private readonly Grid _collectionViewContainer = new Grid
        {
            VerticalOptions = LayoutOptions.Center
        };

        /// <summary>
        /// Per-row height used to size the list when there are fewer than three items; two items
        /// give 2 × 85 = 170.
        /// </summary>
        private const int ItemHeight = 85;
        
        private readonly StackLayout _contentStackLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical
        };

        /// <summary>
        /// Wrapped items in the same order as Config.Items, so a position in this list is the index
        /// returned to the caller.
        /// </summary>
        private readonly List<ChoiceItem> _items;

        /// <summary>
        /// Keyboard highlight position on UWP. It starts at 0 to match the first item being marked
        /// selected in Build, and MoveSelectionItem keeps it between 0 and Count - 1.
        /// </summary>
        private int _currentIndex;

        public ChoiceDialogBuilder(MilenexChoiceDialog milenexChoiceDialog)
        {
            _milenexChoiceDialog = milenexChoiceDialog;
            // Clicking outside the dialog closes it with -1.
            _milenexChoiceDialog.BackgroundClicked += MilenexChoiceDialogOnBackgroundClicked;

            // Select keeps the source order, so each ChoiceItem sits at the same position as its
            // string in Config.Items. Because the Guid ids differ, two items with the same text
            // still give different indices.
            _items = _milenexChoiceDialog.Config.Items.Select(configItem => new ChoiceItem(Guid.NewGuid().ToString(), configItem)).ToList();
        }

        internal override View Build()
        {
            // Keyboard navigation is wired only on UWP, and CloseAsync removes the handler again.
            // Marking the first item relies on at least one item, which ShowDialogAsync checks
            // before it creates the dialog.
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                MilenexUiHelpers.KeyPressed += MilenexUiHelpersOnKeyPressed;
                _items[0].IsSelected = true;
            }

            SetContainer(_milenexChoiceDialog.DialogBackgroundColor);
            SetDialogContainerProperties(_milenexChoiceDialog.Config);

            SetTitleLabelProperties(_milenexChoiceDialog.Config);
            SetCollectionViewProperties();

            _contentStackLayout.Children.Add(TitleLabel);

            // The description label is added only when there is text, and it goes between the
            // title and the list.
            if (!string.IsNullOrEmpty(_milenexChoiceDialog.Config.Description))
            {
                SetDescriptionLabelProperties(_milenexChoiceDialog.Config);
                _contentStackLayout.Children.Add(DescriptionLabel);
            }

            _contentStackLayout.Children.Add(_collectionViewContainer);

            DialogFrameContainer.Content = _contentStackLayout;
            Container.Children.Add(DialogFrameContainer);

            return Container;
        }

        private void SetCollectionViewProperties()
        {
            // SelectionMode is None because picking happens through each button's Clicked handler,
            // not through collection selection.
            _milenexCollectionView = new MilenexCollectionView
            {
                HorizontalOptions = LayoutOptions.Center,
                SelectionMode = SelectionMode.None,
                ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem,
                VerticalOptions = LayoutOptions.Center,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    ItemSpacing = 2,
                },
                ItemsSource = _items
            };

            // Each row is a fixed 80-high grid holding one button whose text is bound once to the
            // item's Text.
            _milenexCollectionView.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    HeightRequest = 80,
                    Padding = 0
                };

                var button = new Button
                {
                    Margin = new Thickness(10, 0, 10, 0)
                };

                button.SetBinding(Button.TextProperty, "Text", BindingMode.OneTime);
                button.VerticalOptions = LayoutOptions.Center;
                // Every templated button shares this handler, which recovers the clicked item from
                // the button's BindingContext.
                button.Clicked += ButtonOnClicked;
                button.BackgroundColor = Color.White;
                button.TextColor = MilenexConstants.MilenexMainColor;
                
                // On UWP, two triggers on IsSelected swap the colours. The highlighted item shows
                // a main-colour background with white text, and every other item shows white with
                // main-colour text.
                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    var selectedTrigger = new DataTrigger(typeof(Button))
                    {
                        Binding = new Binding
                        {
                            Path = "IsSelected",
                            Mode = BindingMode.Default
                        },
                        Value = true,
                        BindingContext = ".",
                    };
                    
                    selectedTrigger.Setters.Add(new Setter
                    {
                        Property = VisualElement.BackgroundColorProperty,
                        Value = MilenexConstants.MilenexMainColor
                    });
                    selectedTrigger.Setters.Add(new Setter
                    {
                        Property = Button.TextColorProperty,
                        Value = Color.White
                    });
                    
                    var defaultTrigger = new DataTrigger(typeof(Button))
                    {
                        Binding = new Binding
                        {
                            Path = "IsSelected",
                            Mode = BindingMode.Default
                        },
                        Value = false,
                        BindingContext = ".",
                    };

                    defaultTrigger.Setters.Add(new Setter
                    {
                        Property = VisualElement.BackgroundColorProperty,
                        Value = Color.White
                    });
                    defaultTrigger.Setters.Add(new Setter
                    {
                        Property = Button.TextColorProperty,
                        Value = MilenexConstants.MilenexMainColor
                    });
                    
                    button.Triggers.Add(selectedTrigger);
                    button.Triggers.Add(defaultTrigger);
                }
                
                grid.Children.Add(button);

                return grid;
            });

            var count = _items.Count;
            // The list shows at most three rows: 1 item gives 85, 2 give 170, and 3 or more give
            // 255. Further items are reached by scrolling.
            var rowsHeight = count >= 3 ? 255 : (ItemHeight * count);

            _milenexCollectionView.HeightRequest = rowsHeight;
            _collectionViewContainer.HeightRequest = rowsHeight;

            _collectionViewContainer.Children.Add(_milenexCollectionView);
            // Sets the dialog width to 250 on UWP and 225 elsewhere.
            DialogFrameContainer.WidthRequest = Device.RuntimePlatform != Device.UWP ? 225 : 250;
        }

        /// <summary>
        /// This is an async void event handler, so exceptions are caught here instead of escaping
        /// to the synchronization context.
        /// </summary>
        private async void ButtonOnClicked(object sender, EventArgs e)
        {
            try
            {
                // Ignores the click unless the sender is a Button bound to a ChoiceItem.
                if (!(sender is Button button) || !(button.BindingContext is ChoiceItem choiceItem))
                {
                    return;
                }

                var item = _items.FirstOrDefault(x => x.Id == choiceItem.Id);
                if (item == null)
                {
                    return;
                }

                // On UWP the clicked item also becomes the highlighted one before the dialog
                // closes.
                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    foreach (var it in _items)
                    {
                        it.IsSelected = item.Id == it.Id;
                    }
                }

                // The result is the item's position in _items; for example, clicking the third
                // button completes the task with 2.
                await CloseAsync(_items.FindIndex(x => x.Id == item.Id));
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// A background click reports -1, the same result as Escape.
        /// </summary>
        private async void MilenexChoiceDialogOnBackgroundClicked(object sender, EventArgs e)
        {
            try
            {
                await CloseAsync(-1);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Keys other than Up, Down, Enter and Escape are ignored. Enter returns the currently
        /// highlighted index.
        /// </summary>
        private async void MilenexUiHelpersOnKeyPressed(object sender, KeyboardKey key)
        {
            switch (key)
            {
                case KeyboardKey.Up:
                    MoveSelectionItem(KeyboardKey.Up);
                    break;
                
                case KeyboardKey.Down:
                    MoveSelectionItem(KeyboardKey.Down);
                    break;

                case KeyboardKey.Enter:
                    await CloseAsync(_currentIndex);
                    break;

                case KeyboardKey.Escape:
                    await CloseAsync(-1);
                    break;
            }
        }

        /// <summary>
        /// Moves the highlight one step and stops at the ends instead of wrapping: Up at 0 or Down
        /// at Count - 1 returns without changing anything. Otherwise only the item now at
        /// _currentIndex is marked selected, because the ids are unique.
        /// </summary>
        private void MoveSelectionItem(KeyboardKey key)
        {
            if (key == KeyboardKey.Up)
            {
                if (_currentIndex == 0)
                {
                    return;
                }

                _currentIndex--;
            }
            else
            {
                if (_currentIndex == _items.Count - 1)
                {
                    return;
                }

                _currentIndex++;
            }

            foreach (var item in _items)
            {
                item.IsSelected = item.Id == _items[_currentIndex].Id;
            }
        }

        /// <summary>
        /// Shared close path. It unhooks the UWP key handler first so later key presses no longer
        /// reach this builder, then awaits the dialog's close, then completes the task with index.
        /// TrySetResult keeps only the first result, so a later click or key press cannot replace
        /// it.
        /// </summary>
        private async Task CloseAsync(int index)
        {
            try
            {
                if (DeviceInfo.Platform == DevicePlatform.UWP)
                {
                    MilenexUiHelpers.KeyPressed -= MilenexUiHelpersOnKeyPressed;
                }

                await _milenexChoiceDialog.CloseAsync();

                _milenexChoiceDialog.TaskCompletionSource?.TrySetResult(index);
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
