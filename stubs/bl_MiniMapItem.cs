// Stand-in for the UGUI MiniMap item: no minimap is drawn; it keeps whether its icon shows.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public bool IconShown = true;

    public void HideItem()
    {
        IconShown = false;
        Debug.Log(gameObject.name + " minimap icon hidden");
    }
}
