/*
 * Scene-wide localization component. Instance finds or creates one Languages object and keeps it
 * across scene loads. Awake reads Languages.xml from Resources/Localization under the data path
 * into a LanguageDataPool through XMLSerializer. RefreshLocalization reloads it and by default
 * posts LocalizationChanged so labels can update. Lookups give null or fallback text when the file
 * or key is missing. ApplyProperties and ApplyText write an item's visibility, scale, offset and
 * text onto a UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Languages : MonoBehaviour
{
	private static Languages instance = null;
	
#region Serialization
	private XMLSerializer serializer;
	private LanguageDataPool dataPool;
#endregion

	string filePath;
	string fileName;
	
	public static Languages Instance
	{
		get
		{
			if(instance == null)
			{
				// Uses an existing Languages in the scene first; a new object is created only when
				// none is found.
				instance = GameObject.FindObjectOfType(typeof(Languages)) as Languages;
				if(instance == null)
				{
					// The error is logged only in edit mode; while playing the object is created
					// silently.
					if(Application.isEditor && !Application.isPlaying)
					{
						Debug.LogError("Could not locate a Languages object. You have to have exactly one Languages in the scene.");
					}
					GameObject languagesObject = new GameObject();
					languagesObject.name = "Languages";
					instance = (Languages)languagesObject.AddComponent(typeof(Languages));
				}
				// Applies to a found object as well as a created one.
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
	
	void Awake ()
	{
		filePath = Application.dataPath + "/Resources/Localization/";
		fileName = "Languages.xml";
		
		serializer = new XMLSerializer(filePath, fileName);
		// Passing false means the first load posts no LocalizationChanged notification.
		RefreshLocalization(false);
	}
	
	public void RefreshLocalization(bool broadcastChange = true)
	{
		dataPool = null;
		dataPool = serializer.LoadXML();
		if(dataPool == null)
		{
			Debug.Log("Language file could not be found at " + filePath + fileName + "!");
		}
		
		// The notification is posted even when loading failed and dataPool is null.
		if(broadcastChange)
		{
			// tell other labels that they can refresh their content
			NotificationCenter.DefaultCenter.PostNotification(gameObject, "LocalizationChanged");
		}
		
		if(dataPool != null)
		{
			Debug.Log("Languages - overall word count: " + dataPool.GetWordCount());
		}
	}
	
	public LanguageDataPool.Item GetLocalizedItem(string key)
	{
		// Without a loaded file every key is missing.
		return dataPool != null ? dataPool.GetLocalizedItem(key) : null;
	}
	
	public string GetLocalizedValue(string key)
	{
		LanguageDataPool.Item localItem = GetLocalizedItem(key);
		return localItem != null ? localItem.value : "Localization not found. Key: " + key;
	}
	
	public string GetLocalizedValue(LanguageDataPool.Item item)
	{
		return item != null ? item.value : "Localization not found.";
	}
	
	public void ApplyProperties(Text label, string key)
	{
		ApplyProperties(label, GetLocalizedItem(key));
	}
	
	public void ApplyProperties(Text label, LanguageDataPool.Item item)
	{
		if(item != null)
		{
			// A hidden item disables the label; a null item leaves it unchanged.
			label.enabled = !item.hidden;

			// Starts from the label's current x scale unless baseFontSize is set, then applies the
			// item and global multipliers: base 2, item 1.5 and global 0.5 give 1.5.
			float fontSize = item.baseFontSize == LanguageDataPool.Item.DEFAULT_ITEM_VALUE ? label.transform.localScale.x : item.baseFontSize;
			fontSize *= item.fontSizeMult == LanguageDataPool.Item.DEFAULT_ITEM_VALUE ? 1 : item.fontSizeMult;
			// A file without a "_Global" item applies no global factors.
			LanguageDataPool.Item globalSetup = dataPool.GlobalSetup ?? new LanguageDataPool.Item();
			fontSize *= globalSetup.fontSizeMult == LanguageDataPool.Item.DEFAULT_ITEM_VALUE ? 1 : globalSetup.fontSizeMult;
			
			// Width scale is the font size times item and global xScale; fontSize 1.5 with item
			// xScale 2 gives local scale (3, 1.5, 1).
			float xScale = fontSize;
			xScale *= item.xScale == LanguageDataPool.Item.DEFAULT_ITEM_VALUE ? 1 : item.xScale;
			xScale *= globalSetup.xScale == LanguageDataPool.Item.DEFAULT_ITEM_VALUE ? 1 : globalSetup.xScale;

			label.transform.localScale = new Vector3(xScale, fontSize, 1);
			
			Vector3 position = label.transform.localPosition;
			// Offsets add to the current position, so applying the same item twice moves the label
			// twice.
			position.x += item.xOffset;
			position.y += item.yOffset;
			position.z += item.zOffset;
			label.transform.localPosition = position;
		}
	}
	
	public void ApplyText(Text label, LanguageDataPool.Item item)
	{
		if(item != null)
		{
			label.text = item.value;
		}
		else
		{
			label.text = "Localization not found.";
		}
	}
	
	public void SimpleLocalization(Text label, string key)
	{
		LanguageDataPool.Item item = GetLocalizedItem(key);
		// Properties are applied first, then the text.
		ApplyProperties(label, item);
		ApplyText(label, item);
	}
}
