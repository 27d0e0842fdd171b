using UnityEngine;

public class Dimensione : MonoBehaviour {
    public GameObject pallone;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(pallone) {
            // Scale grows with percentuale. For example, 50% gives a scale of 2 and 100% gives 3.
            transform.localScale = new Vector3(pallone.GetComponent<Gonfia>().percentuale / 50f + 1f, pallone.GetComponent<Gonfia>().percentuale / 50f + 1f, 0);
        }
	}
}
