using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The campaign map: the battle canvas, and per map level the difficulty reached and the chests
/// opened, kept as ';'-separated ints in the player's data.
/// </summary>
public class MapManager : MonoBehaviour
{
	public GameObject Canvas_Battle;

	public List<int> DiffReached = new List<int>();
	public List<int> ChestsOpened = new List<int>();

	string diffReached_string = string.Empty;
	/// <summary>
	/// The getter builds the text from DiffReached, e.g. [2, 1] gives "2;1;". The setter only
	/// stores the text for LoadupDiffReachedFromString to parse.
	/// </summary>
	public string DiffReached_string
	{
		get { return PF_List.ToText(DiffReached); }
		set { diffReached_string = value; }
	}

	string chestsOpened_string = string.Empty;
	public string ChestsOpene_string
	{
		get { return PF_List.ToText(ChestsOpened); }
		set { chestsOpened_string = value; }
	}

	static MapManager _instance;
	public static MapManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<MapManager>();
			}

			return _instance;
		}
	}

	public void LoadupDiffReachedFromString()
	{
		PF_List.FromText(diffReached_string, DiffReached);
	}

	public void LoadupChestsOpenedReachedFromString()
	{
		PF_List.FromText(chestsOpened_string, ChestsOpened);
	}
}
