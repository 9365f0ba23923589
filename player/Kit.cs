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
