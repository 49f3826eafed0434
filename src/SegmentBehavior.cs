/*
 * Shows cookie number n on this object's SpriteRenderer, which must already exist.
 */
using UnityEngine;

public class SegmentBehavior : MonoBehaviour {
	public void LoadImage(int cookie) {
		GetComponent<SpriteRenderer>().sprite = ResourceTools.Instantiate<Sprite>("Cookies/cookie" + cookie);
	}
}
