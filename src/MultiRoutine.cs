/*
 * Wraps coroutines that are already running into one coroutine on the owner. That coroutine waits
 * on each in array order, so it ends only after all of them have ended.
 */
using System.Collections;
using UnityEngine;

namespace BelmeZa
{
	public static class MultiRoutine
	{
		public static Coroutine StartCoroutines(MonoBehaviour aOwner, Coroutine[] aRoutines)
		{
			return aOwner.StartCoroutine(WaitAll(aRoutines));
		}

		static IEnumerator WaitAll(Coroutine[] aRoutines)
		{
			foreach(Coroutine routine in aRoutines)
			{
				yield return routine;
			}
		}
	}
}
