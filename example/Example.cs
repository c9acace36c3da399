// The engine's part: prefabs, a launcher woken as a scene's, frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelmeZa
{
	public static class Example
	{
		public static ManagerLauncher Wake(string[] aNames)
		{
			var list = new List<RData>();
			foreach(string name in aNames)
			{
				// Registering a bare GameObject under each name lets Resources.LoadAsync(name)
				// find it; a duplicate name overwrites the earlier entry but still adds a second
				// RData.
				Resources.assets[name] = new GameObject(name);
				list.Add(new RData { path = name });
			}
			ManagerLauncher launcher = new GameObject("Managers").AddComponent<ManagerLauncher>();
			launcher.m_ManagerList = list;
			// AddComponent does not run Awake here, so it is sent directly.
			launcher.SendMessage("Awake");
			return launcher;
		}

		static void Main(string[] aArgs)
		{
			ManagerLauncher launcher = Wake(aArgs);
			// Runs frames until the launcher reports init, and spins forever if it never does.
			while(!launcher.IsInit)
				MonoBehaviour.Tick();
			foreach(Transform child in launcher.transform)
				Console.WriteLine("Managers/" + child.gameObject.name);
		}
	}
}
