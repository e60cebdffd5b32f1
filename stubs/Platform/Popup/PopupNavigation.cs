// Stand-in for Rg.Plugins.Popup's PopupNavigation and IPopupNavigation (the package is not served
// here): the stack of popup pages shown above the app, sending Appearing and Disappearing to them.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();

        /// <summary>
        /// The top page is the last in PopupStack; only it is shown, so only it gets Appearing.
        /// </summary>
        private sealed class PopupStackNavigation : IPopupNavigation
        {
            private readonly List<PopupPage> _stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => _stack.AsReadOnly();

            /// <summary>
            /// Here and in RemovePageAsync, the animate argument is ignored and the returned task
            /// is already complete, unlike Rg.Plugins.Popup, which plays the page's animation when
            /// animate is true before its task completes.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                {
                    throw new ArgumentNullException(nameof(page));
                }

                if (_stack.Contains(page))
                {
                    throw new InvalidOperationException("The page has already been pushed.");
                }

                _stack.Add(page);
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (_stack.Count == 0)
                {
                    throw new IndexOutOfRangeException("No popup page in the stack.");
                }

                return RemovePageAsync(_stack[_stack.Count - 1], animate);
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                {
                    throw new ArgumentNullException(nameof(page));
                }

                if (!_stack.Remove(page))
                {
                    throw new InvalidOperationException("The page has not been pushed.");
                }

                page.SendDisappearing();
                return Task.CompletedTask;
            }
        }
    }
}
