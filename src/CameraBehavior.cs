/*
 * Holds the two caterpillars' head and tail objects, first caterpillar first.
 */
using UnityEngine;

public class CameraBehavior : MonoBehaviour {
	public GameObject headObject1;
	public GameObject tailObject1;
	public GameObject headObject2;
	public GameObject tailObject2;
}
