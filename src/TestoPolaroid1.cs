/*
 * Sets a quoted caption on Awake: Italian when lingua is 1, English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestoPolaroid1 : MonoBehaviour
{
    void Awake()
    {
        if (PlayerPrefs.GetInt("lingua") == 1) {
            GetComponent<Text>().text = "\"Scoppia\"";
        } else {
            GetComponent<Text>().text = "\"Bursts\"";
        }
    }
}
