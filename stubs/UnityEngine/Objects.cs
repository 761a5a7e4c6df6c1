// A stand-in for the Unity engine's scene objects: game objects, their components and transforms.
// Nothing is rendered, simulated or animated; a child's world pose follows its parent's (scale aside).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditModeAttribute : Attribute
	{
	}

	public class GameObject
	{
		// The objects of the scene that is loaded; the host empties it when it loads another.
		public static readonly List<GameObject> live = new List<GameObject>();

		public string name;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		/// <summary>
		/// Here the first live object whose whole name matches is returned; Unity reads a name
		/// containing '/' as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return live.Find(o => o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) : null;
				if (m != null) {
					m.Invoke(c, null);
					received = true;
				}
			}
			if (!received) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		// Setting the parent keeps the world pose, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) {
				child.parent = null;
			}
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Translate(Vector3 v)
		{
			position = position + rotation * v;
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AnimationState
	{
		public float speed = 1f;
		public float time;
	}

	// Records the clip that plays; nothing is animated.
	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		/// <summary>
		/// An unknown name gets a new state here, where Unity returns null for a clip the component
		/// lacks.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) {
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		/// <summary>
		/// Any name is recorded without a check, where Unity's Play returns false for a clip it
		/// does not have.
		/// </summary>
		public void Play(string name)
		{
			playing = name;
		}
	}

	// Moves its transform by the motion asked for; there are no colliders to stop it.
	public class CharacterController : Component
	{
		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}
}
