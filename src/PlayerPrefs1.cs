/*
 * Sets Level to 1 in Awake, ahead of other scripts' Start.
 */
using UnityEngine;

public class PlayerPrefs1 : MonoBehaviour {

	void Awake () {

        PlayerPrefs.SetInt("Level", 1);
	
	}
	
	void Update () {
	
	}
}
