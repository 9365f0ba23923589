using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each loading its scene afresh.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the player on commands, with the reports it printed.
/// </summary>
public class Play
{
    public readonly List<string> Lines = new List<string>();
    public readonly Game Game;

    public Play(int scene, string commands = "")
    {
        Game = new Game(Lines.Add);
        Game.Start(scene);
        Do(commands);
    }

    // The vault, loaded from the garage with these items taken (state 1), as a garage run leaves them.
    public static Play Vault(params string[] taken)
    {
        var play = new Play(1);
        foreach (string item in taken) Object.FindObjectOfType<doNotDestroyEquipment>().objectStates[Kit.Id(item)] = 1;
        Engine.LoadScene(2);
        return play;
    }

    public Play Do(string commands)
    {
        Lines.Clear();
        Game.Run(commands);
        Assert.DoesNotContain(Lines, l => l.Contains("error"));
        return this;
    }

    public bool Saw(string report) => Lines.Any(l => l.EndsWith("] " + report));

    // The index of the first line with this report, to check the order of events.
    public int At(string report) => Lines.FindIndex(l => l.EndsWith("] " + report));

    public GameObject Find(string name) => Game.Find(name);

    public T Get<T>(string name) => Game.Get<T>(name);
}
