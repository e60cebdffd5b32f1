// Stand-in for Rg.Plugins.Popup's Android entry point (the package is not served here). There is no
// native overlay to set up, so Init does nothing.
using Android.Content;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Context context)
        {
        }
    }
}
