// Stand-in for the skid-mark manager of the car-physics asset the game was built on (no registry
// serves it): it stores each mark section in a fixed-size ring. Drawing the strips is a renderer's
// work and is not rebuilt; the stored sections stay readable for the host.
using System;
using UnityEngine;

public class Skidmarks : MonoBehaviour {
	public struct MarkSection {
		public Vector3 point, normal;
		public float intensity;
		public int lastIndex;	// the section it joins; -1 starts a new strip
	}

	public const int maxMarks = 1024;
	public MarkSection[] sections = new MarkSection[maxMarks];
	public int added;	// how many were added; the ring keeps the last maxMarks

	public int AddSkidMark (Vector3 pos, Vector3 normal, float intensity, int lastIndex) {
		int index = added++ % maxMarks;
		sections[index] = new MarkSection { point = pos, normal = normal, intensity = Math.Clamp(intensity, 0, 1), lastIndex = lastIndex };
		return index;
	}
}
