/*
 * Builds a TimerManager from bare stub objects and drives it from standard input, one command per
 * line, printing the timer state after each.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using N = System.Numerics;

public static class Program
{
    public static TimerManager Build()
    {
        var timer = new GameObject().AddComponent<TimerManager>();
        timer.timeSec = 40;
        timer.timeText = new GameObject().AddComponent<Text>();
        (timer.panelDie = new GameObject()).SetActive(false);
        timer.resPoint = new GameObject().transform;
        (timer.bike = new GameObject()).AddComponent<Rigidbody>();
        timer.arrow = new GameObject();
        timer.checkpoints = new GameObject[3];
        for (int i = 0; i < 3; i++)
            (timer.checkpoints[i] = new GameObject()).transform.position = new Vector3 { x = i + 1, y = i + 2, z = 3 };
        // Unity calls Start itself; here reflection calls it once every field above is set.
        timer.SendMessage("Start");
        return timer;
    }

    /// <summary>
    /// Rotates forward (0,0,1) by the object's rotation.
    /// </summary>
    public static N.Vector3 Facing(GameObject o) => N.Vector3.Transform(N.Vector3.UnitZ, o.transform.rotation);

    static void Main()
    {
        var timer = Build();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (line == "point") timer.nextPoint();
            else if (line == "respawn") timer.resurect();
            else for (int n = int.Parse(line); n > 0; n--) timer.Frame(1);
            Console.WriteLine($"{timer.timeText.text} timer:{timer.timeText.gameObject.activeSelf} die:{timer.panelDie.activeSelf}"
                + $" point:{Array.FindIndex(timer.checkpoints, c => c.activeSelf)} arrow:{Facing(timer.arrow)}");
        }
    }
}
