/*
 * Marks a point the player completes by touching it. Start registers an off-screen indicator on
 * the shared GamePlay.manager. When a Player-tagged collider enters the trigger, it adds 30 score
 * once, shows Enemy and DroDes, and hides hospital and Injured. It then removes the indicator and
 * the minimap marker and destroys this object.
 */
using UnityEngine;

public class Hospital : MonoBehaviour
{

    MoveBehaviour MoveBehaviourScript;
    GameObject Player;
    public GameObject Injured;
    public GameObject hospital;
    public GameObject Enemy;
    public GameObject DroDes;

    bool ScoreBoolt;
    void Start()
    {
        GamePlay.manager.gameObject.GetComponent<Ralnetia.OffScreenIndicator>().AddIndicator(transform, 0);
        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();
        ScoreBoolt = true;
        hospital.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
         {
            if (ScoreBoolt) {

                GamePlay.Score += 30;
            }
            
            ScoreBoolt = false;
            MoveBehaviourScript.triggerSoundT();
            Enemy.gameObject.SetActive(true);
            DroDes.gameObject.SetActive(true);
            hospital.gameObject.SetActive(false);
            Injured.gameObject.SetActive(false);
            GamePlay.manager.gameObject.GetComponent<Ralnetia.OffScreenIndicator>().RemoveIndicator(transform);
            // Destroy takes effect after the current frame's updates, so the minimap and sound
            // calls below still run.
            GameObject.Destroy(gameObject ,0f);
            gameObject.GetComponent<bl_MiniMapItem>().HideItem();
            MoveBehaviourScript.MoneySoundE();

        }
    }

}
