/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest
 * masked hit has this object's name, the vault door script and outline are turned on every frame,
 * and on looking away both are turned off once through hasRun.
 */
using UnityEngine;
using UnityEngine.UI;





public class emitRayVaultDoor : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public VaultDoorScript m_VaultDoorScript;
    public doOutline_02 m_doOutline_02;

    bool lookingAT;
    bool hasRun;







    void Update()
    {


        RaycastHit hit;


        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100f, m_layerMask.value))
        {

            // Any collider named like this object matches.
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


            m_VaultDoorScript.makeActive();

         
            m_doOutline_02.setOutlineBool(true);





        }


        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_VaultDoorScript.makeInactive();

         
            m_doOutline_02.setOutlineBool(false);





        }




    }

}
