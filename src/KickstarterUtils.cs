using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KickStarterUtils
{
	/// <summary>
	/// Shuffle the specified rng and array.
	/// </summary>
	/// <param name='rng'>
	/// Rng.
	/// </param>
	/// <param name='array'>
	/// Array.
	/// </param>
	/// <typeparam name='T'>
	/// The 1st type parameter.
	/// </typeparam>
	public static void Shuffle<T>(System.Random rng, T[] array)
	{
	    int n = array.Length;
	    while (n > 1)
	    {
	        int k = rng.Next(n--);
	        T temp = array[n];
	        array[n] = array[k];
	        array[k] = temp;
	    }
	}
	
	/// <summary>
	/// Shuffle the specified rng and list.
	/// </summary>
	/// <param name='rng'>
	/// Rng.
	/// </param>
	/// <param name='list'>
	/// List.
	/// </param>
	/// <typeparam name='T'>
	/// The 1st type parameter.
	/// </typeparam>
	public static void Shuffle<T>(System.Random rng, IList<T> list)
	{  
	    int n = list.Count;
	    while (n > 1)
	    {
	        int k = rng.Next(n--);
	        T temp = list[n];
	        list[n] = list[k];
	        list[k] = temp;
	    }
	}
	
	
	public static T GetRandomEnum<T>()
	{
	    System.Array values = System.Enum.GetValues(typeof(T));
	    // Picks uniformly over Enum.GetValues. Names that share a value each count as a separate
	    // entry.
	    return (T)values.GetValue(UnityEngine.Random.Range(0,values.Length));
	}
}
