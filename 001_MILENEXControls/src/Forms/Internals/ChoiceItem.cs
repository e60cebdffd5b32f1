using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MILENEX.Controls.Forms.Internals
{
    /// <summary>
    /// One entry of a choice dialog; Id tells apart entries with the same text, IsSelected marks
    /// the entry under keyboard focus.
    /// </summary>
    public sealed class ChoiceItem : INotifyPropertyChanged
    {
        private bool _isSelected;

        public ChoiceItem(string id, string text)
        {
            Id = id;
            Text = text;
        }

        public string Id { get; }

        public string Text { get; }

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

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
