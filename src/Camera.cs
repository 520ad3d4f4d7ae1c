/*
 * Serializable settings: an enable flag and two offsets that both default to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera  
{
    public bool enabled = true;
    public float verticalOffset = 2;
    public float horizontalOffset = 2;
}
