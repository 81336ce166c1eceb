/*
 * Acts as a pickup point for the player. When a Player-tagged collider enters its trigger, it adds
 * 30 to GamePlay.Score once, plays the trigger sound, hides its minimap marker and destroys
 * itself. On certain levels, reaching an exact score also reveals InGameDes and GreenPoint.
 */
using UnityEngine;

public class Particles : MonoBehaviour
{

    MoveBehaviour MoveBehaviourScript;

    bool PSbool;
    public GameObject InGameDes;
    public GameObject GreenPoint;
    void Start()
    {
        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();
        PSbool = true;
    }


    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            if (PSbool)
            {
                GamePlay.Score += 30;
            }

                PSbool = false;
            GameObject.Destroy(gameObject, 0f);
            MoveBehaviourScript.triggerSoundT();
            gameObject.GetComponent<bl_MiniMapItem>().HideItem();

            // For example, on level 7 a score of 30 before this pickup becomes 60 and reveals both
            // objects; a score of 90 reveals nothing.
            if( (PlayerPrefs.GetInt("LevelNumber") == 3 && GamePlay.Score == 210) || (PlayerPrefs.GetInt("LevelNumber") == 11 && GamePlay.Score == 330) ||
                (PlayerPrefs.GetInt("LevelNumber") == 13 && GamePlay.Score == 510) || (PlayerPrefs.GetInt("LevelNumber") == 7 && GamePlay.Score == 60) ||
                 (PlayerPrefs.GetInt("LevelNumber") == 16 && GamePlay.Score == 690) ||(PlayerPrefs.GetInt("LevelNumber") == 20 && GamePlay.Score == 690))
            {
                InGameDes.gameObject.SetActive(true);
                GreenPoint.gameObject.SetActive(true);
            }

        }
    }
}
