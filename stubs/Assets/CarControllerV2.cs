// Stand-in for the car controller of the car-physics asset the game was built on (no registry
// serves it): only the member the game sets.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour {
	public bool mobileController;
}
