/*
 * At scene start, spawns the UI canvas and a camera at the spawner's position, then two
 * caterpillars from the same prefab. Each caterpillar's head and tail get their own player number
 * (0 and 1 for the first, 2 and 3 for the second), and those objects are handed to the camera.
 * Every segment of a caterpillar is given one image index, drawn from availableCookies by
 * PopRandom. The music then switches to the game theme.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpawnerBehavior : MonoBehaviour
{
	public GameObject caterpillarPrefab;
	public GameObject cameraPrefab;
	public GameObject CanvasPrefab; 

	// Use this for initialization
	public void Start()
	{
		Instantiate(CanvasPrefab);
		GameObject cameraObj = Instantiate(cameraPrefab);
		cameraObj.transform.position = transform.position;
		CameraBehavior cameraBehavior = cameraObj.GetComponent<CameraBehavior>();

		List<int> availableCookies = new List<int>()
		{
			1, 2, 3, 4, 5, 6, 7
		};

		GameObject cat1obj = Instantiate(caterpillarPrefab);
		// The two caterpillars start at different offsets above the spawner: (0, 1) here and
		// (-0.5, 1.5) for the second.
		cat1obj.transform.position = transform.position + new Vector3(0, 1, 0);
		CaterpillarBehavior cat1 = cat1obj.GetComponent<CaterpillarBehavior>();
		cat1.caterHead.playerNumber = 0;
		cat1.caterTail.playerNumber = 1;
		cameraBehavior.headObject1 = cat1.caterHead.gameObject;
		cameraBehavior.tailObject1 = cat1.caterTail.gameObject;

		// A single value is drawn per caterpillar, so all of its segments load the same image.
		var cookie = availableCookies.PopRandom();
		var seg1 = cat1obj.GetComponentsInChildren<SegmentBehavior>();
		for(var i = 0; i < seg1.Length; i++)
		{
			seg1[i].LoadImage(cookie);
		}

		GameObject cat2obj = Instantiate(caterpillarPrefab);
		cat2obj.transform.position = transform.position + new Vector3(-0.5f, 1.5f, 0);
		CaterpillarBehavior cat2 = cat2obj.GetComponent<CaterpillarBehavior>();
		cat2.caterHead.playerNumber = 2;
		cat2.caterTail.playerNumber = 3;
		cameraBehavior.headObject2 = cat2.caterHead.gameObject;
		cameraBehavior.tailObject2 = cat2.caterTail.gameObject;

		cookie = availableCookies.PopRandom();
		var seg2 = cat2obj.GetComponentsInChildren<SegmentBehavior>();
		for (var i = 0; i < seg2.Length; i++)
		{
			seg2[i].LoadImage(cookie);
		}

		// Stopping everything first keeps the previous scene's music from playing over the game
		// theme.
		Singleton<SoundManager>.instance.StopAll();
		Singleton<SoundManager>.instance.PlayGameTheme();
	}
}
