/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest
 * masked hit has this object's name, the crank mover, tutorial checker and outline are switched on
 * every frame, and on looking away they are switched off once through hasRun.
 */
using UnityEngine;
using UnityEngine.UI;









public class emitRayVaultCrank : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public moveCrank m_moveCrank;

    public doOutline_02 m_doOutline_02;
    public tutorial_checkEquipementSetup m_tutorial_checkEquipementSetup;

    bool lookingAT;
    bool hasRun;







    void Update()
    {


        RaycastHit hit;


        // The raycast returns only the nearest masked collider, so a closer masked collider hides
        // this one and counts as looking away.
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


            m_moveCrank.makeActive();

            m_tutorial_checkEquipementSetup.makeActive();

            m_doOutline_02.setOutlineBool(true);





        }


        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_moveCrank.makeInactive();


            m_tutorial_checkEquipementSetup.makeInactive();

            m_doOutline_02.setOutlineBool(false);





        }




    }

}
