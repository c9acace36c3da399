/*
 * Base for components that put the most recently awakened instance in the static Instance field
 * and run Init from Awake. A later Awake replaces an earlier instance, and OnDestroy clears the
 * field only if it still points at this one.
 */
using UnityEngine;

namespace BelmeZa
{
	public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
	{
		public static T Instance;

		protected virtual void Awake()
		{
			Instance = (T)this;
			Init();
		}

		protected virtual void Init()
		{
		}

		protected virtual void OnDestroy()
		{
			if(Instance == this)
				Instance = null;
		}
	}
}
