/*
 * Plays the vault's sensor game, started after the full vault set-up. Dive builds a descent
 * script: a hold into the top zone, a 0.38 second hold to step down each zone with a timed stop in
 * each of the three zones, then a 1.2 second hold on Sensor Up to lift the sensor out. The result
 * depends on the air and the stop lengths. Bad air turns on the blower, ventilating clears the
 * readings for a second dive, stops under five seconds are too fast, and a pass opens the vault
 * entrance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SensorGameTests
{
    // the set-up done, the game started
    static readonly string Started = VaultTests.SetUp + "look Start Sensor Game\nkey E\n";

    // down into the top zone, a stop of the given seconds in each of the three zones, then up above the top
    static string Dive(float stop, float first = 0.6f) =>
        $"look Sensor Down\nhold\nwait {first}\nrelease\nwait {stop}\nhold\nwait 0.38\nrelease\nwait {stop}\nhold\nwait 0.38\nrelease\nwait {stop}\n"
        + "look Sensor Up\nhold\nwait 1.2\nrelease\n";

    /// <summary>
    /// Reads the sensorGame_2 component from the Sensor Game object.
    /// </summary>
    static sensorGame_2 Game(Play play) => play.Get<sensorGame_2>("Sensor Game");

    [Fact]
    public void AtmosphereTestFailsOnBadAirThenPassesAfterVentilation()
    {
        // With seed 3, holding down for 0.6 seconds stretches the tube past 0.5 and starts the
        // timer, which updates the O2 readout several times.
        var play = Play.Vault(VaultTests.Carried).Do("seed 3\n" + Started);
        Assert.True(play.Saw("Sensor Game shown"));
        play.Do("look Sensor Down\nhold\nwait 0.6\nrelease\nwait 0.1");
        Assert.True(play.Get<RectTransform>("Sensor Tube").sizeDelta.y > 0.5f);
        Assert.True(play.Saw("Visual Timer shown") && play.Lines.Count(l => l.Contains("] O2 Large text")) > 2);

        // Three six-second stops end in bad air. This enables the blower's collider, turns on the
        // large display background and counts one attempt.
        play.Do("wait 6\nhold\nwait 0.38\nrelease\nwait 6\nhold\nwait 0.38\nrelease\nwait 6\nlook Sensor Up\nhold\nwait 1.2\nrelease");
        Assert.True(play.Saw("Bad Air Text shown") && play.Get<BoxCollider>("Blower").enabled);
        Assert.True(play.Get<UnityEngine.UI.Image>("Display Background Large").enabled);
        Assert.Equal(1, Object.FindObjectOfType<dontDestroyProgress>().atmosCheckAttempts);
        // After a failure the sensor stays where it is: Sensor Down no longer moves it.
        float top = play.Find("Sensor").transform.localPosition.y;
        play.Do("look Sensor Down\nhold\nwait 0.5\nrelease");
        Assert.Equal(top, play.Find("Sensor").transform.localPosition.y);

        // After ventilating and waiting 3.5 seconds, a dive with six-second stops passes and opens
        // the vault. Step 4 and the game's closing come only about ten seconds later.
        play.Do("look Blower\nkey E\nwait 3.5\n" + Dive(6f, 0.4f));
        Assert.True(play.Saw("Success Text shown") && play.Saw("Vault Barrier hidden") && play.Saw("Enter Vault shown"));
        Assert.True(Object.FindObjectOfType<dontDestroyProgress>().atmosCheck);
        Assert.Equal(Color.white, Game(play).level2Time.color);
        Assert.False(play.Saw("Vault Step 4 shown"));
        play.Do("wait 10.5");
        Assert.True(play.Saw("Vault Step 4 shown") && play.Saw("Sensor Game hidden"));
    }

    [Fact]
    public void BlowerVentilatesAndClearsTheReadings()
    {
        // Half-second stops in unventilated air still read bad air and leave a nonzero O2 reading
        // in zone 2.
        var play = Play.Vault(VaultTests.Carried).Do(Started + Dive(0.5f));
        Assert.True(play.Saw("Bad Air Text shown"));
        Assert.NotEqual(0f, Game(play).levelO2[2]);

        // Using the blower plays its clip, disables its collider and zeroes every O2 and time
        // reading. Step 3 and the ventilation collider follow 3.2 seconds later.
        play.Do("look Blower\nkey E\nwait 0.1");
        Assert.True(play.Saw("Blower plays Blower Clip"));
        Assert.False(play.Get<BoxCollider>("Blower").enabled);
        Assert.All(Game(play).levelO2.Concat(Game(play).levelTime), v => Assert.Equal(0f, v));
        play.Do("wait 3.2");
        Assert.True(play.Saw("Vault Step 3 shown") && play.Saw("Ventilation Collider shown"));
    }

    [Fact]
    public void ShortStopsInGoodAirAreTooFast()
    {
        var play = Play.Vault(VaultTests.Carried);
        // With one attempt already recorded, neither bad air nor success shows. That leaves the
        // 4.8 second stops to fail on time alone: zone 0's time turns red while its LEL reading
        // stays white.
        Object.FindObjectOfType<dontDestroyProgress>().atmosCheckAttempts = 1;
        // stops just under five seconds: the travel between them doesn't count
        play.Do(Started + Dive(4.8f));
        Assert.True(play.Saw("Too Fast Text shown") && play.Saw("Level Times shown"));
        Assert.False(play.Saw("Bad Air Text shown") || play.Saw("Success Text shown"));
        Assert.Equal(Color.red, Game(play).level0Time.color);
        Assert.Equal(Color.white, Game(play).LELZone0.color);
    }

    [Fact]
    public void ExitControlEndsTheGameAtOnce()
    {
        // The exit control hides the game at once, and step 4 follows within 0.3 seconds.
        var play = Play.Vault(VaultTests.Carried).Do(Started + "look Exit Sensor Game\nclick");
        Assert.True(play.Saw("Sensor Game hidden"));
        play.Do("wait 0.3");
        Assert.True(play.Saw("Vault Step 4 shown"));
    }
}
