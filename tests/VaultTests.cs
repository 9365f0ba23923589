/*
 * Runs the vault scene, scene 2, mostly reached through Play.Vault, which loads it from the garage
 * with the named items marked taken (state 1). Placing an item by gazing at it and pressing E
 * moves it to its target and sets its state to 2. Some items wait on others, and the door waits on
 * the keys. The tests check that tutorial steps wait for the supervisor's clip, the set-up of
 * carried gear, entering the vault with a fade, the lever recording worn gear, and the closing
 * steps that load the office. SetUp is also the starting script for the sensor game tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VaultTests
{
    public static readonly string[] Carried = Kit.General.Concat(new[] { "Keys", "Safety Cones", "Allegro 1", "Allegro 2", "Harness" }).ToArray();

    /// <summary>
    /// Place("A", "B") yields "look A\nkey E\nlook B\nkey E\n", one gaze and E press per item, in
    /// the given order.
    /// </summary>
    static string Place(params string[] items) => string.Concat(items.Select(i => $"look {i}\nkey E\n"));

    // the door opened after step 0's clip, then everything set up: step 2 follows
    public static readonly string SetUp = "wait 5.3\n" + Place("Vault Door") + "wait 3.5\n"
        + Place("Hard Hat 1", "Safety Glasses 1", "Ladder", "Tripod", "Tripod Set", "Crank 1", "Harness", "Safety Cones", "Allegro 1", "Sensor 1")
        + "wait 3.5\n";

    /// <summary>
    /// The shared state array is indexed by Kit.Id of an item's name.
    /// </summary>
    static int[] States => Object.FindObjectOfType<doNotDestroyEquipment>().objectStates;

    [Fact]
    public void VaultTutorialHoldsAStepUntilTheClipEnds()
    {
        // Until step 1 the door is outlined and every equipment collider is off, so nothing but
        // the door can be used.
        var play = Play.Vault(Carried).Do("wait 2.3");
        Assert.True(play.Saw("Vault Step 0 shown") && play.Saw("Supervisor plays Vault Clip 0"));
        Assert.True(play.Get<Outline>("Vault Door").enabled);
        Assert.All(play.Get<manageEquipmentColliders>("Scripts").equipmentColliders, c => Assert.False(c.enabled));

        // The door opens at once, but step 1 waits for the clip: it is not up 4.8 seconds into the
        // run but is by 5.9, after talking turns false. That is also when the colliders come on.
        play.Do(Place("Vault Door") + "wait 2.5");
        Assert.True(play.Get<Animator>("Vault Door").GetBool("VaultOpened"));
        Assert.False(play.Saw("Vault Step 1 shown"));
        play.Do("wait 1.1");
        Assert.True(play.At("Supervisor talking = false") < play.At("Vault Step 1 shown"));
        Assert.True(play.Saw("Supervisor plays Vault Clip 1"));
        Assert.All(play.Get<manageEquipmentColliders>("Scripts").equipmentColliders, c => Assert.True(c.enabled));
    }

    [Fact]
    public void CarriedEquipmentIsSetUpAtTheVault()
    {
        // Walkie 2, left out of the taken items, stays inactive, and the ladder starts at
        // Kit.Ring(-13) rather than its target.
        var play = Play.Vault(Carried.Except(new[] { "Walkie 2" }).ToArray()).Do("wait 0.1");
        Assert.False(play.Find("Walkie 2").activeSelf);
        Assert.True(play.Find("Ladder").transform.position == Kit.Ring(-13));

        play.Do("wait 5.2\n" + Place("Vault Door") + "wait 3.5\nlook Ladder");
        Assert.True(play.Get<Outline>("Ladder").enabled);
        // Runs the rest of SetUp, starting from the hard hat placement.
        play.Do(SetUp.Substring(SetUp.IndexOf("look Hard Hat 1")));
        Assert.True(play.Find("Ladder").transform.position == play.Find("Ladder Target").transform.position);
        Assert.Equal(2, States[Kit.Id("Ladder")]);
        Assert.Equal(2, States[Kit.Id("Sensor 1")]);
        Assert.True(play.Saw("Tripod Set shown") && play.Saw("Tripod In Place shown") && play.Saw("Safety Tape shown"));
        Assert.True(play.Find("Crank 1").transform.position == play.Find("Crank 1 Target").transform.position);
        Assert.True(play.Saw("Vault Step 2 shown") && play.Saw("Start Sensor Game shown"));

        // placed before the vault loads again: E doesn't place them twice
        int counter = Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter;
        // Reloading the vault after everything is placed and pressing E on the ladder and sensor
        // again leaves the ladder at its target and the counter unchanged.
        Engine.LoadScene(2);
        play.Do("wait 5.3\n" + Place("Vault Door") + "wait 3.5\n" + Place("Ladder", "Sensor 1"));
        Assert.True(play.Find("Ladder").transform.position == play.Find("Ladder Target").transform.position);
        Assert.Equal(counter, Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter);
    }

    [Fact]
    public void CrankWaitsForTheTripod()
    {
        // Placed before the tripod, the crank stays at Kit.Ring(-7) in state 1. Once the tripod
        // and tripod set are placed, it goes to state 2.
        var play = Play.Vault(Carried).Do("wait 5.3\n" + Place("Vault Door") + "wait 3.5\n" + Place("Crank 1"));
        Assert.True(play.Find("Crank 1").transform.position == Kit.Ring(-7));
        Assert.Equal(1, States[Kit.Id("Crank 1")]);
        play.Do(Place("Tripod", "Tripod Set", "Crank 1"));
        Assert.Equal(2, States[Kit.Id("Crank 1")]);
    }

    [Fact]
    public void KeysOpenTheVaultDoor()
    {
        // With the keys carried, using the door puts Key 1 at the lock, opens the door and
        // disables the door's collider. Step 1 still waits for the clip, coming by 5.6 seconds.
        var play = Play.Vault(Carried).Do("wait 0.1\n" + Place("Vault Door"));
        Assert.True(play.Find("Key 1").transform.position == play.Find("Lock").transform.position);
        Assert.True(play.Saw("Key In Lock shown") && play.Saw("Key Icon shown") && play.Saw("Vault Door VaultOpened = true"));
        Assert.False(play.Get<BoxCollider>("Vault Door").enabled);
        play.Do("wait 5.5");
        Assert.True(play.Saw("Vault Step 1 shown"));
    }

    [Fact]
    public void VaultDoorStaysShutWithoutTheKeys()
    {
        // With only the hard hat taken, the door stays shut, no key icon shows and step 1 does not
        // come.
        var play = Play.Vault("Hard Hat 1").Do("wait 0.1\n" + Place("Vault Door") + "wait 6");
        Assert.False(play.Get<Animator>("Vault Door").GetBool("VaultOpened"));
        Assert.False(play.Find("Key Icon").activeSelf);
        Assert.False(play.Saw("Vault Step 1 shown"));
    }

    [Fact]
    public void EnteringTheVaultFadesAndMovesThePlayer()
    {
        var play = Play.Vault(Carried).Do("wait 0.1");
        // Enter Vault is switched on by hand so the test can skip the sensor game. Within 0.3
        // seconds the black panel is fading in, and by 1.8 seconds the player stands on the vault
        // floor with the fade done.
        play.Find("Enter Vault").SetActive(true);
        play.Do("go Enter Vault\nwait 0.3");
        Assert.True(play.Saw("Black UI shown"));
        Assert.True(play.Get<UnityEngine.UI.Image>("Black Panel").color.a > 0.2f);
        play.Do("wait 1.5");
        Assert.True(play.Find("Player").transform.position == play.Find("Vault Floor").transform.position);
        Assert.True(play.Saw("Black UI hidden") && play.Saw("Enter Vault hidden"));
        Assert.True(play.Get<Outline>("Lever").enabled);
        Assert.True(play.Saw("Vault Step 5 shown"));

        // Going back to the vault door takes the outline off the lever.
        play.Do("go Vault Door\nwait 0.2");
        Assert.False(play.Get<Outline>("Lever").enabled);
    }

    [Fact]
    public void LeverRecordsTheGearInPlace()
    {
        // After the full set-up, pulling the lever sets every worn-gear flag except first aid, and
        // step 6 follows within 0.3 seconds.
        var play = Play.Vault(Carried).Do(SetUp);
        play.Find("Enter Vault").SetActive(true);
        play.Do("go Enter Vault\nwait 5\nlook Lever\nkey E");
        Assert.True(play.Saw("Lever valvetoggle = true") && play.Saw("Up Ladder shown"));
        var progress = Object.FindObjectOfType<dontDestroyProgress>();
        Assert.True(progress.helmetWorn && progress.glassesWorn && progress.ladderUsed && progress.airUsed && progress.safetyEqp);
        Assert.False(progress.firstAidTaken);
        play.Do("wait 0.3");
        Assert.True(play.Saw("Vault Step 6 shown") && play.Saw("Lever Collider hidden"));
    }

    [Fact]
    public void ClosingStepsLeadToTheOffice()
    {
        // Without the set-up, the lever still leads on to steps 7 and 8 within 7.8 seconds, and
        // scene 3 loads within a further 5.5 seconds.
        var play = Play.Vault(Carried).Do("wait 5.3");
        play.Find("Enter Vault").SetActive(true);
        play.Do("go Enter Vault\nwait 5\nlook Lever\nkey E\nwait 7.8");
        Assert.True(play.Saw("Vault Step 7 shown") && play.Saw("Vault Step 8 shown"));
        Assert.False(play.Saw("scene 3 loaded"));
        play.Do("wait 5.5");
        Assert.True(play.Saw("scene 3 loaded"));
    }
}
