/*
 * Closes a tutorial UI element and can advance the tutorial_garage found on the named scripts
 * object. It closes either when the shared tutorial audio source stops or after the chosen
 * OVRInput button is pressed. It then calls tutorialStep(nextStep) if doNextStep is set and
 * deactivates its own GameObject.
 */
using UnityEngine;

public class tutorialClearUI_garage : MonoBehaviour
{
    public enum inputVal {
        			TouchPad,
        		Trigger,
        		BackButton,
        		Empty
        		};
    
        		[Tooltip("The name of the game object holding the tutorial_00 script")]
        		public string ScriptsObject = "Scripts";
    
        		[Tooltip("Set value to FALSE (unchecked) if this script only turns itself off and does NOT trigger the next UI part of the tutorial")]
        		public bool doNextStep = true;
    
        		[Tooltip("The number of the next action in the tutorial - this is the pointer value to the array of UI canvas and audio clips in the tutorial_00 script")]
        		public int nextStep;
    
        		[Tooltip("Which Controller Input to listen for.")]
        		public inputVal m_inputVal;
    
        		inputVal m_inputPressed = inputVal.Empty;
    
        		[Tooltip("Set value to TRUE (checked) if this script disables the UI component once the audio playback stops")]
        		public bool useAudioToDisable;
    
        		private tutorial_garage	m_tutorial_garage;
        		private bool runDeactivation;
    
        		private int backbuttonClickCount;
    
 // Start is called before the first frame update
        		void Start()
        		{
        			// Requires an active object named ScriptsObject that carries tutorial_garage.
        			m_tutorial_garage = GameObject.Find(ScriptsObject).GetComponent<tutorial_garage>();
    
        			if(!doNextStep){
        				// -1 is only a marker; it is never sent, because tutorialStep is called
        				// only when doNextStep is true.
        				nextStep = -1;
        			}
        		}
    
 // Update is called once per frame
        		void Update()
        		{
          if (useAudioToDisable)
          {
            //Use this with voice audio - check the box on the script UI
            if (!m_tutorial_garage.audioSourceTutorial.isPlaying)
            {
              // This fires on the first frame the source is not playing, so the UI closes as soon
              // as the prompt ends or when nothing is playing.
              runDeactivation = true;
            }
          }
          else
          {
            //Use this with button presses (i.e. on Clipboard) - uncheck the box to get controller input to work
            if (OVRInput.GetDown(OVRInput.Button.PrimaryTouchpad, OVRInput.Controller.Active))
            {
              m_inputPressed = inputVal.TouchPad;
            }
    
            if (OVRInput.GetDown(OVRInput.Button.Back, OVRInput.Controller.Active))
            {
              m_inputPressed = inputVal.BackButton;
            }
    
            if (OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))
            {
              // The checks run in order, so when several buttons go down in one frame the trigger
              // wins; the last press is kept across frames.
              m_inputPressed = inputVal.Trigger;
            }
    
            // m_inputPressed starts as Empty, so choosing Empty as m_inputVal closes the UI on the
            // first frame.
            if (m_inputVal == m_inputPressed)
            {
              runDeactivation = true;
            }
          }
    
          // runDeactivation is never cleared, so if this object is enabled again it closes and
          // calls tutorialStep again on its first Update.
          if (runDeactivation)
          {
            if (doNextStep)
            {
              //Advances tutorial script increment
              m_tutorial_garage.tutorialStep(nextStep);
            }
    
            //Turns off UI
            this.transform.gameObject.SetActive(false);
          }
        }
}
