/*
 * Records 10 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs10 : MonoBehaviour {

    void Start()
    {

        PlayerPrefs.SetInt("Level", 10);
    }

    void Update()
    {

    }
}
