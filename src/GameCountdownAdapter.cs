using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PS5Countdown.Helpers;
using Xamarin.Essentials;

namespace PS5Countdown
{
    public class GameCountdownAdapter : BaseAdapter<GameCountdown>
    {
        private readonly Activity Activity;
        private List<GameCountdown> Data;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Data">Items shown in the list</param>
        /// <param name="Activity">Activity used to inflate the rows</param>
        public GameCountdownAdapter(Activity Activity, List<GameCountdown> Data)
        {
            this.Activity = Activity;
            this.Data = Data;
        }

        /// <summary>
        /// Get data by position
        /// </summary>
        /// <param name="position">Get data by the selected position</param>
        public override GameCountdown this[int position]
        {
            get => Data[position];
        }

        /// <summary>
        /// Number of items in the list
        /// </summary>
        public override int Count
        {
            get => Data.Count;
        }

        /// <summary>
        /// Get item id, always 0
        /// </summary>
        /// <param name="position">Get data by the selected position</param>
        public override long GetItemId(int position)
        {
            // Every row reports the same id, so positions cannot be told apart by id.
            return 0;
        }

        /// <summary>
        /// This method is used when data set in the adapter changed, should be used when updating the list
        /// <example>
        /// private readonly GameCountdownAdapter GameCountdownAdapter;
        /// GameCountdownAdapter.UpdateAdapter(new_list); here the list is a new list type of GameCountdown
        /// </example>
        /// </summary>
        public void UpdateAdapter(List<GameCountdown> list)
        {
            // The list reference is kept, not copied; later changes to the same list show only
            // after NotifyDataSetChanged.
            Data = list;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Override a method to return a view when position is called
        /// <param name="position">Get data from the list by the selected position</param>
        /// <param name="convertView">The recycled view</param>
        /// <param name="parent">Viewgroup </param>
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Rows are always inflated fresh below, so the recycled view is never reused; a header
            // and a game row need different layouts anyway.
            View view = convertView;
            
            // Inflate with category and bind to view
            if (!string.IsNullOrEmpty(Data[position].CategoryTitle))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.game_list_title_row, null);

                var CategoryTextView = view.FindViewById<TextView>(Resource.Id.headerTitle);

                // The text is set in a queued callback, so a header row can be shown briefly empty
                // until the main thread runs it.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CategoryTextView.Text = Data[position].CategoryTitle;
                });
            }
            // Inflate with game title and date and bind to view
            else if(string.IsNullOrEmpty(Data[position].CategoryTitle))
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.game_list_row, null);

                var gameLogo = view.FindViewById<ImageView>(Resource.Id.gameLogo);
                var GameTitle = view.FindViewById<TextView>(Resource.Id.title);
                var CountdownText = view.FindViewById<TextView>(Resource.Id.countDownText);

                // The countdown is computed once per bind; it only advances when the list is
                // refreshed and GetView runs again.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    GameTitle.Text = Data[position].Title;

                    var currentDate = DateTime.Now;
                    DateTime releaseDate = Data[position].ReleaseDate;

                    // Example: a release at 18:00 seen at 12:30:15 the day before gives
                    // 1.05:29:45, shown as 01:05:29:45.
                    var timeSpan = releaseDate.Subtract(currentDate);

                    // A release date equal to or before now shows "Released", so the negative span
                    // is never formatted.
                    if (currentDate < releaseDate)
                        CountdownText.Text = timeSpan.ToString(@"dd\:hh\:mm\:ss", CultureInfo.CurrentCulture);
                    else
                        CountdownText.Text = "Released";
                });
            }
            return view;
        }
    }
}
