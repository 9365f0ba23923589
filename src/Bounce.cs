using UnityEngine;

public class Bounce : MonoBehaviour
{
	public float degreesPerSecond = 15.0f;
	public float amplitude = 0.5f;
	public float frequency = 1f;

	private Vector3 posOffset;
	private Vector3 tempPos;

	// Use this for initialization
	void Start ()
	{
		// Store the starting position of the object
		posOffset = transform.position;
	}

	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (new Vector3 (0f, Time.deltaTime * degreesPerSecond, 0f), Space.World);

		// Bounce Code
		tempPos = posOffset;
		// With frequency 1 the sine completes one up-down cycle every 2 seconds, moving amplitude
		// above and below the start height.
		tempPos.y += Mathf.Sin (Time.time * Mathf.PI * frequency) * amplitude;
		transform.position = tempPos;
	}
}
