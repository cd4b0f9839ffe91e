/*
 * Detects the player reaching a trigger and unlocks the next level in stored preferences. Start
 * clears the static LevelDone flag. OnTriggerEnter sets that flag when an object tagged Player
 * enters, then reads the current Level number and writes 1 under the key of the following level.
 * The level selection menu reads that key to enable the matching button.
 */
using UnityEngine;

public class Parking : MonoBehaviour {

    /// <summary>
    /// Static, so any script can poll completion without a reference. It is shared across instances
    /// and reset on each Start.
    /// </summary>
    public static bool LevelDone;

	void Start () {
        LevelDone = false;

    }
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
	
		if(col.gameObject.tag == "Player")
		{
    
            // Set before the unlock writes, on every player entry regardless of the stored level.
            LevelDone = true;

            // Each test reads Level again, but only LevelN keys are written, so at most one branch
            // fires. For example, a stored Level of 5 sets Level6 to 1. Entering the trigger again
            // just writes the same 1 again.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                PlayerPrefs.SetInt("Level2", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 2)
            {
                PlayerPrefs.SetInt("Level3", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                PlayerPrefs.SetInt("Level4", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                PlayerPrefs.SetInt("Level5", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 5)
            {
                PlayerPrefs.SetInt("Level6", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 6)
            {
                PlayerPrefs.SetInt("Level7", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 7)
            {
                PlayerPrefs.SetInt("Level8", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 8)
            {
                PlayerPrefs.SetInt("Level9", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 9)
            {
                PlayerPrefs.SetInt("Level10", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 10)
            {
                PlayerPrefs.SetInt("Level11", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 11)
            {
                PlayerPrefs.SetInt("Level12", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 12)
            {
                PlayerPrefs.SetInt("Level13", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 13)
            {
                PlayerPrefs.SetInt("Level14", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 14)
            {
                PlayerPrefs.SetInt("Level15", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 15)
            {
                PlayerPrefs.SetInt("Level16", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 16)
            {
                PlayerPrefs.SetInt("Level17", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 17)
            {
                PlayerPrefs.SetInt("Level18", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 18)
            {
                PlayerPrefs.SetInt("Level19", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 19)
            {
                PlayerPrefs.SetInt("Level20", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 20)
            {
                PlayerPrefs.SetInt("Level21", 1);
            }

            if (PlayerPrefs.GetInt("Level") == 21)
            {
                PlayerPrefs.SetInt("Level22", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 22)
            {
                PlayerPrefs.SetInt("Level23", 1);
            }
            // Level 24, and any value outside 1 to 23, unlocks nothing, though LevelDone is still
            // set.
            if (PlayerPrefs.GetInt("Level") == 23)
            {
                PlayerPrefs.SetInt("Level24", 1);
            }
        }

    }


}
