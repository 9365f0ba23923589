/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest
 * masked hit has this object's name, the object mover and outline are turned on every frame, with
 * no tutorial checker involved, and on looking away both are turned off once.
 */
using UnityEngine;
using UnityEngine.UI;




public class emitRayVaultGeneralNoChk : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public moveObjects_v2 m_moveObjects_v2;
    public doOutline_02 m_doOutline_02;
    




    bool lookingAT;
    bool hasRun;







    void Update()
    {


        RaycastHit hit;


        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100f, m_layerMask.value))
        {

            // Matching is by name, not by collider identity.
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


            m_moveObjects_v2.makeActive();


           
            m_doOutline_02.setOutlineBool(true);
        }


        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_moveObjects_v2.makeInactive();


           
            m_doOutline_02.setOutlineBool(false);



        }














    }

}
