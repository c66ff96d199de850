/*
 * Looks up the object tagged "gate" every frame and turns toward it on each physics step.
 */
using UnityEngine;

public class target : MonoBehaviour {

	public Transform gate;
	 void LateUpdate()

		
		{
		gate = GameObject.FindGameObjectWithTag("gate").transform;
		}

	  void FixedUpdate () {

		 transform.LookAt (gate);
	
	}
}
