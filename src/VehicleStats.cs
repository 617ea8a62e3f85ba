/*
 * Declares a five-state car status enum and a parameterless listener delegate.
 */
using UnityEngine;
public enum CarStause
{
    Forward,
    Stopped,
    Backward,
    Braking,
    Neutral
}

public delegate void CarStatusChangeListner();
