/*
 * Runs the race scripts headlessly from standard input. The constructor builds five tagged cars,
 * their five signs, the UI panels and a "lap" trigger, and wires them into Positions and
 * RaceStart. It then sends Start to every object it has made. Main reads one command per line and
 * prints the state after each valid command. Each frame sets deltaTime to 0.1 s and sends Update
 * to every object made through Make, in creation order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game scripts: builds the scene, calls Start once, plays frames
/// of 0.1 s and passes triggers, from commands read one a line from standard input.
/// </summary>
public class Race
{
    /// <summary>
    /// Index i names cars[i], so Enter finds a car by looking up its tag here.
    /// </summary>
    public static readonly string[] tags = { "Player", "EnemyCars1", "EnemyCars2", "EnemyCars3", "EnemyCars4" };

    public GameObject[] cars = new GameObject[5];
    public GameObject[] signs = new GameObject[5];
    public RaceStart raceStart;
    public UIPanel startpanel;
    public UIPanel controlspanel;
    public UILabel go321label;
    List<GameObject> objects = new List<GameObject>();
    Dictionary<string, GameObject> triggers = new Dictionary<string, GameObject>();

    public Race()
    {
        for (int i = 0; i < 5; i++)
        {
            cars[i] = Make(tags[i]);
            cars[i].AddComponent<PlayerPositionWayPoints>();
            cars[i].AddComponent<Collider>();
            // Cars start held: Released counts only enabled controllers, so it reads 0 until a
            // script enables them.
            cars[i].AddComponent<RCCCarControllerV2>().enabled = false;
            signs[i] = Make(null);
            signs[i].AddComponent<TextMesh>();
        }

        Positions positions = Make(null).AddComponent<Positions>();
        positions.playerCar = cars[0];
        positions.enemyCar1 = cars[1];
        positions.enemyCar2 = cars[2];
        positions.enemyCar3 = cars[3];
        positions.enemyCar4 = cars[4];
        positions.cersiPos = signs[0];
        positions.aryaPos = signs[1];
        positions.khalessiPos = signs[2];
        positions.yegrettePos = signs[3];
        positions.malisandrePos = signs[4];

        startpanel = Make(null).AddComponent<UIPanel>();
        startpanel.alpha = 0;
        // TweenAlpha fades the UIPanel on its own object, so placing it here fades startpanel. Its
        // direction stays 0 until PlayForward or PlayReverse is called.
        startpanel.gameObject.AddComponent<TweenAlpha>();
        controlspanel = Make(null).AddComponent<UIPanel>();
        controlspanel.alpha = 0;
        go321label = Make(null).AddComponent<UILabel>();

        raceStart = Make(null).AddComponent<RaceStart>();
        raceStart.playercar1 = cars[0];
        raceStart.enemycar1 = cars[1];
        raceStart.enemycar2 = cars[2];
        raceStart.enemycar3 = cars[3];
        raceStart.enemycar4 = cars[4];
        raceStart.startpanel = startpanel;
        raceStart.controlspanel = controlspanel;
        raceStart.go321label = go321label;

        triggers["lap"] = Make(null);
        triggers["lap"].AddComponent<LapCheckPoint>();

        // This runs after every field above is set, so each Start finds the scene already wired.
        foreach (GameObject o in objects)
            o.SendMessage("Start");
    }

    GameObject Make(string tag)
    {
        GameObject o = new GameObject();
        o.tag = tag;
        objects.Add(o);
        return o;
    }

    public void Frame()
    {
        Time.deltaTime = 0.1f;
        // This iterates a copy, so a pass still completes if the list grows meanwhile.
        foreach (GameObject o in objects.ToArray())
            o.SendMessage("Update");
    }

    public void Wait(double seconds)
    {
        // One frame per 0.1 s, rounded to even: 1 gives 10 frames, 0.25 gives Math.Round(2.5) = 2,
        // and a negative value gives none.
        for (int i = 0; i < Math.Round(seconds * 10); i++)
            Frame();
    }

    /// <summary>The object tagged tag enters the trigger name; a new name is a new checkpoint.</summary>
    public void Enter(string tag, string name)
    {
        if (!triggers.ContainsKey(name))
        {
            // A trigger made after the constructor misses its Start pass, so it gets its own
            // Start. Make also registers it for Update.
            triggers[name] = Make(null);
            triggers[name].AddComponent<WayPointsCheck>();
            triggers[name].SendMessage("Start");
        }
        GameObject car = Array.Find(cars, c => c.tag == tag);
        // An unknown tag such as "Spectator" gets a one-off object with a Collider. It is not
        // registered, so it never gets Update.
        if (car == null)
        {
            car = new GameObject();
            car.tag = tag;
            car.AddComponent<Collider>();
        }
        triggers[name].SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        // Each entry also plays one frame, so the scripts react before Show reads them.
        Frame();
    }

    public int Released()
    {
        return Array.FindAll(cars, c => c.GetComponent<RCCCarControllerV2>().enabled).Length;
    }

    public int[] Waypoints()
    {
        return Array.ConvertAll(cars, c => c.GetComponent<PlayerPositionWayPoints>().waypointCounter);
    }

    public string Show()
    {
        string[] signTexts = Array.ConvertAll(signs, s => s.GetComponent<TextMesh>().text);
        // The first output line shows the countdown and panels. The second shows places, signs,
        // per-car waypoints, laps and the checkpoint count.
        return $"label={go321label.text} label.alpha={go321label.alpha:0.00} startpanel.alpha={startpanel.alpha:0.00} controlspanel.alpha={controlspanel.alpha:0.00} released={Released()}\n"
            + $"places={Positions.firstposition},{Positions.secondposition},{Positions.thirdposition},{Positions.fourthpositon},{Positions.fifthposition} "
            + $"signs={string.Join(",", signTexts)} waypoints={string.Join(",", Waypoints())} "
            + $"laps={LapCheckPoint.counter},{LapCheckPoint.enemycar1},{LapCheckPoint.enemycar2},{LapCheckPoint.enemycar3},{LapCheckPoint.enemycar4} checkpoints={LapCheckPoint.checkpointcounter}";
    }

    static void Main()
    {
        Race race = new Race();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Repeated spaces are dropped, so "wait   2" still has two words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 1 && words[0] == "start")
            {
                race.raceStart.StartButton();
                race.Frame();
            }
            else if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], out double seconds))
                race.Wait(seconds);
            else if (words.Length == 2 && words[0] != "wait")
                race.Enter(words[0], words[1]);
            else
            {
                Console.Error.WriteLine("unknown command: " + line + " (start, wait S, or TAG NAME)");
                // Unknown commands print nothing to standard output.
                continue;
            }
            Console.WriteLine(race.Show());
        }
    }
}
