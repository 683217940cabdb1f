using System.Linq.Expressions;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Java.Lang;

namespace PS5Countdown
{
// This class is never actually executed, but when Xamarin linking is enabled it ensures types and properties
// are preserved in the deployed app
internal static class LinkerPleaseInclude
{
        /// <summary>
        /// Never set to true, so the block below is never run but still references the types.
        /// </summary>
        private static bool falseflag = false;
        static LinkerPleaseInclude()
        {
            if (falseflag)
        {
                // Creating and disposing each view keeps its constructor from being linked away
                // when only a layout references it.
                var toolbar = new Toolbar(Application.Context);
                var appBarLayout = new AppBarLayout(Application.Context);
                var fab = new FloatingActionButton(Application.Context);
                var cardView = new CardView(Application.Context);

                toolbar.Dispose();
                appBarLayout.Dispose();
                fab.Dispose();
                cardView.Dispose();
            }
        }
}
}
