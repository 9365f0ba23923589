/*
 * Each frame casts a 100-unit ray along the camera's forward, masked by m_layerMask. A left click
 * while it hits plays m_audio and asks m_SceneSwitcher for scene NextScene.
 */
using UnityEngine;

public class emitRay : MonoBehaviour
{
	public GameObject cam;
	public LayerMask m_layerMask;
	public AudioSource m_audio;
	public SceneSwitcher m_SceneSwitcher;
	public int NextScene;

	private bool lookingAT;

	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		if (Physics.Raycast (new Ray (cam.transform.position, cam.transform.forward), out hit, 100, m_layerMask))
		{
			lookingAT = true;

		}
		else
		{
			lookingAT = false;
		}

		if (lookingAT == true)
		{
			if (Input.GetMouseButtonDown(0))
			{
				m_audio.Play ();
				m_SceneSwitcher.gotoNextScene (NextScene);
			}
		}
	}

		
	/// <summary>
	/// Plays the same sound when any collider enters this object's trigger.
	/// </summary>
	void OnTriggerEnter()
	{
		
		m_audio.Play ();
	}
}
