using UnityEngine;
using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// Key/value pairs read from an XML file under Application.dataPath: each element under the root is a key
/// holding its value.
/// </summary>
public class XMLFileLoader : IDataProvider
{
	private string name;
	private Dictionary<string, string> values = new Dictionary<string, string>();
	
	public static IDataProvider Create(string name, string relDir, string file)
	{
		XMLFileLoader loader = new XMLFileLoader();
		loader.name = name;
		string path = Application.dataPath + relDir + file;
		try
		{
			foreach(XElement element in XDocument.Load(path).Root.Elements())
			{
				loader.values[element.Name.LocalName] = element.Value;
			}
		}
		catch(System.Exception e)
		{
			Debug.LogError(name + " could not be loaded from " + path + ": " + e.Message);
		}
		return loader;
	}
	
	public string GetValue(string key)
	{
		string value;
		if(!values.TryGetValue(key, out value))
		{
			Debug.LogWarning(name + " has no value for " + key);
		}
		return value;
	}
}
