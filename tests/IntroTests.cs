/*
 * Runs the intro scene, scene 0, through the Play harness. Each test builds a fresh run from a
 * command script, then checks the printed reports, their order through At, and the live state of
 * objects. Because Do clears the report lines before each batch, every Saw or At looks only at the
 * latest batch. The tests cover how the tutorial steps are held back by button presses and clip
 * endings, the supervisor replaying an idle step, clipboard text that follows gaze, the two ways
 * into scene 1, the quit keys and emulator toggle, and scenery that moves.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
    [Fact]
    public void IntroTutorialStepsThroughItsPanels()
    {
        var play = new Play(0, "wait 2.3");
        Assert.True(play.Saw("Intro Step 0 shown") && play.Saw("Supervisor plays Intro Clip 0") && play.Saw("Supervisor talking = true"));

        // step 0 closes when its clip ends, the next step shows after the step delay
        play.Do("wait 3.8");
        // At returns indices within one batch, so both reports have to land inside this 3.8 second
        // wait for the comparison to mean anything.
        Assert.True(play.At("Supervisor talking = false") < play.At("Intro Step 0 hidden"));
        Assert.True(play.At("Intro Step 0 hidden") < play.At("Intro Step 1 shown"));

        // Touchpad on its own leaves step 1 up. Once Trigger has been pressed, the next Touchpad
        // carries the run through steps 2 and 3 and shows the first collider.
        play.Do("button Touchpad\nwait 0.3");
        Assert.False(play.Saw("Intro Step 1 hidden"));
        play.Do("button Trigger\nwait 0.3\nbutton Touchpad\nwait 0.3");
        Assert.True(play.Saw("Intro Step 2 shown") && play.Saw("Intro Step 3 shown") && play.Saw("Intro Collider 0 shown"));

        // Back followed by four seconds reaches step 5 and collider 1, and it outlines the
        // clipboard as the next thing to take.
        play.Do("button Back\nwait 4");
        Assert.True(play.Saw("Intro Step 5 shown") && play.Saw("Intro Collider 1 shown"));
        Assert.True(play.Get<Outline>("Clipboard").enabled);

        // Three Trigger presses with gaze on the clipboard, with waits between them, carry the run
        // through collider 3 to the unlock report.
        play.Do("look Clipboard\nbutton Trigger\nwait 0.3\nbutton Trigger\nwait 4\nbutton Trigger\nwait 3.5");
        Assert.True(play.Saw("Intro Collider 2 shown") && play.Saw("Intro Step 9 shown"));
        Assert.True(play.Saw("Intro Collider 3 shown") && play.Saw("Unlock shown"));
    }

    [Fact]
    public void IdleSupervisorRepeatsTheStep()
    {
        // Step 1 is up by 6.1 seconds, as in the first test (2.3 + 3.8). Its clip has not replayed
        // 45.6 seconds into the run but has by 46.1, and step 1 stays active throughout.
        var play = new Play(0, "wait 6.1").Do("wait 39.5");
        Assert.False(play.Saw("Supervisor plays Intro Clip 1"));
        play.Do("wait 0.5");
        Assert.True(play.Saw("Supervisor plays Intro Clip 1"));
        Assert.True(play.Find("Intro Step 1").activeSelf);
    }

    [Fact]
    public void GazeOnClipboardShowsTextAndTriggerTakesIt()
    {
        // The clipboard text follows gaze: it shows while looking at the clipboard and hides when
        // gaze moves to the logo.
        var play = new Play(0, "wait 2.5\nlook Clipboard");
        Assert.True(play.Saw("Clipboard Text shown"));
        play.Do("look Logo");
        Assert.True(play.Saw("Clipboard Text hidden"));

        // Trigger while looking at the logo leaves the clipboard in place. Only Trigger with gaze
        // on the clipboard takes it and moves the run on to step 6.
        play.Do("button Trigger");
        Assert.True(play.Find("Clipboard").activeSelf);
        play.Do("look Clipboard\nbutton Trigger\nwait 0.3");
        Assert.True(play.Saw("Clipboard hidden") && play.Saw("Intro Step 6 shown"));
    }

    [Fact]
    public void GarageDoorAndStartButtonLoadTheGarage()
    {
        var play = new Play(0, "look Garage Door\nclick");
        Assert.True(play.At("Garage Door plays Door Clip") < play.At("scene 1 loaded"));

        // Here nothing loads when Trigger is pressed before gazing at the Start Button. The load
        // needs a Trigger press while the button is looked at.
        play = new Play(0, "button Trigger\nlook Start Button\nwait 0.1");
        Assert.False(play.Saw("scene 1 loaded"));
        play.Do("button Trigger");
        Assert.True(play.Saw("scene 1 loaded"));
    }

    [Fact]
    public void QuitKeysEndTheRunAndF11NudgesTheEmulator()
    {
        // F11 hides the emulator object and then shows it again, so it ends up active.
        var play = new Play(0, "wait 0.1\nkey F11");
        Assert.True(play.At("GvrEditorEmulator hidden") < play.At("GvrEditorEmulator shown"));
        Assert.True(play.Find("GvrEditorEmulator").activeSelf);

        // F12 and JoystickButton3 both end the game. F12 also prints quit.
        play.Do("key F12\nwait 1");
        Assert.True(play.Saw("quit") && play.Game.Ended);
        play = new Play(0, "key JoystickButton3");
        Assert.True(play.Game.Ended);

        // an emulator that starts inactive is turned on all the same
        play = new Play(0);
        play.Find("GvrEditorEmulator").SetActive(false);
        play.Do("wait 0.1");
        Assert.True(play.Find("GvrEditorEmulator").activeSelf);
    }

    [Fact]
    public void IntroSceneryMoves()
    {
        // Positions and turns are recorded after 0.3 seconds and compared one second later, and
        // the welcome panel stays hidden throughout.
        var play = new Play(0, "wait 0.3");
        Transform arrow = play.Find("Arrow").transform, logo = play.Find("Logo").transform;
        Vector3 arrowAt = arrow.position;
        float arrowTurn = arrow.eulerAngles.y, logoTurn = logo.eulerAngles.y;
        Quaternion supervisorTurn = play.Find("Supervisor").transform.rotation;
        Assert.False(play.Find("Welcome Panel").activeSelf);

        play.Do("look Garage Door\nwait 1");
        Assert.NotEqual(arrowAt.y, arrow.position.y);
        Assert.NotEqual(arrowTurn, arrow.eulerAngles.y);
        Assert.NotEqual(logoTurn, logo.eulerAngles.y);
        Assert.NotEqual(supervisorTurn, play.Find("Supervisor").transform.rotation);

        Transform canvas = play.Find("Supervisor Canvas").transform, target = play.Find("CamTarget").transform;
        // The canvas sits half a unit above the camera target and half a unit behind it along the
        // target's forward. Unity's Vector3 == compares within a small tolerance. A dot product
        // above 0.999 means the canvas faces the camera to within about 2.6 degrees.
        Assert.True(canvas.position == target.position + Vector3.up * 0.5f - target.forward * 0.5f);
        Vector3 toHead = (play.Find("Main Camera").transform.position - canvas.position).normalized;
        Assert.True(Vector3.Dot(canvas.forward, toHead) > 0.999f);
    }
}
