/*
 * Gives subclasses lightOn and lightOff to toggle the Light on this object.
 */
using System;
using UnityEngine;
using EVP;

[Serializable]
public class CarLight : MonoBehaviour
{
    public Light _light;

    protected CarControl m_car;

    private void Awake()
    {
        _light = GetComponent<Light>();
        // The car may sit on any ancestor, not just this object.
        m_car = GetComponentInParent<CarControl>();
    }

    protected void lightOn()
    {
        _light.enabled = true;
    }

    protected void lightOff()
    {
        _light.enabled = false;
    }
}
