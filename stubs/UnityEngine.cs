// Stand-in for the Unity engine: the members this code calls, an asset store and one player-loop frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object aOriginal)
		{
			return new GameObject(aOriginal.name + "(Clone)");
		}

		public static void DontDestroyOnLoad(Object aTarget)
		{
		}

		/// <summary>
		/// Calls OnDestroy at once, whereas Unity destroys the component only after the current
		/// frame's update.
		/// </summary>
		public static void Destroy(Component aComponent)
		{
			aComponent.SendMessage("OnDestroy");
		}
	}

	public class GameObject : Object
	{
		public Transform transform;

		public GameObject(string aName)
		{
			name = aName;
			transform = new Transform { gameObject = this };
		}

		/// <summary>
		/// Unlike Unity, which calls Awake on a new MonoBehaviour here, this stub calls nothing.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			return new T { gameObject = this };
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public void SendMessage(string aMethodName)
		{
			GetType().GetMethod(aMethodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> m_Children = new List<Transform>();

		/// <summary>
		/// Ignores aWorldPositionStays and never detaches from an old parent, unlike Unity.
		/// </summary>
		public void SetParent(Transform aParent, bool aWorldPositionStays)
		{
			aParent.m_Children.Add(this);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Children.GetEnumerator();
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal object m_Wait;
	}

	public class MonoBehaviour : Component
	{
		static List<Coroutine> m_Running = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator aRoutine)
		{
			var coroutine = new Coroutine { m_Owner = this, m_Routine = aRoutine };
			m_Running.Add(coroutine);
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			m_Running.RemoveAll(c => c.m_Owner == this);
		}

		public static void Tick()
		{
			foreach(Coroutine coroutine in m_Running.ToArray())
			{
				if(coroutine.m_Wait is Coroutine wait && m_Running.Contains(wait))
					continue;
				if(coroutine.m_Routine.MoveNext())
					coroutine.m_Wait = coroutine.m_Routine.Current;
				else
					m_Running.Remove(coroutine);
			}
		}
	}

	public class ResourceRequest
	{
		public Object asset;
	}

	public static class Resources
	{
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static ResourceRequest LoadAsync(string aPath)
		{
			return new ResourceRequest { asset = assets.GetValueOrDefault(aPath) };
		}
	}

	public static class Debug
	{
		public static void Log(object aMessage, Object aContext)
		{
			Console.WriteLine(aMessage);
		}
	}
}
