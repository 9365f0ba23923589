/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest
 * masked hit has this object's name, the lever script's doActive and the outline run every frame,
 * and when the gaze leaves, notActive and the outline switch-off run once.
 */
using UnityEngine;
using UnityEngine.UI;





public class emitRayVaultLever : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public LeverScript m_LeverScript;
    public doOutline_02 m_doOutline_02;


    bool lookingAT;
    /// <summary>
    /// Keeps the look-away calls to a single frame.
    /// </summary>
    bool hasRun;







    void Update()
    {


        RaycastHit hit;


        if ( Physics.Raycast(new Ray(cam.transform.position,cam.transform.forward),out hit, 100f, m_layerMask.value))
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







        if (lookingAT)
        {
            hasRun = true;


            m_LeverScript.doActive();

           
            m_doOutline_02.setOutlineBool(true);





        }


        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_LeverScript.notActive();

          
            m_doOutline_02.setOutlineBool(false);





        }




    }

}
