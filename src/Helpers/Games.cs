using System;
using System.Collections.Generic;

namespace PS5Countdown.Helpers
{
    /// <summary>
    /// The games shown in the list, each category header followed by its games
    /// </summary>
    public static class Games
    {
        public static readonly List<GameCountdown> List = new List<GameCountdown>
        {
            new GameCountdown { CategoryTitle = "Launch titles" },
            new GameCountdown { Title = "Demon's Souls", ReleaseDate = new DateTime(2020, 11, 12) },
            new GameCountdown { CategoryTitle = "2021" },
            new GameCountdown { Title = "Returnal", ReleaseDate = new DateTime(2021, 4, 30) },
            new GameCountdown { Title = "Ratchet & Clank: Rift Apart", ReleaseDate = new DateTime(2021, 6, 11) },
        };
    }
}
