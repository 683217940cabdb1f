// Stand-in for the Android device and the bindings that the app calls: views come from the app's
// layout files, the screen is the console, the launcher starts the main activity.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using PS5Countdown;
using Xamarin.Essentials;

namespace Java.Lang
{
    /// <summary>
    /// Dispose has an empty body in this stub, unlike Xamarin.Android, where it releases the
    /// object's handle to its Java peer.
    /// </summary>
    public class Object { public void Dispose() { } }
}

namespace Android.Runtime { }

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object { }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute { public bool MainLauncher { get; set; } }

    public static class Application { public static Context Context { get; } = new Context(); }

    public class Activity : Context
    {
        public LayoutInflater LayoutInflater { get; } = new LayoutInflater();
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        internal void Create() => OnCreate(null);
    }

    // Prints a line a row each time its adapter is set or changes
    public class ListActivity : Activity
    {
        private BaseAdapter adapter;

        public BaseAdapter ListAdapter
        {
            get => adapter;
            // Setting the adapter prints the whole list at once and again on every
            // NotifyDataSetChanged, unlike Android, where the activity hands it to a ListView that
            // draws rows as it lays out.
            set { adapter = value; adapter.Changed += Draw; Draw(); }
        }

        private void Draw() => Console.WriteLine(string.Concat(Enumerable.Range(0, adapter.Count)
            .Select(i => string.Join(" ", adapter.GetView(i, null, null).Texts) + "\n")));
    }

    // Starts the main activity and runs the main thread until Enter is pressed
    public static class Launcher
    {
        public static void Main()
        {
            var stop = new CancellationTokenSource();
            Start();
            new Thread(() => { Console.ReadLine(); stop.Cancel(); }) { IsBackground = true }.Start();
            Loop(stop.Token);
        }

        public static Activity Start()
        {
            MainThread.Id = Environment.CurrentManagedThreadId;
            var activity = (Activity)Activator.CreateInstance(typeof(Launcher).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            activity.Create();
            return activity;
        }

        public static void Loop(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
                if (MainThread.Queue.TryTake(out var action, 50))
                    action();
        }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        internal int Id;
        internal readonly List<View> Children = new List<View>();
        private IEnumerable<View> All() => Children.SelectMany(child => child.All()).Prepend(this);
        internal IEnumerable<string> Texts => All().OfType<TextView>().Select(view => view.Text);
        public T FindViewById<T>(int id) where T : View => (T)All().FirstOrDefault(view => view.Id == id);
    }

    public class ViewGroup : View { }

    public class LayoutInflater
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// The root argument is ignored in this stub and the new view is returned alone, unlike
        /// Android, where a non-null root gets the inflated view added and is itself returned.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            var name = typeof(Resource.Layout).GetFields().Single(f => (int)f.GetValue(null) == resource).Name;
            return Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")));
        }

        private static View Build(XElement element)
        {
            var view = (View)Activator.CreateInstance(Type.GetType("Android.Widget." + element.Name.LocalName, true));
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)typeof(Resource.Id).GetField(id.Split('/')[1]).GetValue(null);
            view.Children.AddRange(element.Elements().Select(Build));
            return view;
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout : ViewGroup { }

    public class TextView : View { public string Text { get; set; } }

    public class ImageView : View { }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter { public abstract T this[int position] { get; } }
}

namespace Android.Support.Design.Widget
{
    public class AppBarLayout : ViewGroup { public AppBarLayout(Context context) { } }

    public class FloatingActionButton : ImageView { public FloatingActionButton(Context context) { } }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup { public Toolbar(Context context) { } }

    public class CardView : ViewGroup { public CardView(Context context) { } }
}

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        internal static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        internal static int Id;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (Environment.CurrentManagedThreadId == Id) action(); else Queue.Add(action);
        }
    }
}
