/*
 * Scene-wide singleton that switches the UI from the main menu canvas to the trade canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class TradeManager : MonoBehaviour {

    private static TradeManager _instance;

    public GameObject TradeCanvas_GO;
    public GameObject MainMenuCanvas_GO;

    // Singleton instance.
    public static TradeManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<TradeManager>();
            }

            return _instance;
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The trade canvas is activated first, then the main menu canvas is hidden. Nothing here
    /// reverses the switch.
    /// </summary>
    public void ShowTradeWindow()
    {
        TradeCanvas_GO.SetActive(true);

        MainMenuCanvas_GO.SetActive(false);
    }
}
