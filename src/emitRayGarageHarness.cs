using UnityEngine;

/// <summary>
/// Each frame the camera's forward ray on m_layerMask is checked for a collider named like this
/// object. While it matches, m_loadHarness.doActive runs every frame.
/// </summary>
public class emitRayGarageHarness : MonoBehaviour
{
	public GameObject cam;
	public LayerMask m_layerMask;
	public loadHarness m_loadHarness;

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
			m_loadHarness.doActive ();

		}

		// hasRun makes doInactive fire once, on the frame the match ends.
		if (lookingAT == false && hasRun == true)
		{
			hasRun = false;
			m_loadHarness.doInactive ();
		}
	}
}
