// A stand-in for Unity's engine, written for this project: objects, components and their copies.
// There is no physics simulation, rendering or sound output; bodies move only where code moves them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>A destroyed object, or a component of one, equals null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		private static Object Alive(Object o) => o is GameObject g && g.destroyed || o is Component c && c.gameObject.destroyed ? null : o;

		/// <summary>Destroys a GameObject at the end of the frame that is t seconds of game time away.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is GameObject g)
			{
				Engine.destroys.Add((g, Engine.now + t));
			}
		}

		public static Object Instantiate(Object original)
		{
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		/// <summary>Copies the object into the scene with its components and their field values; fields that
		/// point at the original or its components point at the copy. The copy is awake at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = (GameObject)original;
			GameObject copy = new GameObject(src.name + "(Clone)") { tag = src.tag, active = src.active };
			foreach (Component c in src.components.Skip(1))
			{
				copy.AddComponent(c.GetType());
			}
			for (int i = 0; i < src.components.Count; i++)
			{
				for (Type t = src.components[i].GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(src.components[i]);
						if (v == src)
						{
							v = copy;
						}
						else if (v is Component k && k.gameObject == src)
						{
							v = copy.components[src.components.IndexOf(k)];
						}
						f.SetValue(copy.components[i], v);
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(new[] { copy });
			return copy;
		}

		public static Object FindObjectOfType(Type type) =>
			Engine.scene.Where(g => g.active).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new object joins the loaded scene (Engine.Template takes it out again).</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();

		public void SetActive(bool value) => active = value;

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Like every component access of a destroyed object in Unity, this throws once it is destroyed.</summary>
		public Component GetComponent(Type type) => destroyed
			? throw new MissingReferenceException(name + " has been destroyed but is still accessed")
			: components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>Calls the named method, with value when it takes one, on every script of an active object.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (active)
			{
				foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				{
					Engine.Send(b, methodName, value);
				}
			}
		}

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		/// <summary>Calls the named method after time seconds, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.routines.Add(new Engine.Routine { owner = this, at = Engine.now + time, steps = Repeat(methodName, repeatRate) });
		}

		private System.Collections.IEnumerator Repeat(string methodName, float repeatRate)
		{
			while (true)
			{
				Engine.Send(this, methodName, null);
				yield return new WaitForSeconds(repeatRate);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Rotation is always the identity, so local and world moves are the same.</summary>
		public void Translate(Vector3 translation) => position = position + translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public float mass = 1;

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			velocity = velocity + new Vector3(x, y, z) * (mode == ForceMode.Impulse ? 1 / mass : 1);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	/// <summary>Plays nothing aloud: Play only marks the source as playing.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>A box centred on the object's position, as large as its localScale.</summary>
	public class Collider : Component
	{
	}

	/// <summary>What a script learns of the other object in a collision that the host reports.</summary>
	public class Collision
	{
		public Transform transform;
		public Rigidbody rigidbody;

		public Collision(GameObject other)
		{
			transform = other.transform;
			rigidbody = other.rigidbody;
		}
	}

	/// <summary>Orthographic over a 480 x 800 pixel screen with half-height 5: 80 pixels a unit.</summary>
	public class Camera : Component
	{
		public static Camera main => (Camera)Engine.scene.FirstOrDefault(g => g.active && g.tag == "MainCamera")?.GetComponent(typeof(Camera));

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (p.x - 240) / 80, c.y + (p.y - 400) / 80, c.z));
		}
	}
}
