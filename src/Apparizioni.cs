/*
 * Spawns balloons on a countdown whose interval shrinks by 0.005 per spawn; once it falls below a
 * floor, the round advances, the floor drops by 0.02, the music speeds up and the interval resets.
 */
using UnityEngine;
using UnityEngine.UI;

public class Apparizioni : MonoBehaviour {

	public GameObject Round;
	public GameObject[] palloncino;
	private float tempo;
	private float ridotto;
	private float numero;
	public int round;
	private int i, ultimo;

	void Start () {
		numero = 0.3f;
		round = 1;
		ridotto = 0.5f;
		tempo = 0.5f;
	}
	
	void Update () {
		Round.GetComponent<Text>().text = "Round: " + round;
		tempo -= Time.deltaTime;
		if (tempo <= 0) {
			if (ridotto >= numero) {
				tempo = ridotto;
				float x = Random.Range (-1.8f, 1.8f);
				Vector3 pos = new Vector3 (x, transform.position.y, 0);
				// i and ultimo both start at 0, so this reroll also runs before the first spawn.
				// It never repeats the previous prefab and reads indexes 0 to 5.
				while (ultimo == i) {
					i = Random.Range (0, 6);
				}
				ultimo = i;
				Instantiate (palloncino [i], pos, transform.rotation);
				ridotto -= 0.005f;
			} else {
				numero -= 0.02f;
				round++;
				GetComponent<AudioSource>().pitch += 0.01f;
				GetComponent<AudioSource>().Play();
				ridotto = 0.5f;
			}
		}
	}
}
