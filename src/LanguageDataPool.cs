/*
 * Holds localization entries as keyed items with optional layout overrides. GetLocalizedItem
 * searches linearly by exact key, GlobalSetup caches the "_Global" item, and GetWordCount sums
 * tokens over all values.
 */
using UnityEngine;
using System.Runtime.Serialization;

[System.Serializable]
public class LanguageDataPool : ISerializable
{
	public Item[] items = new Item[0];
	
	private Item globalSetup;
	public Item GlobalSetup
	{
		get
		{
			if(globalSetup == null)
			{
				globalSetup = GetLocalizedItem("_Global");
			}
			return globalSetup;
		}
	}
	
	public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
	{
	}
	
	[System.Serializable]
	public class Item : ISerializable
	{
		/// <summary>
		/// Marks a scale field as unset; Languages compares against it and falls back to a neutral
		/// factor.
		/// </summary>
		public static float DEFAULT_ITEM_VALUE = -999;
		
		public string key = "key";
		public string value = "value";
		
		public float xOffset;
		public float yOffset;
		public float zOffset;

		public float baseFontSize = DEFAULT_ITEM_VALUE;
		public float fontSizeMult = DEFAULT_ITEM_VALUE;
		public float xScale = DEFAULT_ITEM_VALUE;
		
		public bool hidden;
		
		public Item()
		{
		}
		
		public Item(string key, string value)
		{
			this.key = key;
			this.value = value;
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
		}
	}
	
	public Item GetLocalizedItem(string key)
	{
		foreach(Item item in items)
		{
			if(item.key.Equals(key))
			{
				return item;
			}
		}
		// Null when no key matches, including when items is empty.
		return null;
	}
	
	public int GetWordCount()
	{
		int total = 0;
		foreach(Item item in items)
		{
			total += CountWords(item.value);
		}
		return total;
	}
	
	private int CountWords(string value)
	{
		// Splits on single spaces only, so an empty value counts as one word and a double space
		// adds a token.
		string[] tokens = value.Split(new char[]{' '});
		return tokens.Length;
	}
}
