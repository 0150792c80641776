/*
 * Extension that returns the largest key of an int-keyed dictionary, starting from 0, so an empty
 * dictionary or all-negative keys give 0.
 */
using System.Collections;
using System.Collections.Generic;

namespace GameLogicNew.ItemLogic
{
	public static class ExMethod
	{
		public static int GetMaxKey<T>(this IDictionary<int, T> dic)
		{
			int maxKey = 0;
			foreach (var kvp in dic)
			{
				if (kvp.Key > maxKey)
					maxKey = kvp.Key;
			}
			return maxKey;
		}
	}
}
