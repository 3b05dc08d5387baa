/*
 * Picks items at random in proportion to their weights. SetWeights, AddWeight and ClearWeights
 * change the ItemWeight list and mark the instance dirty. Next rebuilds a running-total list and a
 * parallel item list only when dirty. It then draws a float up to the total and returns the first
 * item whose running total reaches it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BrivaVia
{
	/// <summary>
	/// Pairs an item with a relative weight; weights need not sum to 1, since only each one's share
	/// of the total matters.
	/// </summary>
	public class ItemWeight<T>
	{
		public T item;
		public float weight;
		public static ItemWeight<T> FromItemWeight(T item, float weight)
		{
			return new ItemWeight<T>()
			{
				item = item, 
				weight = weight
			};
		}
	}
	
	public class WeightedRandom<T>
	{
		List<ItemWeight<T>> weights = new List<ItemWeight<T>>();
		
		/// <summary>
		/// Running totals of the weights, index-aligned with itemsList; rebuilt from weights by
		/// RemakeLists.
		/// </summary>
		List<float> weightsList = new List<float>();
		List<T> itemsList = new List<T>();
		
		/// <summary>
		/// Set by every change to weights, so the next call to Next rebuilds both parallel lists
		/// before drawing.
		/// </summary>
		bool dirty = true;
		
		public void SetWeights(List<ItemWeight<T>> weights)
		{
			ClearWeights();
			// Copies the caller's list, so later adds or removes on it don't reach this instance;
			// the ItemWeight objects themselves are shared.
			this.weights = new List<ItemWeight<T>>(weights);
			dirty = true;
		}
		
		public void SetWeights(ItemWeight<T>[] weights)
		{
			ClearWeights();
			foreach(ItemWeight<T> weight in weights)
			{
				AddWeight(weight);
			}
			dirty = true;
		}
		
		public void AddWeight(ItemWeight<T> weight)
		{
			weights.Add(weight);
			dirty = true;
		}
		
		public void AddWeight(T item, float weight)
		{
			weights.Add(ItemWeight<T>.FromItemWeight(item, weight));
			dirty = true;
		}
		
		public void ClearWeights()
		{
			weights.Clear();
			dirty = true;
		}
		
		private void RemakeLists()
		{
			weightsList.Clear();
			itemsList.Clear();
			// Weights 1, 1 and 0.1 give running totals 1, 2 and 2.1; each item owns the span from
			// the previous total up to its own.
			float previousValue = 0;
			foreach(ItemWeight<T> weight in weights)
			{
				previousValue += weight.weight;
				weightsList.Add(previousValue);
				itemsList.Add(weight.item);
			}
		}
		
		private void RefreshLists()
		{
			if(dirty)
			{
				RemakeLists();
				dirty = false;
			}
		}
		
		public T Next()
		{
			RefreshLists();
			// The float overload of Random.Range includes both ends, so the draw lies from 0 to
			// the total weight inclusive; at least one weight must be added first.
			float rndValue = UnityEngine.Random.Range(0, weightsList[weightsList.Count - 1]);
			for(int i = 0; i < weightsList.Count; i++)
			{
				// A draw on a boundary goes to the earlier item; with totals 1, 2 and 2.1 a draw
				// of 1.5 returns the second item.
				if(rndValue <= weightsList[i])
				{
					return itemsList[i];
				}
			}
			
			Debug.LogWarning("WeightedRandom - Random weight out of bounds! Returning the first item.");
			
			return itemsList[0];
		}
		
		
		/// <summary>
		/// Draws 1000 times from five weights summing to 5 and logs each item's count beside its
		/// expected share.
		/// </summary>
		public static void Test()
		{
			WeightedRandom<int> random = new WeightedRandom<int>();

			random.AddWeight(0, 1.0f);
			random.AddWeight(1, 1.0f);
			random.AddWeight(2, 0.1f);
			random.AddWeight(3, 2.5f);
			random.AddWeight(4, 0.4f);
			int[] test = new int[5];
			for (int i = 0; i < 1000; i++) 
			{
				test[random.Next()]++;
			}
			Debug.Log("Weight 1f/5f (20%) -> " + test[0] + " in 1000 (" + test[0] / 10.0f + "%)");
			Debug.Log("Weight 1f/5f (20%) -> " + test[1] + " in 1000 (" + test[1] / 10.0f + "%)");
			Debug.Log("Weight .1f/5f (2*) -> " + test[2] + " in 1000 (" + test[2] / 10.0f + "%)");
			Debug.Log("Weight 2.5f/5f (50%) -> " + test[3] + " in 1000 (" + test[3] / 10.0f + "%)");
			Debug.Log("Weight .4f/5f (8%) -> " + test[4] + " in 1000 (" + test[4] / 10.0f + "%)");
		}
	}
}
