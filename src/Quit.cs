using UnityEngine;

public class quit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Survives scene loads, so one Escape handler works in every level.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Main");
		}
	
	}
}
