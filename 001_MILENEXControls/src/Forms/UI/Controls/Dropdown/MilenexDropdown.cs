/*
 * Declares a Xamarin.Forms dropdown control whose appearance and state are held in bindable
 * properties, so callers can set or bind them from XAML or code. The constructor passes the
 * control itself to MilenexDropdownBuilder and uses what Build returns as its Content. Entries
 * arrive as MilenexDropdownItem objects through ItemSource. Selection is exposed both as
 * SelectedItem and as SelectedIndex. SelectionChangedCommand and the Expanded event are the hooks
 * offered to callers, and Expanded fires only when code in the same assembly calls RaiseExpanded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Dropdown
{
    public class MilenexDropdown : ContentView
    {
        public MilenexDropdown()
        {
            // The visual tree is built once, here, and this class never reassigns Content.
            // Property values set after construction can therefore reach the UI only through
            // whatever the builder attached to this instance.
            Content = new MilenexDropdownBuilder(this).Build();
        }

        /// <summary>
        /// Each Create call registers a name, a value type, the owning type and a default. The CLR
        /// wrapper after it only forwards to GetValue and SetValue, so bindings, styles and direct
        /// assignment all share one store.
        /// </summary>
        public static readonly BindableProperty DropdownBackgroundProperty = BindableProperty.Create(
            nameof(DropdownBackground),
            typeof(Brush),
            typeof(MilenexDropdown),
            new SolidColorBrush(Color.FromHex("#f4f4f4")));

        public Brush DropdownBackground
        {
            get => (Brush) GetValue(DropdownBackgroundProperty);
            set => SetValue(DropdownBackgroundProperty, value);
        }

        /// <summary>
        /// The default is a one-character string written by its code point, so the icon is text
        /// rather than an image source.
        /// </summary>
        public static readonly BindableProperty DropdownIconProperty = BindableProperty.Create(
            nameof(DropdownIcon),
            typeof(string),
            typeof(MilenexDropdown),
            "\uF140");

        public string DropdownIcon
        {
            get => (string) GetValue(DropdownIconProperty);
            set => SetValue(DropdownIconProperty, value);
        }

        /// <summary>
        /// The default is written as 40.0, not 40, because Xamarin.Forms rejects a default whose
        /// type does not match the registered typeof(double).
        /// </summary>
        public static readonly BindableProperty DropdownIconSizeProperty = BindableProperty.Create(
            nameof(DropdownIconSize),
            typeof(double),
            typeof(MilenexDropdown),
            40.0);

        public double DropdownIconSize
        {
            get => (double) GetValue(DropdownIconSizeProperty);
            set => SetValue(DropdownIconSizeProperty, value);
        }

        /// <summary>
        /// The default is 165.0 for the same type-matching reason as the icon size.
        /// </summary>
        public static readonly BindableProperty DropdownContentSizeProperty = BindableProperty.Create(
            nameof(DropdownContentSize),
            typeof(double),
            typeof(MilenexDropdown),
            165.0);

        public double DropdownContentSize
        {
            get => (double) GetValue(DropdownContentSizeProperty);
            set => SetValue(DropdownContentSizeProperty, value);
        }

        public static readonly BindableProperty DropdownItemFontSizeProperty = BindableProperty.Create(
            nameof(DropdownItemFontSize),
            typeof(double),
            typeof(MilenexDropdown),
            18.0);

        public double DropdownItemFontSize
        {
            get => (double) GetValue(DropdownItemFontSizeProperty);
            set => SetValue(DropdownItemFontSizeProperty, value);
        }
        
        public static readonly BindableProperty DropdownTextColorProperty = BindableProperty.Create(
            nameof(DropdownTextColor),
            typeof(Color),
            typeof(MilenexDropdown),
            Color.Black);

        public Color DropdownTextColor
        {
            get => (Color) GetValue(DropdownTextColorProperty);
            set => SetValue(DropdownTextColorProperty, value);
        }

        public static readonly BindableProperty DropdownIconColorProperty = BindableProperty.Create(
            nameof(DropdownIconColor),
            typeof(Color),
            typeof(MilenexDropdown),
            Color.FromHex("#aeaeae"));

        public Color DropdownIconColor
        {
            get => (Color) GetValue(DropdownIconColorProperty);
            set => SetValue(DropdownIconColorProperty, value);
        }

        /// <summary>
        /// The default is null, so any code that reads ItemSource must handle the case where no
        /// list has been set.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(
            nameof(ItemSource),
            typeof(IEnumerable<MilenexDropdownItem>),
            typeof(MilenexDropdown),
            null);

        public IEnumerable<MilenexDropdownItem> ItemSource
        {
            get => (IEnumerable<MilenexDropdownItem>) GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        /// <summary>
        /// A null default means no item is selected. Items compare by their GUID, so a different
        /// instance with the same Value is not treated as the same selection.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem),
            typeof(MilenexDropdownItem),
            typeof(MilenexDropdown),
            null);

        public MilenexDropdownItem SelectedItem
        {
            get => (MilenexDropdownItem) GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex),
            typeof(int),
            typeof(MilenexDropdown),
            null);

        public int SelectedIndex
        {
            get => (int) GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }
        
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
            nameof(IsExpanded),
            typeof(bool),
            typeof(MilenexDropdown),
            null);

        public bool IsExpanded
        {
            get => (bool) GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        /// <summary>
        /// The registered name is SelectionChangedCommand, so XAML and bindings address it by that
        /// name, not by the field's name.
        /// </summary>
        public static readonly BindableProperty SelectionChangedProperty = BindableProperty.Create(
            nameof(SelectionChangedCommand),
            typeof(ICommand),
            typeof(MilenexDropdown),
            null);

        public ICommand SelectionChangedCommand
        {
            get => (ICommand)GetValue(SelectionChangedProperty);
            set => SetValue(SelectionChangedProperty, value);
        }

        public event EventHandler Expanded;

        /// <summary>
        /// Because this method is internal, only code in this assembly can raise Expanded. The
        /// sender is the dropdown itself, and the null-conditional call does nothing when there are
        /// no subscribers.
        /// </summary>
        internal void RaiseExpanded()
        {
            Expanded?.Invoke(this, EventArgs.Empty);
        }
    }
}
