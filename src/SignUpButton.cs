/*
 * Drives one day-button of a sign-up reward calendar. RefreshButton compares the button's day
 * number with PlayerManager.Signup_Day to choose a state. The State setter turns that state into
 * button interactability and a check image. A click on the ready, collectable day grants the
 * configured reward, notifies GameManager, refreshes the button and removes the highlight
 * particle.
 */
using UnityEngine;

public class SignUpButton : MonoBehaviour
{
    public enum SIGNUP_BUTTON_STATE { YET_TO_BE_COLLECTED, ALREADY_COLLECTED, READY_TO_BE_COLLECTED }

    public enum SINGUP_REWARD { GOLD, GEMS, CARD_RARE, CARD_EPIC, CARD_LEGENDARY, TICKET, DUST };

    public UnityEngine.UI.Button Button;

    public UnityEngine.UI.Image Ok_Image;

    public GameObject SelectionParticlePrefab;
    /// <summary>
    /// Keeps the highlight instance so it is spawned at most once and can be destroyed after
    /// collection.
    /// </summary>
    GameObject spawnedSelectionParticle;

    private SIGNUP_BUTTON_STATE state;
    /// <summary>
    /// READY_TO_BE_COLLECTED is clickable only while PlayerManager.IsCollectable_Singup_Day is
    /// true. Otherwise it shows the check image and stays disabled, just like a collected day.
    /// </summary>
    public SIGNUP_BUTTON_STATE State
    {
        get { return state; }
        set
        {
            state = value;
            switch (state)
            {
                case SIGNUP_BUTTON_STATE.ALREADY_COLLECTED:
                    Ok_Image.gameObject.SetActive(true);
                    Button.interactable = false;
                    break;
                case SIGNUP_BUTTON_STATE.READY_TO_BE_COLLECTED:
                    if (PlayerManager.instance.IsCollectable_Singup_Day)
                    {                     
                        Ok_Image.gameObject.SetActive(false);
                        Button.interactable = true;
                    }
                    else
                    {
                        Ok_Image.gameObject.SetActive(true);
                        Button.interactable = false;
                    }
                 
                    break;
                case SIGNUP_BUTTON_STATE.YET_TO_BE_COLLECTED:
                    Ok_Image.gameObject.SetActive(false);
                    Button.interactable = false;

                    break;
                default:
                    break;
            }
        }
    }

    public SINGUP_REWARD Reward;
    /// <summary>
    /// An anti-cheat obscured integer. It is passed directly where the Add methods and AddEffect
    /// expect an int.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt RewardAmount;


    /// <summary>
    /// The button whose number is Signup_Day + 1 is the current one. For example, with Signup_Day
    /// 2, button 3 is ready, buttons 1 and 2 are collected, and button 4 and above are yet to come.
    /// </summary>
    public int Button_DayNumber;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// The three branches cover every integer comparison, so each call sets a state. The particle
    /// is spawned only for the current day while it is still collectable.
    /// </summary>
    public void RefreshButton()
    {
        if (PlayerManager.instance.Signup_Day + 1 == Button_DayNumber)
        {
            State = SIGNUP_BUTTON_STATE.READY_TO_BE_COLLECTED;
            if (PlayerManager.instance.IsCollectable_Singup_Day)
            {
                SpawnSelectionParticle();
            }

        }
        else if (PlayerManager.instance.Signup_Day + 1 > Button_DayNumber)
        {
            State = SIGNUP_BUTTON_STATE.ALREADY_COLLECTED;
        }
        else if (PlayerManager.instance.Signup_Day + 1 < Button_DayNumber)
        {
            State = SIGNUP_BUTTON_STATE.YET_TO_BE_COLLECTED;
        }
       
    }


    /// <summary>
    /// The check repeats the State setter's collectable test, so a click reaching a disabled button
    /// still grants nothing.
    /// </summary>
    public void ButtonSignUpClicked()
    {
        if ((State == SIGNUP_BUTTON_STATE.READY_TO_BE_COLLECTED) && PlayerManager.instance.IsCollectable_Singup_Day)
        {
            switch (Reward)
            {
                case SINGUP_REWARD.GOLD:

                    // Amounts come from RewardAmount, while the card cases below ignore it and
                    // award one random card from the matching pool.
                    PlayerManager.instance.AddGold(RewardAmount);
                    GUIManager.instance.AddEffect(0, 0, 0, 0, RewardAmount, 0, 0, 0, CardManager.ALL_CARDS.NONE);

                    break;
                case SINGUP_REWARD.GEMS:
                    PlayerManager.instance.AddGems(RewardAmount);

                    GUIManager.instance.AddEffect(RewardAmount, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                    break;
                case SINGUP_REWARD.DUST:
                    PlayerManager.instance.AddDust(RewardAmount);

                    GUIManager.instance.AddEffect(0, 0, RewardAmount, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                    break;
                case SINGUP_REWARD.TICKET:
                    PlayerManager.instance.AddTicket(RewardAmount);

                    GUIManager.instance.AddEffect(0, 0, 0, RewardAmount, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                    break;
                case SINGUP_REWARD.CARD_RARE:
                    // The awarded card's ID is returned so the reward popup can show that exact
                    // card.
                    CardManager.ALL_CARDS card1 = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.RARE_ALL, true, true);

                    GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card1);
                    break;
                case SINGUP_REWARD.CARD_EPIC:
                    CardManager.ALL_CARDS card2 = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.EPIC_ALL, true, true);

                    GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card2);
                    break;
                case SINGUP_REWARD.CARD_LEGENDARY:
                    CardManager.ALL_CARDS card3 = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.LEGENDARY_ALL, true, true);

                    GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card3);
                    break;
                default:
                    break;
            }

            GUIManager.instance.ShowRewards();
            // RefreshButton runs after GameManager is notified, so the new state reflects whatever
            // that call changes in PlayerManager.
            GameManager.instance.SignupRewardCollected();
            RefreshButton();

            Destroy(spawnedSelectionParticle);
        }


    }

    /// <summary>
    /// Parenting to the button and resetting local scale and position keeps the effect centred on
    /// the button regardless of the parent's scale.
    /// </summary>
    public void SpawnSelectionParticle()
    {
        if (spawnedSelectionParticle == null)
        {
            spawnedSelectionParticle = (GameObject)Instantiate(SelectionParticlePrefab, gameObject.transform.position,
            new Quaternion());

            spawnedSelectionParticle.transform.SetParent(gameObject.transform);
            spawnedSelectionParticle.transform.localScale = new Vector3(1, 1, 1);
            spawnedSelectionParticle.transform.localPosition = new Vector3(0, 0, 0);
        }

    }



}
