using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, which Unity would load from its scene files: one object per script, named
/// after it, with each public field wired by its type.
/// </summary>
public static class Scenes
{
	public static readonly Dictionary<string, string> table = new Dictionary<string, string> (StringComparer.OrdinalIgnoreCase) {
		{ "logo", "LogoMove LogoMove2 SleepStop ControlActivate CameraScreenAdjust" },
		{ "start", "StartTitleBG Walls UpButton DownButton LeftButton RightButton SelectButton SelectButtonSprite " +
			"LeftButtonSprite RightButtonSprite PickStyle LabelsOtherText SelectorOptionsLabel SpectrumBlockStart " +
			"UnlockSpaceWall UnlockPlanetWall TrophyHandler ResetButton TutorialButton LeaderBoardButton TiltButton " +
			"TouchButton TiltSprite TouchSprite GoButton GoSprite ScoreTypeSwitcher FadeOutGetScore FadeOutGetTime " +
			"SpaceBars PlanetScore TiltTouchTextFadeOut TiltTouchTextSpace TiltTouchTextPlanet StartTitleFade " +
			"StartTitleMove StartFloor StartTranslucent FaderColor FaderMove StartFader StartTouchPad StartLeftArrow " +
			"StartRightArrow StartSpectrumAnalyzer FaderSprite ScreenShot" },
		{ "fadeout", "GameEventHandler Fader TouchPad Timer GetTime GetHighTime GetScore GetHighScore Barrier1 Barrier2 " +
			"Barrier3 Barrier4 NearMiss1 NearMiss2 NearMiss3 NearMiss4 GOLeftCollider GORightCollider " +
			"MenuButtonCollider RetryButtonCollider ScreenShake ScreenShot FaderSprite" },
		{ "space", "SpaceEventHandler Fader TouchPad SpaceTimer SpaceGetTime SpaceGetHighTime Barrier1 Barrier2 " +
			"Barrier3 Barrier4 SpaceFlash1 SpaceFlash2 SpaceFlash3 SpaceFlash4 SpaceFlash5 SpaceFlash6 SpaceFlash7 " +
			"SpaceFlash8 SpaceFlash9 SpaceFlashBarrier SpaceGOLeftCollider SpaceGORightCollider MenuButtonCollider " +
			"RetryButtonCollider ScreenShake ScreenShot" },
		{ "planet", "PlanetEventHandler Fader TouchPad Barrier1 Barrier2 Barrier3 Barrier4 PlanetGOLeftCollider " +
			"PlanetGORightCollider PlanetGetScore PlanetGetHighScore PlanetNearMiss1 PlanetNearMiss2 PlanetNearMiss3 " +
			"PlanetNearMiss4 PlanetSpectrumAnalyzer MenuButtonCollider RetryButtonCollider ScreenShake ScreenShot" },
		{ "tutorial2", "TutorialEventHandler2 TutorialFader2 TutorialBarrier1 TutorialBarrier4 Barrier2 Barrier3 " +
			"HitBoxCollider HitBoxFlash HitBoxIndicator SkipButton TutorialSpectrumAnalyzer ScreenShake" },
		{ "tutorial", "TutorialEventHandler TutorialFader TutorialTimer TutorialNearMiss Barrier1 Barrier2 Barrier3 " +
			"Barrier4" },
		{ "video", "VideoEventHandler Fader TouchPad Timer GetTime GetHighTime GetScore GetHighScore Barrier1 Barrier2 " +
			"Barrier3 Barrier4 NearMiss1 NearMiss2 NearMiss3 NearMiss4 GOLeftCollider GORightCollider " +
			"MenuButtonCollider RetryButtonCollider ScreenShake ScreenShot SpectrumVid" },
	};

	/// <summary>The player's fader in each scene: tagged "Fader" and turned 90° about z.</summary>
	static readonly string[] faders = { "Fader", "StartFader", "TutorialFader2", "TutorialFader", "FaderVid" };

	/// <summary>Prefabs that carry a script of another name: the tutorial's two hit boxes.</summary>
	static readonly Dictionary<string, string> carries = new Dictionary<string, string> {
		{ "TutorialEventHandler2.hitBox", "HitBoxCollider" },
	};

	/// <summary>Text fields that name a label of the scene: its script's text.</summary>
	static readonly Dictionary<string, string> labels = new Dictionary<string, string> {
		{ "ResetButton.fadeoutHighScore", "FadeOutGetScore" },
		{ "ResetButton.fadeoutHighTime", "FadeOutGetTime" },
		{ "ResetButton.spaceHighTime", "SpaceBars" },
		{ "ResetButton.planetHighScore", "PlanetScore" },
		{ "UnlockSpaceWall.bars", "SpaceBars" },
		{ "UnlockSpaceWall.tiltTouchText", "TiltTouchTextSpace" },
		{ "UnlockPlanetWall.points", "PlanetScore" },
		{ "UnlockPlanetWall.tiltTouchText", "TiltTouchTextPlanet" },
	};

	static readonly Assembly game = typeof(Fader).Assembly;

	/// <summary>The game's script of that name, case ignored, or null.</summary>
	static Type Script (string name)
	{
		Type type = game.GetType (name, false, true);
		return type != null && type.IsSubclassOf (typeof(MonoBehaviour)) ? type : null;
	}

	/// <summary>Empties the running scene and builds the named one; false if there is none.</summary>
	public static bool Build (string name)
	{
		string scripts;
		if (!table.TryGetValue (name, out scripts))
			return false;
		Engine.Clear ();
		Scene scene = new Scene { scripts = scripts.Split (' ') };
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent (typeof(Camera));
		camera.transform.position = new Vector3 (0, 0, -10);
		scene.made.Add (camera);
		foreach (string script in scene.scripts)
			scene.Make (game.GetType (script, true), scene.made);
		// Wiring may make more objects and prefabs, which are wired in their turn.
		for (int i = 0, j = 0; i < scene.made.Count || j < scene.prefabs.Count;)
			scene.Wire (i < scene.made.Count ? scene.made [i++] : scene.prefabs [j++]);
		foreach (GameObject go in scene.made)
			Engine.Add (go);
		return true;
	}

	class Scene
	{
		public string[] scripts;
		public readonly List<GameObject> made = new List<GameObject> ();
		/// <summary>Objects to clone, out of the scene; one named after a script carries it.</summary>
		public readonly List<GameObject> prefabs = new List<GameObject> ();
		/// <summary>Scripts of another scene that a field here names: held, but not run here.</summary>
		readonly List<GameObject> elsewhere = new List<GameObject> ();

		public GameObject Make (Type script, List<GameObject> into)
		{
			GameObject go = new GameObject (script.Name);
			go.AddComponent (script);
			if (Array.IndexOf (faders, script.Name) >= 0) {
				go.AddComponent (typeof(Collider)).tag = "Fader";
				go.transform.eulerAngles = new Vector3 (0, 0, 90);
			}
			into.Add (go);
			return go;
		}

		bool OfAnotherScene (Type type)
		{
			if (Array.IndexOf (scripts, type.Name) >= 0)
				return false;
			foreach (string list in table.Values)
				if (Array.IndexOf (list.Split (' '), type.Name) >= 0)
					return true;
			return false;
		}

		GameObject Holder (Type type)
		{
			GameObject holder = made.Find (o => o.components.Exists (type.IsInstanceOfType));
			if (holder == null)
				holder = elsewhere.Find (o => o.components.Exists (type.IsInstanceOfType));
			if (holder == null)
				holder = Make (type, OfAnotherScene (type) ? elsewhere : made);
			return holder;
		}

		/// <summary>A text object of the scene, named after its script and field.</summary>
		TextMesh Text (string label)
		{
			GameObject text = new GameObject (label);
			made.Add (text);
			return text.GetComponent<TextMesh> ();
		}

		/// <summary>Points each unset public field of the object's scripts at what the scene holds.</summary>
		public void Wire (GameObject go)
		{
			foreach (MonoBehaviour script in Engine.Scripts (go))
				foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
					if (field.GetValue (script) != null)
						continue;
					Type type = field.FieldType;
					string label = script.GetType ().Name + "." + field.Name;
					object value = null;
					string other = null;
					if (type.IsSubclassOf (typeof(MonoBehaviour))) {
						value = Holder (type).GetComponent (type);
					} else if (type == typeof(GameObject)) {
						// A field named after a script of this scene points at its object.
						Type carried = Script (carries.TryGetValue (label, out other) ? other : field.Name);
						GameObject holder = null;
						if (carried != null && other == null)
							holder = made.Find (o => o.components.Exists (carried.IsInstanceOfType));
						if (holder == null) {
							holder = new GameObject (label);
							if (carried != null)
								holder.AddComponent (carried);
							prefabs.Add (holder);
						}
						value = holder;
					} else if (type == typeof(TextMesh) && prefabs.Contains (go)) {
						value = go.GetComponent<TextMesh> ();
					} else if (type == typeof(TextMesh) && labels.TryGetValue (label, out other)) {
						Component owner = Holder (Script (other)).GetComponent (Script (other));
						FieldInfo text = owner.GetType ().GetField ("text");
						if (text.GetValue (owner) == null)
							text.SetValue (owner, Text (other + ".text"));
						value = text.GetValue (owner);
					} else if (type == typeof(TextMesh)) {
						value = Text (label);
					} else if (type == typeof(Camera)) {
						value = made [0].GetComponent<Camera> ();
					} else if (type == typeof(Material) || type == typeof(AudioClip) || type == typeof(Sprite)) {
						value = Activator.CreateInstance (type);
						((UnityEngine.Object)value).name = label;
					}
					if (value != null)
						field.SetValue (script, value);
				}
		}
	}
}
