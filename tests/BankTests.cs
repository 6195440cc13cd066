/*
 * Tests of the bank window and of ad rewards. Each test runs in a fresh GameRun that is first
 * brought to the map, then driven by taps named as Type.Method, by frame steps and by polling.
 * Results are read back from the payments storage, the user's money and artikul counts, the window
 * labels and the analytics event list. A count of events taken before an action lets a test look
 * only at the events logged after it.
 */
using System.Collections.Generic;
using System.Linq;
using engine.integrations;
using UnityEngine;
using Xunit;

public class BankTests
{
    /// <summary>
    /// Waits for either the character creation screen or the map, because only a new user gets the
    /// creation screen. When it shows, its create button is tapped. Both paths end with the map
    /// active and UIMap present.
    /// </summary>
    static void ReachMap(GameRun run)
    {
        run.Start();
        run.Until(() => GameRun.Find<UIPers>() != null || MapScreen.Get.IsActive);
        if (GameRun.Find<UIPers>() != null)
            GameHost.Tap("UIPers.OnCreateButtonClick");
        run.Until(() => MapScreen.Get.IsActive && UIMap.Get != null);
    }

    /// <summary>
    /// Bank entries are found by object name, numbered from 1 in display order, as the first test's
    /// sort check shows.
    /// </summary>
    static BankItem Item(int number)
    {
        return GameObject.Find("item_" + number).GetComponent<BankItem>();
    }

    static List<UserPaymentsData> Payments()
    {
        return UserPaymentsStorageData.Get.GetValues();
    }

    /// <summary>
    /// Drops the first mark events, keeps only "show_ad" and returns each one's "count" value. A
    /// test then sees exactly which ad counts were logged after the mark, in order.
    /// </summary>
    static List<string> AdEventsSince(int mark)
    {
        return Analytics.Flurry.Instance.Events.Skip(mark).Where(e => e.Key == "show_ad").Select(e => e.Value["count"]).ToList();
    }

    [Fact]
    public void BankListsThePositionsAndAnUnpaidPurchaseIsRecordedWithoutMoney()
    {
        using (var run = new GameRun())
        {
            ReachMap(run);
            GameHost.Tap("UIMap.OnBank");
            run.Until(() => BankWindow.IsShowWindow);
            GameHost.Frames(3);

            // Sorted by sortNum (the table holds 1200 before 550), with the store's prices, an icon
            // per position and a line before every item but the first of a row.
            Assert.Equal(new[] { "100", "550", "1200" }, new[] { 1, 2, 3 }.Select(i => Item(i).amount.text));
            Assert.Equal(new[] { "$0.99", "$4.99", "$9.99" }, new[] { 1, 2, 3 }.Select(i => Item(i).price.text));
            Assert.Equal(new[] { "bank_pos1", "bank_pos2", "bank_pos3" }, new[] { 1, 2, 3 }.Select(i => Item(i).icon.mainTexture.name));
            Assert.Equal(new[] { false, true, true }, new[] { 1, 2, 3 }.Select(i => Item(i).line.gameObject.activeSelf));
            Assert.Equal("0", BankWindow.Get.gems.text);

            // The store client gets no prepared answer here, so the purchase stays unpaid. Exactly
            // one payment is recorded, with responceCode 1 and every status flag false, and gems
            // stay 0 both in the user data and in the label.
            GameHost.Tap("item_2.BankItem.OnBtnClick");
            var payment = Assert.Single(Payments());
            Assert.Equal("gems_550", payment.productId);
            Assert.Equal("$4.99", payment.localizedPrice);
            Assert.Equal(MoneyType.GEM, payment.moneyType);
            Assert.Equal(550, payment.moneyAmount);
            Assert.False(payment.isSuccess || payment.isCheatDetected || payment.isSentToServer || payment.isSentToFlurry);
            Assert.Equal(1, payment.responceCode);
            Assert.Equal(0, UserController.Get.GetUserMoney(MoneyType.GEM));
            Assert.Equal("0", BankWindow.Get.gems.text);
        }
    }

    [Fact]
    public void AnAdFromTheMapButtonGivesCubesAndIsCountedForTheAnalytics()
    {
        using (var run = new GameRun())
        {
            ReachMap(run);
            // The event count is taken before the tap, so AdEventsSince sees only this ad. Its
            // logged count is "1" because it is the user's first ad.
            int mark = Analytics.Flurry.Instance.Events.Count;

            GameHost.Tap("UIMap.OnAds");
            // A new user starts with 20 cubes (the catch screen shows "20"), so 25 means this ad
            // added 5.
            Assert.Equal(25, UserArtikulController.Get.GetCubesCount());
            Assert.Equal(1, UserController.Get.CurrentUser.stats.adsShown);
            Assert.Equal(new[] { "1" }, AdEventsSince(mark));
            // The map's cube label is polled rather than read at once, since it may update on a
            // later frame.
            run.Until(() => UIMap.Get.CubesCnt.text == "25", 3f);
        }
    }

    [Fact]
    public void APaidPurchaseFailsTheSignatureCheckAndAnUnknownKeyNeverReachesTheStore()
    {
        using (var run = new GameRun())
        {
            ReachMap(run);
            int mark = Analytics.Flurry.Instance.Events.Count;
            GameHost.Tap("UIMap.OnBank");
            run.Until(() => BankWindow.IsShowWindow);

            // The store answers paid, but the signature is not the publisher's: a cheat, no money.
            UM_InAppPurchaseManager.Client.AnswerPaidForTest("GPA.1", "{\"productId\":\"gems_100\"}", "c2lnbmF0dXJl");
            GameHost.Tap("item_1.BankItem.OnBtnClick");
            var payment = Assert.Single(Payments());
            Assert.True(payment.isSuccess && payment.isCheatDetected);
            Assert.Equal("GPA.1", payment.transactionId);
            Assert.Equal(0, UserController.Get.GetUserMoney(MoneyType.GEM));
            // A purchase flagged as a cheat logs no "purchase_inapp" event after the mark and pays
            // no gems.
            Assert.DoesNotContain(Analytics.Flurry.Instance.Events.Skip(mark), e => e.Key == "purchase_inapp");

            // A key that is no bank position never reaches the store.
            BankController.Get.PurchaseMoney("gems_999");
            // Still the single payment from the cheat check: "gems_999" matches no bank position,
            // so no new payment is recorded.
            Assert.Single(Payments());
        }
    }

    [Fact]
    public void EachAdPlaceGivesItsBonusAndOnlyMilestoneCountsAreLogged()
    {
        using (var run = new GameRun())
        {
            ReachMap(run);
            int mark = Analytics.Flurry.Instance.Events.Count;
            GameHost.Tap("UIMap.OnBank");
            run.Until(() => BankWindow.IsShowWindow);

            // Bank: bonus 15, 5 gems, shown in the window.
            GameHost.Tap("BankWindow.OnClickFreeGems");
            Assert.Equal(5, UserController.Get.GetUserMoney(MoneyType.GEM));
            Assert.Equal("5", BankWindow.Get.gems.text);

            // Map point (what an ad cube calls): bonus 13, a lure.
            AdsController.Get.ShowAd(IntegrationEventAdPlace.MAP_POINT);
            // 3 lures means the new user's 2 plus the one from this ad.
            Assert.Equal(3, UserArtikulController.Get.GetLuresCount());

            // Shop, opened from the map, its ad button: bonus 14, 10 cubes.
            GameHost.Tap("BankWindow.Hide");
            GameHost.Tap("UIMap.OnShop");
            run.Until(() => GameRun.Find<ShopWindow>() != null);
            GameHost.Tap("ShopWindow.OnAdsButtonClick");
            // 20 starting cubes plus the shop ad's 10 gives 30.
            Assert.Equal(30, UserArtikulController.Get.GetCubesCount());

            Assert.Equal(3, UserController.Get.CurrentUser.stats.adsShown);
            // Three ads were shown, but only counts 1 and 3 were logged; the second ad's count is
            // not a milestone.
            Assert.Equal(new[] { "1", "3" }, AdEventsSince(mark));
        }
    }
}
