// Stand-in for the destructible-object asset: the hit points that damage takes away.
using UnityEngine;

public class ExplosiveObject : MonoBehaviour
{
    public float hitPoints;
}
