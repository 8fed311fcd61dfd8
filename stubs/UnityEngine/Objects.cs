// Stand-in for the Unity 4 engine: objects, components and the built-in parts that the scene's
// objects carry (renderers, text, audio, colliders, camera).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject source = part != null ? part.gameObject : (GameObject)original;
			GameObject clone = source.Clone ();
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Add (clone);
			return part != null ? clone.GetComponent (part.GetType ()) : clone;
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.DestroyAt (obj, Time.time + t);
		}
	}

	public class GameObject : Object
	{
		/// <summary>The parts the object carries; the host reads them without handing new ones out.</summary>
		public readonly List<Component> components = new List<Component> ();
		internal string tagName = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			AddComponent (typeof(Transform));
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		/// <summary>Adds a part; the host builds its scenes with it.</summary>
		public Component AddComponent (Type type)
		{
			Component part = (Component)Activator.CreateInstance (type);
			part.owner = this;
			components.Add (part);
			return part;
		}

		/// <summary>
		/// The first part of that type. A built-in part (renderer, text, audio, collider) is handed
		/// out on first request, as the scene's objects carry them; a script must have been added.
		/// </summary>
		public Component GetComponent (Type type)
		{
			foreach (Component part in components)
				if (type.IsInstanceOfType (part))
					return part;
			if (type == typeof(Renderer))
				type = typeof(SpriteRenderer);
			if (type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract && type != typeof(MonoBehaviour))
				return AddComponent (type);
			return null;
		}

		public Component GetComponent (string type)
		{
			foreach (Component part in components)
				if (part.GetType ().Name == type)
					return part;
			Type builtIn = typeof(GameObject).Assembly.GetType ("UnityEngine." + type);
			return builtIn != null ? GetComponent (builtIn) : null;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		/// <summary>A copy with copies of its parts; as in Unity, what pointed into the original points into the copy.</summary>
		internal GameObject Clone ()
		{
			GameObject clone = new GameObject (name + "(Clone)");
			clone.tagName = tagName;
			clone.transform.localScale = transform.localScale;
			for (int i = 1; i < components.Count; i++)
				clone.components.Add (components [i].CloneFor (clone));
			foreach (Component part in clone.components)
				if (part is MonoBehaviour)
					foreach (FieldInfo field in part.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
						object value = field.GetValue (part);
						if (value == this)
							field.SetValue (part, clone);
						else if (value is Component && components.Contains ((Component)value))
							field.SetValue (part, clone.components [components.IndexOf ((Component)value)]);
					}
			return clone;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public Renderer renderer { get { return owner.renderer; } }

		public AudioSource audio { get { return owner.GetComponent<AudioSource> (); } }

		public string tag {
			get { return owner.tagName; }
			set { owner.tagName = value; }
		}

		public Component GetComponent (Type type) { return owner.GetComponent (type); }

		public Component GetComponent (string type) { return owner.GetComponent (type); }

		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }

		internal virtual Component CloneFor (GameObject newOwner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.owner = newOwner;
			copy.name = newOwner.name;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// The scene has no parenting, so local and world positions are one.
		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 eulerAngles {
			get { return new Vector3 (0, 0, rotation.zDegrees); }
			set { rotation = Quaternion.AboutZ (value.z); }
		}

		/// <summary>Moves along the object's own axes, turned by its rotation.</summary>
		public void Translate (Vector3 translation)
		{
			position = position + rotation.Rotate (translation);
		}
	}

	public class Material : Object
	{
		public Color color = new Color (1, 1, 1, 1);

		internal Material Copy ()
		{
			return new Material { name = name, color = color };
		}
	}

	public class Renderer : Component
	{
		Material assigned = new Material ();
		bool instanced;

		/// <summary>As in Unity, reading gives this renderer its own copy of an assigned material.</summary>
		public Material material {
			get {
				if (!instanced) {
					assigned = assigned.Copy ();
					instanced = true;
				}
				return assigned;
			}
			set {
				assigned = value;
				instanced = false;
			}
		}

		internal override Component CloneFor (GameObject newOwner)
		{
			Renderer copy = (Renderer)base.CloneFor (newOwner);
			copy.instanced = false;
			return copy;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Collider : Component
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>There is no sound device: a source keeps what it was told as state.</summary>
	public class AudioSource : Component
	{
		public float volume = 1;
		internal bool playing;
		internal AudioClip lastOneShot;

		public void Play () { playing = true; }

		public void PlayOneShot (AudioClip clip) { lastOneShot = clip; }

		public void Stop () { playing = false; }
	}

	public enum FFTWindow
	{
		Hamming
	}

	public static class AudioListener
	{
		/// <summary>There is no sound device, so the spectrum of what is heard is silence.</summary>
		public static float[] GetSpectrumData (int numSamples, int channel, FFTWindow window)
		{
			return new float[numSamples];
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>The scene's first camera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects)
					foreach (Component part in go.components)
						if (part is Camera)
							return (Camera)part;
				return null;
			}
		}

		/// <summary>Orthographic: the screen spans orthographicSize each way vertically, by aspect horizontally.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 screen)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector3 (p.x + (screen.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				p.y + (screen.y / Screen.height * 2 - 1) * orthographicSize, p.z + screen.z);
		}
	}
}
