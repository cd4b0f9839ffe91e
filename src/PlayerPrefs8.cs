/*
 * Records 8 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs8 : MonoBehaviour {

    void Start()
    {

        PlayerPrefs.SetInt("Level", 8);
    }

    void Update()
    {

    }
}
