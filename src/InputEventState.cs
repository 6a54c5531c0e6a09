using System;
using UnityEngine;

/// <summary>
/// Tap events.
/// </summary>
[Serializable]
public enum InputEventState
{
	None,
	Began,
	Ended,
	Moved,
	Stationary
}
