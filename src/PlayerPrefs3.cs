/*
 * Records 3 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs3 : MonoBehaviour {

	void Start () {
        PlayerPrefs.SetInt("Level", 3);
    }
	
	void Update () {
	
	}
}
