/*
 * Holds Inspector references to a panel and its icon, title, description, link-button text and
 * reward-amount UI elements, and declares public entry points that take a BrivaVia.Messenger.
 */
using UnityEngine;

public class LantelinLauncher : MonoBehaviour
{

    public GameObject NewGamePanel;

    public UnityEngine.UI.Image Game_Icon;
    public UnityEngine.UI.Text Link_Button_Text;
    public UnityEngine.UI.Text Desc_Text;
    public UnityEngine.UI.Text Title_Text;
    public UnityEngine.UI.Text RewardAmount_Text;
    public GameObject RewardAmount_GO;

    public void CheckForNewGameLantelin ()
    {

    }

    void Update()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    public void ShowNewGameAd()
    {
    }

    public void NewGameTapped()
    {
    }

    public void ShowNewMessage(BrivaVia.Messenger msg)
    {
    }
}
