/*
 * Records 7 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs7 : MonoBehaviour {

    void Start()
    {

        PlayerPrefs.SetInt("Level", 7);
    }

    void Update()
    {

    }
}
