/*
 * Covers how WindowController stacks, queues and closes windows. The cases are: the map menu and
 * the screens it opens; windows opening over one another; New windows waiting behind a modal one;
 * the fader following the windows that need it; closing everything; message windows whose buttons
 * run callbacks and which can wait for a game event; and the debug overlay. Copies counts direct
 * children of the UI root that carry a component of type T, so a second Show that adds no copy can
 * be detected. Most steps are Host scripts of taps on named handlers, followed by reads of
 * WindowController.Get.ActiveWindow.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using engine.unity;
using UnityEngine;
using Xunit;
using static GameRun;

public class WindowTests
{
    /// <summary>The copies of a window on the UI root, shown or waiting.</summary>
    static int Copies<T>() where T : Component
    {
        var root = ScreenController.Get.UiRoot.transform;
        // Only direct children are checked. GetComponent<T> also matches subclasses, so
        // Copies<BaseWindow> at the end counts every window type.
        return Enumerable.Range(0, root.childCount).Count(i => root.GetChild(i).GetComponent<T>() != null);
    }

    [Fact]
    public void MapMenuShowsTheGoldAndOpensSettingsShopAndDeck()
    {
        using (var run = OnMap())
        {
            // Two taps still leave one menu; the fader comes up with it.
            Host("tap UIMap.OnDeck\ntap UIMap.OnDeck");
            Assert.True(MenuWindow.IsShowWindow);
            Assert.Equal(1, Copies<MenuWindow>());
            Assert.True(FaderWindow.IsShowWindow);
            var menu = MenuWindow.Get;
            // A new user has 0 gold.
            Assert.Equal("0", menu.GemsText.text);
            // The currency button and the gold label, 100 wide each, side by side around the row's centre.
            Assert.Equal(-55f, menu.GemButton.transform.localPosition.x);
            Assert.Equal(55f, menu.GemsText.transform.localPosition.x);
            UserController.Get.SetUserMoney(MoneyType.GOLD, 42);
            // The label follows money changes: 0 + 42.
            Assert.Equal("42", menu.GemsText.text);

            // Settings open over the menu; the shop replaces it.
            Host("tap MenuWindow.OnSettingsBtn");
            Assert.Same(GameRun.Find<SettingsWindow>(), WindowController.Get.ActiveWindow);
            Assert.True(MenuWindow.IsShowWindow);
            // The shop button closes the menu, and the map's shop tap adds no second shop.
            Host("tap SettingsWindow.Hide\ntap MenuWindow.OnShopBtn\ntap UIMap.OnShop");
            Assert.Null(MenuWindow.Get);
            Assert.Null(GameRun.Find<MenuWindow>());
            Assert.Equal(1, Copies<ShopWindow>());
            UserController.Get.SetUserMoney(MoneyType.GOLD, 7);
            // The destroyed menu's label no longer follows money and keeps "42".
            Assert.Equal("42", menu.GemsText.text);
            Host("tap ShopWindow.Hide");
            Assert.Null(WindowController.Get.ActiveWindow);
            Assert.False(FaderWindow.IsShowWindow);

            // The deck is a separate screen: the map screen and its UIMap go away.
            Host("tap UIMap.OnDeck\ntap MenuWindow.OnDeckBtn");
            Assert.True(DeckScreen.Get.IsActive);
            Assert.False(MapScreen.Get.IsActive);
            Assert.Null(UIMap.Get);
            Assert.Null(WindowController.Get.ActiveWindow);

            // With no creature the deck is empty; its first show is recorded; back shows the map.
            Assert.Empty(Object.FindObjectsOfType<DeckItem>());
            Assert.True(UserController.Get.CurrentUser.stats.firstDeckShow);
            Host("tap UIDeck.OnBack");
            run.Until(() => UIMap.Get != null);
            Assert.Null(GameRun.Find<UIDeck>());

            // Two creatures caught are two cards; a tap puts one into the saved deck or takes it out.
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            UserArtikulController.Get.AddUserArtikulByArtikulId(102, 1);
            // Cards are named 000 and 001 in id order, so tapping 001 selects 102.
            Host("tap UIMap.OnDeck\ntap MenuWindow.OnDeckBtn\ntap 001.DeckItem.OnClick");
            var cards = Object.FindObjectsOfType<DeckItem>().OrderBy(c => c.name).ToArray();
            Assert.Equal(new[] { 101, 102 }.Select(id => LocalizationManager.GetTranslate("pixelmon." + id + ".name")), cards.Select(c => c.pixelMonName.text));
            Assert.Equal(new[] { false, true }, cards.Select(c => c.selectedMark.activeSelf));
            Assert.Equal(new[] { 102 }, UserController.Get.CurrentUser.settings.savedPixelmonDeck);
            // Selecting 101 and tapping 102 again takes 102 out, leaving only 101 saved.
            Host("tap 000.DeckItem.OnClick\ntap 001.DeckItem.OnClick");
            Assert.Equal(new[] { true, false }, cards.Select(c => c.selectedMark.activeSelf));
            Assert.Equal(new[] { 101 }, UserController.Get.CurrentUser.settings.savedPixelmonDeck);
            Host("tap UIDeck.OnBack");
            run.Until(() => UIMap.Get != null);
        }
    }

    [Fact]
    public void NewWindowsOpenOverOthersButWaitForAModalOneTheFaderFollowsAndAllCanBeClosed()
    {
        using (var run = OnMap())
        {
            var events = new List<WindowController.EventType>();
            // Records only the first-shown and last-hidden notifications, so the counts below
            // track when the window stack becomes non-empty or empty.
            WindowController.Get.Subscribe(() => events.Add(WindowController.EventType.SHOW_FIRST_WINDOW), WindowController.EventType.SHOW_FIRST_WINDOW);
            WindowController.Get.Subscribe(() => events.Add(WindowController.EventType.HIDE_LAST_WINDOW), WindowController.EventType.HIDE_LAST_WINDOW);

            // A New window opens over the shown one, and a second Show of it adds no copy.
            Host("tap UIMap.OnProfile\ntap UIMap.OnRating\ntap UIMap.OnRating\ntap UIMap.OnShop");
            Assert.NotNull(GameRun.Find<ProfileWindow>());
            Assert.Equal(1, Copies<RatingWindow>());
            Assert.Same(GameRun.Find<ShopWindow>(), WindowController.Get.ActiveWindow);

            // While a modal window is shown, New windows wait.
            var panel = BaseWindow.Load("CheatPanel");
            // Made modal before InternalShow, so the requests below queue behind it.
            panel.Params.isModal = true;
            panel.InternalShow();
            Host("tap UIMap.OnInventory\ntap UIMap.OnLeague");
            Assert.Same(panel, WindowController.Get.ActiveWindow);
            Assert.False(InventoryWindow.IsShowWindow);

            // The fader stays while a shown window needs it, and goes with the last such window.
            Host("tap ShopWindow.Hide\ntap RatingWindow.Hide\ntap ProfileWindow.Hide");
            Assert.Same(panel, WindowController.Get.ActiveWindow);
            // The panel stays active, yet the fader goes once the last window that needs it is
            // hidden.
            Assert.False(FaderWindow.IsShowWindow);

            // The modal one hidden: the waiting windows follow in request order.
            panel.Hide();
            // Inventory was requested first; the league window, requested after it, ends up
            // active.
            Assert.True(InventoryWindow.IsShowWindow);
            Assert.Same(LeaguesWindow.Get, WindowController.Get.ActiveWindow);
            Assert.True(FaderWindow.IsShowWindow);
            Assert.Equal(new[] { WindowController.EventType.SHOW_FIRST_WINDOW, WindowController.EventType.HIDE_LAST_WINDOW, WindowController.EventType.SHOW_FIRST_WINDOW }, events);

            // Closing all: the shown ones hide, and a message waiting for a game event goes unshown.
            MessageWindow.Show(new MessageWindowParams("m", openByEvent: WindowController.GameEvent.IN_FIGHT));
            // Closes everything, including the queued message, so the IN_FIGHT dispatch finds
            // nothing to open.
            WindowController.Get.ForceHideAllWindow();
            WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_FIGHT);
            // One frame lets the hidden windows leave the UI root before Copies counts 0.
            GameHost.Frames(1);
            Assert.Null(WindowController.Get.ActiveWindow);
            Assert.Equal(0, Copies<BaseWindow>());
            Assert.Null(LeaguesWindow.Get);
            Assert.False(MessageWindow.IsShowWindow);
            Assert.Equal(WindowController.EventType.HIDE_LAST_WINDOW, events.Last());
            // The fourth and last event is the hide-last raised by closing all.
            Assert.Equal(4, events.Count);
        }
    }

    [Fact]
    public void MessageButtonsRunTheirCallbacksOnceAndGameEventsOpenWaitingMessages()
    {
        using (var run = OnMap())
        {
            var pressed = new List<string>();
            MessageWindow.Show(new MessageWindowParams("text", "title", "", () => pressed.Add("ok"), "Yes", () => pressed.Add("cancel"), "No",
                MessageWindowParams.MessageWndType.CONFIRM_TYPE));
            var message = GameRun.Find<MessageWindow>();
            Assert.Equal(new[] { "title", "text", "Yes", "No" }, new[] { message.titleLabel, message.messageLabel, message.okLabel, message.cancelLabel }.Select(l => l.text));
            Assert.True(message.cancelButton.activeSelf);
            Host("tap MessageWindow.OnCancelBtn");
            // Pressing OK after the window is closed runs nothing, so only "cancel" is recorded.
            message.OnOkBtn();
            Assert.Equal(new[] { "cancel" }, pressed);
            Assert.False(MessageWindow.IsShowWindow);

            // In the map a message with no event, or for the map, opens at once; one for the fight
            // waits until the fight starts, and then one for the map until the map is back.
            MessageWindow.Show(new MessageWindowParams("now", okButtonCallback: () => pressed.Add("ok")));
            // Without a type argument the cancel button is hidden.
            Assert.False(GameRun.Find<MessageWindow>().cancelButton.activeSelf);
            Host("tap MessageWindow.OnOkBtn");
            MessageWindow.Show(new MessageWindowParams("map", openByEvent: WindowController.GameEvent.IN_MAP));
            MessageWindow.Show(new MessageWindowParams("fight", openByEvent: WindowController.GameEvent.IN_FIGHT));
            Assert.Equal(1, Copies<MessageWindow>());
            // Dispatching IN_FIGHT opens the waiting fight message and makes it active.
            WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_FIGHT);
            Assert.Equal("fight", ((MessageWindow)WindowController.Get.ActiveWindow).messageLabel.text);
            MessageWindow.Show(new MessageWindowParams("back", openByEvent: WindowController.GameEvent.IN_MAP));
            Assert.Equal(2, Copies<MessageWindow>());
            // Back in the map, the message waiting for IN_MAP becomes active.
            WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_MAP);
            Assert.Equal("back", ((MessageWindow)WindowController.Get.ActiveWindow).messageLabel.text);
            Assert.Equal(new[] { "cancel", "ok" }, pressed);
        }
    }

    [Fact]
    public void DebugOverlayListsTheShownKeysOneALine()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            UIDebugInfo.ShowWindow();
            // A second ShowWindow adds no copy.
            UIDebugInfo.ShowWindow();
            Assert.Equal(1, Copies<UIDebugInfo>());
            UIDebugInfo.ShowInfo("GOLD", "1");
            // The same key replaces its value and takes the new colour, written as a hex tag.
            UIDebugInfo.ShowInfo("GOLD", "2", new Color(1f, 0f, 0f, 1f));
            // An empty value shows the key alone; the newer key is listed first.
            UIDebugInfo.ShowInfo("MARK", "");
            // The text is rebuilt only after a frame passes.
            GameHost.Frames(1);
            var lines = UIDebugInfo.Get.lbInfo.text.Split('\n');
            Assert.Equal(new[] { "[FFFFFF]MARK[-]", "[FF0000]GOLD : 2[-]" }, lines.Take(2));
            // The last line is the FPS counter, white, at 0 here.
            Assert.Equal("[FFFFFF]FPS : 0[-]", lines.Last());
            Assert.Equal(5, lines.Length);
            UIDebugInfo.HideInfo("GOLD");
            UIDebugInfo.HideInfo("MARK");
            GameHost.Frames(1);
            Assert.DoesNotContain("GOLD", UIDebugInfo.Get.lbInfo.text);

            // After hiding, the overlay leaves the UI root, and a later ShowWindow creates a new
            // instance.
            UIDebugInfo.HideWindow();
            GameHost.Frames(1);
            Assert.Equal(0, Copies<UIDebugInfo>());
            UIDebugInfo.ShowWindow();
            Assert.NotNull(UIDebugInfo.Get);
        }
    }
}
