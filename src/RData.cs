/*
 * Pairs a resource path with the object loaded from it. Load runs the async load as a coroutine on
 * the launcher's Instance and stores the asset once the request has been yielded; Dispose drops
 * that reference.
 */
using System;
using System.Collections;
using UnityEngine;

namespace BelmeZa
{
	[Serializable]
	public class RData : IDisposable
	{
		public string path;
		public UnityEngine.Object target;

		public Coroutine Load()
		{
			// ManagerLauncher.Instance must be set before Load is called, because the coroutine is
			// started on it.
			return ManagerLauncher.Instance.StartCoroutine(LoadTarget());
		}

		IEnumerator LoadTarget()
		{
			ResourceRequest request = Resources.LoadAsync(path);
			yield return request;
			target = request.asset;
		}

		public void Dispose()
		{
			target = null;
		}
	}
}
