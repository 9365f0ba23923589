/*
 * Builds the garage scene and wires its scripts by setting their fields directly. The player rig
 * and the carried-over trackers come first, then the foreman with the equipment check, the exit
 * platform that leads to scene 2, and the five tutorial panels. Equipment is laid out on
 * consecutive ring slots, and each item shares its slot with a target on the outer ring. The
 * harness, its straps, the phone and the checklist marks follow. The checklist and NPCEquipCheck
 * look the placed objects up by name, so they are filled in last.
 */
using UnityEngine;
using static Kit;

/// <summary>
/// Scene 1, the garage: the foreman's tutorial, the shed's equipment with its truck targets, the
/// harness, the phone, the equipment check and the exit platform.
/// </summary>
public static class Garage
{
    public static void Build(Game game)
    {
        // Rig sets Kit.Player and Kit.Head, which every later step reads.
        Rig();
        Rigidbody body = Player.AddComponent<Rigidbody>();
        Player.AddComponent<moveCharacter>().vrPivot = Head;
        getInput stick = Player.AddComponent<getInput>();
        stick.vrPivot = Head;
        stick.visitorCamera = Head;
        Persistent();

        GameObject scripts = Obj("Scripts", Vector3.zero);
        tutorial_garage tutorial = scripts.AddComponent<tutorial_garage>();
        tutorialClipboard_garage clipboard = scripts.AddComponent<tutorialClipboard_garage>();
        clipboard.UIClipboard = Hidden(Obj("Clipboard Panel", Ring(0, 2f, 1f)));
        SceneSwitcher switcher = scripts.AddComponent<SceneSwitcher>();
        // Unlike in Intro and Office, this Unlock object stays active; it is handed to every mover
        // and to the tutorial.
        GameObject unlock = Obj("Unlock", Vector3.zero);

        // the foreman gives the tutorial and checks the equipment
        GameObject foreman = Obj("Foreman", Ring(0, 4f, 0f));
        // The foreman is on the Items layer with a one-unit box, so the equipment-check ray, which
        // masks Items, can hit him.
        Box(foreman, Items, 1f);
        Animator animator = foreman.AddComponent<Animator>();
        AudioSource voice = foreman.AddComponent<AudioSource>();
        lookAtUser look = foreman.AddComponent<lookAtUser>();
        look.lookAtTarget = Head.transform;
        look.objectToRotate = foreman.transform;
        Obj("CamTarget", foreman.transform.position + new Vector3(0f, 1.5f, 0f), foreman);
        VTDSmoothFollow follow = Obj("Foreman Canvas", foreman.transform.position, foreman).AddComponent<VTDSmoothFollow>();
        follow.lookAtObject = Head.transform;
        follow.distanceAway = 0.5f;
        follow.distanceUp = 0.5f;
        NPCEquipCheck check = foreman.AddComponent<NPCEquipCheck>();
        emitRayGarageEquipChk checkRay = foreman.AddComponent<emitRayGarageEquipChk>();
        checkRay.cam = Head;
        // 1 << Items is 256, a mask with only layer 8 set.
        checkRay.m_layerMask = 1 << Items;
        checkRay.m_NPCEquipCheck = check;

        // Ring(18, 9, 1) is 180 degrees at radius 9, about (0, 1, -9), which is behind the
        // player's start.
        GameObject exitDoor = Obj("Exit Door", Ring(18, 9f, 1f));
        Renderer doorRenderer = exitDoor.AddComponent<Renderer>();
        Texture2D yellow = new Texture2D("Yellow Door");
        // The collider sits on the platform, not the door, on the Door layer; the gaze ray must
        // hit the platform to switch to scene 2.
        GameObject platform = Obj("Exit Platform", Ring(17));
        Box(platform, Door, 1f);
        emitRay exit = platform.AddComponent<emitRay>();
        exit.cam = Head;
        exit.m_layerMask = 1 << Door;
        exit.m_audio = Audio(platform, "Platform Clip");
        exit.m_SceneSwitcher = switcher;
        exit.NextScene = 2;

        // 0 closes on its clip and leads to 1, 1 on the trigger to 2 (the unlock); 2, 3 and 4 close on their clips
        tutorial.UIsTutorial = new GameObject[5];
        tutorial.audioTutorial = new AudioClip[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject panel = Obj("Garage Step " + i, Ring(0, 3f, 1f));
            tutorialClearUI_garage clear = panel.AddComponent<tutorialClearUI_garage>();
            clear.nextStep = i + 1;
            clear.doNextStep = i < 2;
            clear.useAudioToDisable = i != 1;
            // Every step is set to the trigger, including the steps that close on their clip.
            clear.m_inputVal = tutorialClearUI_garage.inputVal.Trigger;
            tutorial.UIsTutorial[i] = panel;
            tutorial.audioTutorial[i] = Clip("Garage Clip " + i);
        }
        tutorial.collidersTutorial = new[] { platform };
        tutorial.exitDoorRenderer = doorRenderer;
        tutorial.exitDoorColorYellow = yellow;
        tutorial.m_outline = exitDoor.AddComponent<Outline>();
        tutorial.audioSourceTutorial = voice;
        tutorial.emptyToUnlock = unlock;
        tutorial.npcAnimator = animator;

        // the shed's equipment, each with its target on the truck
        int slot = -17;
        // The slot starts at -17 and grows by one per item. The 13 General items take -17 to -5,
        // Keys -4, Safety Cones -3 and the Allegros -2 and -1, which leaves slot 0 for the
        // harness.
        GameObject Item(string name)
        {
            GameObject item = Obj(name, Ring(slot));
            // The target is made before the slot advances, so item and target share a slot. It
            // also exists before any mover looks it up by name.
            Target(name, slot++);
            Box(item, Items);
            return item;
        }
        HoverText Hover(GameObject item)
        {
            HoverText hover = item.AddComponent<HoverText>();
            hover.textbox = Obj(item.name + " Text", item.transform.position + Vector3.up * 0.5f, item);
            return hover;
        }
        foreach (string name in General)
        {
            GameObject item = Item(name);
            moveObjects_v2 move = item.AddComponent<moveObjects_v2>();
            // The objectID is the index in General, 0 to 12.
            move.objectID = Id(name);
            move.target = GameObject.Find(name + " Target").transform;
            move.doReturn = true;
            move.inShed = true;
            move.unlock = unlock;
            emitRayGarageGeneral ray = item.AddComponent<emitRayGarageGeneral>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            ray.m_HoverText = Hover(item);
            ray.m_moveObjects_v2 = move;
        }

        GameObject keys = Item("Keys");
        // Kit.Keys gives the holder objectID 13 (General's 13 plus index 0) and adds four keys
        // above it, which have no colliders.
        moveKeys moveKeys = Keys(keys, unlock, true);
        emitRayGarageKeys keysRay = keys.AddComponent<emitRayGarageKeys>();
        keysRay.cam = Head;
        keysRay.m_layerMask = 1 << Items;
        keysRay.m_HoverText = Hover(keys);
        keysRay.m_moveKeys = moveKeys;

        GameObject cones = Item("Safety Cones");
        // The cones get objectID 14; the Allegros get 15 and 16.
        moveCones moveCones = Cones(cones, unlock, true);
        emitRayGarageSafetyCones conesRay = cones.AddComponent<emitRayGarageSafetyCones>();
        conesRay.cam = Head;
        conesRay.m_layerMask = 1 << Items;
        conesRay.m_HoverText = Hover(cones);
        conesRay.m_moveCones = moveCones;

        foreach (string name in new[] { "Allegro 1", "Allegro 2" })
        {
            GameObject allegro = Item(name);
            moveAllegro move = Allegro(allegro, unlock, true);
            move.placeholdertarget = Obj(name + " Tube Placeholder", move.target.position + Vector3.up * 0.5f).transform;
            emitRayGarageAllegro ray = allegro.AddComponent<emitRayGarageAllegro>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            ray.m_HoverText = Hover(allegro);
            ray.m_moveAllegro = move;
        }

        // the harness comes out of its box; each strap swaps broken for good
        GameObject harness = Hidden(Obj("Harness", Ring(slot)));
        GameObject harnessText = Hidden(Obj("Harness Text", Ring(slot, 5f, 1.5f), harness));
        GameObject harnessModel = Hidden(Obj("Harness Model", harness.transform.position, harness));
        // The harness, its text and its model sit hidden at slot 0. The box takes slot 1, and its
        // loadHarness holds all three.
        GameObject harnessBox = Obj("Harness Box", Ring(++slot));
        Box(harnessBox, Items);
        loadHarness load = harnessBox.AddComponent<loadHarness>();
        load.harness = harness;
        load.harnessModel = harnessModel;
        load.HarnessCanvasText = harnessText;
        load.HarnessBoxCanvasText = Obj("Harness Box Text", Ring(slot, 5f, 1.5f), harnessBox);
        emitRayGarageHarness boxRay = harnessBox.AddComponent<emitRayGarageHarness>();
        boxRay.cam = Head;
        boxRay.m_layerMask = 1 << Items;
        boxRay.m_loadHarness = load;
        GameObject[] good = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Straps are children of the hidden harness, so they stay inactive in the hierarchy
            // until it is shown; they take slots 2 to 5.
            GameObject strap = Obj("Strap " + (i + 1), Ring(++slot), harness);
            Box(strap, Items);
            HarnessScript swap = strap.AddComponent<HarnessScript>();
            swap.broken = Obj("Strap " + (i + 1) + " Broken", strap.transform.position, strap);
            // Each strap starts with its broken child showing and its good child hidden; the good
            // array keeps the good children for harnessChecked.
            swap.good = good[i] = Hidden(Obj("Strap " + (i + 1) + " Good", strap.transform.position, strap));
            emitRayGarageHarnessChk strapRay = strap.AddComponent<emitRayGarageHarnessChk>();
            strapRay.cam = Head;
            strapRay.m_layerMask = 1 << Items;
            strapRay.m_HarnessScript = swap;
        }

        // The phone takes slot 6.
        GameObject phone = Obj("Phone", Ring(++slot));
        Box(phone, Items);
        emsCall call = phone.AddComponent<emsCall>();
        // The Called object starts active, and objectiveComplete2 watches that same object.
        call.emsCalled = Obj("Called", Ring(slot, 5f, 1.5f));
        call.hoverText = Obj("Phone Text", Ring(slot, 5f, 1f), phone);
        emitRayGaragePhone phoneRay = phone.AddComponent<emitRayGaragePhone>();
        phoneRay.cam = Head;
        phoneRay.m_layerMask = 1 << Items;
        phoneRay.m_emsCall = call;
        objectiveComplete2 called = phone.AddComponent<objectiveComplete2>();
        called.safetypersonnelcalled = call.emsCalled;
        called.mark = Hidden(Obj("EMS Mark", Vector3.zero));

        // the checklist's marks
        GameObject checklist = Obj("Checklist", Vector3.zero);
        // For each pair, finds "<pair> 1", "<pair> 2" and their targets, e.g. "Crank 1 Target".
        // All of them were placed above, so the lookups find them.
        foreach (string pair in new[] { "Hard Hat", "Safety Glasses", "Walkie", "Crank", "Sensor", "Allegro" })
        {
            objectiveComplete mark = checklist.AddComponent<objectiveComplete>();
            mark.equipment1 = GameObject.Find(pair + " 1");
            mark.equipment2 = GameObject.Find(pair + " 2");
            mark.target1 = GameObject.Find(pair + " 1 Target");
            mark.target2 = GameObject.Find(pair + " 2 Target");
            mark.mark = Hidden(Obj(pair + " Mark", Vector3.zero));
        }
        tripodTaken tripod = checklist.AddComponent<tripodTaken>();
        tripod.tripod = GameObject.Find("Tripod");
        tripod.crank1 = GameObject.Find("Crank 1");
        tripod.crank2 = GameObject.Find("Crank 2");
        tripod.tripodtarget = GameObject.Find("Tripod Target");
        tripod.crank1target = GameObject.Find("Crank 1 Target");
        tripod.crank2target = GameObject.Find("Crank 2 Target");
        tripod.mark = Hidden(Obj("Tripod Mark", Vector3.zero));
        harnessChecked harnessCheck = checklist.AddComponent<harnessChecked>();
        (harnessCheck.piece1, harnessCheck.piece2, harnessCheck.piece3, harnessCheck.piece4) = (good[0], good[1], good[2], good[3]);
        // The four pieces above are the good strap children, in strap order.
        harnessCheck.harnessobj = harness;
        // ++slot gives the harness target slot 7, after the phone.
        harnessCheck.harnesstarget = Target("Harness", ++slot).transform;
        harnessCheck.mark = Hidden(Obj("Harness Mark", Vector3.zero));
        harnessCheck.harnessModel = harnessModel;
        harnessCheck.harnessBox = harnessBox;
        harnessCheck.harnessCanvasText = harnessText;

        // Fills each public GameObject field of NPCEquipCheck whose name is a key in CheckedItems;
        // e.g. helm1 gets "Hard Hat 1". Fields not listed keep their value. This runs after
        // everything is placed so that every named object exists.
        foreach (var field in typeof(NPCEquipCheck).GetFields())
            if (field.FieldType == typeof(GameObject) && CheckedItems.TryGetValue(field.Name, out string name)) field.SetValue(check, GameObject.Find(name));
        check.tutorial_Garage = tutorial;
        check.DoorToExit = exitDoor;
        check.doorToHighlight = doorRenderer;
        check.yellowDoorTexture = yellow;
        check.AC_Character = animator;
    }

    // what the foreman checks: field, object
    static readonly System.Collections.Generic.Dictionary<string, string> CheckedItems = new System.Collections.Generic.Dictionary<string, string>
    {
        ["helm1"] = "Hard Hat 1", ["helm2"] = "Hard Hat 2", ["helmT1"] = "Hard Hat 1 Target", ["helmT2"] = "Hard Hat 2 Target",
        ["glass1"] = "Safety Glasses 1", ["glass2"] = "Safety Glasses 2", ["glassT1"] = "Safety Glasses 1 Target", ["glassT2"] = "Safety Glasses 2 Target",
        ["aid"] = "First Aid", ["aidT"] = "First Aid Target",
        ["k1"] = "Key 1", ["k2"] = "Key 2", ["k3"] = "Key 3", ["k4"] = "Key 4",
        ["kT1"] = "Key Target 1", ["kT2"] = "Key Target 2", ["kT3"] = "Key Target 3", ["kT4"] = "Key Target 4",
        ["walkie1"] = "Walkie 1", ["walkie2"] = "Walkie 2", ["walkieT1"] = "Walkie 1 Target", ["walkieT2"] = "Walkie 2 Target",
        ["crank1"] = "Crank 1", ["crank2"] = "Crank 2", ["crank1T"] = "Crank 1 Target", ["crank2T"] = "Crank 2 Target",
        ["ladder"] = "Ladder", ["ladderT"] = "Ladder Target", ["tripod"] = "Tripod", ["tripodT"] = "Tripod Target",
        ["allegro1"] = "Allegro 1", ["allegro2"] = "Allegro 2", ["allegro1T"] = "Allegro 1 Target", ["allegro2T"] = "Allegro 2 Target",
        ["sensor1"] = "Sensor 1", ["sensor2"] = "Sensor 2", ["sensor1T"] = "Sensor 1 Target", ["sensor2T"] = "Sensor 2 Target",
        ["cone1"] = "Cone 1", ["cone1T"] = "Cone Target 1",
    };
}
