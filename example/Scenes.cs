// The host's part: builds each scene the scripts load (../shared/scenes.md) from the real
// components, with the field values a scene would give them. Art and sound are blank named assets.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Each registered builder runs the scene's constructor code after the load clears the old
		// objects; fields set after Make are in place before Start, because Start runs only at the
		// next StartNew.
		Engine.scenes["Splash"] = () => Make("Splash", typeof(SplashScreen)).GetComponent<SplashScreen>().splashTimer = 3;
		Engine.scenes["Strips"] = () => Make("Strips", typeof(AudioSource), typeof(Strips)).GetComponent<Strips>().stripsTimer = 5;
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Leveling"] = Leveling;
		// The loop copies n into level so each lambda captures its own number; if the lambdas
		// captured n, every level would be built as Level 17.
		for (int n = 1; n <= 16; n++)
		{
			int level = n;
			Engine.scenes["Level " + n] = () => Level(level);
		}
		// Register runs on every Start, and Reset does not clear layers, so the check keeps
		// "Player" from being added twice; after "Default" it takes index 1.
		if (!Engine.layers.Contains("Player")) Engine.layers.Add("Player");
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects. Components are added in the
	/// given order, and each MonoBehaviour's Awake runs as it is added, before any field below is
	/// assigned.
	/// </summary>
	static GameObject Make(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type t in components) o.AddComponent(t);
		return o;
	}

	/// <summary>
	/// Each call makes a new blank object that only has the name; a texture button is clicked by
	/// that name, so "click next" hits btnTexture.
	/// </summary>
	static T Asset<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

	static void Menu()
	{
		GameObject camera = Make("Camera", typeof(MainMenu));
		camera.tag = "MainCamera";
		MainMenu menu = camera.GetComponent<MainMenu>();
		menu.btnTexture = Asset<Texture2D>("next");
		menu.btnTexture2 = Asset<Texture2D>("back");
		menu.btnTextureExit = Asset<Texture2D>("exit");
		menu.fbThis = Asset<Texture2D>("share");
		menu.tweetThis = Asset<Texture2D>("tweet");
		menu.facebookTexture = Asset<Texture2D>("facebook");
		menu.twitterTexture = Asset<Texture2D>("twitter");
		Make("MenuPlayer", typeof(PlayerMenu), typeof(Animator), typeof(Collider2D)).GetComponent<Animator>().enabled = false;
		Make("Ground", typeof(Collider2D)).tag = "ground";
	}

	static void Leveling()
	{
		MenuScript menu = Make("Leveling", typeof(MenuScript)).GetComponent<MenuScript>();
		menu.btnTexture = Asset<Texture2D>("next");
		menu.btnTexture2 = Asset<Texture2D>("back");
		menu.startSkin = Asset<GUISkin>("open");
		menu.menuSkin = Asset<GUISkin>("played");
		menu.ButtOff = Asset<GUISkin>("locked");
	}

	static void Level(int n)
	{
		// The order of the types is the order in which their Awake calls run and in which they get
		// each per-frame call.
		GameObject player = Make("Player", typeof(SpriteRenderer), typeof(Animator), typeof(Rigidbody2D), typeof(Collider2D),
			typeof(AudioSource), typeof(HealthBarScript), typeof(PlayerCharacter), typeof(GuiControl), typeof(TextureControl),
			typeof(InventoryDisplay), typeof(PauseButton), typeof(pauseGame), typeof(Scores), typeof(TimeUp), typeof(FinalScore),
			typeof(Inventory), typeof(InvAudio));
		player.tag = "Player";
		// LayerMask.NameToLayer gives 1 here, the index that Register gave "Player".
		player.layer = LayerMask.NameToLayer("Player");
		GameObject dropPoint = new GameObject("DropPoint");
		dropPoint.transform.parent = player.transform;
		// The local position is set after parenting, so DropPoint stays 1 unit right and 1 unit up
		// from wherever the Player moves.
		dropPoint.transform.localPosition = new Vector3(1, 1, 0);
		player.GetComponent<TextureControl>().InventoryButton = Asset<Texture>("inventory");
		player.GetComponent<PauseButton>().Button = Asset<Texture>("pause");
		player.GetComponent<FinalScore>().comTextPlus = "+";
		player.GetComponent<FinalScore>().PointPlus = 100;
		player.GetComponent<FinalScore>().comText = "-";
		player.GetComponent<FinalScore>().Point = 50;
		TimeUp clock = player.GetComponent<TimeUp>();
		// The ten values step down by 50, from 500 to 50.
		clock.menit1 = 500; clock.menit2 = 450; clock.menit3 = 400; clock.menit4 = 350; clock.menit5 = 300;
		clock.menit6 = 250; clock.menit7 = 200; clock.menit8 = 150; clock.menit9 = 100; clock.menit10 = 50; clock.stupidMode = 10;

		GameObject camera = Make("Camera", typeof(Camera), typeof(AudioSource), typeof(FinishedGame));
		camera.tag = "MainCamera";
		FinishedGame results = camera.GetComponent<FinishedGame>();
		results.Player = player.transform;
		// The preference keys carry the level number: for level 3 they are "High Score 3" and
		// "Rank 3".
		results.highScorePref = "High Score " + n;
		results.rankPref = "Rank " + n;
		results.nextLevel = "Leveling";
		results.range1 = 300; results.range2 = 600; results.range3 = 1000;
		results.stageMusic = Asset<AudioClip>("stage");
		results.dungeonMusic = Asset<AudioClip>("dungeon");
		results.countMusic = Asset<AudioClip>("count");
		results.deadMusic = Asset<AudioClip>("dead");

		GameObject enemy = Make("Enemy", typeof(EnemyBehaviorScript), typeof(EnemyShocking), typeof(Animator), typeof(SpriteRenderer),
			typeof(Collider2D), typeof(AudioSource));
		enemy.GetComponent<Animator>().enabled = false;
		// The enemy now has two colliders: the solid one from Make and this trigger. Touching it
		// with the Player's solid collider gives both OnCollisionEnter2D and OnTriggerEnter2D.
		enemy.AddComponent<Collider2D>().isTrigger = true;
		GameObject spikes = Make("Spikes", typeof(EnemyBehaviorScript), typeof(Collider2D), typeof(AudioSource));
		// The spikes have a solid collider, so touching them with the Player gives a collision
		// that stays until it is parted.
		spikes.tag = "deadly";
		spikes.GetComponent<EnemyBehaviorScript>().enbledDeadly = true;
		// Both hurting objects point at the same Player and camera, but each gets its own new
		// sprite and clip assets.
		foreach (GameObject o in new[] { enemy, spikes })
		{
			EnemyBehaviorScript hurt = o.GetComponent<EnemyBehaviorScript>();
			hurt.Player = player.transform;
			hurt.cameraMain = camera;
			hurt.spritePraDead = Asset<Sprite>("praDead");
			hurt.spriteDead = Asset<Sprite>("dead");
			hurt.ouchClip = Asset<AudioClip>("ouch");
		}

		GameObject watcher = Make("Watcher", typeof(EnemyMoves1), typeof(Animator), typeof(SpriteRenderer));
		watcher.transform.position = new Vector3(4, 0, 0);
		watcher.GetComponent<Animator>().enabled = false;
		GameObject eye = new GameObject("WatcherEye");
		eye.transform.position = new Vector3(8, 0, 0);
		EnemyMoves1 watch = watcher.GetComponent<EnemyMoves1>();
		watch.detectPos = eye.transform;
		watch.enemyTimer = 1;
		watch.staySprite = Asset<Sprite>("stay");

		GameObject trap = Make("Trap", typeof(EnemyShockB), typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(Collider2D));
		trap.GetComponent<SpriteRenderer>().enabled = false;
		// A kinematic body is skipped when Engine.Frame moves bodies by velocity, so the trap
		// stays in place.
		trap.GetComponent<Rigidbody2D>().isKinematic = true;
		trap.GetComponent<Collider2D>().isTrigger = true;
		GameObject trapFlare = new GameObject("TrapFlare");
		// The flare starts inactive, so GameObject.Find does not return it until it is activated.
		trapFlare.SetActive(false);
		EnemyShockB shock = trap.GetComponent<EnemyShockB>();
		shock.moveEnabled = true;
		shock.Enemy = trap.transform;
		shock.endSprite = Asset<Sprite>("trapEnd");
		shock.flareObj = trapFlare.transform;

		GameObject potion = Make("Potion", typeof(IncreaseHealth), typeof(SpriteRenderer), typeof(Collider2D), typeof(AudioSource));
		potion.GetComponent<Collider2D>().isTrigger = true;
		potion.GetComponent<IncreaseHealth>().vitClip = Asset<AudioClip>("vit");
		foreach (string name in new[] { "Coin", "Coin2", "BadCoin" })
		{
			GameObject coin = Make(name, typeof(SpriteRenderer), typeof(Collider2D));
			// BadCoin is tagged CoinMin, and Coin and Coin2 are tagged CoinPlus.
			coin.tag = name == "BadCoin" ? "CoinMin" : "CoinPlus";
			coin.GetComponent<Collider2D>().isTrigger = true;
		}
		Make("Ground", typeof(Collider2D)).tag = "ground";
		GameObject breakGround = Make("BreakGround", typeof(Rigidbody2D), typeof(Collider2D));
		breakGround.tag = "BreakGround";
		// Kinematic, so this ground is never moved by velocity.
		breakGround.GetComponent<Rigidbody2D>().isKinematic = true;

		// WordA's tag "kunci" becomes the gate's key below, so WordA is the answer and WordB is
		// not.
		GameObject wordA = Word("WordA", "kunci", player, dropPoint);
		Word("WordB", "kata", player, dropPoint);
		GameObject sign = new GameObject("Sign");
		GameObject quest = Make("Quest", typeof(QuestScript), typeof(SpriteRenderer), typeof(Collider2D));
		QuestScript gate = quest.GetComponent<QuestScript>();
		gate.pertanyaan = "Pertanyaan : kata apa yang dicari?";
		gate.line1 = "WordA atau WordB";
		gate.key = wordA.tag;
		gate.scoreObj = player.transform;
		gate.Player = player.transform;
		gate.mainCamera = camera.transform;
		gate.sign = sign;
		gate.objKey = wordA;
		gate.benar = Asset<Sprite>("benar");
		gate.salah = Asset<Sprite>("salah");
		gate.defaultSprite = Asset<Sprite>("gate");
		// The gate's renderer starts with the default sprite that is also kept in
		// gate.defaultSprite.
		quest.GetComponent<SpriteRenderer>().sprite = gate.defaultSprite;

		GameObject doorExit = new GameObject("DoorExit");
		doorExit.transform.position = new Vector3(50, 0, 0);
		GameObject doorFlare = Make("DoorFlare", typeof(ParticleSystem), typeof(flareHandle));
		Door door = Make("Door", typeof(Door), typeof(Collider2D)).GetComponent<Door>();
		door.transferPoint = doorExit.transform;
		door.Player = player.transform;
		door.cameraMain = camera.transform;
		door.flareParticle = doorFlare.transform;

		InvAudio count = player.GetComponent<InvAudio>();
		count.Door = door.transform;
		count.openSound = Asset<AudioClip>("open");
		count.closeSound = Asset<AudioClip>("close");
		count.pickUpSound = Asset<AudioClip>("pickup");
		count.dropItemSound = Asset<AudioClip>("drop");
		// The maximum of 2 matches the two word objects, and its text "/2" is set to agree.
		count.scoreMax = 2;
		count.scoreTextMax = "/2";
		Scores scores = player.GetComponent<Scores>();
		scores.maxCountStage = 1;
		scores.mainCamera = camera.transform;
		scores.target = enemy.transform;
		scores.scoreJawabanBenar = 100;
		scores.scoreJawabanSalah = 50;
		scores.coinSound = Asset<AudioClip>("coin");
		scores.coinMinSound = Asset<AudioClip>("coinMin");
		scores.correctSound = Asset<AudioClip>("correct");
		scores.wrongSound = Asset<AudioClip>("wrong");

		// ParticleSystem requires a Renderer, so AddComponent adds a Renderer to Foreground first.
		Make("Foreground", typeof(ParticleSystem), typeof(ParticelForeGround), typeof(HaloForeGoround));
	}

	static GameObject Word(string name, string tag, GameObject player, GameObject dropPoint)
	{
		// The Rigidbody2D is not kinematic, so the word moves by its velocity in each frame.
		GameObject word = Make(name, typeof(Item), typeof(kunci_indicator), typeof(SpriteRenderer), typeof(Collider2D), typeof(Rigidbody2D));
		word.tag = tag;
		// WordA starts at (2, 3) and WordB at (6, 3).
		word.transform.position = new Vector3(name == "WordA" ? 2 : 6, 3, 0);
		Item item = word.GetComponent<Item>();
		item.theplayer = player.transform;
		item.dropped = dropPoint.transform;
		word.GetComponent<kunci_indicator>().comText = name;
		return word;
	}
}
