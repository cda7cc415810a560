// Stand-in for the Unity engine: objects, components, the transform hierarchy and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		public static implicit operator bool(Object o) => o is not null && !o.destruido;

		// Builds a new live copy of a prefab given by Resources.Load.
		public static Object Instantiate(Object original)
		{
			if (original is GameObject g && g.constructor != null) return g.constructor();
			// Unity copies any object given to Instantiate; this stub throws unless it is such a
			// prefab.
			throw new NotSupportedException("Instantiate takes a prefab from Resources.Load");
		}

		/// <summary>
		/// Unity destroys only after the current Update loop and refuses to destroy a Transform;
		/// here destruction is immediate, and a Transform takes its whole GameObject with it.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g) g.Destruir();
			else if (o is Transform t) t.gameObject.Destruir();
			else if (o is Component c && !c.destruido)
			{
				c.destruido = true;
				c.gameObject.componentes.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			if (o is GameObject g) g.conservado = true;
			else if (o is Component c) c.gameObject.conservado = true;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			foreach (GameObject g in GameObject.vivos)
				foreach (Component c in g.componentes)
					if (c is T t) return t;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> vivos = new List<GameObject>();
		internal readonly List<Component> componentes = new List<Component>();
		internal bool conservado;
		internal Func<GameObject> constructor;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool vivo)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			componentes.Add(transform);
			if (vivo) vivos.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type tipo)
		{
			foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.tipo) == null) AddComponent(r.tipo);
			Component c = (Component)Activator.CreateInstance(tipo);
			c.gameObject = this;
			c.name = name;
			componentes.Add(c);
			if (c is MonoBehaviour m)
			{
				StandIn.behaviours.Add(m);
				StandIn.Mensaje(m, "Awake");
			}
			return c;
		}

		Component GetComponent(Type tipo)
		{
			foreach (Component c in componentes)
				if (tipo.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public T GetComponentInChildren<T>() where T : Component
		{
			T propio = GetComponent<T>();
			if (propio != null) return propio;
			foreach (Transform hijo in transform.hijos)
			{
				T t = hijo.gameObject.GetComponentInChildren<T>();
				if (t != null) return t;
			}
			return null;
		}

		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();

		public static GameObject Find(string name) => vivos.Find(g => g.name == name);

		internal void Destruir()
		{
			if (destruido) return;
			destruido = true;
			vivos.Remove(this);
			foreach (Component c in componentes) c.destruido = true;
			foreach (Transform hijo in transform.hijos.ToArray()) hijo.gameObject.Destruir();
			if (transform.parent != null) transform.parent.hijos.Remove(transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Camera camera => gameObject.camera;
		public Renderer renderer => gameObject.renderer;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> hijos = new List<Transform>();
		Transform padre;
		Vector3 euler;
		Quaternion rotacionLocal = Quaternion.identity;

		public Vector3 localPosition;

		// Keeps the local values: builders set the parent first, then the local pose.
		public Transform parent
		{
			get => padre;
			set
			{
				// Unity keeps the world pose when the parent changes; here the local values stay,
				// so the world pose follows the new parent.
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
			}
		}

		/// <summary>
		/// Direct children only, by exact name; Unity also takes a slash-separated path.
		/// </summary>
		public Transform Find(string childName) => hijos.Find(h => h.gameObject.name == childName);

		public Quaternion localRotation
		{
			get => rotacionLocal;
			set { rotacionLocal = value; euler = value.eulerAngles; }
		}

		public Vector3 localEulerAngles
		{
			get => euler;
			set { euler = value; rotacionLocal = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get => padre == null ? localPosition : padre.position + padre.rotation * localPosition;
			set => localPosition = padre == null ? value : Quaternion.Inverse(padre.rotation) * (value - padre.position);
		}

		public Quaternion rotation
		{
			get => padre == null ? rotacionLocal : padre.rotation * rotacionLocal;
			set => localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);

		// Moves along the transform's own axes.
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		public void Rotate(Vector3 eulers) => localRotation = rotacionLocal * Quaternion.Euler(eulers);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;

		public void StartCoroutine(IEnumerator rutina) => StandIn.Corrutina(this, rutina);

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal float restante;
		public WaitForSeconds(float seconds) { restante = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type tipo;
		public RequireComponent(Type requiredComponent) { tipo = requiredComponent; }
	}

	public enum DepthTextureMode { None, Depth }

	public class Camera : Behaviour
	{
		public DepthTextureMode depthTextureMode;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Unity plays the assigned clip; this stub only prints the object's name.
		/// </summary>
		public void Play() => Console.WriteLine("sound: " + gameObject.name);
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	// A sphere of the given radius at its transform's position.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 1f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain shared field, unlike Unity, whose material property gives each renderer its own
		/// copy when read.
		/// </summary>
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
