using UnityEngine;

/// <summary>
/// Each frame checks whether the camera's forward ray on m_layerMask hits a collider named like
/// this object. While it does, m_HoverText and m_moveKeys receive makeActive every frame.
/// </summary>
public class emitRayGarageKeys : MonoBehaviour
{
	public GameObject cam;
	public LayerMask m_layerMask;
	public HoverText m_HoverText;
	public moveKeys m_moveKeys;

	private bool lookingAT;
	private bool hasRun;

	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		if (Physics.Raycast (new Ray (cam.transform.position, cam.transform.forward), out hit, 100, m_layerMask))
		{
			if (hit.collider.name == this.gameObject.name)
			{
				lookingAT = true;
			}
			else
			{
				lookingAT = false;
			}

		}
		else
		{
			lookingAT = false;
		}


		if (lookingAT == true)
		{
			hasRun = true;
			//do these things
			m_HoverText.makeActive ();
			m_moveKeys.makeActive ();

		}

		// hasRun makes both makeInactive calls happen once, when the gaze first moves off.
		if (lookingAT == false && hasRun == true)
		{
			hasRun = false;
			m_HoverText.makeInactive ();
			m_moveKeys.makeInactive ();
		}
	}
}
