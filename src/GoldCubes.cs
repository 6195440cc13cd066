/*
 * Inspector list of the cubes making up one gold bar.
 */
using UnityEngine;

public class GoldCubes : MonoBehaviour {
	public GoldCube[] cubes;
}
