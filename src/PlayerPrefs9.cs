/*
 * Records 9 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs9 : MonoBehaviour {

    void Start()
    {

        PlayerPrefs.SetInt("Level", 9);
    }

    void Update()
    {

    }
}
