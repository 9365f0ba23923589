/*
 * Builds the vault scene by creating objects through Kit's helpers and setting the fields that
 * link the game's behaviours to one another. One tutorial_vault on the Scripts object is the hub:
 * it holds the step panels and clips, and the door, the equipment checks, the blower, the sensor
 * game's turn-off, the lever and the entry all hold it. The order of Build matters. Later steps
 * find objects made earlier by name, such as each item's target, the tripod and the Enter Vault
 * trigger that SensorGame makes. A shared collider list and a slot counter also fill up as items
 * are made. Pointable objects get an Items-layer ray behaviour and an outline, while the tripod
 * set-up and the sensors answer the Game's pointer hooks instead.
 */
using UnityEngine;
using UnityEngine.UI;
using static Kit;

/// <summary>
/// Scene 2, the vault: the supervisor's tutorial, the equipment carried from the garage with its
/// targets at the vault, the door, the sensor game, the blower, the entry and the lever.
/// </summary>
public static class Vault
{
    /// <summary>
    /// The Game is used only to register pointer hooks, for the tripod set-up and the two sensors;
    /// every other link is a field set directly on a component.
    /// </summary>
    public static void Build(Game game)
    {
        Rig();
        Persistent();

        GameObject scripts = Obj("Scripts", Vector3.zero);
        // The tutorial and its three helpers share the Scripts object, and the assignments below
        // hand each helper to the tutorial by field.
        tutorial_vault tutorial = scripts.AddComponent<tutorial_vault>();
        tutorialSceneChangeVaultToOffice toOffice = scripts.AddComponent<tutorialSceneChangeVaultToOffice>();
        // In this method the scene switcher is reachable only through toOffice.
        toOffice.m_SceneSwitcher = scripts.AddComponent<SceneSwitcher>();
        manageEquipmentColliders colliders = scripts.AddComponent<manageEquipmentColliders>();
        safetyConesFix conesFix = scripts.AddComponent<safetyConesFix>();
        tutorial.tutorialSceneChangeVaultToOfficeScript = toOffice;
        tutorial.m_manageEquipmentColliders = colliders;
        tutorial.safetyConesFixScript = conesFix;
        GameObject supervisor = Obj("Supervisor", Ring(0, 4f, 0f));
        tutorial.npcAnimator = supervisor.AddComponent<Animator>();
        tutorial.audioSourceTutorial = supervisor.AddComponent<AudioSource>();

        // panels 0 to 5 wait for play; 6 leads to 7 and 7 to 8 as their clips end
        tutorial.UIsTutorial = new GameObject[9];
        tutorial.audioTutorial = new AudioClip[9];
        // Panel i and clip i share an index from 0 to 8, so one step number picks both.
        for (int i = 0; i < 9; i++)
        {
            // All nine panels are placed at the same spot.
            GameObject panel = Obj("Vault Step " + i, Ring(0, 3f, 1f));
            tutorialClearUI_vault clear = panel.AddComponent<tutorialClearUI_vault>();
            clear.useAudioToDisable = true;
            // For i = 6 this gives doNextStep true and nextStep 7. For i = 3 doNextStep is false,
            // although nextStep is still set, to 4.
            clear.doNextStep = i == 6 || i == 7;
            clear.nextStep = i + 1;
            tutorial.UIsTutorial[i] = panel;
            tutorial.audioTutorial[i] = Clip("Vault Clip " + i);
        }

        // the keys come before the door, which samples them at Start
        GameObject keyIcon = Obj("Key Icon", Vector3.zero);
        GameObject keys = Obj("Keys", Ring(-4));
        // The keys take slot -4, which Item later skips so that no item lands on them.
        Target("Keys", -4);
        moveKeys moveKeys = Keys(keys, keyIcon, false);

        // the door comes before the equipment, whose Start hides the key icon until the door opens
        GameObject door = Obj("Vault Door", Ring(2));
        VaultDoorScript vaultDoor = door.AddComponent<VaultDoorScript>();
        vaultDoor.boxCollider = Box(door, Items, 1f);
        vaultDoor.ac_door = door.AddComponent<Animator>();
        vaultDoor.unlocked = keyIcon;
        vaultDoor.keys = moveKeys.key1;
        // The key in the lock starts hidden at the door, and the Lock target sits 0.2 units above
        // the door's position.
        vaultDoor.keyinlock = Hidden(Obj("Key In Lock", door.transform.position));
        vaultDoor.target = Obj("Lock", door.transform.position + Vector3.up * 0.2f);
        vaultDoor.tutorial_Vault = tutorial;
        emitRayVaultDoor doorRay = door.AddComponent<emitRayVaultDoor>();
        doorRay.cam = Head;
        // A mask with only the Items layer's bit set, so the ray ignores every other layer; each
        // ray in this scene uses the same mask.
        doorRay.m_layerMask = 1 << Items;
        doorRay.m_VaultDoorScript = vaultDoor;
        // One outline component is shared by the door's ray, the tutorial and, as a one-element
        // array, the cones fix, so all three act on the same outline.
        doorRay.m_doOutline_02 = Outlined(door);
        tutorial.m_doOutline_02 = doorRay.m_doOutline_02;
        conesFix.m_doOutline_02 = new[] { doorRay.m_doOutline_02 };

        // the equipment waits at its origin, each with its target at the vault
        var equipmentColliders = new System.Collections.Generic.List<Collider>();
        // The ring slot for the next item, starting at -17 and rising by one per Item call. The
        // ten general items take -17 to -8, the cranks -7 and -6, the cones -5, the Allegros -3
        // and -2, and the sensors -1 and 0.
        int slot = -17;
        GameObject Item(string name)
        {
            // Slot -4 already holds the keys and their target, so Allegro 1, the 14th item, moves
            // to -3 and every later item shifts up by one.
            if (slot == -4) slot++;
            GameObject item = Obj(name, Ring(slot));
            // The target uses the same slot before the increment, so an item and its target share
            // an index.
            Target(name, slot++);
            // Every item's box goes into the list that manageEquipmentColliders later receives.
            equipmentColliders.Add(Box(item, Items));
            return item;
        }
        // Each check knows the tutorial and the key icon. Items of one kind, such as the two hard
        // hats, get separate checks of the same kind.
        tutorial_checkEquipementSetup Check(GameObject item, tutorial_checkEquipementSetup.siteEquipement equipment)
        {
            tutorial_checkEquipementSetup check = item.AddComponent<tutorial_checkEquipementSetup>();
            check.theEquipement = equipment;
            check.m_tutorial_vault = tutorial;
            check.unlock = keyIcon;
            return check;
        }
        // an item's report comes before its move, which takes it out of the gaze
        moveObjects_v2 General(string name, tutorial_checkEquipementSetup.siteEquipement? equipment)
        {
            GameObject item = Item(name);
            // First Aid and the walkies pass null, so they get no check and are paired with the
            // ray variant that takes none.
            if (equipment != null) Check(item, equipment.Value);
            moveObjects_v2 move = item.AddComponent<moveObjects_v2>();
            move.objectID = Id(name);
            // An object named name plus " Target" must exist by now; otherwise Find returns null
            // and .transform throws.
            move.target = GameObject.Find(name + " Target").transform;
            move.atVault = true;
            move.unlock = keyIcon;
            return move;
        }
        // Seven items that each get a check, with the two hard hats and the two pairs of glasses
        // sharing a kind.
        foreach (var (name, equipment) in new[]
        {
            ("Hard Hat 1", tutorial_checkEquipementSetup.siteEquipement.hardHat), ("Hard Hat 2", tutorial_checkEquipementSetup.siteEquipement.hardHat),
            ("Safety Glasses 1", tutorial_checkEquipementSetup.siteEquipement.safetyGlasses), ("Safety Glasses 2", tutorial_checkEquipementSetup.siteEquipement.safetyGlasses),
            ("Ladder", tutorial_checkEquipementSetup.siteEquipement.ladder), ("Tripod", tutorial_checkEquipementSetup.siteEquipement.tripod),
            ("Harness", tutorial_checkEquipementSetup.siteEquipement.harness),
        })
        {
            moveObjects_v2 move = General(name, equipment);
            emitRayVaultGeneral ray = move.gameObject.AddComponent<emitRayVaultGeneral>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            ray.m_moveObjects_v2 = move;
            ray.m_doOutline_02 = Outlined(move.gameObject);
            // This finds the check that General added, since every entry in this list passes a
            // kind.
            ray.m_tutorial_checkEquipementSetup = move.GetComponent<tutorial_checkEquipementSetup>();
        }
        foreach (string name in new[] { "First Aid", "Walkie 1", "Walkie 2" })
        {
            moveObjects_v2 move = General(name, null);
            emitRayVaultGeneralNoChk ray = move.gameObject.AddComponent<emitRayVaultGeneralNoChk>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            ray.m_moveObjects_v2 = move;
            ray.m_doOutline_02 = Outlined(move.gameObject);
        }

        // the tripod, once on its target, shows the set tripod; E on that sets it up for the cranks
        GameObject tripod = GameObject.Find("Tripod");
        // setTripod goes on the Tripod made in the equipment loop above, so this lookup must come
        // after that loop.
        setTripod set = tripod.AddComponent<setTripod>();
        set.tripodTarget = GameObject.Find("Tripod Target");
        // The set tripod and the tripod in place both start hidden at the tripod's target.
        set.tripodSet = Hidden(Obj("Tripod Set", set.tripodTarget.transform.position));
        // This box gets 0 where the ray-driven objects get Items; the set tripod is driven by the
        // pointer hook below, not by an Items-masked ray.
        Box(set.tripodSet, 0);
        tripodSetup setup = set.tripodSet.AddComponent<tripodSetup>();
        setup.tripodInPlace = Hidden(Obj("Tripod In Place", set.tripodTarget.transform.position));
        game.Pointer(set.tripodSet, setup.doActive, setup.doActive);
        foreach (string name in new[] { "Crank 1", "Crank 2" })
        {
            // The cranks go through Item for their slot and collider, but get their own mover and
            // ray instead of General's.
            GameObject crank = Item(name);
            tutorial_checkEquipementSetup check = Check(crank, tutorial_checkEquipementSetup.siteEquipement.crank);
            moveCrank move = crank.AddComponent<moveCrank>();
            move.objectID = Id(name);
            move.target = GameObject.Find(name + " Target").transform;
            // Item added this object's only BoxCollider, so GetComponent returns that one.
            move.objectCollider = crank.GetComponent<BoxCollider>();
            move.unlocked = keyIcon;
            // The cranks and tripodSetup share the tripod-in-place object.
            move.tripod = setup.tripodInPlace;
            emitRayVaultCrank ray = crank.AddComponent<emitRayVaultCrank>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            ray.m_moveCrank = move;
            ray.m_doOutline_02 = Outlined(crank);
            ray.m_tutorial_checkEquipementSetup = check;
        }

        GameObject cones = Item("Safety Cones");
        tutorial_checkEquipementSetup conesCheck = Check(cones, tutorial_checkEquipementSetup.siteEquipement.safetyCones);
        moveCones moveCones = Cones(cones, keyIcon, false);
        // The safety tape starts hidden at the cones' target position.
        moveCones.safetyTape = Hidden(Obj("Safety Tape", moveCones.target_obj.position));
        // The cones fix gets the three cone objects that Cones set on the mover, with the door
        // outline given to it earlier.
        conesFix.safetyCones = new[] { moveCones.cone1, moveCones.cone2, moveCones.cone3 };
        emitRayVaultCones conesRay = cones.AddComponent<emitRayVaultCones>();
        conesRay.cam = Head;
        conesRay.m_layerMask = 1 << Items;
        conesRay.m_moveCones = moveCones;
        conesRay.m_doOutline_02 = Outlined(cones);
        conesRay.m_tutorial_checkEquipementSetup = conesCheck;

        foreach (string name in new[] { "Allegro 1", "Allegro 2" })
        {
            GameObject allegro = Item(name);
            emitRayVaultAllegro ray = allegro.AddComponent<emitRayVaultAllegro>();
            ray.cam = Head;
            ray.m_layerMask = 1 << Items;
            // The ray keeps the mover that Allegro returns; each Allegro's check is of the blower
            // kind.
            ray.m_moveAllegro = Allegro(allegro, keyIcon, false);
            ray.m_doOutline_02 = Outlined(allegro);
            ray.m_tutorial_checkEquipementSetup = Check(allegro, tutorial_checkEquipementSetup.siteEquipement.blower);
        }

        // the sensors report to their station, armed by pointer events
        tutorial_checkEquipementSetup station = Check(Obj("Sensor Station", Vector3.zero), tutorial_checkEquipementSetup.siteEquipement.sensor);
        // Both sensors report to the one station. The station is not made by Item, so it takes no
        // slot and its box, if any, is not in the equipment list.
        foreach (string name in new[] { "Sensor 1", "Sensor 2" })
        {
            GameObject sensor = Item(name);
            moveObjects_sensor move = sensor.AddComponent<moveObjects_sensor>();
            move.objectID = Id(name);
            move.target = GameObject.Find(name + " Target").transform;
            move.theSensor = station.gameObject;
            move.unlock = keyIcon;
            // move is declared inside the loop body, so each closure captures its own sensor's
            // mover. Each sensor arms and disarms the shared station along with itself.
            game.Pointer(sensor, () => { move.makeActive(); station.makeActive(); }, () => { move.makeInactive(); station.makeInactive(); });
        }
        // The array is copied after the last Item call, so it holds all 17 item boxes; an Item
        // added below this line would be missing from it.
        colliders.equipmentColliders = equipmentColliders.ToArray();

        // SensorGame makes the Enter Vault object that the entry below finds by name, so it must
        // run first.
        SensorGame(tutorial);

        // the way in: the trigger shown by the atmosphere pass, the floor below and the lever there
        GameObject floor = Obj("Vault Floor", new Vector3(0f, -20f, 0f));
        // The floor sits 20 units below the origin and the lever 3 units along z from the floor.
        GameObject lever = Obj("Lever", floor.transform.position + new Vector3(0f, 0f, 3f));
        Box(lever, Items);
        BoxCollider zone = Box(lever, Items, 8f, true);
        LeverScript pull = lever.AddComponent<LeverScript>();
        pull.ac_lever = lever.AddComponent<Animator>();
        pull.upLadder = Hidden(Obj("Up Ladder", lever.transform.position + Vector3.up));
        pull.tutorial_Vault = tutorial;
        pull.tutorialStep = 6;
        // Only public fields of LeverScript are seen. A GameObject field whose name is a key in
        // Worn gets the object of that name; for example, helm1 gets Hard Hat 1. Fields not in
        // Worn, such as upLadder, keep the values set above.
        foreach (var field in typeof(LeverScript).GetFields())
            if (field.FieldType == typeof(GameObject) && Worn.TryGetValue(field.Name, out string name)) field.SetValue(pull, GameObject.Find(name));
        emitRayVaultLever leverRay = lever.AddComponent<emitRayVaultLever>();
        leverRay.cam = Head;
        leverRay.m_layerMask = 1 << Items;
        leverRay.m_LeverScript = pull;
        leverRay.m_doOutline_02 = Outlined(lever);
        // The lever collider the tutorial holds is a separate object at the lever's position, not
        // the lever's own boxes.
        tutorial.vaultLeverCollider = Obj("Lever Collider", lever.transform.position);

        GameObject enter = GameObject.Find("Enter Vault");
        moveUser entry = enter.AddComponent<moveUser>();
        // The entry's target is the vault floor, and the player's transform is what it holds as
        // the camera.
        entry.target = floor.transform;
        entry.playerCam = Player.transform;
        entry.blackUI = Obj("Black UI", Vector3.zero, Head);
        // The black panel's Image sits on a child of the black UI, which is itself parented under
        // Head.
        entry.blackPanel = Obj("Black Panel", Vector3.zero, entry.blackUI).AddComponent<Image>();
        // Alpha 0, so the panel starts fully transparent.
        entry.blackPanel.color = new Color(0f, 0f, 0f, 0f);
        entry.enterExitVaultTrigger = enter;
        entry.tutorial_Vault = tutorial;
        entry.tutorialStep = 5;
        // The entry shares the lever ray's outline component.
        entry.m_doOutline_02 = leverRay.m_doOutline_02;
    }

    // the sensor game, the blower, the barrier and the Enter Vault trigger
    static void SensorGame(tutorial_vault tutorial)
    {
        GameObject game = Obj("Sensor Game", Ring(8, 4f, 0f));
        sensorGame_2 sensorGame = game.AddComponent<sensorGame_2>();
        // The sensor game, its start-time component and its turn-off all sit on one object.
        game.AddComponent<sensorGame_turnOffOnStart>();
        turnOffSensorGame turnOff = game.AddComponent<turnOffSensorGame>();
        turnOff.m_tutorial_vault = tutorial;
        // turnOff holds the game object and sensorGame holds turnOff, so either can reach the
        // other.
        turnOff.sensorMiniGameObject = game;
        sensorGame.m_turnOffSensorGame = turnOff;

        // heights in the column: the vault top, the three zones' tops and the vault bottom
        GameObject column = Obj("Sensor Column", game.transform.position, game);
        // Each level is a child of the column, placed by local y alone. They sit one unit apart,
        // from 0 at the vault top to -4 at the bottom.
        GameObject Level(string name, float y)
        {
            GameObject level = Obj(name, column.transform.position, column);
            level.transform.localPosition = new Vector3(0f, y, 0f);
            return level;
        }
        sensorGame.VaultTop = Level("Vault Top", 0f);
        sensorGame.levelTargetTop = Level("Level Top", -1f);
        sensorGame.levelTargetMid = Level("Level Mid", -2f);
        sensorGame.levelTargetLower = Level("Level Lower", -3f);
        sensorGame.VaultBottom = Level("Vault Bottom", -4f);
        // The sensor starts at local y 0, level with Vault Top.
        sensorGame.sensor = Level("Sensor", 0f);
        GameObject tube = Obj("Sensor Tube", column.transform.position, column);
        sensorGame.sensorTube = tube.AddComponent<RectTransform>();
        sensorGame.moveDistanceUnit = 0.05f;
        sensorGame.minTime = 5f;

        // Each label is a Text on its own child of the sensor game object, placed at the game's
        // position.
        Text Label(string name) => Obj(name, game.transform.position, game).AddComponent<Text>();
        sensorGame.textSuccessful = Obj("Success Text", game.transform.position, game);
        sensorGame.textNotSuccessfulTime = Obj("Too Fast Text", game.transform.position, game);
        sensorGame.textNotSuccessfulSensor = Obj("Bad Air Text", game.transform.position, game);
        // Only the bad-air message gets an Image; the other message objects carry no component
        // here.
        sensorGame.textNotSuccessfulSensor.AddComponent<Image>();
        sensorGame.textLevelTimes = Obj("Level Times", game.transform.position, game);
        sensorGame.level0Time = Label("Zone 0 Time");
        sensorGame.level1Time = Label("Zone 1 Time");
        sensorGame.level2Time = Label("Zone 2 Time");
        sensorGame.o2SensorSmall = Label("O2 Small");
        sensorGame.o2SensorLarge = Label("O2 Large");
        sensorGame.LELSensorSmall = Label("LEL Small");
        sensorGame.LELSensorLarge = Label("LEL Large");
        sensorGame.o2Zone0 = Label("O2 Zone 0");
        sensorGame.o2Zone1 = Label("O2 Zone 1");
        sensorGame.o2Zone2 = Label("O2 Zone 2");
        sensorGame.LELZone0 = Label("LEL Zone 0");
        sensorGame.LELZone1 = Label("LEL Zone 1");
        sensorGame.LELZone2 = Label("LEL Zone 2");
        sensorGame.sensorDisplayBackgroundSmall = Obj("Display Background Small", game.transform.position, game);
        sensorGame.sensorDisplayBackgroundSmall.AddComponent<Image>();
        sensorGame.sensorDisplayBackgroundLarge = Obj("Display Background Large", game.transform.position, game);
        sensorGame.sensorDisplayBackgroundLarge.AddComponent<Image>();
        sensorGame.visualTimerObject = Obj("Visual Timer", game.transform.position, game);
        sensorGame.visualTimerImageBack = sensorGame.visualTimerObject.AddComponent<Image>();
        // Three entries each for time, O2 and LEL, one per zone, matching the three zone labels
        // above.
        sensorGame.levelTime = new float[3];
        sensorGame.levelO2 = new float[3];
        sensorGame.levelLEL = new float[3];

        // the controls: the one that reports every step comes first, so that Up and Down have the last word
        T Control<T>(string name, int slot) where T : Component, new()
        {
            // Each control gets an Items-layer box and a ring slot under the sensor game object,
            // and the new T is returned for wiring.
            GameObject control = Obj(name, Ring(slot), game);
            Box(control, Items);
            return control.AddComponent<T>();
        }
        // The four controls take ring slots 9 to 12 in the order listed, all under the game
        // object.
        emitRayVaultSensorGame raise = Control<emitRayVaultSensorGame>("Sensor Control", 9);
        raise.cam = Head;
        raise.m_layerMask = 1 << Items;
        raise.m_sensorGame_2 = sensorGame;
        emitRayVaultSensorGameUp up = Control<emitRayVaultSensorGameUp>("Sensor Up", 10);
        up.cam = Head;
        up.m_layerMask = 1 << Items;
        up.m_sensorGame_2 = sensorGame;
        emitRayVaultSensorGameDown down = Control<emitRayVaultSensorGameDown>("Sensor Down", 11);
        down.cam = Head;
        down.m_layerMask = 1 << Items;
        down.m_sensorGame_2 = sensorGame;
        emitRayVaultLeverExitSensorGame exit = Control<emitRayVaultLeverExitSensorGame>("Exit Sensor Game", 12);
        exit.cam = Head;
        exit.m_layerMask = 1 << Items;
        exit.m_turnOffSensorGame = turnOff;

        // The start control is not under the sensor game object; it sits at slot 5 and shows the
        // game through runSensorGame.
        GameObject start = Obj("Start Sensor Game", Ring(5));
        Box(start, Items);
        runSensorGame run = start.AddComponent<runSensorGame>();
        run.sensorMiniGameObject = game;
        emitRayVaultStartSensorGame startRay = start.AddComponent<emitRayVaultStartSensorGame>();
        startRay.cam = Head;
        startRay.m_layerMask = 1 << Items;
        startRay.m_runSensorGame = run;

        GameObject blower = Obj("Blower", Ring(6));
        BoxCollider trigger = Box(blower, Items);
        // The blower's box starts disabled. The sensor game and runBlower get this same collider.
        trigger.enabled = false;
        sensorGame.blowerAudioTriggerBox = trigger;
        runBlower blow = blower.AddComponent<runBlower>();
        blow.blowerAudio = Audio(blower, "Blower Clip");
        blow.blowerTrigger = trigger;
        blow.m_tutorial_vault = tutorial;
        emitRayVaultBlower blowerRay = blower.AddComponent<emitRayVaultBlower>();
        blowerRay.cam = Head;
        blowerRay.m_layerMask = 1 << Items;
        blowerRay.m_runBlower = blow;

        // The start control doubles as the tutorial's second collider; the ventilation collider is
        // a bare object at slot 7.
        tutorial.collidersTutorial = new[] { Obj("Ventilation Collider", Ring(7, 6f)), start };
        sensorGame.vaultEntranceBarrier = Obj("Vault Barrier", Ring(14, 6f));
        sensorGame.enterVaultTrigger = Obj("Enter Vault", Ring(14));
        // A trigger box on layer 0 rather than Items, so the Items-masked rays do not pick it up.
        Box(sensorGame.enterVaultTrigger, 0, 1f, true);
    }

    /// <summary>
    /// Every pointable object gets both components; callers keep only the doOutline_02 that this
    /// returns.
    /// </summary>
    static doOutline_02 Outlined(GameObject go)
    {
        go.AddComponent<Outline>();
        return go.AddComponent<doOutline_02>();
    }

    // what the lever records: field, object
    static readonly System.Collections.Generic.Dictionary<string, string> Worn = new System.Collections.Generic.Dictionary<string, string>
    {
        ["helm1"] = "Hard Hat 1", ["helm2"] = "Hard Hat 2", ["helmT1"] = "Hard Hat 1 Target", ["helmT2"] = "Hard Hat 2 Target",
        ["glass1"] = "Safety Glasses 1", ["glass2"] = "Safety Glasses 2", ["glassT1"] = "Safety Glasses 1 Target", ["glassT2"] = "Safety Glasses 2 Target",
        ["aid"] = "First Aid", ["aidT"] = "First Aid Target", ["ladder"] = "Ladder", ["ladderT"] = "Ladder Target",
        ["allegro1"] = "Allegro 1", ["allegro2"] = "Allegro 2", ["allegro1T"] = "Allegro 1 Target", ["allegro2T"] = "Allegro 2 Target",
        ["harness"] = "Harness", ["harnessT"] = "Harness Target",
        ["crank1"] = "Crank 1", ["crank2"] = "Crank 2", ["crank1T"] = "Crank 1 Target", ["crank2T"] = "Crank 2 Target",
    };
}
