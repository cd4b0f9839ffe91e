/*
 * Records 2 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs2 : MonoBehaviour {

	void Start () {

        PlayerPrefs.SetInt("Level", 2);
	
	}
	
	void Update () {
	
	}
}
