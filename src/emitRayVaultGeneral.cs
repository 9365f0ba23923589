/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. While the nearest
 * masked hit has this object's name, the object mover, tutorial checker and outline are switched
 * on every frame, and when the gaze leaves they are switched off once.
 */
using UnityEngine;
using UnityEngine.UI;








public class emitRayVaultGeneral : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public moveObjects_v2 m_moveObjects_v2;
    public doOutline_02 m_doOutline_02;
    public tutorial_checkEquipementSetup m_tutorial_checkEquipementSetup;

    bool lookingAT;
    bool hasRun;







    void Update()
    {


        RaycastHit hit;


        if ( Physics.Raycast( new Ray(cam.transform.position,cam.transform.forward),out hit, 100f, m_layerMask.value))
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


            m_moveObjects_v2.makeActive();


            m_tutorial_checkEquipementSetup.makeActive();

            m_doOutline_02.setOutlineBool(true);


            

        }


        // Runs only on the first frame after the gaze leaves, because hasRun is cleared here and
        // set again only by a match.
        if (!lookingAT && hasRun)
        {
            hasRun = false;


            m_moveObjects_v2.makeInactive();


         
            m_tutorial_checkEquipementSetup.makeInactive();

            m_doOutline_02.setOutlineBool(false);



        }














    }

}
