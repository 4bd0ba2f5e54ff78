using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so all tests stand in one class and run one at a time, each on a
// fresh run of the host with no stored progress.
public class RoundTests
{
	readonly StringWriter log = new StringWriter();
	/// <summary>
	/// This is read on each use because retry and a new Host.Start replace the round.
	/// </summary>
	static easy game => easy.me;

	public RoundTests(){
		// The file is deleted before Start, and Engine.Reset clears the cached prefs, so GetInt
		// finds nothing stored and returns the scene's defaults.
		File.Delete(PlayerPrefs.file);
		Console.SetOut(log);
		Host.Start(0);
	}

	/// <summary>
	/// Frames are 1/64 s and run until the clock reaches the end, so a wait can overshoot by under
	/// a frame; Wait(1.1f) runs 71 frames, about 1.109 s.
	/// </summary>
	static void Wait(float seconds) => Engine.Run(seconds);
	/// <summary>
	/// Find sees only active objects, so a hidden target has to show again before it can be hit.
	/// </summary>
	static void Hit(string name) => game.StartCoroutine(game.bonus(GameObject.Find(name)));
	/// <summary>
	/// The null-conditional skips the call when nothing is subscribed, as after leaving the Game
	/// scene.
	/// </summary>
	static void Tap(string name) => EasyTouch.On_TouchDown?.Invoke(new Gesture { pickObject = GameObject.Find(name), position = new Vector2(100, 0) });

	// The result screen is ready 62.5 s after the round's first frame.
	static void PlayToResult(){
		// It steps one frame at a time so it stops on the frame that sets finish_ready; 64*63
		// frames caps the wait at 63 s.
		for (int i = 0; i < 64 * 63 && !game.finish_ready; i++) Wait(Engine.frame);
	}

	[Fact]
	public void RoundStartShowsReadyThenOpensInput(){
		Wait(Engine.frame);
		Assert.Equal("Ready", game.txtinfo.Text);
		Assert.False(game.ready);
		Assert.True(game.end);
		Assert.Contains("interstitial requested", log.ToString());
		Wait(1);
		Assert.Equal("", game.txtinfo.Text);
		Assert.True(game.ready);
		Assert.False(game.end);
	}

	[Fact]
	public void RoundEndShowsResultSavesOnceAndReplacesABeatenBest(){
		// 1.1 s lets input open, which happens within a second of the first frame, before the hit.
		Wait(1.1f);
		Hit("deer");
		Wait(60);
		Assert.False(game.menu_game.activeSelf);
		Assert.False(game.menu_end.activeSelf);
		// The clock is now near 62.1 s, between the result menu showing and the 62.5 s mark.
		Wait(1);
		Assert.True(game.menu_end.activeSelf);
		Assert.Equal("Score: 1000", game.txt_fin_score.Text);
		Assert.Equal("Best: 1000", game.txt_fin_best.Text);
		Assert.Equal(1000, GameManager.me.money);
		Assert.False(game.finish_ready);
		Wait(.5f);
		Assert.True(game.finish_ready);
		string text = log.ToString();
		// InRange also fails when either line is missing, because IndexOf then gives -1.
		Assert.InRange(text.IndexOf("interstitial shown"), 0, text.IndexOf("progress saved"));
		// Running finish again by name must not pay a second time.
		game.StartCoroutine("finish");
		Wait(2);
		Assert.Equal(1000, GameManager.me.money);
	}

	[Fact]
	public void SavedProgressIsReadBackAndABestIsOnlyReplacedWhenBeaten(){
		Wait(1.1f);
		Hit("deer");
		Hit("boar");
		PlayToResult();
		// This reset empties the prefs cache, so the values below come back from the file saved at
		// the end of the first round.
		Host.Start(0);
		// One frame runs GameManager.Start, which replaces lvl and money with the stored values.
		Wait(Engine.frame);
		Assert.Equal(2000, GameManager.me.lvl[0]);
		Assert.Equal(2000, GameManager.me.money);
		Wait(1.1f);
		Hit("deer");
		PlayToResult();
		// 1000 does not beat 2000, so the best stays while the coins still add 1000.
		Assert.Equal("Best: 2000", game.txt_fin_best.Text);
		Assert.Equal(3000, GameManager.me.money);
	}

	[Fact]
	public void ScoreShowsOnTheNextFrame(){
		Wait(1.1f);
		Hit("deer");
		// The hit alone does not update the text; it changes only after a frame runs.
		Assert.Equal("0", game.txtscore.Text);
		Wait(Engine.frame);
		Assert.Equal("1000", game.txtscore.Text);
	}

	[Fact]
	public void HitBonusPaysByTheSecondsSinceTheLastHitAndHidesForFiveSeconds(){
		Wait(1.1f);
		Hit("deer");
		Assert.Equal(1000, game.score);
		Assert.Null(GameObject.Find("deer"));
		Assert.Contains("sound son", log.ToString());
		Wait(2.7f);
		Hit("boar");
		// Boar comes about 2.7 s after the deer and adds 800. The last hit comes about 9.4 s after
		// the boar and adds only 100.
		Assert.Equal(1800, game.score);
		Wait(2.2f);
		// About 4.9 s after the hit the deer is still hidden; by 5.1 s it is back.
		Assert.Null(GameObject.Find("deer"));
		Wait(.2f);
		Assert.NotNull(GameObject.Find("deer"));
		Wait(7);
		Hit("deer");
		Assert.Equal(1900, game.score);
	}

	[Fact]
	public void ResultTapsWaitForFinishReadyThenRetryOrGoBack(){
		var first = game;
		Tap("retry");
		Tap("back");
		// At 62.1 s the result is up but finish_ready is still false, so these taps must do
		// nothing.
		Wait(62.1f);
		Assert.True(game.menu_end.activeSelf);
		Tap("retry");
		Tap("back");
		Assert.Same(first, game);
		Assert.Equal("Game", Application.loadedLevelName);
		Wait(.5f);
		Tap("retry");
		Assert.NotSame(first, game);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(game.end);
		PlayToResult();
		Tap("back");
		Assert.Equal("Menu", Application.loadedLevelName);
		// DontDestroyOnLoad marked GameManager as kept, so LoadLevel leaves it in the scene.
		Assert.Contains(GameManager.me.gameObject, Engine.scene);
	}

	[Fact]
	public void ButtonsHoldTheirFlagsWhileDown(){
		foreach (var name in new[] { "Jump", "Crouch", "Shoot" }){
			var flag = typeof(easy).GetField(name);
			EasyButton.On_ButtonDown(name);
			Assert.True((bool)flag.GetValue(game));
			EasyButton.On_ButtonUp(name);
			Assert.False((bool)flag.GetValue(game));
		}
	}

	[Fact]
	public void JoysticksSetTheirAxesAndZeroOnRelease(){
		EasyJoystick.On_JoystickMove(new MovingJoystick { joystickName = "Move", joystickAxis = new Vector2(.5f, -1) });
		EasyJoystick.On_JoystickMove(new MovingJoystick { joystickName = "Look", joystickAxis = new Vector2(1, 0) });
		Assert.Equal(new Vector2(.5f, -1), game.move_player);
		Assert.Equal(new Vector2(1, 0), game.move_cam);
		// Releasing a stick zeroes only its own axis.
		EasyJoystick.On_JoystickMoveEnd(new MovingJoystick { joystickName = "Move" });
		Assert.Equal(Vector2.zero, game.move_player);
		Assert.Equal(new Vector2(1, 0), game.move_cam);
		EasyJoystick.On_JoystickMoveEnd(new MovingJoystick { joystickName = "Look" });
		Assert.Equal(Vector2.zero, game.move_cam);
	}

	[Fact]
	public void PlayerhitPlaysTheHitSoundAndState(){
		// SendMessage throws MissingMethodException when no component has the method.
		game.gameObject.SendMessage("Playerhit");
		Assert.True(game.sonhit.isPlaying);
		Assert.Equal("Base Layer.hit", game.meca.state);
	}

	[Fact]
	public void CreateFlecheAimsAtTargetOrFallsBackToBasicTarget(){
		var target = game.Target;
		game.canshoot = true;
		game.gameObject.SendMessage("create_fleche");
		Wait(.05f);
		Assert.Null(GameObject.Find("Fleche(Clone)"));
		// The arrow appears between 0.05 s and 0.15 s after the call.
		Wait(.1f);
		var arrow = GameObject.Find("Fleche(Clone)");
		Assert.Equal(game.ShootPos.transform.position, arrow.transform.position);
		// The aim runs from ShootPos (0,1.5,0) to Target (2,1,10), which gives the direction
		// (2,-0.5,10).
		Assert.Equal(Quaternion.LookRotation(target.transform.position - game.ShootPos.transform.position), arrow.transform.rotation);
		Assert.Same(target.transform, game.vise.solver.target);

		game.canshoot = false;
		game.gameObject.SendMessage("create_fleche");
		Wait(.15f);
		// Last picks the new arrow because the first is still in the scene.
		arrow = Engine.scene.Last(o => o.name == "Fleche(Clone)");
		Assert.Same(game.basic_Target, game.Target);
		Assert.Same(game.basic_Target.transform, game.vise.solver.target);
		Assert.Same(game.basic_Target.transform, game.prop.target);
		Assert.Equal(game.ShootPos.transform.rotation, arrow.transform.rotation);
	}

	[Fact]
	public void TextoShowsTheTextForHalfASecond(){
		Wait(1.1f);
		game.gameObject.SendMessage("texto", "Nice shot");
		Assert.Equal("Nice shot", game.txtinfo.Text);
		Wait(.45f);
		Assert.Equal("Nice shot", game.txtinfo.Text);
		Wait(.1f);
		Assert.Equal("", game.txtinfo.Text);
	}

	[Fact]
	public void PlaysoundPlaysARandomClipAndCutsNoneStillPlaying(){
		game.gameObject.SendMessage("playsound");
		Assert.True(game.son.isPlaying);
		Assert.Contains(game.son.clip, game.sonclip);
		// The second call lands 0.1 s before the clip ends. Silence 0.2 s later shows it started
		// no clip, since every clip lasts at least 1 s.
		Wait(game.son.clip.length - .1f);
		game.gameObject.SendMessage("playsound");
		Wait(.2f);
		Assert.False(game.son.isPlaying);
	}

	[Fact]
	public void FallDropsTheObjectByOnePointThreeFromWhereItStands(){
		game.gameObject.SendMessage("fall");
		Wait(.3f);
		Assert.Equal(-1.3, game.transform.position.y, 3);
		game.gameObject.SendMessage("fall");
		Wait(.3f);
		Assert.Equal(-2.6, game.transform.position.y, 3);
	}

	[Fact]
	public void ReadybisOpensInput(){
		Wait(Engine.frame);
		game.gameObject.SendMessage("readybis");
		Assert.True(game.ready);
	}

	[Fact]
	public void ProcheGivesTheNearestWithin1000AndTheEarlierOnTies(){
		// From (0,0,5), deer and boar are both 5 away, and the earlier array entry wins. From
		// z=1041 the fox is 1001 away, past the 1000 limit.
		Assert.Equal("deer", game.proche(game.animaux, new Vector3(0, 0, 5)).name);
		Assert.Equal("fox", game.proche(game.animaux, new Vector3(0, 0, 39)).name);
		Assert.Null(game.proche(game.animaux, new Vector3(0, 0, 1041)));
	}

	[Fact]
	public void RandomposStaysInsideTheAreaAtHeightZero(){
		for (int i = 0; i < 200; i++){
			var p = game.randompos(game.spawn[0]);
			// The box is centred at (0,0,20) with size (40,2,20), so the bounds run from -20 to 20
			// in x and from 10 to 30 in z.
			Assert.InRange(p.x, -20, 20);
			Assert.InRange(p.z, 10, 30);
			Assert.Equal(0, p.y);
		}
	}

	[Fact]
	public void OnlyTheRoundOnScreenHearsInput(){
		// This takes every static delegate field of the three input classes. Each must hold only
		// the live round, or be null.
		var events = new[] { typeof(EasyTouch), typeof(EasyButton), typeof(EasyJoystick) }.SelectMany(t => t.GetFields());
		void Heard(bool heard){
			foreach (var e in events){
				var handlers = (Delegate)e.GetValue(null);
				Assert.True(heard ? handlers.GetInvocationList().Single().Target == game : handlers == null, e.Name);
			}
		}
		Heard(true);
		game.gameObject.SetActive(false);
		Heard(false);
		game.gameObject.SetActive(true);
		Heard(true);
		PlayToResult();
		Tap("retry");
		Heard(true);
		PlayToResult();
		// After back there is no round, so every delegate must be null.
		Tap("back");
		Heard(false);
	}
}
