/*
 * Sets progress flags for the gear the player has put in place when they work a valve lever. While
 * doActive has armed it, each E release, joystick button 1 release or left-click flips the lever
 * animation and runs gearCheck against the shared dontDestroyProgress object. It then shows
 * upLadder and reports tutorialStep to tutorial_Vault. gearCheck compares each item with its
 * paired target transform and only ever sets flags true, so earlier results are kept.
 */
using UnityEngine;

public class LeverScript : MonoBehaviour
{
    public bool isActive;
    public Animator ac_lever;
    public bool toggle;

    private dontDestroyProgress dontDestroyProgressScript;

	public GameObject helm1;
	public GameObject helm2;
    public GameObject helmT1;
    public GameObject helmT2;
	public GameObject glass1;
	public GameObject glass2;
    public GameObject glassT1;
	public GameObject glassT2;
	public GameObject aid;
    public GameObject aidT;
	public GameObject ladder;
    public GameObject ladderT;
	public GameObject allegro1;
	public GameObject allegro2;
    public GameObject allegro1T;
	public GameObject allegro2T;
	public GameObject harness;
	public GameObject crank1;
	public GameObject crank2;
    public GameObject harnessT;
	public GameObject crank1T;
	public GameObject crank2T;
	public GameObject upLadder;

    /// <summary>
    /// Sent unchanged to tutorial_Vault on every lever press, so repeated presses re-send the same
    /// step.
    /// </summary>
    [Tooltip("tutorial Step")]
    public int tutorialStep = 5;

    [Tooltip("Point to object holding tutorial_vault")]
    public tutorial_vault tutorial_Vault;

    void Start()
    {
        isActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            if (Input.GetKeyUp(KeyCode.E) || Input.GetKeyUp(KeyCode.JoystickButton1) || Input.GetMouseButtonDown(0))
            {
                // The lever alternates between two animator states: the first press sets
                // valvetoggle true, the second false, and so on.
                toggle = !toggle;
                ac_lever.SetBool("valvetoggle", toggle);
				
				gearCheck();

                upLadder.SetActive(true);

                tutorial_Vault.tutorialStep(tutorialStep);
            }
        }
    }

    public void doActive()
    {
        isActive = true;
    }

    public void notActive()
    {
        isActive = false;
    }
	
	private void gearCheck()
	{
		// Looked up on each check rather than cached, so it finds whichever dontDestroyProgress
		// object exists at press time.
		dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress>();
		
		// Unity's Vector3 equality allows only a tiny tolerance, so an item counts only when it
		// sits exactly on its target; either item of a pair is enough.
		if(helm1.transform.position == helmT1.transform.position || helm2.transform.position == helmT2.transform.position)
		{
			dontDestroyProgressScript.helmetWorn = true;
		}
		
		if(glass1.transform.position == glassT1.transform.position || glass2.transform.position == glassT2.transform.position)
		{
			dontDestroyProgressScript.glassesWorn = true;
		}
		
		if(aid.transform.position == aidT.transform.position)
		{
			dontDestroyProgressScript.firstAidTaken = true;
		}
		
		if(ladder.transform.position == ladderT.transform.position)
		{
			dontDestroyProgressScript.ladderUsed = true;
		}
		
		if(allegro1.transform.position == allegro1T.transform.position || allegro2.transform.position == allegro2T.transform.position)
		{
			dontDestroyProgressScript.airUsed = true;
		}
		
		if(harness.transform.position == harnessT.transform.position)
		{
            if(crank1.transform.position == crank1T.transform.position || crank2.transform.position == crank2T.transform.position)
			{
				dontDestroyProgressScript.safetyEqp = true;
			}
		}
	}
}
