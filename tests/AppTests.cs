/*
 * Starts the app through the stub launcher and checks what its list prints to the console, where
 * each row is one line of its texts joined by spaces. Run redirects Console output, starts the
 * main activity, can swap in a new list, then spins the main-thread queue for a fixed time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using PS5Countdown;
using PS5Countdown.Helpers;
using Xunit;

public class AppTests
{
    // Starts the app as the launcher does and returns what its screen shows in the given time
    private static string Run(int milliseconds, List<GameCountdown> newList = null)
    {
        var screen = new StringWriter();
        Console.SetOut(screen);
        var activity = (ListActivity)Launcher.Start();
        if (newList != null)
            ((GameCountdownAdapter)activity.ListAdapter).UpdateAdapter(newList);
        // Queued main-thread work runs only while this loop spins, so only what is drawn within
        // the given time reaches the screen.
        Launcher.Loop(new CancellationTokenSource(milliseconds).Token);
        return screen.ToString();
    }

    [Fact]
    public void StartShowsHeadersFollowedByTheirGames()
    {
        Assert.Contains("Launch titles\nDemon's Souls Released\n", Run(100));
    }

    [Fact]
    public void GameRowCountsDownOrSaysReleased()
    {
        var screen = Run(100, new List<GameCountdown>
        {
            new GameCountdown { Title = "Soon", ReleaseDate = DateTime.Now.AddHours(29.5) },
            new GameCountdown { Title = "Now", ReleaseDate = DateTime.Now },
        });
        // 29.5 hours ahead is one day, five hours and 30 minutes; a few milliseconds later it
        // shows as 01:05:29 plus the seconds.
        Assert.Matches(@"\nSoon 01:05:29:\d\d\nNow Released\n\n", screen);
    }

    [Fact]
    public void UpdateAdapterShowsOnlyTheNewList()
    {
        var screen = Run(100, new List<GameCountdown> { new GameCountdown { CategoryTitle = "Swapped" } });
        Assert.Contains("\nSwapped\n\n", screen);
    }

    [Fact]
    public void CountdownsAdvanceWithNoCall()
    {
        Games.List.Add(new GameCountdown { Title = "Upcoming", ReleaseDate = DateTime.Now.AddDays(2) });
        var shown = Regex.Matches(Run(2500), "Upcoming .*").Select(match => match.Value).Distinct();
        // More than one distinct text for the same row within 2.5 seconds shows the countdown was
        // redrawn as time passed.
        Assert.True(shown.Count() > 1);
    }
}
