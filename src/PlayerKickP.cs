/*
 * When an Enemy-tagged collider enters this trigger while MoveBehaviour.IsFightKick is set, calls
 * the enemy's gotHit and HitSoundPlay. It then lowers that enemy's Health by 3 and spawns
 * PunchParticle at this object's position and rotation.
 */
using Kamgam.SplinterCell;
using UnityEngine;

public class PlayerKickP : MonoBehaviour
{
     public ParticleSystem PunchParticle;

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    void OnTriggerEnter(Collider Other)
    {
        if(Other.gameObject.tag == "Enemy" && MoveBehaviour.IsFightKick == true)
        {
            Other.gameObject.GetComponent<EnemyAI>().gotHit();
            Other.gameObject.GetComponent<EnemyAI>().HitSoundPlay();
            Other.gameObject.GetComponent<EnemyAI>().Health = Other.gameObject.GetComponent<EnemyAI>().Health - 3;
            Instantiate(PunchParticle, transform.position, transform.rotation);
        }
    }
}
