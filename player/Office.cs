/*
 * Builds the debrief scene and wires its scripts. It sets up the tutorial's four panels, the exit
 * door back to scene 0, a phone whose call reports the finish through the carried-over progress
 * tracker, and a recap board. The phone and the board react to gaze through Game.Pointer hooks.
 * The board shares the door's renderer, texture and outline with the tutorial.
 */
using UnityEngine;
using static Kit;

/// <summary>
/// Scene 3, the office debrief: the call that reports the finish, the recap board and the exit door
/// back to the intro.
/// </summary>
public static class Office
{
    public static void Build(Game game)
    {
        Rig();
        // The tracker is kept so that emsFinish can report the finish through it.
        dontDestroyProgress tracker = Persistent();

        GameObject scripts = Obj("Scripts", Vector3.zero);
        tutorial_Debrief tutorial = scripts.AddComponent<tutorial_Debrief>();
        SceneSwitcher switcher = scripts.AddComponent<SceneSwitcher>();
        GameObject supervisor = Obj("Supervisor", Ring(0, 4f, 0f));
        tutorial.npcAnimator = supervisor.AddComponent<Animator>();
        tutorial.audioSourceTutorial = supervisor.AddComponent<AudioSource>();
        tutorial.emptyToUnlock = Hidden(Obj("Unlock", Vector3.zero));

        GameObject exitDoor = Obj("Exit Door", Ring(10));
        Box(exitDoor, Door, 1f);
        emitRay exit = exitDoor.AddComponent<emitRay>();
        exit.cam = Head;
        exit.m_layerMask = 1 << Door;
        exit.m_audio = Audio(exitDoor, "Exit Door Clip");
        exit.m_SceneSwitcher = switcher;
        // Scene 0 is the intro, so the run loops back to the start.
        exit.NextScene = 0;
        tutorial.collidersTutorial = new[] { exitDoor };
        tutorial.exitDoorRenderer = exitDoor.AddComponent<Renderer>();
        tutorial.exitDoorColorYellow = new Texture2D("Yellow Door");
        tutorial.m_outline = exitDoor.AddComponent<Outline>();

        // 0 closes on its clip and leads to 1; 1, 2 and 3 close on their clips and wait for play
        tutorial.UIsTutorial = new GameObject[4];
        tutorial.audioTutorial = new AudioClip[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject panel = Obj("Debrief Step " + i, Ring(0, 3f, 1f));
            // Reuses the garage's panel script. No input is set, so each panel closes on its clip
            // and only step 0 advances.
            tutorialClearUI_garage clear = panel.AddComponent<tutorialClearUI_garage>();
            clear.useAudioToDisable = true;
            clear.doNextStep = i == 0;
            clear.nextStep = i + 1;
            tutorial.UIsTutorial[i] = panel;
            tutorial.audioTutorial[i] = Clip("Debrief Clip " + i);
        }

        GameObject phone = Obj("Office Phone", Ring(-5));
        Box(phone, Items);
        emsFinish finish = phone.AddComponent<emsFinish>();
        finish.dontDestroyProgressScript = tracker;
        finish.tutorial_DebriefScript = tutorial;
        // Make Call and Office Called share one spot; Called Check starts hidden, half a unit
        // higher.
        finish.emsMakeCall = Obj("Make Call", Ring(-5, 5f, 1f));
        finish.emsCalled = Obj("Office Called", Ring(-5, 5f, 1f));
        finish.emsCalledcheck = Hidden(Obj("Called Check", Ring(-5, 5f, 1.5f)));
        // Gaze entering the phone calls doActive; gaze leaving it calls notActive.
        game.Pointer(phone, finish.doActive, finish.notActive);

        GameObject board = Obj("Recap Board", Ring(5));
        Box(board, Items, 1f);
        getRecap recap = board.AddComponent<getRecap>();
        recap.logoPanel = Obj("Logo Panel", Ring(5, 4.5f, 1f));
        recap.recapPanel = Hidden(Obj("Recap Panel", Ring(5, 4.5f, 1f)));
        // The board gets the same renderer, texture and outline objects the tutorial holds, not
        // new ones.
        recap.exitDoorRenderer = tutorial.exitDoorRenderer;
        recap.exitDoorColorYellow = tutorial.exitDoorColorYellow;
        recap.m_outline = tutorial.m_outline;
        recap.tutorial_DebriefScript = tutorial;
        game.Pointer(board, recap.makeActive, recap.makeInactive);
    }
}
