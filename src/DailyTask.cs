/*
 * A daily task card whose buttons, progress text and done image are driven by two properties.
 * TaskAvailable marks the task as done when set to false. ProgressCurrent updates progress, and
 * switches from Enter to Claim when it reaches ProgressAmountMax. Start copies the maximum and the
 * availability flag for its task type from PlayerManager, and claiming grants the rewards, resets
 * that type's PlayerManager progress and marks the task done.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyTask : MonoBehaviour
{
    public enum TASK_TYPE
    {
        COLLECT_TRIBUTE,
        DRAW_CARDS,
        UPGRADE_CREATURE
    }


    public Button Claim_Button;
    public Button Enter_Button;
    public Text Progress_Text;
    
    
    
    public int Shards;
    public int Exp;

    public int ProgressAmountMax;

    public TASK_TYPE TaskType;

    public bool TaskReadyToBeClaimed;

    public GameObject TaskDone_Image;


    /// <summary>
    /// Defaults to false, and Start only ever sets it to false.
    /// </summary>
    private bool taskAvailable;

    /// <summary>
    /// Setting false calls DisplayAsTaskDone; setting true changes no UI.
    /// </summary>
    public bool TaskAvailable
    {
        get
        {
            return taskAvailable;
        }

        set
        {
            taskAvailable = value;

            if (taskAvailable == false)
            {
                DisplayAsTaskDone();
            }
        }
    }

    private int progressCurrent;

    /// <summary>
    /// Writes are ignored while the task is unavailable.
    /// </summary>
    public int ProgressCurrent
    {
        get
        {
            return progressCurrent;
        }

        set
        {
            if (taskAvailable)
            {
                progressCurrent = value;

                // playerss progress on the task is complete 
                if (progressCurrent == ProgressAmountMax)
                {
                    Enter_Button.gameObject.SetActive(false);
                    Claim_Button.gameObject.SetActive(true);
                    TaskDone_Image.SetActive(false);
                    Progress_Text.gameObject.SetActive(true);
                    TaskReadyToBeClaimed = true;
                }
                else
                {
                    Enter_Button.gameObject.SetActive(true);
                    Claim_Button.gameObject.SetActive(false);
                    TaskDone_Image.SetActive(false);
                    Progress_Text.gameObject.SetActive(true);
                }

                Progress_Text.text = progressCurrent.ToString() + "/" + ProgressAmountMax.ToString();
            }

        }
    }

    /// <summary>
    /// TaskAvailable is only ever set false here, so an available task is left as it was and its
    /// progress UI is not updated.
    /// </summary>
    void Start()
    {
        TaskReadyToBeClaimed = false;

        switch (TaskType)
        {
            case TASK_TYPE.COLLECT_TRIBUTE:
                ProgressAmountMax = PlayerManager.instance.MAX_DAILY_PROGRESS_COLLECT_TRIBUTE;

                if (PlayerManager.instance.DailyTaskAvailable_CollectTribute == false)
                {
                    TaskAvailable = false;
                }


                break;

            case TASK_TYPE.DRAW_CARDS:
                ProgressAmountMax = PlayerManager.instance.MAX_DAILY_PROGRESS_DRAW_CARDS;

                if (PlayerManager.instance.DailyTaskAvailable_DrawCard == false)
                {
                    TaskAvailable = false;
                }


                break;

            case TASK_TYPE.UPGRADE_CREATURE:
                ProgressAmountMax = PlayerManager.instance.MAX_DAILY_PROGRESS_UPGRADE_CREATURE;

                if (PlayerManager.instance.DailyTaskAvailable_Upgrade == false)
                {
                    TaskAvailable = false;
                }

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Hides every control and shows only the done image.
    /// </summary>
    private void DisplayAsTaskDone()
    {
        TaskDone_Image.SetActive(true);
        Claim_Button.gameObject.SetActive(false);
        Enter_Button.gameObject.SetActive(false);
        Progress_Text.gameObject.SetActive(false);
    }

    void Update()
    {

    }


    /// <summary>
    /// Claiming does nothing unless the task is available. It adds Exp and Shards to PlayerManager,
    /// but shows only Exp in the reward effect.
    /// </summary>
    public void ClaimButtonClicked()
    {
        if (taskAvailable)
        {

            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, Exp, 0, 0, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();

            PlayerManager.instance.Exp += Exp;
            PlayerManager.instance.TicketShards += Shards;

            // The backing field is written directly, so the ProgressCurrent UI is not refreshed.
            // That does not matter, because TaskAvailable = false then hides it.
            progressCurrent = 0;
            TaskReadyToBeClaimed = false;

            switch (TaskType)
            {
                case TASK_TYPE.COLLECT_TRIBUTE:
                    PlayerManager.instance.DailyTaskAvailable_CollectTribute = false;
                    PlayerManager.instance.DailyTaskProgress_CollectTribute = 0;
                    TaskAvailable = false;
                    break;
                case TASK_TYPE.DRAW_CARDS:
                    PlayerManager.instance.DailyTaskAvailable_DrawCard = false;
                    PlayerManager.instance.DailyTaskProgress_DrawCards = 0;
                    TaskAvailable = false;
                    break;
                case TASK_TYPE.UPGRADE_CREATURE:
                    PlayerManager.instance.DailyTaskAvailable_Upgrade = false;
                    PlayerManager.instance.DailyTaskProgress_UpgradeCreature = 0;
                    TaskAvailable = false;
                    break;
                default:
                    break;
            }
        }
    }
}
