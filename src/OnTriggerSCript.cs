/*
 * Runs a tutorial waypoint. Each time the player enters its trigger it adds score and moves to the
 * next tutorial step: first the run and camera prompts, then the punch prompt. Update watches a
 * static camera flag so it can show the joystick once and then set the joystick prompt once. The
 * counter picks which trigger step runs.
 */
using UnityEngine;

public class OnTriggerSCript : MonoBehaviour
{
    public GameObject RunButton;
	public GameObject ThisObj;
	public static bool ActiveEenmy;
    public int counter;
     public GameObject TrackPAdGameObj;
    public static bool CameraEnable ;
    public GameObject Jostick;
     public GameObject GameController;
    public GameObject tut111,tut000,tu222;
    public GameObject[] TobeFAlsed;

    public int LengthOffalse;
    private ThirdPersonOrbitCam camerasc;
    public GameObject MaionCamera;
    public Transform Nextpos;
    public GameObject PunchObj,CameraForLevelOne;
    /// <summary>
    /// These flags make the two steps in Update run only once each, so the frame loop does not keep
    /// undoing later SetActive calls.
    /// </summary>
    public bool check1,check2;
    public GameObject ColliderObj;
    void Start()
    {
        // Counts TobeFAlsed once at start, so later changes to the array are not reflected.
        LengthOffalse = TobeFAlsed.Length;
    }


    // Update is called once per frame
    void Update()
    {
        // CameraRotate is static on ThirdPersonOrbitCam, so any instance setting it shows the
        // joystick the first time it is seen true.
        if (ThirdPersonOrbitCam.CameraRotate && check2==false)
        {
            Jostick.SetActive(true);
            check2 = true;
        }

        if(Jostick.activeSelf == true && check1==false)
        {
            GameController.GetComponent<GamePlay>().MainTextTut.text = "Use joystick to move";
            check1 = true;
        }
       
    }
    /// <summary>
    /// The counter counts player entries. Entry 1 runs the camera and run step and moves the object
    /// to Nextpos. Entry 2 runs the punch step and switches the collider off for good.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("Player"))
        {
            RunButton.SetActive(true);
            counter++;
            GamePlay.Score += 10;
            // On this branch, score gains 10 above plus 10 here, 20 in total.
            if (counter > 1) {
                GetComponent<bl_MiniMapItem>().HideItem();
                Debug.Log("incounter>1");
                PunchObj.SetActive(true);
                GetComponent<BoxCollider>().enabled = false;
                GamePlay.Score += 10;
                tut111.SetActive(true);
                tut000.SetActive(false);
                // RunButton was turned on just above, so it stays visible only after the first
                // entry.
                RunButton.SetActive(false);
                GameController.GetComponent<GamePlay>().MainTextTut.text = "Use this button to punch";
                Jostick.SetActive(false);
                GetComponent<ParticleSystem>().Stop();

            }
            else { 
            Jostick.SetActive(false);
            Debug.Log("Intrigger");
            // The collider is off while the object moves to Nextpos and on again afterwards, so
            // the second entry happens at the new spot.
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<ParticleSystem>().Stop();
            MaionCamera.SetActive(true);
            ThirdPersonOrbitCam.camerabool = true;
            MaionCamera.GetComponent<ThirdPersonOrbitCam>().verticalAimingSpeed = 400;
            MaionCamera.GetComponent<ThirdPersonOrbitCam>().horizontalAimingSpeed = 400;
            TrackPAdGameObj.SetActive(true);
            GameController.GetComponent<GamePlay>().MainTextTut.text = "Use this Button to Run";
            gameObject.transform.position = Nextpos.position;
            GetComponent<BoxCollider>().enabled = true;
            GetComponent<ParticleSystem>().Play();
			}
        }
	
    }
	void OnCollisionEnter(Collision col)
	{
		// Runs for any collision, before the Player tag is checked.
		ThisObj.SetActive(true);
		if(col.gameObject.tag.Equals("Player"))
		{

            GetComponent<bl_MiniMapItem>().HideItem();
            GamePlay.Score += 10;
            Debug.Log("InCollision");
			GetComponent<BoxCollider>().enabled = false;
            GetComponent<ParticleSystem>().Stop();
            // Static, so other scripts can read it without a reference to this component.
            CameraEnable = true;
            GameController.GetComponent<GamePlay>().MainTextTut.text = "You can run fast using this button";
        }
	}
}
