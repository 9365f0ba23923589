/*
 * Drives the garage scene through scripted input and checks the outcome. Each Play starts scene 1
 * and runs a newline-separated script of commands such as wait, button, key, look, click,
 * rightclick and axis, and Do runs more of it. The asserted lines follow the formats the stubs
 * pass to Engine.Report, such as "X plays Y", "X shown" or "hidden", "X texture Y" and "A B =
 * true". At compares where two such lines fall. The other checks read object positions and the
 * components doNotDestroyEquipment and dontDestroyProgress. Unlock, Take and TakeAll are script
 * pieces shared by the tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
    // the foreman's steps 0 and 1, then step 2 unlocks the equipment
    public const string Unlock = "wait 5.6\nbutton Trigger\nwait 0.1\n";

    /// <summary>
    /// Each item becomes a look followed by an E press, so Take("Keys", "Phone") gives "look
    /// Keys\nkey E\nlook Phone\nkey E\n".
    /// </summary>
    public static string Take(params string[] items) => string.Concat(items.Select(i => $"look {i}\nkey E\n"));

    /// <summary>
    /// Unlock comes first because equipment stays put before it, as
    /// EquipmentStaysPutBeforeTheUnlock checks.
    /// </summary>
    public static readonly string TakeAll = Unlock + Take(Kit.General) + Take("Keys", "Safety Cones", "Allegro 1", "Allegro 2", "Harness Box", "Strap 1", "Strap 2", "Strap 3", "Strap 4");

    /// <summary>
    /// This is read afresh on each use through FindObjectOfType, so it follows whichever
    /// doNotDestroyEquipment is found after a scene load. The tests expect 1 after a take, and 0
    /// after a return or before the unlock.
    /// </summary>
    static int[] States => Object.FindObjectOfType<doNotDestroyEquipment>().objectStates;

    [Fact]
    public void GarageTutorialStepsToTheUnlock()
    {
        // After 2.1 seconds step 0 is up with its clip and the talking flag. The later trigger
        // press lands at 5.6 seconds (2.1 + 3.5), the same timing as Unlock.
        var play = new Play(1, "wait 2.1");
        Assert.True(play.Saw("Garage Step 0 shown") && play.Saw("Foreman plays Garage Clip 0") && play.Saw("Foreman talking = true"));
        play.Do("wait 3.5\nbutton Trigger\nwait 0.1");
        // At gives the place of a line, so this requires step 0 to be hidden before step 2 shows.
        Assert.True(play.At("Garage Step 0 hidden") < play.At("Garage Step 2 shown"));
        Assert.True(play.Saw("Garage Step 1 hidden") && play.Saw("Foreman plays Garage Clip 2") && play.Saw("Unlock shown"));
    }

    [Fact]
    public void IdleForemanRepeatsTheStepUntilAClick()
    {
        // After the right click and 30 more seconds, Lines must hold no replay of the step 2 clip.
        // Yet the replay must appear within the following 12 seconds.
        var play = new Play(1, Unlock).Do("wait 30\nrightclick\nwait 30");
        Assert.DoesNotContain(play.Lines, l => l.Contains("plays Garage Clip 2"));
        play.Do("wait 12");
        Assert.True(play.Saw("Foreman plays Garage Clip 2"));
    }

    [Fact]
    public void ClipboardChecklistTogglesOnEachPress()
    {
        // X, JoystickButton0 and a right click each flip the panel, so after these three presses
        // it is shown again.
        var play = new Play(1, "key X");
        Assert.True(play.Saw("Clipboard Panel shown"));
        play.Do("key JoystickButton0");
        Assert.True(play.Saw("Clipboard Panel hidden"));
        play.Do("rightclick");
        Assert.True(play.Find("Clipboard Panel").activeSelf);
    }

    [Fact]
    public void TakenEquipmentGoesOntoTheTruck()
    {
        // Looking at an item shows its label. E then moves the item onto its target, sets its
        // state to 1 and adds one to equipCounter.
        var play = new Play(1, Unlock + "look Hard Hat 1");
        Assert.True(play.Saw("Hard Hat 1 Text shown"));
        play.Do("key E");
        // Vector3's == lets positions differ by about 1e-5, so a snapped item counts as on its
        // target.
        Assert.True(play.Find("Hard Hat 1").transform.position == play.Find("Hard Hat 1 Target").transform.position);
        Assert.Equal(1, States[Kit.Id("Hard Hat 1")]);
        Assert.Equal(1, Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter);
        Assert.True(play.Saw("Hard Hat Mark shown"));

        // Five more takes raise equipCounter from 1 to 6, one per take. This holds even for Keys
        // and Safety Cones, which move numbered pieces such as Key 4 and Cone 2.
        play.Do(Take("Keys", "Safety Cones", "Allegro 1", "Tripod", "Crank 2"));
        Assert.True(play.Find("Key 4").transform.position == play.Find("Key Target 4").transform.position);
        Assert.True(play.Find("Cone 2").transform.position == play.Find("Cone Target 2").transform.position);
        Assert.True(play.Saw("Allegro 1 Tube hidden") && play.Saw("Allegro 1 Tube Laid shown"));
        Assert.True(play.Saw("Allegro Mark shown") && play.Saw("Tripod Mark shown"));
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "Keys", "Safety Cones", "Allegro 1", "Tripod" }.Select(i => States[Kit.Id(i)]));
        Assert.Equal(6, Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter);
    }

    [Fact]
    public void EquipmentStaysPutBeforeTheUnlock()
    {
        // Without Unlock, E leaves the hard hat at Kit.Ring(-17) and every state at 0.
        var play = new Play(1, "look Hard Hat 1\nkey E\nlook Keys\nkey E");
        Assert.True(play.Find("Hard Hat 1").transform.position == Kit.Ring(-17));
        Assert.All(States, s => Assert.Equal(0, s));
    }

    [Fact]
    public void ReturnedEquipmentGoesBackToTheShed()
    {
        // Taking an item a second time returns it. Walkie 1 goes back to Kit.Ring(-17 + its id),
        // the keys leave their target, both states and equipCounter fall to 0, and the mark hides.
        var play = new Play(1, Unlock + Take("Walkie 1", "Keys") + Take("Walkie 1", "Keys"));
        Assert.True(play.Find("Walkie 1").transform.position == Kit.Ring(-17 + Kit.Id("Walkie 1")));
        Assert.True(play.Find("Key 1").transform.position != play.Find("Key Target 1").transform.position);
        Assert.Equal(0, States[Kit.Id("Walkie 1")] + States[Kit.Id("Keys")]);
        Assert.Equal(0, Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter);
        Assert.False(play.Find("Walkie Mark").activeSelf);

        // taken before the garage loads again: E returns them, counted once
        play = new Play(1, Unlock + Take("Walkie 1", "Keys"));
        // The states and the counter come from the component found after the reload. The second
        // round of takes must therefore bring both back to 0 rather than count the items again.
        Engine.LoadScene(1);
        play.Do(Unlock + Take("Walkie 1", "Keys"));
        Assert.Equal(0, States[Kit.Id("Walkie 1")] + States[Kit.Id("Keys")]);
        Assert.Equal(0, Object.FindObjectOfType<doNotDestroyEquipment>().equipCounter);
    }

    [Fact]
    public void CheckedHarnessSnapsToItsTarget()
    {
        var play = new Play(1, Unlock + Take("Harness Box"));
        Assert.True(play.Saw("Harness shown") && play.Saw("Harness Text shown") && play.Saw("Harness Box Text hidden"));
        Assert.Equal(1, States[34]);

        // Three good straps are not enough for the Harness Mark. The fourth snaps the harness to
        // its target, hides the box and model, and sets harnessChecked.
        play.Do(Take("Strap 1", "Strap 2", "Strap 3"));
        Assert.True(play.Saw("Strap 3 Good shown") && play.Saw("Strap 3 Broken hidden"));
        Assert.False(play.Find("Harness Mark").activeSelf);
        play.Do(Take("Strap 4"));
        Assert.True(play.Saw("Harness Mark shown") && play.Saw("Harness Box hidden") && play.Saw("Harness Model hidden"));
        Assert.True(play.Find("Harness").transform.position == play.Find("Harness Target").transform.position);
        Assert.True(Object.FindObjectOfType<dontDestroyProgress>().harnessChecked);
    }

    [Fact]
    public void PhoneCallsEms()
    {
        // This script has no Unlock, because the phone must work even before the unlock, unlike
        // the items in EquipmentStaysPutBeforeTheUnlock.
        var play = new Play(1, Take("Phone"));
        Assert.True(play.Saw("Called shown") && play.Saw("Phone Text hidden") && play.Saw("EMS Mark shown"));
        Assert.True(Object.FindObjectOfType<dontDestroyProgress>().emsCalled);
    }

    [Fact]
    public void ForemanPassesFullEquipmentAndOpensTheExit()
    {
        // With the full kit and 3 seconds' wait, E on the foreman must show step 3, the exit
        // platform, the yellow door texture and the door's outline, and set reqEquipTaken.
        var play = new Play(1, TakeAll + "wait 3\nlook Foreman\nkey E");
        Assert.True(play.Saw("Garage Step 3 shown") && play.Saw("Exit Platform shown") && play.Saw("Exit Door texture Yellow Door"));
        Assert.True(play.Get<Outline>("Exit Door").enabled);
        Assert.True(Object.FindObjectOfType<dontDestroyProgress>().reqEquipTaken);

        play.Do("look Exit Platform\nclick");
        // The platform's clip must be reported before scene 2 loads.
        Assert.True(play.At("Exit Platform plays Platform Clip") < play.At("scene 2 loaded"));
    }

    [Fact]
    public void ForemanSendsBackIncompleteEquipment()
    {
        // Only Kit.General is taken here, so the foreman gives step 4 instead of step 3 and
        // reqEquipTaken stays false.
        var play = new Play(1, Unlock + Take(Kit.General) + "look Foreman\nkey E");
        Assert.True(play.Saw("Garage Step 4 shown"));
        Assert.False(play.Saw("Garage Step 3 shown"));
        Assert.False(Object.FindObjectOfType<dontDestroyProgress>().reqEquipTaken);

        play.Do("key Equals");
        Assert.True(play.Saw("Exit Door texture Yellow Door"));
    }

    [Fact]
    public void StickDrivesThePlayerForward()
    {
        // One second at Vertical 1 must move the player over 0.5 along z. After release, the next
        // second coasts under 0.5 and the one after adds under 0.01, so the motion dies out.
        var play = new Play(1, "wait 0.1\naxis Vertical 1\nwait 1");
        Transform player = play.Find("Player").transform;
        float moved = player.position.z;
        Assert.True(moved > 0.5f);
        play.Do("axis Vertical 0\nwait 1");
        float coasted = player.position.z - moved;
        play.Do("wait 1");
        Assert.True(coasted < 0.5f && player.position.z - moved - coasted < 0.01f);

        // turned a quarter, the body goes where the head looks
        play = new Play(1, "wait 0.1");
        player = play.Find("Player").transform;
        // With the body yawed 90 degrees, forward input must move it along +x while z stays within
        // 0.01.
        player.rotation = Quaternion.Euler(0f, 90f, 0f);
        play.Do("axis Vertical 1\nwait 1");
        Assert.True(player.position.x > 0.5f && System.Math.Abs(player.position.z) < 0.01f);
    }

    [Fact]
    public void ForemanFacesTheTraineeWithHisCanvas()
    {
        var play = new Play(1, "wait 0.1");
        Quaternion turn = play.Find("Foreman").transform.rotation;
        // One second looking at the Ladder must change the foreman's rotation.
        play.Do("look Ladder\nwait 1");
        Assert.NotEqual(turn, play.Find("Foreman").transform.rotation);
        Transform canvas = play.Find("Foreman Canvas").transform, target = play.Find("Foreman").transform.Find("CamTarget");
        // The canvas sits 0.5 above the CamTarget child and 0.5 behind it along its forward.
        Assert.True(canvas.position == target.position + Vector3.up * 0.5f - target.forward * 0.5f);
        Vector3 toHead = (play.Find("Main Camera").transform.position - canvas.position).normalized;
        // A dot above 0.999 allows about 2.6 degrees (acos 0.999 is about 0.045 radians) between
        // the canvas's forward and the direction to the camera.
        Assert.True(Vector3.Dot(canvas.forward, toHead) > 0.999f);
    }
}
