/*
 * Tests Race through its public methods and the scripts' static counters. The constructor runs
 * before each test, zeroes every static and builds a fresh Race. Tests then play frames or
 * triggers and check alphas, released cars, waypoints, places and laps.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// LapCheckPoint's and Positions' counters are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RaceTests
{
    Race race;

    public RaceTests()
    {
        // The statics outlive a Race, so they are reset before the new one runs Start.
        LapCheckPoint.counter = LapCheckPoint.enemycar1 = LapCheckPoint.enemycar2 = 0;
        LapCheckPoint.enemycar3 = LapCheckPoint.enemycar4 = LapCheckPoint.checkpointcounter = 0;
        Positions.firstposition = Positions.secondposition = Positions.thirdposition = null;
        Positions.fourthpositon = Positions.fifthposition = null;
        race = new Race();
    }

    [Fact]
    public void StartPanelFadesInThenCountdownReleasesTheCars()
    {
        race.Wait(1);
        // Ten frames of 0.1 s at duration 1 reach 1. Precision 3 tolerates float rounding.
        Assert.Equal(1, race.startpanel.alpha, 3);
        Assert.Equal(0, race.Released());

        race.raceStart.StartButton();
        List<string> shown = new List<string>();
        // The loop stops once the label starts fading, or after 40 frames (4 s).
        for (int frame = 0; frame < 40 && race.go321label.alpha == 1; frame++)
        {
            race.Frame();
            // Each text is recorded once per change, giving the sequence of distinct texts.
            if (shown.Count == 0 || shown[shown.Count - 1] != race.go321label.text)
                shown.Add(race.go321label.text);
            if (race.go321label.alpha == 1)
                Assert.Equal(0, race.Released());
        }

        Assert.Equal(new[] { "3", "2", "1", "GO" }, shown);
        Assert.Equal(0, race.go321label.alpha);
        Assert.Equal(1, race.controlspanel.alpha);
        Assert.Equal(0, race.startpanel.alpha);
        Assert.Equal(5, race.Released());
    }

    [Fact]
    public void CheckpointCountsEachCarOncePerLap()
    {
        // Each car must cross the lap line before a checkpoint pass counts. A second pass in the
        // same lap, or a tag with no car, adds nothing, so only cars 0 and 2 reach 1.
        race.Enter("Player", "lap");
        race.Enter("EnemyCars2", "lap");
        race.Enter("Player", "bridge");
        race.Enter("Player", "bridge");
        race.Enter("EnemyCars2", "bridge");
        race.Enter("EnemyCars2", "bridge");
        race.Enter("Spectator", "bridge");
        Assert.Equal(new[] { 1, 0, 1, 0, 0 }, race.Waypoints());
        Assert.Equal(1, LapCheckPoint.checkpointcounter);

        race.Enter("Player", "lap");
        race.Enter("EnemyCars2", "lap");
        race.Enter("Player", "bridge");
        race.Enter("EnemyCars2", "bridge");
        Assert.Equal(2, race.Waypoints()[0]);
        Assert.Equal(2, race.Waypoints()[2]);
        Assert.Equal(2, LapCheckPoint.checkpointcounter);
    }

    [Fact]
    public void PositionsRankCarsByWaypointsKeepingTiesInOrder()
    {
        // Cars 1 and 3 tie on 2 and keep index order, then car 2, then cars 0 and 4. The signs
        // therefore read 4, 1, 3, 2, 5.
        int[] waypoints = { 0, 2, 1, 2, 0 };
        for (int car = 0; car < 5; car++)
            race.cars[car].GetComponent<PlayerPositionWayPoints>().waypointCounter = waypoints[car];
        race.Frame();

        Assert.Equal(new[] { "Aryas", "Ygritten", "Queen", "Cersine", "Melisa" },
            new[] { Positions.firstposition, Positions.secondposition, Positions.thirdposition, Positions.fourthpositon, Positions.fifthposition });
        Assert.Equal(new[] { "4", "1", "3", "2", "5" },
            System.Array.ConvertAll(race.signs, s => s.GetComponent<TextMesh>().text));
    }

    [Fact]
    public void FinishLineCountsALapForTheCarWithThatTag()
    {
        // Car i enters i+1 times, so the laps read 1 to 5.
        for (int car = 0; car < 5; car++)
            for (int lap = 0; lap <= car; lap++)
                race.Enter(Race.tags[car], "lap");

        Assert.Equal(new[] { 1, 2, 3, 4, 5 },
            new[] { LapCheckPoint.counter, LapCheckPoint.enemycar1, LapCheckPoint.enemycar2, LapCheckPoint.enemycar3, LapCheckPoint.enemycar4 });
    }
}
