/*
 * Casts a ray up to 100 units along the camera's forward axis each frame. While the nearest hit on
 * the masked layers has this object's name, the blower's makeActive runs every frame, and on
 * looking away makeInactive runs once.
 */
using UnityEngine;
using UnityEngine.UI;

public class emitRayVaultBlower : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public runBlower m_runBlower;

    bool lookingAT;
    /// <summary>
    /// Set while looked at, so makeInactive fires only once.
    /// </summary>
    bool hasRun;




    




    void Update()
    {


        RaycastHit hit;


        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100f, m_layerMask.value))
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


            m_runBlower.makeActive();
           
        }


        if ( !lookingAT && hasRun )
        {
            hasRun = false;


            m_runBlower.makeInactive();
          


        }









    }

}
