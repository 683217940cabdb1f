using System;

namespace PS5Countdown
{
    /// <summary>
    /// An item of the list: a category header when CategoryTitle is set, else a game
    /// </summary>
    public class GameCountdown
    {
        public string Title { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string CategoryTitle { get; set; }
    }
}
