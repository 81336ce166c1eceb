/*
 * When a Money-tagged collider enters this object's trigger, it adds 30 to GamePlay.Score and
 * spawns PS 2 units above this object. It also hides that item's minimap marker, destroys it, and
 * plays the money sound through the MoveBehaviour found at Start.
 */
using UnityEngine;

public class Money : MonoBehaviour
{
    MoveBehaviour MoveBehaviourScript;
    public ParticleSystem PS;
    void Start()
    {
        MoveBehaviourScript = FindObjectOfType<MoveBehaviour>();
    }


    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Money")
        {
            GamePlay.Score += 30;
            Instantiate(PS, new Vector3(transform.position.x, transform.position.y + 2.0f, transform.position.z), transform.rotation);
            other.gameObject.GetComponent<bl_MiniMapItem>().HideItem();
            Destroy(other.gameObject);
            MoveBehaviourScript.MoneySoundE();

        }
    }
}
