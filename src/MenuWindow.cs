/*
 * Shows the main menu window as a single instance, with buttons that open settings, bank, deck,
 * shop and an ad. While shown it keeps the gold label current by subscribing to user money changes
 * in Init and unsubscribing in OnHide.
 */
using UnityEngine;
using engine.unity;
using engine.integrations;

[GameWindowParams(BaseGameWindowType.MenuWindow)]
public class MenuWindow : BaseGameWindow
{
    public UILabel DevText;
    public GameObject SettingsButton;
    public GameObject GemButton; //Currency button
    public GameObject FreeGemsButton;
    public GameObject DeckButton;
    public GameObject ShopButton;
    public GameObject InventoryButton;
    public GameObject GemsContainer;
    public UILabel GemsText;
    public GameObject FreePokeCubeButton;

    static MenuWindow _instance = null;

    public static MenuWindow Get
    {
        get
        {
            return _instance;
        }
    }

    public static bool IsShowWindow
    {
        get
        {
            return _instance != null && _instance.IsShow;
        }
    }

    /*---------------------*/

    public static void Show()
    {
        if (_instance != null)
        {
            return;
        }

        MenuWindow wnd = BaseWindow.Load("MenuWindow") as MenuWindow;
        wnd.Params.needFader = true;
        wnd.Params.allowTouchOutside = false;
        wnd.Params.queueType = WindowQueue.Type.New;
        wnd.InternalShow(null);
    }

    /*---------------------*/

    public static void HideWindow()
    {
        if (!IsShowWindow)
        {
            return;
        }

        _instance.Hide();
    }

    /*---------------------*/

    #region Base Window implementation

    public override void OnShow()
    {
        base.OnShow();

        _instance = this;

        // Init runs after the instance is set and subscribes to money changes, which OnHide
        // removes.
        Init();
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();

        UserController.Unsubscribe(UserController.EventType.USER_MONEY_CHANGED, UpdateMoney);
    }

    #endregion

    void Init ()
    {
        DevText.gameObject.SetActive(false);
        SettingsButton.SetActive(true);
        GemButton.SetActive(true);
        DeckButton.SetActive(true);
        ShopButton.SetActive(true);
        FreePokeCubeButton.SetActive(true);

        // UpdateMoney ignores its argument, so null works for the first fill.
        UpdateMoney(null);

        // Forces the container's horizontal positioner to update after the gold text has been set.
        GemsContainer.GetComponent<ObjectHorizontalPositioner>().ForceUpdate();

        UserController.Subscribe(UserController.EventType.USER_MONEY_CHANGED, UpdateMoney);
    }

    void UpdateMoney(UserController.EventData eventData) {
        // Shows the GOLD balance, whichever event triggered the call.
        GemsText.text = UserController.Get.GetUserMoney (MoneyType.GOLD).ToString();
    }
    
    void ShowDevText(){
    }

    public void OnSettingsBtn(){
        SettingsWindow.Show();
    }

    public void OnOkBtn() {
        Hide();
    }

    /// <summary>
    /// Deck and shop hide the menu before opening; settings and bank open over it.
    /// </summary>
    public void OnDeckBtn() {
        Hide();
        DeckScreen.Get.Show();
    }

    public void OnBankBtn() {
        BankWindow.Show();
    }

    public void OnShopBtn() {
        Hide();
        ShopWindow.Show();
    }

    // Dev
    public void OnInventoryBtn() {
        ShowDevText();
    }

    public void OnFreeGemsBtn() {
        ShowDevText();
    }

    public void OnFreePokeCubesBtn() {
        // Requests an ad at the COMMON placement.
        AdsController.Get.ShowAd(engine.integrations.IntegrationEventAdPlace.COMMON);
    }

 
}
