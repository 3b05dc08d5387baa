using UnityEngine;

/// <summary>
/// The social panel of the main menu (PlayfabManager.lantelinSocial); its content is scene content.
/// </summary>
public class SocialPanel : MonoBehaviour
{
}
