/*
 * Links a caterpillar to its head and tail ends.
 */
using UnityEngine;

public class CaterpillarBehavior : MonoBehaviour {
	public BodyGrabBehavior caterHead;
	public BodyGrabBehavior caterTail;
}
