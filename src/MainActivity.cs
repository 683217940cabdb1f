using System.Threading;
using Android.App;
using Android.OS;
using PS5Countdown.Helpers;
using Xamarin.Essentials;

namespace PS5Countdown
{
    [Activity(MainLauncher = true)]
    public class MainActivity : ListActivity
    {
        private GameCountdownAdapter GameCountdownAdapter;
        private Timer Timer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            GameCountdownAdapter = new GameCountdownAdapter(this, Games.List);
            ListAdapter = GameCountdownAdapter;

            // The adapter computes a countdown only when a row is bound, so the list is handed
            // to it once a second to advance the countdowns.
            Timer = new Timer(_ => MainThread.BeginInvokeOnMainThread(
                () => GameCountdownAdapter.UpdateAdapter(Games.List)), null, 1000, 1000);
        }
    }
}
