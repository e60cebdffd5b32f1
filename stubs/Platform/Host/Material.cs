// Stand-in for Google.Android.Material.BottomSheet (Xamarin.Google.Android.Material): BottomSheetDialog
// and BottomSheetBehavior. The content view is wrapped in the sheet view (id DesignBottomSheetId),
// which sits at the bottom of the dialog's window, as high as the content asks.
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetDialog : Dialog
    {
        /// <summary>
        /// The id of the sheet view that wraps the content (R.id.design_bottom_sheet).
        /// </summary>
        public const int DesignBottomSheetId = 0x7F0A00A0;

        private readonly FrameLayout _sheet;

        public BottomSheetDialog(Context context) : base(context)
        {
            _sheet = new FrameLayout(context) { Id = DesignBottomSheetId };
            base.SetContentView(_sheet);
        }

        public BottomSheetBehavior Behavior { get; } = new BottomSheetBehavior();

        public bool DismissWithAnimation { get; set; }

        public override void SetCancelable(bool flag)
        {
            base.SetCancelable(flag);
            Behavior.Hideable = flag;
        }

        public override void SetContentView(View view)
        {
            _sheet.RemoveAllViews();
            _sheet.AddView(view);
            LayoutSheet();
        }

        public override void Show()
        {
            base.Show();
            LayoutSheet();
        }

        /// <summary>
        /// Lays the sheet out across the bottom of the window at its content's height in pixels.
        /// </summary>
        private void LayoutSheet()
        {
            var decorView = Window.DecorView;
            var content = _sheet.GetChildAt(0);
            var height = content?.LayoutParameters?.Height >= 0 ? content.LayoutParameters.Height : content?.Height ?? 0;
            _sheet.Layout(0, decorView.Height - height, decorView.Width, decorView.Height);
            content?.Layout(0, 0, decorView.Width, height);
        }
    }

    public class BottomSheetBehavior : Java.Lang.Object
    {
        public bool Hideable { get; set; } = true;

        public bool FitToContents { get; set; } = true;

        public bool Draggable { get; set; } = true;

        /// <summary>
        /// The height of the collapsed sheet, in pixels.
        /// </summary>
        public int PeekHeight { get; set; }

        public void SetPeekHeight(int peekHeight, bool animate) => PeekHeight = peekHeight;
    }
}
