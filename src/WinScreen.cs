/*
 * Plays the victory sequence. Start publishes the static instance and hides the cookie, player and
 * starburst. PlayerWon copies the winner's sprites, swaps the music and starts two coroutines. One
 * blinks the face indefinitely. The other chains tweens: a camera zoom, the cookie dropping in,
 * the player growing and the stars spinning and fading in, followed by a return to the "Start"
 * scene after 8 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WinScreen : MonoBehaviour {

    public GameObject cookieGet;

    public GameObject starburstGroup;

    public GameObject player;
    public SpriteRenderer head;
    public SpriteRenderer face;
    private Sprite faceOn;
    private Sprite faceOff;

    /// <summary>
    /// Assigned in Start so other code can call PlayerWon without a reference; if several instances
    /// exist, the last Start wins.
    /// </summary>
    public static WinScreen instance;

    public bool isPlaying;

    void Start() {
        WinScreen.instance = this;
        starburstGroup.SetActive(false);
        player.SetActive(false);
        cookieGet.SetActive(false);
        isPlaying = false;
    }

    public void PlayerWon(BodyGrabBehavior player) {

        // isPlaying is never cleared in this class, so only the first win per scene starts the
        // sequence.
        if (isPlaying)
            return;
        isPlaying = true;
		head.sprite = player.mainSprite.sprite;
		face.sprite = player.overSlotOff;
        faceOff = player.overSlotOff;
        faceOn = player.overSlotOn;
        Singleton<SoundManager>.instance.StopAll();
        Singleton<SoundManager>.instance.PlayApplause();
        Singleton<SoundManager>.instance.PlayEnding();
		StartCoroutine(FaceBlink());
        StartCoroutine(MainAnimation());
    }

    /// <summary>
    /// Shows the "on" face for 0.4–0.8 s, then the "off" face for 2–4 s, repeating until the
    /// coroutine stops with the object or scene.
    /// </summary>
    IEnumerator FaceBlink() {
        while (true) {
            face.sprite = faceOn;
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.4f, 0.8f));
            face.sprite = faceOff;
            yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));
        }

    }

    IEnumerator MainAnimation() {

        GoTweenConfig config = new GoTweenConfig();
        config.floatProp("orthographicSize", 1.85f);
        config.setEaseType(GoEaseType.BackOut);
        // Zooms the parent's Camera to an orthographic size of 1.85 over 0.75 s, with a slight
        // overshoot from BackOut.
        Go.to(gameObject.transform.parent.GetComponent<Camera>(), 0.75f, config);

        yield return new WaitForSeconds(0.5f);

        cookieGet.SetActive(true);
        // Go.from animates from the given value back to the current one, so the cookie drops from
        // 3 units above into its placed position.
        Vector3 cookieStart = cookieGet.transform.localPosition + Vector3.up * 3;
        config.clearProperties();
        config.localPosition(cookieStart);
        config.setEaseType(GoEaseType.BackInOut);
        Go.from(cookieGet.transform, 0.8f, config);

        player.SetActive(true);
        config.clearProperties();
        // The player grows from zero scale to its placed size over 1.25 s.
        config.scale(Vector3.zero);
        config.setEaseType(GoEaseType.BackInOut);
        Go.from(player.transform, 1.25f, config);
        starburstGroup.SetActive(true);
        Transform[] stars = starburstGroup.GetComponentsInChildren<Transform>();
        for (int i = 0; i < stars.Length; i++) {
            // GetComponentsInChildren includes the group's own transform, which must not be
            // animated as a star.
            if (stars[i] == starburstGroup.transform)
                continue;
            config.clearProperties();
            // The sign of a random value in [-1, 1] picks +180 or -180 degrees, so each star spins
            // in a random direction and ping-pongs forever (-1 iterations) over 2–5 s.
            config.localRotation(Quaternion.AngleAxis(180 * Mathf.Sign(UnityEngine.Random.Range(-1f, 1f)), Vector3.forward));
            config.setEaseType(GoEaseType.SineInOut);
            config.loopType = GoLoopType.PingPong;
            config.setIterations(-1);
            Go.to(stars[i], UnityEngine.Random.Range(2f, 5f), config);

            SpriteRenderer starRenderer = stars[i].GetComponent<SpriteRenderer>();
            // The config is reused, so properties are cleared and iterations set back to 1.
            // Otherwise the fade would inherit the rotation and the endless loop.
            config.clearProperties();
            config.colorProp("color", new Color(1, 1, 1, 0));
            config.setEaseType(GoEaseType.QuartIn);
            config.setIterations(1);
            Go.from(starRenderer, 1, config);
        }
        yield return new WaitForSeconds(8);
        SceneManager.LoadScene("Start");
    }
}
