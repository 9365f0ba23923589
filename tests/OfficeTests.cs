/*
 * Runs the office scene, scene 3, and checks how progress carries from scene to scene. The phone
 * call sets the finish flag on the shared progress object, and the recap board leads to the exit
 * door. The equipment and progress objects stay the same single instances through loads from
 * garage to vault to office. Leaving by the exit door to scene 0 leaves neither behind.
 */
using UnityEngine;
using Xunit;

public class OfficeTests
{
    [Fact]
    public void OfficePhoneReportsTheFinish()
    {
        var play = new Play(3, "wait 0.1");
        Assert.False(play.Find("Office Called").activeSelf);
        Assert.True(play.Find("Make Call").activeSelf);

        // The phone is used only after the 5.5 second wait, with gaze on it and E pressed. The
        // flag is read through the progress object that the phone's emsFinish component holds.
        play.Do("wait 5.5\nlook Office Phone\nkey E");
        Assert.True(play.Saw("Make Call hidden") && play.Saw("Office Called shown") && play.Saw("Called Check shown"));
        Assert.True(play.Get<emsFinish>("Office Phone").dontDestroyProgressScript.emsFinish);
        Assert.True(play.Saw("Debrief Step 2 shown") && play.Saw("Unlock shown"));
    }

    [Fact]
    public void RecapBoardShowsTheRecapAndTheWayOut()
    {
        // R does nothing without gaze on the recap board. With gaze, it swaps the panels and
        // retextures, outlines and shows the exit door.
        var play = new Play(3, "wait 2.5\nkey R");
        Assert.False(play.Saw("Recap Panel shown"));
        play.Do("look Recap Board\nkey R");
        Assert.True(play.Saw("Logo Panel hidden") && play.Saw("Recap Panel shown") && play.Saw("Exit Door texture Yellow Door"));
        Assert.True(play.Get<Outline>("Exit Door").enabled);
        Assert.True(play.Saw("Debrief Step 3 shown") && play.Saw("Exit Door shown"));
    }

    [Fact]
    public void ProgressCarriesAcrossScenes()
    {
        // Captures the carried instances after a garage run, then loads scenes 2 and 3 directly
        // through Engine to check they are neither duplicated nor replaced.
        var play = new Play(1, GarageTests.Unlock + GarageTests.Take("Hard Hat 1", "Keys", "Phone", "Harness Box", "Strap 1", "Strap 2", "Strap 3", "Strap 4"));
        var equipment = Object.FindObjectOfType<doNotDestroyEquipment>();
        var progress = Object.FindObjectOfType<dontDestroyProgress>();

        Engine.LoadScene(2);
        play.Do("wait 0.1");
        Assert.Single(Object.FindObjectsOfType<doNotDestroyEquipment>());
        Assert.Single(Object.FindObjectsOfType<dontDestroyProgress>());
        Assert.Same(equipment, Object.FindObjectOfType<doNotDestroyEquipment>());
        Assert.Same(progress, Object.FindObjectOfType<dontDestroyProgress>());
        play.Do("wait 5.3\nlook Vault Door\nkey E\nwait 3.5\nlook Hard Hat 1\nkey E");
        // Placing the hard hat in the vault moves its state from 1 (taken) to 2, and the office
        // reads that same value.
        Assert.Equal(2, equipment.objectStates[Kit.Id("Hard Hat 1")]);

        Engine.LoadScene(3);
        play.Do("wait 0.1");
        Assert.Same(equipment, Object.FindObjectOfType<doNotDestroyEquipment>());
        Assert.Same(progress, Object.FindObjectOfType<dontDestroyProgress>());
        Assert.Single(Object.FindObjectsOfType<dontDestroyProgress>());
        Assert.Equal(2, equipment.objectStates[Kit.Id("Hard Hat 1")]);
        // Flags set in earlier scenes are still on the one progress object.
        Assert.True(progress.emsCalled && progress.harnessChecked);
        play.Do("look Office Phone\nkey E");
        Assert.True(progress.emsFinish);
    }

    [Fact]
    public void RestartFromTheOfficeClearsTheProgress()
    {
        // Clicking the exit door after the recap plays the door clip before scene 0 loads.
        var play = new Play(3, "wait 2.5\nlook Recap Board\nkey R\nlook Exit Door\nclick");
        Assert.True(play.At("Exit Door plays Exit Door Clip") < play.At("scene 0 loaded"));
        play.Do("wait 0.1");
        Assert.Null(play.Find("Do Not Destroy"));
        Assert.Null(play.Find("Progress Tracker"));
    }
}
