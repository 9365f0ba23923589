/*
 * Each frame, waits until all four check pieces are active. It then marks the harness as checked
 * in dontDestroyProgress, snaps harnessobj onto harnesstarget and hides the harness model, box and
 * prompt text.
 */
using UnityEngine;

public class harnessChecked : MonoBehaviour
{
    public GameObject piece1;
    public GameObject piece2;
    public GameObject piece3;
    public GameObject piece4;
    public GameObject harnessobj;
    public Transform harnesstarget;
    public GameObject mark;


    public GameObject harnessModel;
    public GameObject harnessBox;
    public GameObject harnessCanvasText;


    private dontDestroyProgress dontDestroyProgressScript;
    private doNotDestroyEquipment doNotDestroyEquipmentScript;

    /// <summary>
    /// Set once the check completes, so the block runs only once even though the pieces stay
    /// active.
    /// </summary>
    private bool done;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up in Start; the Update block relies on it being present by the time the pieces
        // all become active.
        dontDestroyProgressScript = FindObjectOfType<dontDestroyProgress>();
        doNotDestroyEquipmentScript = FindObjectOfType<doNotDestroyEquipment>();
    }

    // Update is called once per frame
    void Update()
    {
        if(piece1.activeInHierarchy && piece2.activeInHierarchy && piece3.activeInHierarchy && piece4.activeInHierarchy && !done)
        {
            mark.SetActive(true);
            dontDestroyProgressScript.harnessChecked = true;
            harnessobj.transform.position = harnesstarget.position;
            harnessobj.transform.rotation = harnesstarget.rotation;
            done = true;

            harnessModel.SetActive(false);
            harnessBox.SetActive(false);
            harnessCanvasText.SetActive(false);
        }
    }
}
