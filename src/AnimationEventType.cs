using System;
using UnityEngine;


/// <summary>
/// Point in an animation at which an event fires.
/// </summary>
[Serializable]
public enum AnimationEventType
{
   AnimationStart,
   AnimationEnd
}
