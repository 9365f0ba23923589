using UnityEngine;

/// <summary>
/// What a scene holds in every build: the player rig, and helpers that place objects, colliders
/// and clips as the inspector would.
/// </summary>
public static class Kit
{
    // layers: gaze scripts that match by name share one; emitRay and emitRayClipboard take any hit in their mask
    public const int Items = 8, Door = 9, Clipboard = 10, PlayerLayer = 11;

    public static GameObject Player, Head;

    public static GameObject Obj(string name, Vector3 position, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.position = position;
        return go;
    }

    // A place on a ring around the player's start, slot by slot ten degrees apart, so that the gaze
    // ray to each reaches it first.
    public static Vector3 Ring(int slot, float radius = 5f, float height = 0.5f)
    {
        float a = slot * 10f * Mathf.Deg2Rad;
        return new Vector3(radius * Mathf.Sin(a), height, radius * (float)System.Math.Cos(a));
    }

    public static BoxCollider Box(GameObject go, int layer, float size = 0.5f, bool trigger = false)
    {
        go.layer = layer;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(size, size, size);
        box.isTrigger = trigger;
        return box;
    }

    public static AudioClip Clip(string name, float length = 3f) => new AudioClip(name, length);

    public static AudioSource Audio(GameObject go, string clip)
    {
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip == null ? null : Clip(clip);
        return source;
    }

    // the shed's equipment; an item's objectID is its place in this list, the harness's is 34
    public static readonly string[] General =
    {
        "Hard Hat 1", "Hard Hat 2", "Safety Glasses 1", "Safety Glasses 2", "First Aid", "Walkie 1", "Walkie 2",
        "Ladder", "Tripod", "Crank 1", "Crank 2", "Sensor 1", "Sensor 2",
    };

    public static int Id(string name) =>
        name == "Harness" ? 34 : System.Array.IndexOf(General, name) is int i && i >= 0 ? i
        : General.Length + System.Array.IndexOf(new[] { "Keys", "Safety Cones", "Allegro 1", "Allegro 2" }, name);

    public static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    // an item's target, on a higher, wider ring
    public static GameObject Target(string item, int slot) => Obj(item + " Target", Ring(slot, 8f, 4f));

    // "Do Not Destroy" and "Progress Tracker", kept across scene loads; returns this scene's own tracker
    public static dontDestroyProgress Persistent()
    {
        GameObject dnd = Obj("Do Not Destroy", Vector3.zero);
        dnd.AddComponent<doNotDestroyEquipment>();
        dnd.AddComponent<manageDoNotDestroyProgress>();
        GameObject progress = Obj("Progress Tracker", Vector3.zero);
        dontDestroyProgress tracker = progress.AddComponent<dontDestroyProgress>();
        progress.AddComponent<ManageDontDestroyEquipment>();
        return tracker;
    }

    // the key holder and its four keys, with their targets beside the holder's target
    public static moveKeys Keys(GameObject holder, GameObject unlock, bool inShed)
    {
        moveKeys move = holder.AddComponent<moveKeys>();
        move.objectID = Id(holder.name);
        move.target_obj = GameObject.Find(holder.name + " Target").transform;
        move.inShed = inShed;
        move.doReturn = true;
        move.unlock = unlock;
        GameObject[] key = new GameObject[4];
        Transform[] target = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            key[i] = Obj("Key " + (i + 1), holder.transform.position + new Vector3(0f, 0.1f * i, 0f));
            target[i] = Obj("Key Target " + (i + 1), move.target_obj.position + new Vector3(0f, 0.1f * i, 0f)).transform;
        }
        (move.key1, move.key2, move.key3, move.key4) = (key[0], key[1], key[2], key[3]);
        (move.target1, move.target2, move.target3, move.target4) = (target[0], target[1], target[2], target[3]);
        return move;
    }

    // the cone holder and its three cones, with their targets beside the holder's target
    public static moveCones Cones(GameObject holder, GameObject unlock, bool inShed)
    {
        moveCones move = holder.AddComponent<moveCones>();
        move.objectID = Id(holder.name);
        move.target_obj = GameObject.Find(holder.name + " Target").transform;
        move.inShed = inShed;
        move.doReturn = true;
        move.objectCollider = holder.GetComponent<BoxCollider>();
        move.unlock = unlock;
        GameObject[] cone = new GameObject[3];
        Transform[] target = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            cone[i] = Obj("Cone " + (i + 1), holder.transform.position + new Vector3(0f, 0.1f * (i + 1), 0f));
            target[i] = Obj("Cone Target " + (i + 1), move.target_obj.position + new Vector3(0f, 0.1f * (i + 1), 0f)).transform;
        }
        (move.cone1, move.cone2, move.cone3) = (cone[0], cone[1], cone[2]);
        (move.target1, move.target2, move.target3) = (target[0], target[1], target[2]);
        return move;
    }

    // an air blower and its tube, coiled until the blower is placed
    public static moveAllegro Allegro(GameObject allegro, GameObject unlock, bool inShed)
    {
        moveAllegro move = allegro.AddComponent<moveAllegro>();
        move.objectID = Id(allegro.name);
        move.target = GameObject.Find(allegro.name + " Target").transform;
        move.inShed = inShed;
        move.doReturn = true;
        move.objectCollider = allegro.GetComponent<BoxCollider>();
        move.unlock = unlock;
        move.tube1 = Obj(allegro.name + " Tube", allegro.transform.position + Vector3.up * 0.3f);
        move.tube2 = Hidden(Obj(allegro.name + " Tube Laid", allegro.transform.position + Vector3.up * 0.3f));
        return move;
    }

    // "Player" with a BoxCollider, its child "Main Camera" as the head, and "GvrEditorEmulator".
    public static void Rig()
    {
        Player = Obj("Player", Vector3.zero);
        BoxCollider body = Box(Player, PlayerLayer, 1f);
        body.size = new Vector3(1f, 2f, 1f);
        Head = Obj("Main Camera", new Vector3(0f, 0.5f, 0f), Player);
        new GameObject("GvrEditorEmulator");
    }
}
