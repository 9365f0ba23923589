/*
 * Each frame, casts a ray up to 100 units along the camera's forward axis. On the frame the left
 * mouse button is pressed while the nearest masked hit has this object's name, it calls runProcess
 * on turnOffSensorGame.
 */
using UnityEngine;
using UnityEngine.UI;



public class emitRayVaultLeverExitSensorGame : MonoBehaviour
{

    public GameObject cam;
    public LayerMask m_layerMask;
    public turnOffSensorGame m_turnOffSensorGame;


    bool lookingAT;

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
            if (Input.GetMouseButtonDown(0))
            {

                m_turnOffSensorGame.runProcess();
            }
        }



     





    }

}
