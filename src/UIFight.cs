/*
 * Fight HUD component whose Awake always hides PC input and shows mobile input. Its buttons leave
 * the battle through the room controller or open settings.
 */
using UnityEngine;

public class UIFight: MonoBehaviour
{
    public GameObject PCInputContainer;
    public GameObject MobileInputContainer;

    void Awake()
    {
        InitControlType();
    }
    
    void OnEnable()
    {
    }
    
    void OnDisable()
    {
    }

    void InitControlType()
    {
        NGUITools.SetActive(PCInputContainer, false);
        NGUITools.SetActive(MobileInputContainer, true);
    }

    public void OnToLobbyBtn()
    {
        FightController.Get.RoomController.LeaveBattle();     
    }

    public void OnCompleteBtn()
    {
    }

    public void OnControlBtn()
    {
        SettingsWindow.Show();
    }
}
