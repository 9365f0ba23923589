/*
 * Builds the intro scene. It sets up the rig, the supervisor who voices the tutorial, a clipboard
 * picked up by gaze, the garage door that leads to scene 1, and a start button whose gaze hooks go
 * through Game.Pointer. The ten tutorial panels are configured from one table of how each panel
 * closes. Picking up the clipboard continues the sequence where the table leaves it open.
 */
using UnityEngine;
using static Kit;

/// <summary>
/// Scene 0, the supervisor's office: ten tutorial steps, the clipboard, the garage door and the
/// start button.
/// </summary>
public static class Intro
{
    public static void Build(Game game)
    {
        Rig();
        GameObject scripts = Obj("Scripts", Vector3.zero);
        tutorial_00 tutorial = scripts.AddComponent<tutorial_00>();
        SceneSwitcher switcher = scripts.AddComponent<SceneSwitcher>();
        // The emulator object found here is the one Rig just made.
        scripts.AddComponent<nudgeGVREditorEmulator>().GVREmulator = GameObject.Find("GvrEditorEmulator");
        scripts.AddComponent<ExitApp>();
        scripts.AddComponent<resetDND>();

        // the supervisor talks through the tutorial and turns to the trainee
        GameObject supervisor = Obj("Supervisor", Ring(0, 4f, 0f));
        Animator animator = supervisor.AddComponent<Animator>();
        AudioSource voice = supervisor.AddComponent<AudioSource>();
        lookAtUser look = supervisor.AddComponent<lookAtUser>();
        look.lookAtTarget = Head.transform;
        look.objectToRotate = supervisor.transform;
        Obj("CamTarget", supervisor.transform.position + new Vector3(0f, 1.5f, 0f), supervisor);
        GameObject canvas = Obj("Supervisor Canvas", supervisor.transform.position, supervisor);
        CanvasSmoothFollow follow = canvas.AddComponent<CanvasSmoothFollow>();
        follow.lookAtObject = Head.transform;
        follow.distanceAway = 0.5f;
        follow.distanceUp = 0.5f;

        GameObject clipboard = Obj("Clipboard", Ring(4));
        Box(clipboard, Kit.Clipboard);
        Outline outline = clipboard.AddComponent<Outline>();
        HoverText hover = clipboard.AddComponent<HoverText>();
        hover.textbox = Obj("Clipboard Text", clipboard.transform.position + Vector3.up, clipboard);
        emitRayClipboard gaze = clipboard.AddComponent<emitRayClipboard>();
        tutorialPickUpClipboard pickUp = clipboard.AddComponent<tutorialPickUpClipboard>();
        // Step 5 closes on the clipboard and does not advance by itself; picking the clipboard up
        // moves on to step 6.
        pickUp.nextStep = 6;
        gaze.cam = Head;
        // 1 << Kit.Clipboard is 1024; only the clipboard is on that layer.
        gaze.m_layerMask = 1 << Kit.Clipboard;
        gaze.m_HoverText = hover;
        gaze.m_tutorialPickUpClipboard = pickUp;

        GameObject door = Obj("Garage Door", Ring(9));
        Box(door, Door, 1f);
        emitRay doorRay = door.AddComponent<emitRay>();
        doorRay.cam = Head;
        doorRay.m_layerMask = 1 << Door;
        doorRay.m_audio = Audio(door, "Door Clip");
        doorRay.m_SceneSwitcher = switcher;
        // Gazing at the door switches to scene 1, the garage.
        doorRay.NextScene = 1;

        GameObject start = Obj("Start Button", Ring(-4));
        Box(start, Items);
        quickSceneChange quick = start.AddComponent<quickSceneChange>();
        // Gaze entering the button calls makeActive; gaze leaving it calls makeInActive.
        game.Pointer(start, quick.makeActive, quick.makeInActive);

        Obj("Arrow", Ring(-9, 5f, 2f)).AddComponent<Bounce>();
        Obj("Logo", Ring(-12, 5f, 2f)).AddComponent<Spin>();
        Obj("Welcome Panel", Ring(0, 3f, 1.5f)).AddComponent<turnMeOffAtStart>();

        // panel by panel: how each is dismissed and where it leads
        var closes = new[]
        {
            Closes.Audio, Closes.Trigger, Closes.TouchPad, Closes.BackButton, Closes.Audio,
            Closes.Clipboard, Closes.Trigger, Closes.Audio, Closes.Trigger, Closes.Last,
        };
        tutorial.UIsTutorial = new GameObject[closes.Length];
        tutorial.audioTutorial = new AudioClip[closes.Length];
        for (int i = 0; i < closes.Length; i++)
        {
            GameObject panel = Obj("Intro Step " + i, Ring(0, 3f, 1f));
            tutorialClearUI_00 clear = panel.AddComponent<tutorialClearUI_00>();
            clear.nextStep = i + 1;
            // Audio and Last steps close on their clip. For example, step 2 (TouchPad) waits for
            // the touchpad and leads to 3, while step 9 (Last) closes on its clip and stops.
            clear.useAudioToDisable = closes[i] == Closes.Audio || closes[i] == Closes.Last;
            // Clipboard and Last are the only kinds that do not advance on their own.
            clear.doNextStep = closes[i] != Closes.Clipboard && closes[i] != Closes.Last;
            // Audio, Clipboard and Last steps also get the Trigger value.
            clear.m_inputVal = closes[i] == Closes.TouchPad ? tutorialClearUI_00.inputVal.TouchPad
                : closes[i] == Closes.BackButton ? tutorialClearUI_00.inputVal.BackButton : tutorialClearUI_00.inputVal.Trigger;
            tutorial.UIsTutorial[i] = panel;
            tutorial.audioTutorial[i] = Clip("Intro Clip " + i);
        }
        tutorial.collidersTutorial = new GameObject[4];
        // Four objects at slots 18 to 21 on a radius-6 ring, 180 to 210 degrees, behind the start;
        // they have no colliders.
        for (int i = 0; i < 4; i++) tutorial.collidersTutorial[i] = Obj("Intro Collider " + i, Ring(18 + i, 6f));
        tutorial.audioSourceTutorial = voice;
        tutorial.emptyToUnlock = Obj("Unlock", Vector3.zero);
        // Made and then hidden, as Kit.Hidden does.
        tutorial.emptyToUnlock.SetActive(false);
        tutorial.npcAnimator = animator;
        tutorial.m_outline = new[] { outline };
    }

    enum Closes { Audio, Trigger, TouchPad, BackButton, Clipboard, Last }
}
