// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members that the game's scripts
// call, kept plain, and the engine's own part that runs scripts (Engine: Awake and Start sent to every behaviour,
// then a clock that advances in frames, calling Update and each Invoke that falls due).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		List<Component> mComponents = new List<Component>();

		public GameObject(string _name)
		{
			name = _name;
			transform = AddComponent<Transform>();
			Engine.mObjects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T _component = new T();
			_component.gameObject = this;
			mComponents.Add(_component);
			if (_component is MonoBehaviour)
			{
				Engine.mBehaviours.Add(_component as MonoBehaviour);
			}
			return _component;
		}

		public T GetComponent<T>() where T : Component
		{
			return mComponents.OfType<T>().FirstOrDefault();
		}

		/// <summary>Only active objects are found, as in Unity.</summary>
		public static GameObject Find(string name)
		{
			return Engine.mObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public static implicit operator bool(Component _component)
		{
			return !ReferenceEquals(_component, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
		public Vector3 localEulerAngles;

		public Quaternion localRotation
		{
			get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		/// <summary>Turns to face the target: the pitch about x, then the heading about y, in degrees.</summary>
		public void LookAt(Transform target)
		{
			double _dx = target.position.x - position.x, _dy = target.position.y - position.y, _dz = target.position.z - position.z;
			localEulerAngles = new Vector3((float)(-Math.Atan2(_dy, Math.Sqrt(_dx * _dx + _dz * _dz)) * 180 / Math.PI), (float)(Math.Atan2(_dx, _dz) * 180 / Math.PI), 0);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the named method of this behaviour, private ones too, once the clock reaches it.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.mInvokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Engine.Call(this, methodName)));
		}
	}

	/// <summary>No sound device here: playing is a no-op.</summary>
	public class AudioSource : Behaviour
	{
		public void Play()
		{
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 1f / 30f;
	}

	/// <summary>The engine's own part: what Unity does to run the scene's scripts.</summary>
	public static class Engine
	{
		internal static List<GameObject> mObjects = new List<GameObject>();
		internal static List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
		internal static List<KeyValuePair<float, Action>> mInvokes = new List<KeyValuePair<float, Action>>();

		public static int InvokesPending
		{
			get { return mInvokes.Count; }
		}

		/// <summary>Drops the scene: its objects, behaviours and Invokes, and sets the clock back to 0.</summary>
		public static void Clear()
		{
			mObjects.Clear();
			mBehaviours.Clear();
			mInvokes.Clear();
			Time.time = 0;
		}

		/// <summary>Sends a message such as Awake or Start to every behaviour, in the order they were added.</summary>
		public static void SendToAll(string message)
		{
			foreach (MonoBehaviour _behaviour in mBehaviours.ToList())
			{
				Call(_behaviour, message);
			}
		}

		/// <summary>Advances the clock frame by frame: Update on each enabled and active behaviour, then each Invoke
		/// that falls due, in time order.</summary>
		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour _behaviour in mBehaviours.ToList())
				{
					if (_behaviour.enabled && _behaviour.gameObject.activeInHierarchy)
					{
						Call(_behaviour, "Update");
					}
				}
				while (true)
				{
					int _next = -1;
					for (int j = 0; j < mInvokes.Count; j++)
					{
						if (mInvokes[j].Key <= Time.time && (_next < 0 || mInvokes[j].Key < mInvokes[_next].Key))
						{
							_next = j;
						}
					}
					if (_next < 0)
					{
						break;
					}
					Action _due = mInvokes[_next].Value;
					mInvokes.RemoveAt(_next);
					_due();
				}
			}
		}

		internal static void Call(MonoBehaviour _behaviour, string _method)
		{
			MethodInfo _info = _behaviour.GetType().GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (_info != null)
			{
				_info.Invoke(_behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	/// <summary>Saved data, kept in memory as strings.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> mPrefs = new Dictionary<string, string>();

		public static bool HasKey(string key)
		{
			return mPrefs.ContainsKey(key);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string _value;
			return mPrefs.TryGetValue(key, out _value) ? _value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			mPrefs[key] = value;
		}

		public static int GetInt(string key)
		{
			int _value;
			return int.TryParse(GetString(key), out _value) ? _value : 0;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void DeleteAll()
		{
			mPrefs.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>The level last asked for; no other scene is loaded here.</summary>
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	/// <summary>The platform's games service is not here: a report is only logged.</summary>
	public static class Social
	{
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Social.ReportProgress " + achievementID + " " + progress);
			callback(false);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
