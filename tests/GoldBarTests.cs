/*
 * Tests of the gold bar mini-game, opened over a new user's map. Bars are hit by taps at their
 * projected screen position. Each hit uses one of a pick's hits, and taps are spaced with
 * Wait(0.35f) so each lands after the previous 0.3 s bite. The tests read each bar's durability,
 * the pick item's hp and amount, the pick label and the user's gold.
 */
using System.Linq;
using Tastybits.CamCap;
using UnityEngine;
using Xunit;

/// <summary>
/// The gold bar mini-game, from its public call GameGoldBarScreen.Get.Show with mini-game 1 of the data
/// (three bars, each paying bonus 18; the win pays bonus 19), over a created character's map.
/// </summary>
public class GoldBarTests
{
    /// <summary>
    /// Artikul id of the pick item, used both to add picks and to read them back.
    /// </summary>
    const int Pick = 3;

    /// <summary>
    /// Extra picks are added before the screen opens, so its label and pick count include them from
    /// the start. A new user has two picks of 5 hits.
    /// </summary>
    static UIGoldBar Open(GameRun run, int extraPicks = 0)
    {
        run.Start();
        run.Until(() => GameRun.Find<UIPers>() != null);
        GameHost.Tap("UIPers.OnCreateButtonClick");
        run.Until(() => GameRun.Find<UIMap>() != null);
        if (extraPicks > 0)
            UserArtikulController.Get.AddUserArtikulByArtikulId(Pick, extraPicks);
        GoldBarBuilders.Open(1);
        GameHost.Frames(2);
        return UIGoldBar.Get;
    }

    /// <summary>A screen tap on the bar, read by the screen on the frame after the finger is lifted.</summary>
    static void Tap(UIGoldBar ui, GoldCube bar)
    {
        // Projects the bar through the screen's perspective camera to get its pixel position. A
        // zero-length drag there acts as a tap, and one frame lets the screen read it after the
        // finger is lifted.
        var p = ui.perspectiveCamera.WorldToScreenPoint(bar.transform.position);
        GameHost.Drag(p.x, p.y, p.x, p.y);
        GameHost.Frames(1);
    }

    static int Gold { get { return UserController.Get.GetUserMoney(MoneyType.GOLD); } }

    static UserArtikul Picks { get { return UserArtikulController.Get.GetUserArtikulByArtikulId(Pick); } }

    [Fact]
    public void TappedBarsBreakAndPayTheirBonusAndTheLastPaysTheWinAndLeadsToTheMap()
    {
        using (var run = new GameRun())
        {
            // A third pick: 15 hits reach the bars' most (3 + 4 + 5).
            var ui = Open(run, 1);
            Assert.True(GameGoldBarScreen.Get.IsActive);
            Assert.Equal("5", ui.pickText.text);
            Assert.False(ui.ButtonNoPick.gameObject.activeSelf);
            var bars = GameRun.Find<GoldCubes>().cubes;
            // Bar i has a durability in ranges[i], which is 2..3, 3..4 and 4..5, and each bar pays
            // bonus 18.
            var ranges = new[] { (2, 3), (3, 4), (4, 5) };
            for (int i = 0; i < 3; i++)
            {
                Assert.InRange(bars[i].durability, ranges[i].Item1, ranges[i].Item2);
                Assert.Equal(18, bars[i].bonusId);
            }

            // Total hits needed; later subtracted from the 15 hits of three picks to check what
            // remains.
            int bites = bars.Sum(b => b.durability);
            // A bite plays 0.3 s; the breaking bite's shrinking 0.5 s, then the bar pays and goes.
            for (int i = 0; i < 3; i++)
            {
                var bar = bars[i];
                int durability = bar.durability, gold = Gold, hits = 0;
                while (bar.durability > 0)
                {
                    Tap(ui, bar);
                    hits++;
                    // Each accepted tap removes exactly one durability.
                    Assert.Equal(durability - hits, bar.durability);
                    GameHost.Wait(0.35f);
                }
                Assert.Equal(durability, hits);
                // A destroyed bar compares equal to null through Unity's object equality; the
                // check polls for up to 1 to cover the 0.5 s shrink.
                run.Until(() => bar == null, 1);
                // The first two bars pay 5..10 gold from bonus 18. The last also pays the win, so
                // its total is 35..40, the win adding 30.
                Assert.InRange(Gold - gold, i < 2 ? 5 : 35, i < 2 ? 10 : 40);
            }
            run.Until(() => MapScreen.Get.IsActive, 3);
            Assert.False(GameGoldBarScreen.Get.IsActive);
            Assert.Null(GameRun.Find<PokemonCatchField>());
            // Picks.hp counts the hits left across all picks. For example, 11 bites leave 15 - 11
            // = 4.
            Assert.Equal(15 - bites, Picks.hp);
            // 25 cubes here, against the 20 kept when the back button is used, so finishing the
            // game adds 5.
            Assert.Equal(25, UserArtikulController.Get.GetCubesCount());
            // 30 from the win plus three bars of 5..10 each gives 45..60.
            Assert.InRange(Gold, 30 + 15, 30 + 30);
        }
    }

    [Fact]
    public void EachBiteWearsThePickTapsDuringABiteOrWithoutAPickAreIgnored()
    {
        using (var run = new GameRun())
        {
            // Two picks of 5 hits; a bar stronger than both.
            var ui = Open(run);
            var bar = GameRun.Find<GoldCubes>().cubes[2];
            // Durability 20 outlasts both picks' 10 hits, so the bar never breaks in this test.
            bar.durability = 20;

            Tap(ui, bar);
            Assert.Equal(19, bar.durability);
            Assert.Equal("4", ui.pickText.text);
            // A tap during the 0.3 s bite is ignored: durability stays 19. Hp 9 means the first
            // hit used 1 of 10.
            Tap(ui, bar);
            Assert.Equal(19, bar.durability);
            Assert.Equal(9, Picks.hp);
            GameHost.Wait(0.35f);
            // A tap far from any bar changes nothing.
            GameHost.Drag(1000, 100, 1000, 100);
            GameHost.Frames(1);
            Assert.Equal(19, bar.durability);

            // The fifth hit uses up the first pick: the label shows the next one's hits.
            for (int i = 0; i < 4; i++)
            {
                Tap(ui, bar);
                GameHost.Wait(0.35f);
            }
            Assert.Equal(1, Picks.amount);
            Assert.Equal("5", ui.pickText.text);
            Assert.False(ui.ButtonNoPick.gameObject.activeSelf);
            for (int i = 0; i < 5; i++)
            {
                Tap(ui, bar);
                GameHost.Wait(0.35f);
            }
            Assert.Equal(0, Picks.amount);
            Assert.Equal("0", ui.pickText.text);
            Assert.True(ui.ButtonNoPick.gameObject.activeSelf);
            // With no pick left, the tap leaves durability at 10, which is 20 less the 10 hits.
            Tap(ui, bar);
            Assert.Equal(10, bar.durability);

            // The no-pick button gives one.
            GameHost.Tap("UIGoldBar.OnNoPickBtnClick");
            GameHost.Frames(2);
            Assert.Equal("5", ui.pickText.text);
            Assert.False(ui.ButtonNoPick.gameObject.activeSelf);
            Tap(ui, bar);
            Assert.Equal(9, bar.durability);
            Assert.Equal(4, Picks.hp);
        }
    }

    [Fact]
    public void TheCameraTurnsOnAndOffAndFallsBackWhenItFailsAndTheBackButtonLeadsToTheMap()
    {
        using (var run = new GameRun())
        {
            var ui = Open(run);
            var settings = UserController.Get.CurrentUser.settings;
            // The camera is on when this screen opens; turning it off shows the bkg background in
            // its place.
            Assert.True(ui.ButtonCameraOff.activeSelf && ui.ButtonCameraPhoto.activeSelf);
            GameHost.Tap("UIGoldBar.OnCameraOffBtnClick");
            Assert.Null(CameraCaptureUI.instance.controller.texture);
            Assert.True(ui.ButtonCameraOn.activeSelf && ui.bkg.activeSelf);
            Assert.False(settings.activeAR);

            GameHost.Tap("UIGoldBar.OnCameraOnBtnClick");
            Assert.NotNull(CameraCaptureUI.instance.controller.texture);
            Assert.True(settings.activeAR);
            Assert.True(ui.ButtonCameraOff.activeSelf && ui.ButtonCameraPhoto.activeSelf);
            Assert.False(ui.bkg.activeSelf);

            GameHost.Tap("UIGoldBar.OnCameraPhotoBtnClick");
            Assert.True(ui.ButtonCameraScreenShot.activeSelf && ui.ButtonCameraPhotoOff.activeSelf);
            Assert.False(ui.ButtonBack.activeSelf || ui.ButtonCameraOff.activeSelf);
            // A screenshot whose file never comes: the buttons are back after the 3 s of looking for it.
            run.TapScreenshotThatWritesNothing("UIGoldBar.OnCameraScreenShotBtnClick");
            Assert.False(ui.ButtonCameraScreenShot.activeSelf || ui.ButtonCameraPhotoOff.activeSelf);
            run.Until(() => ui.ButtonCameraScreenShot.activeSelf && ui.ButtonCameraPhotoOff.activeSelf, 5);
            GameHost.Tap("UIGoldBar.OnCameraPhotoOffBtnClick");
            Assert.True(ui.ButtonBack.activeSelf && ui.ButtonCameraOff.activeSelf && ui.ButtonCameraPhoto.activeSelf);
            Assert.False(ui.ButtonCameraScreenShot.activeSelf);

            // The flag is static, so finally resets it even if a tap throws.
            CameraCaptureController.CameraUnavailable = true;
            try
            {
                GameHost.Tap("UIGoldBar.OnCameraOffBtnClick");
                GameHost.Tap("UIGoldBar.OnCameraOnBtnClick");
            }
            finally { CameraCaptureController.CameraUnavailable = false; }
            Assert.False(settings.activeAR);
            Assert.False(ui.ButtonCameraOn.activeSelf || ui.ButtonCameraOff.activeSelf);

            // Leaving by the back button returns to the map within one frame. The screen's
            // singleton is cleared, no catch field is left and the cubes stay at 20.
            GameHost.Tap("UIGoldBar.OnToMapBtn");
            GameHost.Frames(1);
            Assert.True(MapScreen.Get.IsActive);
            Assert.Null(UIGoldBar.Get);
            Assert.Null(GameRun.Find<PokemonCatchField>());
            Assert.Equal(20, UserArtikulController.Get.GetCubesCount());
        }
    }
}
