/*
 * Lazily creates one shared instance and, on first access to Misc, builds its loader with
 * XMLFileLoader.Create for Misc.xml under /Resources/Misc/; later calls return that same loader.
 */
using UnityEngine;

public class DataProvider
{
	private static DataProvider instance;
	
	private DataProvider()
	{
	}
	
	private static DataProvider Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new DataProvider();
			}
			return instance;
		}
	}
	
	private IDataProvider miscLoader;
	private IDataProvider MiscLoader
	{
		get
		{
			if(miscLoader == null)
			{
				miscLoader = XMLFileLoader.Create("Misc", "/Resources/Misc/", "Misc.xml");
			}
			return miscLoader;
		}
		set
		{
			miscLoader = value;
		}
	}
	
	public static IDataProvider Misc
	{
		get
		{
			return DataProvider.Instance.MiscLoader;
		}
	}
}
