/*
 * Records 4 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs4 : MonoBehaviour {

	void Start () {
        PlayerPrefs.SetInt("Level", 4);
    }
	
	void Update () {
	
	}
}
