/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest hit
 * on the masked layers has this object's name, the cones mover, tutorial checker and outline are
 * switched on every frame, and when the gaze leaves they are switched off once.
 */
using UnityEngine;
using UnityEngine.UI;








public class emitRayVaultCones : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public moveCones m_moveCones;
    public doOutline_02 m_doOutline_02;
    public tutorial_checkEquipementSetup m_tutorial_checkEquipementSetup;

    bool lookingAT;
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


            m_moveCones.makeActive();

           

            m_tutorial_checkEquipementSetup.makeActive();

            m_doOutline_02.setOutlineBool(true);



        }


        // hasRun limits the switch-off to the first frame without a match, so later frames with no
        // match make no calls.
        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_moveCones.makeInactive();


          
            m_tutorial_checkEquipementSetup.makeInactive();

            m_doOutline_02.setOutlineBool(false);



        }





    }

}
