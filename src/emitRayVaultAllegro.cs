/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest hit
 * on the masked layers has this object's name, the mover, tutorial checker and outline are
 * switched on every frame. When the gaze leaves, hasRun lets them be switched off once.
 */
using UnityEngine;
using UnityEngine.UI;









public class emitRayVaultAllegro : MonoBehaviour
{


    public GameObject cam;
    public LayerMask m_layerMask;
    public moveAllegro m_moveAllegro;
    public doOutline_02 m_doOutline_02;
    public tutorial_checkEquipementSetup m_tutorial_checkEquipementSetup;

    bool lookingAT;
    bool hasRun;



    void Update()
    {


        RaycastHit hit;


        if (Physics.Raycast(new Ray(cam.transform.position, cam.transform.forward), out hit, 100f, m_layerMask.value))
        {

            // Matching is by name only, so any collider named like this object counts.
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


            m_moveAllegro.makeActive();
            m_tutorial_checkEquipementSetup.makeActive();
            m_doOutline_02.setOutlineBool(true);
        }


        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_moveAllegro.makeInactive();
            m_tutorial_checkEquipementSetup.makeInactive();

            m_doOutline_02.setOutlineBool(false);



        }














    }
}
