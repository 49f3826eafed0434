/*
 * Builds the game's scenes in code. Register lists the menu as "Start", followed by three levels
 * that share one builder, so a level's build index is its position in the list. The menu hands its
 * buttons and title to StartScript. Each level gets a SpawnerBehavior that holds three templates:
 * the caterpillar, a camera carrying the win screen, and a canvas with the pause panel. Templates
 * are kept out of Engine.roots, so they neither run nor get reported until they are copied.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	static Color selected = new Color(1, 0.8f, 0, 1);

	public static void Register() {
		// Program.Start runs before every test and the scene list is static, so this guard stops
		// four more entries being added each time.
		if (Engine.scenes.Count > 0) return;
		Engine.scenes.Add(("Start", Start));
		for (int i = 1; i <= 3; i++) {
			Engine.scenes.Add(("Level" + i, Level));
		}
	}

	static void Start() {
		StartScript menu = add<StartScript>("Menu", null);
		menu.Level1Button = add<Image>("Level 1", null).gameObject;
		menu.Level2Button = add<Image>("Level 2", null).gameObject;
		menu.Level3Button = add<Image>("Level 3", null).gameObject;
		menu.mainImage = add<Image>("Title", null).transform;
		menu.SelectedColor = selected;
		menu.NonSelectedColor = Color.white;
	}

	static void Level() {
		SpawnerBehavior spawner = add<SpawnerBehavior>("Spawner", null);
		spawner.caterpillarPrefab = Caterpillar();
		spawner.cameraPrefab = Camera();
		spawner.CanvasPrefab = Canvas();
	}

	static GameObject Caterpillar() {
		CaterpillarBehavior caterpillar = prefab("Caterpillar").AddComponent<CaterpillarBehavior>();
		caterpillar.caterHead = end("Head", caterpillar.gameObject);
		// The children run Head, Segment 1 to 3, then Tail, which is the depth-first order
		// GetComponentsInChildren returns.
		for (int i = 1; i <= 3; i++) {
			add<SegmentBehavior>("Segment " + i, caterpillar.gameObject).gameObject.AddComponent<SpriteRenderer>();
		}
		caterpillar.caterTail = end("Tail", caterpillar.gameObject);
		return caterpillar.gameObject;
	}

	static BodyGrabBehavior end(string name, GameObject caterpillar) {
		BodyGrabBehavior end = add<BodyGrabBehavior>(name, caterpillar);
		// Ends carry a SegmentBehavior too, so they can load a cookie sprite like the segments.
		end.gameObject.AddComponent<SegmentBehavior>();
		end.mainSprite = end.gameObject.AddComponent<SpriteRenderer>();
		end.overSlotOff = new Sprite { name = name + " face" };
		end.overSlotOn = new Sprite { name = name + " face blinking" };
		return end;
	}

	static GameObject Camera() {
		GameObject camera = prefab("Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraBehavior>();
		WinScreen win = add<WinScreen>("WinScreen", camera);
		win.starburstGroup = add<Transform>("Starburst", win.gameObject).gameObject;
		for (int i = 1; i <= 3; i++) {
			add<SpriteRenderer>("Star " + i, win.starburstGroup).sprite = new Sprite { name = "star" };
		}
		win.player = add<Transform>("Player", win.gameObject).gameObject;
		win.head = add<SpriteRenderer>("Head", win.player);
		win.face = add<SpriteRenderer>("Face", win.player);
		SpriteRenderer cookie = add<SpriteRenderer>("Cookie", win.gameObject);
		cookie.sprite = new Sprite { name = "cookie" };
		cookie.transform.localPosition = new Vector3(0, 1, 0);
		win.cookieGet = cookie.gameObject;
		return camera;
	}

	static GameObject Canvas() {
		UIManager ui = prefab("Canvas").AddComponent<UIManager>();
		ui.LevelNumber = add<Text>("Level Number", ui.gameObject);
		ui.PausePanel = add<Image>("PausePanel", ui.gameObject).gameObject;
		ui.ResumeButton = add<Image>("Resume", ui.PausePanel).gameObject;
		ui.QuitButton = add<Image>("Quit", ui.PausePanel).gameObject;
		ui.SelectedColor = selected;
		ui.UnSelectedColor = Color.white;
		return ui.gameObject;
	}

	/// <summary>
	/// Every new GameObject makes itself a root. Taking the template out means it gets no frames
	/// and its components skip Awake, and Object.Instantiate puts each copy back.
	/// </summary>
	static GameObject prefab(string name) {
		GameObject prefab = new GameObject(name);
		Engine.roots.Remove(prefab);
		return prefab;
	}

	static T add<T>(string name, GameObject parent) where T : Component {
		GameObject part = new GameObject(name);
		if (parent != null) {
			part.transform.parent = parent.transform;
		}
		// Every GameObject already has a Transform, so add<Transform> returns that one instead of
		// adding a second.
		return part.GetComponent<T>() ?? part.AddComponent<T>();
	}
}
