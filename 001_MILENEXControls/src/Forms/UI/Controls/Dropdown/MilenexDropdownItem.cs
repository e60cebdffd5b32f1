/*
 * Represents one dropdown entry: a display string, a selection flag and an identity string fixed
 * at construction. Changes to Value and IsSelected raise PropertyChanged so bound views can
 * refresh, and equality depends on the GUID alone.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MILENEX.Controls.Forms.UI.Controls.Dropdown
{
    public sealed class MilenexDropdownItem : IEquatable<MilenexDropdownItem>, INotifyPropertyChanged
    {
        private string _value;
        private bool _isSelected;

        public MilenexDropdownItem(string value)
        {
            Value = value;
            // Each instance gets a fresh GUID, so two items created with the value "A" still
            // compare unequal.
            Guid = System.Guid.NewGuid().ToString();
        }

        public string Value
        {
            get => _value;

            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing on no-op
                // sets; string == compares content, not reference.
                if (_value == value)
                    return;

                _value = value;
                OnPropertyChanged();
            }
        }

        public string Guid { get; }

        public bool IsSelected
        {
            get => _isSelected;

            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public bool Equals(MilenexDropdownItem other)
        {
            if (other == null)
                return false;

            return Guid == other.Guid;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in "Value" or "IsSelected" from the calling setter.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
