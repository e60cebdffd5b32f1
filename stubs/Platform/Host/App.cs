// Stand-in for Android.App (Mono.Android): Activity and Dialog. A dialog "shows" by joining its
// activity's ShowingDialogs, which is how a test finds it; nothing is drawn.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// An activity with its window.
    /// </summary>
    public class Activity : Context
    {
        private readonly List<Dialog> _showingDialogs = new List<Dialog>();

        public Activity()
        {
            Window = new Window(this);
        }

        public Window Window { get; }

        /// <summary>
        /// Stand-in record of the dialogs now shown over this activity, oldest first.
        /// </summary>
        public IReadOnlyList<Dialog> ShowingDialogs => _showingDialogs;

        internal void OnDialogShown(Dialog dialog) => _showingDialogs.Add(dialog);

        internal void OnDialogDismissed(Dialog dialog) => _showingDialogs.Remove(dialog);
    }

    /// <summary>
    /// A dialog window over an activity.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private IDialogInterfaceOnCancelListener _cancelListener;

        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; }

        public Window Window { get; }

        public bool IsShowing { get; private set; }

        /// <summary>
        /// Whether back presses and outside touches cancel the dialog.
        /// </summary>
        public bool IsCancelable { get; private set; } = true;

        public virtual void SetCancelable(bool flag) => IsCancelable = flag;

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => _cancelListener = listener;

        public virtual void SetContentView(View view)
        {
            var decorView = (ViewGroup)Window.DecorView;
            decorView.RemoveAllViews();
            decorView.AddView(view);
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }

            IsShowing = true;
            Window.LayoutDecorView();
            (Context as Activity)?.OnDialogShown(this);
        }

        /// <summary>
        /// Cancels the dialog, as a back press or an outside tap does. In Android's order the dialog
        /// is dismissed at once and the cancel listener hears it afterwards.
        /// </summary>
        public virtual void Cancel()
        {
            Dismiss();
            _cancelListener?.OnCancel(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }

            IsShowing = false;
            (Context as Activity)?.OnDialogDismissed(this);
        }

        /// <summary>
        /// Hands a touch to the window's views.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent ev) => Window.DecorView.DispatchTouchEvent(ev);
    }
}
