using UnityEngine;

/// <summary>
/// Combat state of the player; isGrounded is set by physics and animation while the player
/// stands on the ground.
/// </summary>
public class PlayerCombat : MonoBehaviour
{
    public bool isGrounded = true;
}
