/*
 * Lights every Outline component under this object while a collider is in its trigger, and turns
 * them off shortly after one leaves. Start caches the outlines, sets their color and width, and
 * switches them off. Trigger enter and exit both go through setOutlineBool, which stops any
 * running coroutine before starting the new one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class doOutline_02 : MonoBehaviour
{
	[Tooltip("This is the color of the outline - the default value is Yellow")]
	public Color outlineColor = Color.yellow;
	[Tooltip("This is the width of the outline - the default value is 3")]
	public float outlineWidth = 3f;
	[Tooltip("This is the amount of time the outline will delay before turning off ")]
	public float outlineDelay = 0.1f;
	Outline[] m_Outline;


	// Use this for initialization
	void Start ()
	{
		
		runUpdateOutlines ();
	}

	public void setOutlineBool(bool val)
	{
		// drop a delayed turn-off still pending, so it can't undo this call
		StopAllCoroutines ();
		StartCoroutine (runOutline (val));
	}

	IEnumerator runOutline(bool val)
	{
		
		if (val == false)
		{
			
			// With outlineDelay at 0.1, an exit followed by a re-entry 0.05 seconds later stops
			// this coroutine before it reaches the loop, so the outlines stay lit.
			yield return new WaitForSeconds (outlineDelay);
			for (int i = 0; i < m_Outline.Length; i++)
			{
				if (m_Outline [i].enabled == true) 
				{
					
					m_Outline [i].enabled = false;
				}

			}
		}

		if (val == true)
		{
			
			for (int i = 0; i < m_Outline.Length; i++)
			{
				if (m_Outline [i].enabled == false) 
				{
					m_Outline [i].enabled = true;
				}

			}
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		setOutlineBool (true);	
	}

	public void OnTriggerExit(Collider other)
	{
		setOutlineBool (false);

	}

	public void runUpdateOutlines()
	{
		
		// The cache only holds outlines present at this call; calling it again picks up new ones
		// and switches them all off.
		m_Outline = this.transform.gameObject.GetComponentsInChildren<Outline> ();
		for (int i = 0; i < m_Outline.Length; i++)
		{
			m_Outline [i].enabled = false;
			m_Outline [i].OutlineColor = outlineColor;
			m_Outline [i].OutlineWidth = outlineWidth;
		}
	}
		
}
