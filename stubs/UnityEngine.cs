// Stand-in for the Unity engine's object model (UnityEngine), not the engine: only the members that
// the game's scripts and the example host call. The host runs the frames; nothing here renders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
	}

	public enum PrimitiveType { Cube }

	public class GameObject
	{
		/// <summary>Every object of the loaded scene, in the order made; the host clears it on a load.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		public string name;
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public GameObject gameObject => this;

		/// <summary>As in Unity, reads whether the object and all its parents are active.</summary>
		public bool active
		{
			get => activeSelf && (transform.parent == null || transform.parent.gameObject.active);
			set => activeSelf = value;
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var primitive = new GameObject(type.ToString());
			primitive.AddComponent<Renderer>();
			return primitive;
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A camera looking straight down the y axis.</summary>
	public class Camera : Behaviour
	{
		public static Camera main;
		public float orthographicSize = 5f;

		/// <summary>Screen x goes to world x and screen y to world z, scaled by 2 * orthographicSize / Screen.height.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float scale = 2f * orthographicSize / Screen.height;
			Vector3 at = transform.position;
			return new Vector3(at.x + (point.x - Screen.width / 2f) * scale, at.y - point.z, at.z + (point.y - Screen.height / 2f) * scale);
		}
	}

	public class RectTransform
	{
		public Vector2 anchoredPosition;
	}
}
