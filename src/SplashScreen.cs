/*
 * Activates the next splash object if one is set, otherwise loads levelToLoad.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashScreen : MonoBehaviour {
	public GameObject next;
	public string levelToLoad;
	public void Next(){
		if(next== null)
			Application.LoadLevel(levelToLoad);
		else{
			next.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}
}
