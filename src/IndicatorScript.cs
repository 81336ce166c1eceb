using UnityEngine;

/// <summary>
/// The level-one pointer; GamePlay switches it off on the other levels.
/// </summary>
public class IndicatorScript : MonoBehaviour
{
}
