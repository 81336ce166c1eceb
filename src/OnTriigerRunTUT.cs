/*
 * Swaps tutorial prompts when an object named Run enters or leaves this trigger. Entering shows
 * the camera prompt and hides the sprint and joystick prompts. Leaving shows the sprint button and
 * sprint prompt and hides the other two.
 */
using UnityEngine;

public class OnTriigerRunTUT : MonoBehaviour
{
    public GameObject SprintTuT,joystickTut,CameraTut,SprintButton;
    // Use this for initialization
    void Start()
    {
    
}
    
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Playertrigger*************");
        if(col.gameObject.name == "Run")
        {
            Debug.Log("Playertrigger");
            SprintTuT.SetActive(false);
            joystickTut.SetActive(false);
            CameraTut.SetActive(true);

        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Run")
         {
            SprintButton.SetActive(true);
            SprintTuT.SetActive(true);
            joystickTut.SetActive(false);
            CameraTut.SetActive(false);

        }
    }
}
