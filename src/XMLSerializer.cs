using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Reads the LanguageDataPool from an XML file with .NET's XmlSerializer.
/// </summary>
public class XMLSerializer
{
	private string filePath;
	private string fileName;
	
	public XMLSerializer(string filePath, string fileName)
	{
		this.filePath = filePath;
		this.fileName = fileName;
	}
	
	/// <summary>
	/// Null when the file is missing or can't be read.
	/// </summary>
	public LanguageDataPool LoadXML()
	{
		try
		{
			using(FileStream stream = File.OpenRead(filePath + fileName))
			{
				return (LanguageDataPool)new XmlSerializer(typeof(LanguageDataPool)).Deserialize(stream);
			}
		}
		catch(System.Exception e)
		{
			Debug.LogWarning("XMLSerializer: " + e.Message);
			return null;
		}
	}
}
