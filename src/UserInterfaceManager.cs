/*
 * Attaches as a component but does nothing in Start or Update.
 */
using System;
using UnityEngine;

[Serializable]
public class UserInterfaceManager : MonoBehaviour
{
    public void Start() { }

    public void Update() { }

}
