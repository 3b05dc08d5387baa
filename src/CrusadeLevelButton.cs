/*
 * Shows one crusade level as locked, playable or done by comparing its Level with the guild's
 * unlocked crusade and the player's reached crusade; Clicked passes the level on only when it is
 * playable.
 */
using UnityEngine;
using UnityEngine.UI;


public class CrusadeLevelButton : MonoBehaviour
{
    public int Level;

    public Button button;

    public Color NotReached_Color;
    public Color Reached_Color;

    public Image Lock_Image;
    public Image Done_Image;


    void Start()
    {
        RefreshStatus();
    }

    void Update()
    {

    }


    /// <summary>
    /// Later checks override earlier ones. Example with CrusadeReached 2 and GuildCrusade 4: level
    /// 1 shows done, level 3 is playable, level 4 is unlocked but disabled, and level 5 is locked.
    /// For the next level while the guild is below it, interactable is left unchanged.
    /// </summary>
    public void RefreshStatus()
    {
        if (Level > GuildManager.instance.GuildCrusade)
        {
            Lock_Image.gameObject.SetActive(true);
        }
        else
        {
            Lock_Image.gameObject.SetActive(false);
        }


        if (Level == PlayerManager.instance.CrusadeReached + 1 && GuildManager.instance.GuildCrusade >= Level)
        {
            Lock_Image.gameObject.SetActive(false);
            Done_Image.gameObject.SetActive(false);

            button.interactable = true;
        }

        if (Level > PlayerManager.instance.CrusadeReached + 1)
        {
            button.interactable = false;
        }

        if (Level < PlayerManager.instance.CrusadeReached + 1)
        {
            Done_Image.gameObject.SetActive(true);
            Lock_Image.gameObject.SetActive(false);
            button.interactable = false;
        }
    }

    public void Clicked()
    {
        // Checks again the same condition that enables the button in RefreshStatus.
        if (Level == PlayerManager.instance.CrusadeReached + 1 && GuildManager.instance.GuildCrusade >= Level)
        {
            GuildManager.instance.CrusadeLevelClicked(Level);
        }
    }
}
