using UnityEngine;

/// <summary>
/// The player's movement: IsFightKick is true while a kick is under way, and the pickup sounds
/// play on the player's AudioSource.
/// </summary>
public class MoveBehaviour : MonoBehaviour
{
    public static bool IsFightKick;
    public AudioClip MoneySound, TriggerSound;

    public void MoneySoundE()
    {
        GetComponent<AudioSource>().PlayOneShot(MoneySound);
    }

    public void triggerSoundT()
    {
        GetComponent<AudioSource>().PlayOneShot(TriggerSound);
    }
}
