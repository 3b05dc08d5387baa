/*
 * One row of the friend list: it stores a friend's IDs and names, copies each name into its Text
 * label as it is set, and on click passes the friend's ID and display name to the deck info
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;

public class FriendEntry : MonoBehaviour
{
    private string playfabID;
    private string displayName;
    private string facebookName;

    public Text DisplayName_Text;
    public Text FacebookName_Text;

    public GameObject DisplayName_GO;
    

    public string PlayfabID
    {
        get
        {
            return playfabID;
        }

        set
        {
            playfabID = value;
        }
    }

    public string DisplayName
    {
        get
        {
            return displayName;
        }

        set
        {
            displayName = value;
            // The label is refreshed on every assignment, so DisplayName_Text must be wired before
            // this setter runs.
            DisplayName_Text.text = displayName;
        }
    }

    public string FacebookName
    {
        get
        {
            return facebookName;
        }

        set
        {
            facebookName = value;
            FacebookName_Text.text = facebookName;

            // Only a non-empty name moves the display name up to y 20; an empty one leaves the
            // position as it was.
            if (!facebookName.Equals(string.Empty))
            {
                DisplayName_GO.transform.localPosition = new Vector3(0, 20, 0);
            }
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void ButtonClicked()
    {
        GUIManager.instance.PlayerDeckInfoWindow.PlayerSelected(PlayfabID, DisplayName, false);
    }




}
