using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenaLingue : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// Skips the language screen once any language has been saved.
		if (PlayerPrefs.GetInt ("lingua") != 0) {
			SceneManager.LoadScene ("Menu");
		}

	}

}
