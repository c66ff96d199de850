using UnityEngine;

public class mobileenabler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs a CarControllerV2 on this same object, or GetComponent returns null and this
		// throws.
		GetComponent<CarControllerV2> ().mobileController = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
