/*
 * Displays one trade row. Setting either amount property also writes the number into its Text
 * label, so the labels must be assigned before either property is set.
 */
using UnityEngine;

public class TradeEntry : MonoBehaviour {

    public UnityEngine.UI.Text OfferedAmount_text;
    public UnityEngine.UI.Text RequestedAmount_text;
    public UnityEngine.UI.Text Name_text;

    private int offeredAmount;
    public int OfferedAmount
    {
        get { return offeredAmount; }
        set
        {
            offeredAmount = value;
            // The label is refreshed only through this setter. Writing the backing field directly
            // would leave the display stale.
            OfferedAmount_text.text = offeredAmount.ToString();
        }
    }

    private int requestedAmount;
    public int RequestedAmount
    {
        get { return requestedAmount; }
        set
        {
            requestedAmount = value;
            RequestedAmount_text.text = requestedAmount.ToString();
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
