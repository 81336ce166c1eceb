using UnityEngine;

namespace Kamgam.SplinterCell
{
    /// <summary>
    /// An enemy: kicks lower its Health, and at 0 or below it dies once, scoring 30.
    /// </summary>
    public class EnemyAI : MonoBehaviour
    {
        public float Health = 100;
        public AudioClip HitSound;
        bool dead;

        void Update()
        {
            if (Health <= 0 && !dead)
            {
                dead = true;
                GamePlay.Score += 30;
                gameObject.SetActive(false);
            }
        }

        public void gotHit()
        {
            GetComponent<Animator>().SetTrigger("Hit");
        }

        public void HitSoundPlay()
        {
            GetComponent<AudioSource>().PlayOneShot(HitSound);
        }
    }
}
