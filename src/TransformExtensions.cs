/*
 * Adds a ChangeParent extension that passes both arguments straight to Transform.SetParent.
 */
using UnityEngine;

namespace BelmeZa
{
	public static class TransformExtensions
	{
		public static void ChangeParent(this Transform aTransform, Transform aParent, bool aWorldPositionStays)
		{
			aTransform.SetParent(aParent, aWorldPositionStays);
		}
	}
}
