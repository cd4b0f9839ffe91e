/*
 * Records 6 under the Level preference when its object starts.
 */
using UnityEngine;

public class PlayerPrefs6 : MonoBehaviour {

    void Start()
    {

        PlayerPrefs.SetInt("Level", 6);
    }

    void Update()
    {

    }
}
