/*
 * Records 5 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs5 : MonoBehaviour {

	void Start () {
        PlayerPrefs.SetInt("Level", 5);
    }
	
	void Update () {
	
	}
}
