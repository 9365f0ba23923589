// Stand-in for the Outline effect (a renderer's): its colour and width, switched by enabled.
using UnityEngine;

public class Outline : MonoBehaviour
{
    public Color OutlineColor = Color.white;
    public float OutlineWidth = 2f;
}
