/*
 * Loads a configured list of manager resources concurrently, then instantiates each loaded prefab
 * under this persistent launcher, one per frame, disposing its resource data. Once done, IsInit
 * becomes true and OnManagersLaunched fires.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace BelmeZa
{
	public class ManagerLauncher : MonoSingleton<ManagerLauncher>
	{
		#region Events
		public static event Action OnManagersLaunched;
		#endregion
		
		#region Serialized Properties
		[SerializeField] public List<RData> m_ManagerList;
		#endregion
		#region Unserialized Properties
		static LoggerIgloo m_Log = new LoggerIgloo(typeof(ManagerLauncher).ToString());
		bool m_IsInit;
		
		#endregion
		#region Unity Methods
		protected override void Init()
		{
			DontDestroyOnLoad(gameObject);
			StartCoroutine(LoadRequiredManager());
		}
		
		protected override void OnDestroy()
		{
			StopAllCoroutines();
			base.OnDestroy();
		}
		#endregion
		#region Getters/Setters
		public bool IsInit{get{ return m_IsInit;}}
		#endregion
		
		#region Methods
		IEnumerator LoadRequiredManager()
		{
			// With a null or empty list nothing loads, but the flag and event still follow one
			// frame later.
			if(m_ManagerList != null && m_ManagerList.Count > 0)
			{
				List<Coroutine> coroutineToLaunch = new List<Coroutine>();
				foreach(RData manager in m_ManagerList)
				{
					coroutineToLaunch.Add(manager.Load());
				}
				// Instantiation waits until this combined routine over every started load yields
				// back.
				yield return MultiRoutine.StartCoroutines(this, coroutineToLaunch.ToArray());
				
				foreach(RData manager in m_ManagerList)
				{
					InstantiateManager(manager.target);
					
					manager.Dispose();
					yield return null;
				}
			}
			
			yield return null;
			m_IsInit = true;
			if(OnManagersLaunched != null)
				OnManagersLaunched();
		}
		
		void InstantiateManager(UnityEngine.Object aManagerPrefab)
		{
			m_Log.Log(string.Format("ManagerLauncher - InstantiateManager() instantiating {0}", aManagerPrefab.name), this);
			// Targets must be GameObject prefabs; any other object casts to null and the next line
			// throws.
			GameObject obj = Instantiate(aManagerPrefab) as GameObject;
			
			// Parenting to the DontDestroyOnLoad launcher keeps the managers alive across scene
			// loads.
			obj.transform.ChangeParent(transform, true);
			m_Log.Log(string.Format("ManagerLauncher - InstantiateManager() instantiating {0} Complete!", aManagerPrefab.name), this);
		}
		#endregion
	}
}
