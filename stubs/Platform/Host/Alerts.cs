// Stand-in for the native alert and prompt dialogs that Xamarin.Forms' Android platform shows for
// Page.DisplayAlert and Page.DisplayPromptAsync. A request waits in HostAlerts.Pending until the user,
// played by a test or example, answers it; nothing answers by itself.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The alerts and prompts now shown, oldest first.
    /// </summary>
    public static class HostAlerts
    {
        private static readonly List<HostAlert> PendingAlerts = new List<HostAlert>();

        public static IReadOnlyList<HostAlert> Pending
        {
            get
            {
                lock (PendingAlerts)
                {
                    return PendingAlerts.ToList();
                }
            }
        }

        internal static void Add(HostAlert alert)
        {
            lock (PendingAlerts)
            {
                PendingAlerts.Add(alert);
            }
        }

        internal static void Clear()
        {
            lock (PendingAlerts)
            {
                PendingAlerts.Clear();
            }
        }

        internal static void Remove(HostAlert alert)
        {
            lock (PendingAlerts)
            {
                PendingAlerts.Remove(alert);
            }
        }
    }

    /// <summary>
    /// One alert or prompt: what it shows, and the user's answer to it.
    /// </summary>
    public sealed class HostAlert
    {
        private readonly AlertArguments _alert;
        private readonly PromptArguments _prompt;

        internal HostAlert(AlertArguments alert)
        {
            _alert = alert;
            Title = alert.Title;
            Message = alert.Message;
            Accept = alert.Accept;
            Cancel = alert.Cancel;
        }

        internal HostAlert(PromptArguments prompt)
        {
            _prompt = prompt;
            Title = prompt.Title;
            Message = prompt.Message;
            Accept = prompt.Accept;
            Cancel = prompt.Cancel;
        }

        public string Title { get; }

        public string Message { get; }

        /// <summary>
        /// The positive button's text, or null for an alert with one button.
        /// </summary>
        public string Accept { get; }

        public string Cancel { get; }

        /// <summary>
        /// The buttons shown: Accept, when there is one, then Cancel.
        /// </summary>
        private IReadOnlyList<string> Buttons => new[] { Accept, Cancel }.Where(b => b != null).ToList();

        /// <summary>
        /// The text a prompt's field starts with.
        /// </summary>
        private string InitialValue => _prompt?.InitialValue;

        /// <summary>
        /// The prompt field's length limit; negative for none.
        /// </summary>
        public int MaxLength => _prompt?.MaxLength ?? -1;

        /// <summary>
        /// Taps a button. An alert gives true for Accept, false for Cancel; a prompt gives the text
        /// in its field for Accept (typedText, cut to MaxLength, or else InitialValue) and null for
        /// Cancel.
        /// </summary>
        public void Answer(string button, string typedText = null)
        {
            if (button == null || !Buttons.Contains(button))
            {
                throw new ArgumentException($"The dialog has no button \"{button}\".", nameof(button));
            }

            var accepted = button == Accept;
            if (_prompt == null)
            {
                Close(() => _alert.SetResult(accepted));
                return;
            }

            var text = typedText ?? InitialValue ?? string.Empty;
            if (MaxLength >= 0 && text.Length > MaxLength)
            {
                text = text.Substring(0, MaxLength);
            }

            Close(() => _prompt.SetResult(accepted ? text : null));
        }

        private void Close(Action setResult)
        {
            HostAlerts.Remove(this);
            setResult();
        }
    }
}
