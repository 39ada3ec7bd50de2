/*
 * Drives Level 1 through the scripted commands of the Play base class and checks the outcome of
 * each game rule. Each test starts the scene and feeds Run a sequence of touches, waits, axis
 * values, clicks and slider moves. It then asserts on component state, on what Engine.screen
 * shows, on saved PlayerPrefs and on the loaded scene. The static helpers read the player's health
 * bar width, score and position, and Pick, Drop and Answer chain the steps of the word puzzle:
 * land a word, take it, drop it at the drop point and touch it to the gate. Many checks come in
 * pairs placed just before and just after a delay, so together they pin down when an effect
 * happens.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Health is the player's health bar width, from -100 at death to 100 at full; setting it puts
	/// the player at a chosen level before a touch.
	/// </summary>
	static int Health
	{
		get { return Get<HealthBarScript>("Player").healthWidth; }
		set { Get<HealthBarScript>("Player").healthWidth = value; }
	}

	static float Score { get { return Get<Scores>("Player").score; } }
	static Vector3 PlayerAt { get { return Obj("Player").transform.position; } }
	/// <summary>
	/// Name of the clip on the named object's AudioSource, used to check which sound or music a
	/// rule chose.
	/// </summary>
	static string Clip(string name) { return Get<AudioSource>(name).clip.name; }

	static void Pick(params string[] words)
	{
		// Each word touches Ground before the player because
		// ALandedWordIsPickedUpCountedAndIndicated shows that touching a word still in the air
		// picks nothing up.
		foreach (string word in words) Run("touch " + word + " Ground", "touch Player " + word);
	}

	static void Drop(string word)
	{
		// Opens the inventory window, clicks the word's button, which puts the word at DropPoint
		// with its physics back on, and closes the window again.
		Run("click inventory", "click " + word, "click inventory");
	}

	static void Answer(string word)
	{
		Pick(word);
		Drop(word);
		// Drop leaves the word at DropPoint, and this touch of the word with Quest is what counts
		// as giving it as the answer.
		Run("touch " + word + " Quest");
	}

	[Fact]
	public void PlayerWalksJumpsFromTheGroundAndStopsOnMessages()
	{
		Start("Level 1");
		// Full Horizontal axis for one second moves the player 5 units, so walking speed is 5 per
		// second.
		Run("axis Horizontal 1", "wait 1");
		Assert.Equal(5f, PlayerAt.x, 3);
		Obj("Player").SendMessage("noMotion");
		Run("wait 0.5");
		// noMotion holds the player still: half a second later x is still 5.
		Assert.Equal(5f, PlayerAt.x, 3);
		Obj("Player").SendMessage("enableMotion");
		Run("wait 0.2");
		// After enableMotion, 0.2 s at 5 per second gives 5 + 1 = 6.
		Assert.Equal(6f, PlayerAt.x, 3);
		Obj("Player").SendMessage("enableMotion");
		Run("wait 0.2");
		// A second enableMotion holds x at 6 over the next 0.2 s rather than keeping the player
		// moving.
		Assert.Equal(6f, PlayerAt.x, 3);
		Obj("Player").SendMessage("yesMotion");
		Run("axis Horizontal 0", "axis Vertical 1", "wait 0.1");
		// Vertical input gives no upward speed while the player has not touched the ground; after
		// the touch with Ground it sets a jump speed of 6.
		Assert.Equal(0f, Get<Rigidbody2D>("Player").velocity.y);
		Run("touch Player Ground");
		Assert.Equal(6f, Get<Rigidbody2D>("Player").velocity.y, 3);
	}

	[Fact]
	public void TheWalkerMovesByTheAxesTimesSpeed()
	{
		// Runs without a scene: a bare object with a CharacterController and PlayerScript, stepped
		// by one 0.5 s frame.
		Engine.Reset();
		GameObject walker = new GameObject("Walker");
		walker.AddComponent<CharacterController>();
		walker.AddComponent<PlayerScript>();
		Engine.SetAxis("Horizontal", 1);
		Engine.SetAxis("Vertical", -0.5f);
		Engine.Frame(0.5f);
		// Horizontal 1 over 0.5 s gives x = 2, so this walker moves 4 units per second, and
		// Vertical -0.5 drives z: -0.5 × 4 × 0.5 = -1, with y left at 0.
		Assert.Equal(new Vector3(2, 0, -1), walker.transform.position);
	}

	[Fact]
	public void EnemyHitsShrinkTheBarUntilThePlayerDiesAndUlangiRestarts()
	{
		Start("Level 1");
		Run("wait 0.1", "touch Player Enemy");
		// the hit, then one step in contact
		Assert.Equal(20, Health);
		Assert.Contains(Engine.screen, c => c.kind == "Box" && c.rect.x == 41 && c.rect.width == 119);
		Run("wait 0.2");
		// Staying in contact keeps draining: 20 becomes -60 within 0.2 s, and 0.1 s later health
		// sits at the floor of -100; 'ouch!' appears only then.
		Assert.Equal(-60, Health);
		Assert.False(Shows("ouch!"));
		Run("wait 0.1");
		Assert.Equal(-100, Health);
		Assert.True(Shows("ouch!"));
		Assert.Equal("praDead", Get<SpriteRenderer>("Player").sprite.name);
		// About two seconds after death the player is deactivated, its sprite becomes 'dead' and
		// the game over screen shows; its Ulangi button reloads Level 1 with the player active
		// again.
		Run("wait 1.9");
		Assert.False(Obj("Player").activeInHierarchy);
		Assert.Equal("dead", Get<SpriteRenderer>("Player").sprite.name);
		Assert.True(Shows("game over"));
		Run("click Ulangi");
		Assert.Equal("Level 1", Scene);
		Assert.True(Obj("Player").activeInHierarchy);
		Assert.False(Shows("game over"));
	}

	[Fact]
	public void ADeadlyEnemyKillsAtOnceAndMenuLeaves()
	{
		Start("Level 1");
		// Spikes take health straight to -100 in one touch, and the Menu button of the game over
		// screen leaves for the Menu scene.
		Run("touch Player Spikes", "wait 0.1");
		Assert.Equal(-100, Health);
		Assert.True(Shows("ouch!"));
		Run("wait 1.9", "click Menu");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void DamageStopsAtMinusHundred()
	{
		Start("Level 1");
		Run("wait 0.1");
		// Health already at the floor, so a further Enemy hit must leave it at -100.
		Health = -100;
		Run("touch Player Enemy");
		Assert.Equal(-100, Health);
	}

	[Fact]
	public void APotionHealsThenGoes()
	{
		Start("Level 1");
		Run("wait 0.1");
		Health = 20;
		Run("touch Player Potion");
		// A potion heals 40 (20 to 60) and hides its sprite and collider at once; the object
		// itself is destroyed between 2.8 and 3.0 s later.
		Assert.Equal(60, Health);
		Assert.Equal("vit", Clip("Potion"));
		Assert.False(Get<SpriteRenderer>("Potion").enabled);
		Assert.False(Get<Collider2D>("Potion").enabled);
		Run("wait 2.8");
		Assert.NotNull(GameObject.Find("Potion"));
		Run("wait 0.2");
		Assert.Null(GameObject.Find("Potion"));
	}

	[Fact]
	public void HealingStopsAtHundred()
	{
		Start("Level 1");
		Run("wait 0.1");
		Health = 80;
		Run("touch Player Potion");
		// 80 + 40 would be 120, so healing is capped at 100.
		Assert.Equal(100, Health);
	}

	[Fact]
	public void CoinsCountUpAndDownNeverBelowZeroAndGo()
	{
		Start("Level 1");
		// BadCoin at score 0 leaves the score at 0; two good coins then give 2, which the score
		// label shows.
		Run("touch Player BadCoin");
		Assert.Equal(0f, Score);
		Run("touch Player Coin", "touch Player Coin2");
		Assert.Equal(2f, Score);
		Assert.True(Shows("2"));
		Assert.Equal("coin", Clip("Player"));
		Assert.False(Get<SpriteRenderer>("Coin").enabled);
		Run("wait 0.5");
		// The taken coin's sprite is hidden at once and the object is gone within 0.5 s.
		Assert.Null(GameObject.Find("Coin"));
	}

	[Fact]
	public void BreakingGroundFallsThenGoes()
	{
		Start("Level 1");
		Run("touch Player BreakGround");
		// Touched breaking ground stays kinematic at first, starts falling within 0.1 s and is
		// deactivated by 0.3 s.
		Assert.True(Get<Rigidbody2D>("BreakGround").isKinematic);
		Run("wait 0.1");
		Assert.False(Get<Rigidbody2D>("BreakGround").isKinematic);
		Assert.True(Obj("BreakGround").activeInHierarchy);
		Run("wait 0.2");
		Assert.False(Obj("BreakGround").activeInHierarchy);
	}

	[Fact]
	public void ALandedWordIsPickedUpCountedAndIndicated()
	{
		Start("Level 1");
		Run("touch Player WordA");
		// A word that has not yet touched Ground is not picked up; landing turns it into a
		// kinematic trigger, and only then does the player's touch take it.
		Assert.Empty(Get<Inventory>("Player").Contents);
		Run("touch WordA Ground");
		Assert.True(Get<Collider2D>("WordA").isTrigger);
		Assert.True(Get<Rigidbody2D>("WordA").isKinematic);
		Run("touch Player WordA");
		Assert.Equal(new[] { Obj("WordA").transform }, Get<Inventory>("Player").Contents);
		Assert.False(Get<SpriteRenderer>("WordA").enabled);
		// Taking a word parents it to the player and hides its sprite; the '1/2' counter shows one
		// of the level's two words held, and the word's name appears as an indicator.
		Assert.Same(Obj("Player").transform, Obj("WordA").transform.parent);
		Assert.True(Shows("1/2") && Shows("WordA"));
		Assert.Equal("pickup", Clip("Player"));
		// The indicator lasts between 0.9 and 1.0 s.
		Run("wait 0.9");
		Assert.True(Shows("WordA"));
		Run("wait 0.1");
		Assert.False(Shows("WordA"));
		// picked up again, the indicator starts opaque again
		Run("wait 1");
		Drop("WordA");
		Pick("WordA");
		Run("wait 0.6");
		Assert.Contains(Engine.screen, c => c.kind == "Label" && c.text == "WordA" && c.color.a >= 1);
	}

	[Fact]
	public void TheInventoryWindowListsTheWordsAndDropsTheClickedOne()
	{
		Start("Level 1");
		Pick("WordA", "WordB");
		Run("click inventory");
		// The window shows one button per held word, and opening it plays 'open'.
		Assert.True(ShowsButton("WordA") && ShowsButton("WordB"));
		Assert.Equal("open", Clip("Player"));
		Run("click WordA");
		Assert.Equal(new[] { Obj("WordB").transform }, Get<Inventory>("Player").Contents);
		Assert.True(Shows("1/2"));
		// Dropping a word removes it from Contents, updates the counter, unparents it at DropPoint
		// and turns its sprite, gravity and solid collider back on.
		Assert.Equal(Obj("DropPoint").transform.position, Obj("WordA").transform.position);
		Assert.Null(Obj("WordA").transform.parent);
		Assert.True(Get<SpriteRenderer>("WordA").enabled);
		Assert.False(Get<Rigidbody2D>("WordA").isKinematic);
		Assert.False(Get<Collider2D>("WordA").isTrigger);
		Run("click inventory");
		Assert.Equal("close", Clip("Player"));
		Run("wait 0.1");
		// Closing plays 'close', and within 0.1 s the word buttons are gone.
		Assert.False(ShowsButton("WordB"));
	}

	[Fact]
	public void TheInventoryStaysShutWhileDisabled()
	{
		Start("Level 1");
		Pick("WordA");
		// disableInv makes the inventory button do nothing until enableInv.
		Obj("Player").SendMessage("disableInv");
		Run("click inventory", "wait 0.1");
		Assert.False(ShowsButton("WordA"));
		Obj("Player").SendMessage("enableInv");
		Run("click inventory", "wait 0.1");
		Assert.True(ShowsButton("WordA"));
	}

	[Fact]
	public void TheQuestionFreezesThePlayerUntilJawab()
	{
		Start("Level 1");
		Run("touch Player Quest", "axis Horizontal 1", "wait 0.5");
		// Touching the gate shows the question; while it is open the player ignores the axis, its
		// collider is off and the on-screen controls, buttons with empty labels, are hidden.
		Assert.True(Shows("Pertanyaan : kata apa yang dicari?\nWordA atau WordB\n\n\n\n"));
		Assert.Equal(0f, PlayerAt.x);
		Assert.False(Get<Collider2D>("Player").enabled);
		Assert.False(ShowsButton(""));
		// jawab closes the question: movement, collider and controls come back, and the gate stays
		// a trigger for at least 0.5 s and turns solid again by 2 s after the click.
		Run("click jawab", "wait 0.5");
		Assert.True(Get<Collider2D>("Player").enabled);
		Assert.True(PlayerAt.x > 2);
		Assert.True(ShowsButton(""));
		Assert.True(Get<Collider2D>("Quest").isTrigger);
		Run("wait 1.5");
		Assert.False(Get<Collider2D>("Quest").isTrigger);
	}

	[Fact]
	public void TheKeyWordAnswersTheGate()
	{
		Start("Level 1");
		Answer("WordA");
		// WordA is the key: the right answer adds 100, shows '+100', swaps the gate sprite to
		// 'benar' and hides the word and the Sign; the gate itself goes between 1.3 and 1.5 s
		// later.
		Assert.Equal(100f, Score);
		Assert.True(Shows("+100"));
		Assert.Equal("benar", Get<SpriteRenderer>("Quest").sprite.name);
		Assert.False(Obj("WordA").activeInHierarchy);
		Assert.False(Obj("Sign").activeInHierarchy);
		Run("wait 1.3");
		Assert.True(Obj("Quest").activeInHierarchy);
		Run("wait 0.2");
		Assert.False(Obj("Quest").activeInHierarchy);
	}

	[Fact]
	public void AnyOtherWordCostsPointsButNotBelowZero()
	{
		Start("Level 1");
		Run("touch Player Coin");
		// The coin makes the score 1; the wrong word's -50 would give -49, so the score floors at
		// 0.
		Answer("WordB");
		Assert.Equal(0f, Score);
		Assert.True(Shows("-50"));
		Assert.Equal("salah", Get<SpriteRenderer>("Quest").sprite.name);
		Assert.Equal("wrong", Clip("Player"));
		Run("wait 2.5");
		// By 2.5 s the gate is back to its 'gate' sprite and is still active.
		Assert.Equal("gate", Get<SpriteRenderer>("Quest").sprite.name);
		Assert.True(Obj("Quest").activeInHierarchy);
	}

	[Fact]
	public void BothWordsOpenTheDoorWhichTakesThePlayerOn()
	{
		Start("Level 1");
		Pick("WordA");
		Run("wait 0.1");
		// The door turns passable, with its flare playing, only once both words are held; one word
		// is not enough.
		Assert.False(Get<Collider2D>("Door").isTrigger);
		Pick("WordB");
		Run("wait 0.1");
		Assert.True(Get<Collider2D>("Door").isTrigger);
		Assert.True(Get<ParticleSystem>("DoorFlare").isPlaying);
		Run("touch Player Door");
		Assert.True(Shows("Cocokan Kata Kunci \nDengan Pertanyaan \nyang telah disediakan "));
		// The button's text starts with a space, so the command quotes it. OK carries the player
		// to (50, 0, 0), switches the camera music to 'dungeon' and stops the flare.
		Run("click \" OK\"", "wait 0.2");
		Assert.Equal(new Vector3(50, 0, 0), PlayerAt);
		Assert.Equal("dungeon", Clip("Camera"));
		Assert.False(Get<ParticleSystem>("DoorFlare").isPlaying);
		Assert.False(Shows(" OK"));
	}

	[Fact]
	public void ARightAnswerEndsTheStageWithResultsAndSavesTheBest()
	{
		Start("Level 1");
		Answer("WordA");
		// The player is deactivated between 1.9 and 2.3 s after the right answer. The results then
		// show score 100, time 0:03 with time bonus 500, total 600 marked new as the first best,
		// and two stars.
		Run("wait 1.9");
		Assert.True(Obj("Player").activeInHierarchy);
		Run("wait 0.4");
		Assert.False(Obj("Player").activeInHierarchy);
		Assert.True(Shows("100") && Shows("0:03           500") && Shows("600") && Shows("new") && Shows("★ ★   "));
		// The total and stars are saved under the level's number; the results button labelled with
		// a single space goes to Leveling, where Level 1 now has the played skin.
		Assert.Equal(600f, PlayerPrefs.GetFloat("High Score 1"));
		Assert.Equal("★ ★   ", PlayerPrefs.GetString("Rank 1"));
		Run("click \" \"");
		Assert.Equal("Leveling", Scene);
		Assert.Equal("played", SkinOf("Level 1"));
	}

	[Theory]
	[InlineData(100, "★    ")]
	[InlineData(450, "★ ★   ")]
	[InlineData(800, "★ ★ ★")]
	public void StarsFollowTheTotalsBands(float bonus, string stars)
	{
		Start("Level 1");
		// menit1 is the bonus paid in the first time band, normally 500 (0:03 gives 500
		// elsewhere); here totals of 200, 550 and 900 give one, two and three stars.
		Get<TimeUp>("Player").menit1 = bonus;
		Answer("WordA");
		Run("wait 2.5");
		Assert.Equal(stars, PlayerPrefs.GetString("Rank 1"));
		Assert.True(Shows("" + (100 + bonus)));
	}

	[Fact]
	public void ABestScoreThatIsNotBeatenStays()
	{
		Start("Level 1");
		PlayerPrefs.SetFloat("High Score 1", 1000);
		Answer("WordA");
		Run("wait 2.5");
		// A stored best of 1000 beats this run's 600: both are shown, 'new' is not, and the pref
		// keeps 1000.
		Assert.True(Shows("600") && Shows("1000"));
		Assert.False(Shows("new"));
		Assert.Equal(1000f, PlayerPrefs.GetFloat("High Score 1"));
	}

	[Theory]
	[InlineData(0, "0:03           500")]
	[InlineData(100, "1:43           450")]
	[InlineData(550, "9:13           50")]
	[InlineData(700, "11:43           10")]
	public void TheTimeBonusFollowsTheMinuteBands(int countUpSeconds, string timeAndBonus)
	{
		Start("Level 1");
		// CountUpSeconds offsets the clock, and the answer flow adds 3 s: 100 gives 1:43 and bonus
		// 450, 550 gives 9:13 and 50, 700 gives 11:43 and 10.
		Get<TimeUp>("Player").CountUpSeconds = countUpSeconds;
		Answer("WordA");
		Run("wait 2.5");
		Assert.True(Shows(timeAndBonus));
	}

	[Fact]
	public void TheClockCountsUpFromTheLoadAndResetTimeStopsItInTheLastBand()
	{
		Start("Level 1");
		Get<TimeUp>("Player").CountUpSeconds = 125;
		Run("wait 0.5");
		// 125 s plus the time since load reads 2:06.
		Assert.True(Shows("2:06"));
		Obj("Player").SendMessage("Pause", 2f);
		// Pause with an argument sets timeScale to a tiny positive value rather than zero; the
		// test puts it back to 1 itself.
		Assert.Equal(0.0000001f, Time.timeScale);
		Time.timeScale = 1;
		Obj("Player").SendMessage("resetTime");
		Run("wait 1.1");
		Assert.True(Shows("2:07"));
		// After resetTime the clock moves once more, to 2:07, and then stops.
		Run("wait 1");
		Assert.True(Shows("2:07"));
		Obj("Player").SendMessage("countingTimetoScore");
		Obj("Camera").SendMessage("enableGUI");
		Run("wait 0.2");
		// Even at 2:07 the bonus is 10, the same as the 11:43 band above, once resetTime has
		// stopped the clock.
		Assert.True(Shows("2:07           10"));
	}

	[Fact]
	public void PauseStopsTimeHidesThePlayerAndBlocksTheInventory()
	{
		Start("Level 1");
		Pick("WordA");
		Run("click pause");
		// Pausing stops time, hides the player and offers Ulangi and Menu; the inventory button
		// does nothing meanwhile.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Get<SpriteRenderer>("Player").enabled);
		Assert.True(Shows("Ulangi") && Shows("Menu"));
		Run("click inventory", "slide 0.2");
		Assert.Contains(Engine.screen, c => c.kind == "Slider" && c.text == "0.2");
		Assert.False(ShowsButton("WordA"));
		Run("wait 0.1");
		// The pause slider's value reaches AudioListener within 0.1 s.
		Assert.Equal(0.2f, AudioListener.volume);
		Run("click pause", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Get<SpriteRenderer>("Player").enabled);
		Assert.False(Shows("Ulangi"));
		Run("click pause", "click Menu");
		Assert.Equal("Menu", Scene);
		// Leaving by Menu from the pause screen restores timeScale to 1 for the next scene.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseObeysDisablePauseAndDisableFreezeAndUlangiReloads()
	{
		Start("Level 1");
		Obj("Player").SendMessage("disablePause");
		Run("click pause");
		// disablePause makes the pause button do nothing; disableFreeze lets the pause screen open
		// while time keeps running.
		Assert.False(Shows("Ulangi"));
		Obj("Player").SendMessage("enablePause");
		Obj("Player").SendMessage("disableFreeze");
		Run("click pause", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shows("Ulangi"));
		Run("click Ulangi");
		// Ulangi reloads the level, so time since load starts over and the pause screen is gone.
		Assert.Equal(0f, Time.timeSinceLevelLoad);
		Assert.False(Shows("Ulangi"));
	}

	[Fact]
	public void OnScreenControlsHideAndShow()
	{
		Start("Level 1");
		Run("wait 0.1");
		// On-screen control buttons have empty labels; controlOff and controlOn hide and show
		// them.
		Assert.True(ShowsButton(""));
		Obj("Player").SendMessage("controlOff");
		Run("wait 0.1");
		Assert.False(ShowsButton(""));
		Obj("Player").SendMessage("controlOn");
		Run("wait 0.1");
		Assert.True(ShowsButton(""));
	}

	[Fact]
	public void StageMusicLoopsAndOtherMusicFollowsTheStageFlag()
	{
		Start("Level 1");
		Run("wait 0.1");
		AudioSource music = Get<AudioSource>("Camera");
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("stage", music.clip.name);
		Obj("Camera").SendMessage("deadMusicPlay");
		Assert.Equal("dead", music.clip.name);
		Obj("Camera").SendMessage("dungeonMusicPlay");
		Assert.Equal("dungeon", music.clip.name);
		Obj("Camera").SendMessage("deadMusicPlay");
		Obj("Camera").SendMessage("endingMusicPlay");
		// Once dungeon music plays, deadMusicPlay and endingMusicPlay leave it in place.
		Assert.Equal("dungeon", music.clip.name);
		Obj("Camera").SendMessage("enableGUI");
		Run("wait 0.1");
		// enableGUI still switches to 'count', which gives way to 'dead' within about a second.
		Assert.Equal("count", music.clip.name);
		Run("wait 0.9");
		Assert.Equal("dead", music.clip.name);
	}

	[Fact]
	public void TheWatcherAnimatesWhileThePlayerIsOnItsLine()
	{
		Start("Level 1");
		Run("wait 0.1");
		Assert.False(Get<Animator>("Watcher").enabled);
		Run("axis Horizontal 1", "wait 1", "axis Horizontal 0");
		// Walking right for a second puts the player on the Watcher's line and starts its
		// animator; a second more of walking takes the player off again, and within 1.1 s the
		// animator stops on the 'stay' sprite.
		Assert.True(Get<Animator>("Watcher").enabled);
		Run("axis Horizontal 1", "wait 1", "axis Horizontal 0", "wait 1.1");
		Assert.False(Get<Animator>("Watcher").enabled);
		Assert.Equal("stay", Get<SpriteRenderer>("Watcher").sprite.name);
	}

	[Fact]
	public void TheEnemyAnimatesOnThePlayersTouch()
	{
		Start("Level 1");
		Run("wait 0.1");
		Assert.False(Get<Animator>("Enemy").enabled);
		Run("touch Player Enemy");
		Assert.True(Get<Animator>("Enemy").enabled);
	}

	[Fact]
	public void TheTrapShowsFallsIsPushedThriceThenFlares()
	{
		Start("Level 1");
		Run("touch Player Trap");
		Assert.True(Get<SpriteRenderer>("Trap").enabled);
		Assert.False(Get<Rigidbody2D>("Trap").isKinematic);
		// The trap appears and falls at once; every 2 s it gets a push along x, reaching speeds 1,
		// 2 and 3, and its collider is off from the first push.
		Run("wait 2");
		Assert.False(Get<Collider2D>("Trap").enabled);
		Assert.Equal(1f, Get<Rigidbody2D>("Trap").velocity.x, 3);
		Run("wait 2");
		Assert.Equal(2f, Get<Rigidbody2D>("Trap").velocity.x, 3);
		Run("wait 2");
		Assert.Equal(3f, Get<Rigidbody2D>("Trap").velocity.x, 3);
		Assert.False(Obj("TrapFlare").activeInHierarchy);
		Run("wait 2");
		// At 8 s the trap shows 'trapEnd' and its flare turns on; the flare is off again 4 s
		// later.
		Assert.Equal("trapEnd", Get<SpriteRenderer>("Trap").sprite.name);
		Assert.True(Obj("TrapFlare").activeInHierarchy);
		Run("wait 4");
		Assert.False(Obj("TrapFlare").activeInHierarchy);
	}

	[Fact]
	public void ScoreEffectsShowForOneSecond()
	{
		Start("Level 1");
		Obj("Player").SendMessage("showPlus");
		Obj("Player").SendMessage("showMinus");
		Run("wait 0.1");
		// Both score effects last between 0.1 and 1.1 s after their message.
		Assert.True(Shows("+100") && Shows("-50"));
		Run("wait 1");
		Assert.False(Shows("+100") || Shows("-50"));
	}

	[Fact]
	public void FlaresPlayAndPauseAndTheForegroundSortsOnTop()
	{
		Start("Level 1");
		Run("wait 0.1");
		// The Foreground object's renderer sorts on the 'Foreground' layer; the door flare plays
		// only between showFlare and hideFlare.
		Assert.Equal("Foreground", Get<Renderer>("Foreground").sortingLayerName);
		Assert.False(Get<ParticleSystem>("DoorFlare").isPlaying);
		Obj("DoorFlare").SendMessage("showFlare");
		Run("wait 0.1");
		Assert.True(Get<ParticleSystem>("DoorFlare").isPlaying);
		Obj("DoorFlare").SendMessage("hideFlare");
		Run("wait 0.1");
		Assert.False(Get<ParticleSystem>("DoorFlare").isPlaying);
	}

	[Fact]
	public void OtherHandlersDoWhatTheirBodiesSay()
	{
		Start("Level 1");
		Run("wait 0.1");
		Obj("Player").SendMessage("playCorrect");
		Assert.Equal("correct", Clip("Player"));
		Health = 60;
		Obj("Enemy").SendMessage("increaseHealth");
		// increaseHealth raises the player's health by 1 even when sent to the Enemy.
		Assert.Equal(61, Health);
		Obj("WordA").SendMessage("addPoint", 1f);
		Obj("Camera").SendMessage("endingMusicPlay");
		Run("wait 0.1");
		// addPoint on a word shows its name as the indicator; endingMusicPlay sets the camera to a
		// looping 'count' clip; deads takes health to -100.
		Assert.True(Shows("WordA"));
		Assert.Equal("count", Clip("Camera"));
		Assert.True(Get<AudioSource>("Camera").loop);
		Obj("Player").SendMessage("deads");
		Assert.Equal(-100, Health);
	}

	[Fact]
	public void AWordDroppedOnSpikesKillsThePlayer()
	{
		Start("Level 1");
		// A word landing on Spikes counts as a deadly hit on the player.
		Run("wait 0.1", "touch WordB Spikes");
		Assert.Equal(-100, Health);
		Assert.True(Shows("ouch!"));
	}
}
