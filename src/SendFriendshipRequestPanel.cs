using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The window where a friend request is sent by the friend's display name. PlayfabManager looks the
/// name up (GetPlayerID), sends the request and reports back to FriendRequestSent/FriendRequestFailed.
/// </summary>
public class SendFriendshipRequestPanel : MonoBehaviour
{
    public InputField FriendName_Input;
    public Text Result_Text;


    public void SendRequestClicked()
    {
        // An empty name would look up the player's own account.
        if (FriendName_Input.text == string.Empty)
        {
            return;
        }

        Result_Text.text = string.Empty;
        PlayfabManager.instance.GetPlayerID(FriendName_Input.text);
    }

    public void FriendRequestSent()
    {
        Result_Text.text = "Friend request sent!";
        FriendName_Input.text = string.Empty;
    }

    public void FriendRequestFailed(string message)
    {
        Result_Text.text = message;
    }
}
