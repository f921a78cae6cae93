// Unity's scene files, which are not here, built in code: each scene that Application.LoadLevel
// names, from the game's classes with the inspector values that they need.
using System.Linq;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Register stores the platform here because Settings reads it later, each time that scene is
	/// built.
	/// </summary>
	static bool android;

	public static void Register(bool forAndroid)
	{
		android = forAndroid;
		// Each builder runs on every load of its name, so a scene that is visited again gets fresh
		// objects.
		Engine.scenes["Choose Game"] = ChooseGame;
		Engine.scenes["Game"] = Game;
		Engine.scenes["Settings"] = Settings;
		Engine.scenes["Choose Score"] = ChooseScore;
		// The three best-score scenes share one builder and differ in the manager type and its
		// field names. For example, Score_Manager_2 gets llabel1 to llabel5 and BestScoreLabel2.
		Engine.scenes["Best Score"] = () => BestScore<Score_Manager>("label", "BestScoreLabel1");
		Engine.scenes["Best Score 2"] = () => BestScore<Score_Manager_2>("llabel", "BestScoreLabel2");
		Engine.scenes["Best Score 3"] = () => BestScore<Score_Manager_3>("lllabel", "BestScoreLabel3");
	}

	/// <summary>
	/// The GameObject constructor puts the object into the loaded scene at once. A parent makes its
	/// activeInHierarchy follow the parent's, and an inactive object is skipped by frames and by
	/// GameObject.Find.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static UIButton Button(string name, string sprite, GameObject parent = null, bool active = true)
	{
		UIButton button = Make(name, parent, active).AddComponent<UIButton>();
		// Every state of the button gets the same sprite name, and Show prints normalSprite.
		button.normalSprite = button.hoverSprite = button.pressedSprite = button.disabledSprite = sprite;
		return button;
	}

	static UILabel Label(string name, string text)
	{
		UILabel label = Make(name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Every scene's back object is named "Back", so "click Back" reaches it. Level names the scene
	/// it returns to.
	/// </summary>
	static Back BackTo(string level)
	{
		Back back = Make("Back").AddComponent<Back>();
		back.Level = level;
		return back;
	}

	/// <summary>In every scene: "AudioEffects" with its six clips, and Audio_Turn_Manager.</summary>
	static void Audio()
	{
		// Scripts look this object up by the name "AudioEffects", as Fruit.Start does, so every
		// scene builds one. PlayOneShot prints the clip names given here.
		GameObject effects = Make("AudioEffects");
		effects.AddComponent<AudioSource>();
		Audio_Manager am = effects.AddComponent<Audio_Manager>();
		am.explode = new AudioClip("Explode");
		am.knife = new AudioClip("Knife");
		am.heartslice = new AudioClip("HeartSlice");
		am.iceheartslice = new AudioClip("HeartIceSlice");
		am.fall = new AudioClip("Fall");
		am.cl = new AudioClip("Click");
		Make("AudioTurn").AddComponent<Audio_Turn_Manager>();
	}

	static void ChooseGame()
	{
		Audio();
		GameObject music = Make("BackgroundMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<Audio_BackgroundMusic>();
		Make("Classic").AddComponent<Classic>();
		Make("Relax").AddComponent<Relax>();
		Make("Delux").AddComponent<Delux>();
		Make("Settings").AddComponent<Settings>();
		Make("Best_Score").AddComponent<Best_Score>();
		Make("Exit").AddComponent<Exit>();
	}

	static void ChooseScore()
	{
		Audio();
		Make("Classic_Score").AddComponent<Classic_Score>();
		Make("Relax_Score").AddComponent<Relax_Score>();
		Make("Deluxe_Score").AddComponent<Deluxe_Score>();
		BackTo("Choose Game");
	}

	static UILabel[] Slots()
	{
		// Range(1, 5) gives 1 to 5: labels Game1 to Game5, whose texts run from "Game 1." to "Game
		// 5.".
		return Enumerable.Range(1, 5).Select(i => Label("Game" + i, "Game " + i + ".")).ToArray();
	}

	/// <summary>
	/// "Best Score", "Best Score 2" and "Best Score 3": the five slot labels and the best-score label
	/// of a score manager, given the prefix of its five slot fields and the name of its best-score field.
	/// </summary>
	static void BestScore<T>(string slot, string best) where T : Component, new()
	{
		Audio();
		UILabel[] slots = Slots();
		T manager = Make("Scores").AddComponent<T>();
		for (int i = 0; i < slots.Length; i++)
			typeof(T).GetField(slot + (i + 1)).SetValue(manager, slots[i]);
		typeof(T).GetField(best).SetValue(manager, Label("BestScore", "Best Score: 0"));
		BackTo("Choose Score");
	}

	/// <summary>The tabs' scripts share field names: button1 to button4 and panel1 to panel4.</summary>
	static void Tab(Component tab, UIButton[] buttons, GameObject[] panels)
	{
		// Buttons and panels are paired by index, and the loop counts buttons, so panels needs at
		// least as many entries.
		for (int i = 0; i < buttons.Length; i++)
		{
			tab.GetType().GetField("button" + (i + 1)).SetValue(tab, buttons[i]);
			tab.GetType().GetField("panel" + (i + 1)).SetValue(tab, panels[i]);
		}
	}

	static void Settings()
	{
		Audio();
		GameObject root = Make("UI Root");
		// Only the Blades sprite reads "on", which matches BladesPanel being the only panel made
		// active.
		UIButton[] tabs = {
			Button("Blades", "blades button on", root), Button("Backgrounds", "backgrounds button", root),
			Button("Effects", "effects button", root), Button("Audio", "audio button", root) };
		GameObject[] panels = {
			Make("BladesPanel", root), Make("BackgroundsPanel", root, false),
			Make("EffectsPanel", root, false), Make("AudioPanel", root, false) };
		// The Effects tab, tabs[2], gets no script. Each of the three scripts receives all four
		// buttons and panels.
		Tab(tabs[0].gameObject.AddComponent<BladesPanel_Click>(), tabs, panels);
		Tab(tabs[1].gameObject.AddComponent<BackgroundPanel_Click>(), tabs, panels);
		Tab(tabs[3].gameObject.AddComponent<AudioPanel_Click>(), tabs, panels);

		string[] themes = { "postcard", "curtains", "hall", "violet glitters", "brown stripes" };
		// The items are children of the inactive BackgroundsPanel, so they stay hidden, and out of
		// reach of click, until that panel is shown.
		UIButton[] items = themes.Select((theme, i) => Button("item" + (i + 1), theme + " select", panels[1])).ToArray();
		B_Category_Click picker = root.AddComponent<B_Category_Click>();
		// isMac is true unless --android was given.
		picker.isMac = !android;
		picker.button1 = items[0];
		picker.button2 = items[1];
		picker.button3 = items[2];
		picker.button4 = items[3];
		picker.button5 = items[4];
		picker.item1 = items[0].gameObject;
		picker.item2 = items[1].gameObject;
		picker.item3 = items[2].gameObject;
		picker.item4 = items[3].gameObject;
		picker.item5 = items[4].gameObject;
		picker.panel2 = panels[1];

		// Both audio buttons sit under AudioPanel, which starts inactive.
		UIButton sound = Button("SoundEffects", "effects on", panels[3]);
		sound.gameObject.AddComponent<AudioPanel_Effects>().EffectsButton = sound;
		UIButton music = Button("Music", "music on", panels[3]);
		music.gameObject.AddComponent<AudioPanel_Music>().MusicButton = music;
		BackTo("Choose Game");
	}

	/// <summary>A heart or the bomb: a prefab that SpawnFruit copies into the scene.</summary>
	static GameObject Prefab(string name, string tag)
	{
		// Engine.Prefab makes an object outside the scene: it gets no Awake, Start or Update and
		// Find never returns it. Instantiate copies it with its field values and resets started.
		GameObject go = Engine.Prefab(name);
		go.tag = tag;
		go.AddComponent<Rigidbody>();
		// Physics checks only pairs in which at least one side has a Rigidbody, as a sphere of
		// radius 0.5 about the object.
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Heart(string name)
	{
		// Instantiate copies the tag and names each clone with "(Clone)" added, for example
		// "IceHeart(Clone)". This is why Fruit.Hit tests the name with StartsWith rather than
		// equality.
		GameObject heart = Prefab(name, "Fruit");
		heart.AddComponent<Fruit>();
		heart.AddComponent<Pause_State_Machine>();
		return heart;
	}

	/// <summary>
	/// The camera shows 16.7 by 10 world units about the origin. A heart, of mass 1, starts 1.5 units
	/// below the screen; SpawnFruit's push of 750 over one frame lifts it to about 1.5 above the middle.
	/// </summary>
	static void Game()
	{
		Audio();
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<GrayscaleEffect>();
		camera.AddComponent<Grayscale_All_Effects>();

		GameObject background = Make("Background");
		Background_only_gray gray = background.AddComponent<Background_only_gray>();
		gray.material1 = new Material("background");
		gray.material2 = new Material("background gray");
		background.AddComponent<Renderer>().material = gray.material1;
		Background_Init init = background.AddComponent<Background_Init>();
		init.renderer = background;
		init.texture1 = new Texture("background 1");
		init.texture2 = new Texture("background 2");
		init.texture3 = new Texture("background 3");
		init.texture4 = new Texture("background 4");
		init.texture5 = new Texture("background 5");
		init.texture6 = new Texture("background 6");

		GameObject player = Make("Player");
		player.AddComponent<Collider>();
		Material blade = new Material("blade");
		player.AddComponent<TrailRenderer>().material = blade;
		Player p = player.AddComponent<Player>();
		// Fruit takes one of these lives for each heart that falls in Classic.
		p.lives = 3;
		// Range(2, 9) yields 2 to 10, so fingers f2 to f10 become children of Player.
		GameObject[] f = Enumerable.Range(2, 9).Select(i => Make("f" + i, player)).ToArray();
		foreach (GameObject finger in f)
		{
			// Physics skips disabled colliders, so a finger touches nothing until its collider is
			// enabled.
			finger.AddComponent<Collider>().enabled = false;
			finger.AddComponent<Finger>();
		}
		p.f2 = f[0];
		p.f3 = f[1];
		p.f4 = f[2];
		p.f5 = f[3];
		p.f6 = f[4];
		p.f7 = f[5];
		p.f8 = f[6];
		p.f9 = f[7];
		p.f10 = f[8];
		Blade_Init bladeInit = player.AddComponent<Blade_Init>();
		bladeInit.player = player;
		bladeInit.trailRenderer1 = blade;

		GameObject spawner = Make("Spawner");
		// The spawner sits at y -6.5, 1.5 below the screen's bottom edge at -5. Its x range of -6
		// to 6 stays inside the half width of about 8.3.
		spawner.transform.position = new Vector3(0f, -6.5f, 0f);
		SpawnFruit spawn = spawner.AddComponent<SpawnFruit>();
		spawn.minX = -6f;
		spawn.maxX = 6f;
		spawn.RedHeart = Heart("RedHeart");
		spawn.YellowHeart = Heart("YellowHeart");
		spawn.GreenHeart = Heart("GreenHeart");
		spawn.PinkHeart = Heart("PinkHeart");
		spawn.IceHeart = Heart("IceHeart");
		GameObject bomb = Prefab("bomb", "Enemy");
		bomb.AddComponent<Renderer>().material = new Material("bomb");
		bomb.AddComponent<TrailRenderer>();
		bomb.AddComponent<Bomb>();
		bomb.AddComponent<Pause_State_Machine>();
		spawn.bomb = bomb;
		spawn.blueMaterial = new Material("blue");
		spawn.redMaterial = new Material("red");

		GameObject particles = Make("Particles");
		Particle_Simulation simulation = particles.AddComponent<Particle_Simulation>();
		simulation.partEmitter = particles.AddComponent<ParticleEmitter>();
		simulation.initTime = 2f;
		simulation.deltaTime = 0.5f;

		// Pause updates before Game_Menu_Manager, as it may in Unity, whose order of scripts is not fixed.
		UIButton pause = Button("PauseButton", "pause");
		pause.gameObject.AddComponent<Pause>();
		GameObject manager = Make("GameManager");
		Game_Menu_Manager menu = manager.AddComponent<Game_Menu_Manager>();
		manager.AddComponent<Life_Manager_From_Adding>();
		manager.AddComponent<Score_State_Machine>();
		GameObject lifeBar = Make("LifeBar");
		// LifeTexture is the UISprite on the same LifeBar object.
		lifeBar.AddComponent<Life_Manager>().LifeTexture = lifeBar.AddComponent<UISprite>();
		UILabel count = Label("Count", "Count: 0");
		count.gameObject.AddComponent<Count_Manager>().scoreLabel = count;

		// P and L both start inactive and both hold a "Replay" and a "Menu". Find returns only
		// active objects, so "click Replay" reaches the one in the menu on show, or the one under
		// P if both are shown.
		GameObject paused = Make("P", null, false);
		Make("Resume", paused).AddComponent<Resume>();
		Make("Replay", paused).AddComponent<Replay>();
		Make("Menu", paused).AddComponent<Menu>();
		GameObject lost = Make("L", null, false);
		Make("Replay", lost).AddComponent<Replay>();
		Make("Menu", lost).AddComponent<Menu>();
		// The menus are handed over as references because inactive objects cannot be found by
		// name.
		menu.P = paused;
		menu.PauseButton = pause.gameObject;
		menu.LifeBar = lifeBar;
		menu.Count = count.gameObject;
		menu.Player = player;
		menu.L = lost;
	}
}
