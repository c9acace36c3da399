/*
 * Keeps itself alive across scene loads, runs every listed RData Load coroutine in parallel
 * through MultiRoutine, and waits until they all finish. It then instantiates each target as a
 * child, disposes its data, sets IsInit and raises OnManagersLaunched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BelmeZa
{
	public class ManagerLauncher : MonoSingleton<ManagerLauncher>
	{

		public static event System.Action OnManagersLaunched;

		    
		public List<RData> m_ManagerList;
		
		private bool m_IsInit = false;
		public bool IsInit{
			get{return m_IsInit;}
		}
		
		protected override void Init(){
			DontDestroyOnLoad (gameObject);
			StartCoroutine ("LoadRequiredManager");
		}

		protected override void OnDestroy()
		{
			StopAllCoroutines ();
			base.OnDestroy ();
		}
	    
		private IEnumerator LoadRequiredManager(){
			var l_coroutines = new List<Coroutine>();
			if(m_ManagerList!= null && m_ManagerList.Count > 0){
				foreach(var l_data in m_ManagerList){
					l_coroutines.Add(l_data.Load ());
				}
				// Instantiation starts only after every load coroutine has completed.
				yield return MultiRoutine.StartCoroutines(this, l_coroutines.ToArray());
				
				foreach(var l_data in m_ManagerList){
					InstantiateManager(l_data.target);
					l_data.Dispose ();
				}
			}
			
			// Also reached with a null or empty list, so the event still fires.
			m_IsInit = true;

			if (OnManagersLaunched != null) {
				OnManagersLaunched ();
			}
		}

		
		private void InstantiateManager(Object aManagerPrefab){
			var l_gameObject = Object.Instantiate(aManagerPrefab) as GameObject;
			// As a child of this object, which is marked DontDestroyOnLoad, the instance also
			// survives scene loads.
			l_gameObject.transform.parent = transform;
		}
	}
}
