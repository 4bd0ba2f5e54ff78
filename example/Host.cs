// The start: does the engine's part on the stand-ins of stubs/. It builds the game scene, turns each
// typed line into touch, button and joystick events and runs frames on the simulated clock.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	const string usage = "usage: wait S | tap NAME|- X | button NAME down|up | stick NAME X Y | release NAME | hit NAME"
		+ " | send METHOD [TEXT] | canshoot true|false | nearest X Y Z | spot";

	/// <summary>
	/// A new run of the program: the GameManager as the menu scene would make it, then the "Game" scene.
	/// </summary>
	public static void Start(int level){
		Engine.Reset();
		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.lvl = new int[3];
		manager.inlevel = level;
		Application.scenes["Game"] = BuildGame;
		// The menu scene is not part of this project.
		Application.scenes["Menu"] = () => { };
		Application.LoadLevel("Game");
	}

	/// <summary>
	/// The "Game" scene: the objects that easy's fields link to.
	/// </summary>
	public static void BuildGame(){
		GameObject Place(string name, float x = 0, float y = 0, float z = 0){
			var o = new GameObject(name);
			o.transform.position = new Vector3(x, y, z);
			return o;
		}
		AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

		var game = Place("Game").AddComponent<easy>();
		game.txtinfo = Place("txtinfo").AddComponent<EasyFontTextMesh>();
		game.txtscore = Place("txtscore").AddComponent<EasyFontTextMesh>();
		game.txt_fin_score = Place("txt_fin_score").AddComponent<EasyFontTextMesh>();
		game.txt_fin_best = Place("txt_fin_best").AddComponent<EasyFontTextMesh>();
		game.son = Place("son").AddComponent<AudioSource>();
		game.son.clip = Clip("arrow hit", .5f);
		game.sonclip = new[] { Clip("birds", 1.5f), Clip("wind", 2), Clip("river", 1) };
		game.sonhit = Place("sonhit").AddComponent<AudioSource>();
		game.sonhit.clip = Clip("ouch", .5f);
		game.meca = Place("Player").AddComponent<Animator>();
		game.menu_game = Place("menu_game");
		game.menu_end = Place("menu_end");
		game.menu_end.SetActive(false);
		// The result menu's taps; no parents in the stand-in, so they stand beside it.
		Place("retry");
		Place("back");
		game.Target = Place("Target", 2, 1, 10);
		game.basic_Target = Place("basic_Target", -3, 1, 20);
		game.ShootPos = Place("ShootPos", 0, 1.5f, 0);
		game.Fleche = Place("Fleche");
		game.vise = Place("vise").AddComponent<RootMotion.FinalIK.AimIK>();
		game.vise.solver.target = game.Target.transform;
		game.prop = Place("prop").AddComponent<tsg_PropulsionPhysics>();
		game.prop.target = game.Target.transform;
		game.animaux = new[] { Place("deer", 5, 0, 5), Place("boar", -5, 0, 5), Place("fox", 0, 0, 40) };
		var area = Place("spawn", 0, 0, 20).AddComponent<BoxCollider>();
		area.size = new Vector3(40, 2, 20);
		game.spawn = new[] { area.gameObject };
	}

	static void Main(string[] args){
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Show();
		for (string line; (line = Console.ReadLine()) != null;){
			Console.WriteLine("> " + line);
			try {
				Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
				Show();
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is MissingMethodException){
				Console.WriteLine(e.Message + " " + usage);
			}
		}
	}

	static void Do(string[] a){
		easy Round() => Application.loadedLevelName == "Game" ? easy.me : throw new FormatException("No round on screen.");
		Vector2 Axis(int i) => new Vector2(float.Parse(a[i]), i + 1 < a.Length ? float.Parse(a[i + 1]) : 0);
		switch (a[0]){
		case "wait":
			Engine.Run(float.Parse(a[1]));
			break;
		case "tap":
			EasyTouch.On_TouchDown?.Invoke(new Gesture { pickObject = GameObject.Find(a[1]), position = Axis(2) });
			break;
		case "button":
			(a[2] == "down" ? EasyButton.On_ButtonDown : a[2] == "up" ? EasyButton.On_ButtonUp : throw new FormatException("A button goes down or up."))?.Invoke(a[1]);
			break;
		case "stick":
			EasyJoystick.On_JoystickMove?.Invoke(new MovingJoystick { joystickName = a[1], joystickAxis = Axis(2) });
			break;
		case "release":
			EasyJoystick.On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = a[1] });
			break;
		case "hit":
			// A hidden object can't be hit.
			var target = GameObject.Find(a[1]) ?? throw new FormatException("Nothing named " + a[1] + " on screen.");
			Round().StartCoroutine(Round().bonus(target));
			break;
		case "send":
			Round().gameObject.SendMessage(a[1], a.Length > 2 ? string.Join(" ", a.Skip(2)) : null);
			break;
		case "canshoot":
			Round().canshoot = bool.Parse(a[1]);
			break;
		case "nearest":
			var nearest = Round().proche(Round().animaux, new Vector3(float.Parse(a[1]), float.Parse(a[2]), float.Parse(a[3])));
			Console.WriteLine("nearest: " + (nearest == null ? "none" : nearest.name));
			break;
		case "spot":
			Console.WriteLine("spot: " + Round().randompos(Round().spawn[0]));
			break;
		default:
			throw new FormatException("Unknown command.");
		}
	}

	// One line of what the screen shows and the round holds.
	static void Show(){
		var m = GameManager.me;
		string line = $"t={Time.time:F2} scene={Application.loadedLevelName}";
		if (Application.loadedLevelName == "Game"){
			var g = easy.me;
			line += $" info=\"{g.txtinfo.Text}\" score={g.txtscore.Text}"
				+ (g.menu_game.activeSelf ? " menu=game" : g.menu_end.activeSelf ? $" menu=end \"{g.txt_fin_score.Text}\" \"{g.txt_fin_best.Text}\"" : " menu=none")
				+ $" ready={g.ready} end={g.end} finish_ready={g.finish_ready} Jump={g.Jump} Crouch={g.Crouch} Shoot={g.Shoot}"
				+ $" move_player={g.move_player} move_cam={g.move_cam} pos={g.transform.position}";
		}
		Console.WriteLine(line + $" best={m.lvl[m.inlevel]} money={m.money}");
	}
}
