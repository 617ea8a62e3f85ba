// Stand-in for the minimap asset's marker: nothing is drawn; isActive and enabled are its state.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}
