/*
 * Loads the scene named in levelToLoad when EventLoadLevel is called.
 */
using System;
using UnityEngine;

[Serializable]
 public class AnimationEventLoadLevel: MonoBehaviour { 

    public string levelToLoad;

	public void EventLoadLevel(){
		Application.LoadLevel(levelToLoad);
	}
}
