using UnityEngine;

/// <summary>
/// The player's health; GamePlay shows it on its slider and fails the level at 0.
/// </summary>
public class HealthSystem : MonoBehaviour
{
    public float CurrentHp = 100;
}
