/*
 * Holds a caterpillar end's player number, its sprite renderer and two face sprites.
 */
using UnityEngine;

public class BodyGrabBehavior : MonoBehaviour {
	public int playerNumber;
	public SpriteRenderer mainSprite;
	public Sprite overSlotOff;
	public Sprite overSlotOn;
}
