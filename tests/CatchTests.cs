/*
 * Tests of the catch screen. Each test starts from a fresh run in which a new user creates the
 * character, reaches the map and taps a creature by id through CatchBuilders. Throws are screen
 * drags in pixels. Aim is also checked directly, through CheckPokeballAim and the private
 * catchChance field read by reflection. The camera tests set the static
 * CameraCaptureController.CameraUnavailable flag and always clear it in finally.
 */
using System.Reflection;
using Tastybits.CamCap;
using UnityEngine;
using Xunit;

/// <summary>
/// Catching a creature, from the catch screen that a tap on a creature near the player opens.
/// </summary>
public class CatchTests
{
    /// <summary>A new user's created character on the map, then a tap on the creature.</summary>
    static UICatch OpenCatch(GameRun run, int creature, out PixelMonPoint point)
    {
        run.Start();
        run.Until(() => GameRun.Find<UIPers>() != null);
        GameHost.Tap("UIPers.OnCreateButtonClick");
        return TapCreature(run, creature, out point);
    }

    /// <summary>
    /// Also used to reopen the screen after a return to the map. It waits for UIMap, taps the
    /// creature, then lets two frames pass before returning the UICatch singleton.
    /// </summary>
    static UICatch TapCreature(GameRun run, int creature, out PixelMonPoint point)
    {
        run.Until(() => GameRun.Find<UIMap>() != null);
        point = CatchBuilders.TapCreature(creature);
        GameHost.Frames(2);
        return UICatch.Get;
    }

    /// <summary>
    /// Expected texts go through the same localization as the screen, so the assertions hold in any
    /// language.
    /// </summary>
    static string T(string key) { return LocalizationManager.GetTranslate(key); }

    static int Cubes { get { return UserArtikulController.Get.GetCubesCount(); } }

    [Fact]
    public void AThrowThatHitsCatchesTheCreatureAndTheResultLeadsBackToTheMap()
    {
        using (var run = new GameRun())
        {
            var ui = OpenCatch(run, 104, out var point);
            Assert.Equal(T("pixelmon.104.name"), ui.PokemonName.text);
            Assert.Equal(T("rarity_type_RARE"), ui.PokemonLevel.text);
            Assert.Equal("20", ui.PokeballCount.text);
            GameHost.Tap("MessageWindow.OnOkBtn");

            // A long straight drag down the middle column x 540, from y 200 to 1400, throws the
            // cube at the creature. The result window is polled for up to 12 because the flight
            // and catch animation take time.
            GameHost.Drag(540, 200, 540, 1400);
            run.Until(() => CatchResultWindow.IsShowWindow, 12);

            // A first catch of this creature pays 10 essential, and the one cube thrown leaves 19
            // of the 20.
            Assert.Equal("+10", CatchResultWindow.Get.essentialCount.text);
            Assert.Equal(10, UserController.Get.GetUserMoney(MoneyType.ESSENTIAL));
            Assert.Equal(1, UserArtikulController.Get.GetUserArtikulByArtikulId(104).amount);
            Assert.Equal(19, Cubes);
            Assert.Equal(1, UserController.Get.CurrentUser.stats.pokemonsCaught);
            Assert.Contains(Analytics.Flurry.Instance.Events, e => e.Key == "pokemon_caught");
            Assert.True(point == null);

            GameHost.Tap("CatchResultWindow.OnCompleteClick");
            run.Until(() => MapScreen.Get.IsActive);
            Assert.False(CatchScreen.Get.IsActive);
        }
    }

    [Fact]
    public void AimDecidesHitAndChanceAndTheRollDecidesTheCatch()
    {
        using (var run = new GameRun())
        {
            // A circle drawn before the throw spins the cube: it curves, and a hit is a curveball.
            var ui = OpenCatch(run, 101, out var point);
            GameHost.Tap("MessageWindow.OnOkBtn");
            // The array holds x,y pairs. The drag circles from (900,200) through (700,400),
            // (900,600) and (1000,400) back to (900,200), then throws to (0,1400).
            GameHost.Drag(new float[] { 900, 200, 700, 400, 900, 600, 1000, 400, 900, 200, 0, 1400 });
            run.Until(() => ui.catchText2.text == T("ui.catch_pokemon.curveball"), 2);
            Assert.Equal(19, Cubes);
            GameHost.Tap("UICatch.OnToMapBtn");

            // Where the cube crosses the circle plane, and the green circle's size then, give the
            // chance (60 for this creature); outside the white circle is a miss.
            ui = TapCreature(run, 101, out point);
            // catchChance is private, so it is read by reflection after each aim check.
            var chance = typeof(UICatch).GetField("catchChance", BindingFlags.Instance | BindingFlags.NonPublic);
            // Sets the green circle's scale, then checks a cube point at sideways offset x on the
            // circle plane, with or without spin. It asserts the hit, the chance and the label; a
            // null label means an empty text.
            void Aim(float ring, float x, bool rotate, bool hit, int expected, string label)
            {
                ui.GreenCircleCT.localScale = Vector3.one * ring;
                Assert.Equal(hit, ui.CheckPokeballAim(new Vector3(x, 0f, ui.CircleZPosition), rotate));
                Assert.Equal(expected, (int)chance.GetValue(ui));
                Assert.Equal(label == null ? "" : T(label), ui.catchText2.text);
            }
            // Ring 0.3, 0.45 and 0.6 give 90, 80 and 70 with their labels, and 0.8 gives the base
            // 60. An offset of 0.6 drops a 0.3 ring to 60. Spin lifts 90 to 115, a gain of 25. An
            // offset of 1.1 lies outside the white circle: a miss with chance 0.
            Aim(0.3f, 0f, false, true, 90, "ui.catch_pokemon.excellent");
            Aim(0.45f, 0f, false, true, 80, "ui.catch_pokemon.great");
            Aim(0.6f, 0f, false, true, 70, "ui.catch_pokemon.nice");
            Aim(0.8f, 0f, false, true, 60, null);
            Aim(0.3f, 0.6f, false, true, 60, null);
            Aim(0.3f, 0f, true, true, 115, "ui.catch_pokemon.curveball");
            Aim(0.3f, 1.1f, true, false, 0, null);

            // After the first catch the roll counts: at chance 0 the creature breaks free.
            UserController.Get.SetFirstInitSpawn();
            // Calling the animation-end handler directly skips the throw and rolls with the chance
            // set by Aim.
            ui.OnCatchPokemonAnimationFinish(Vector3.zero);
            run.Until(() => ui.catchText.gameObject.activeSelf, 6);
            Assert.Equal(T("ui.catch_pokemon.no_catch"), ui.catchText.text);
            run.Until(() => !ui.catchText.gameObject.activeSelf, 3);
            Assert.True(ui.pokeball.gameObject.activeSelf);
            Assert.Null(UserArtikulController.Get.GetUserArtikulByArtikulId(101));
            Assert.False(CatchResultWindow.IsShowWindow);
            Assert.True(point != null);

            // Over 100 always catches; a creature already owned gives the repeat bonus (3 to 5).
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            Aim(0.3f, 0f, true, true, 115, "ui.catch_pokemon.curveball");
            ui.OnCatchPokemonAnimationFinish(Vector3.zero);
            run.Until(() => CatchResultWindow.IsShowWindow, 8);
            Assert.InRange(int.Parse(CatchResultWindow.Get.essentialCount.text), 3, 5);
            Assert.Equal(2, UserArtikulController.Get.GetUserArtikulByArtikulId(101).amount);
            Assert.True(point == null);
        }
    }

    [Fact]
    public void ASlowDragThrowsNothingAndTheLastCubeSpentBringsTheAdOffer()
    {
        using (var run = new GameRun())
        {
            var ui = OpenCatch(run, 104, out _);
            // Removing 19 of the new user's 20 cubes leaves exactly 1.
            UserArtikulController.Get.AddUserArtikulByArtikulId(1, -19);
            Assert.Equal("1", ui.PokeballCount.text);
            var rest = ui.pokeball.transform.localPosition;

            // A drag of only 100 pixels throws nothing: the cube stays at rest, the count stays 1
            // and the drag collider stays enabled.
            GameHost.Drag(540, 200, 540, 300);
            GameHost.Frames(1);
            Assert.Equal(1, Cubes);
            Assert.True((rest - ui.pokeball.transform.localPosition).magnitude < 0.001f);
            Assert.True(ui.handler.GetCollider.enabled);

            // A throw far to the side misses: the creature steps back and the circles shrink.
            var depth = ui.PokemonTransform.localPosition.z;
            // The drag ends far to the side, so the throw misses. RangeCoef drops to 0.95 after
            // this one miss and the creature's z grows. This spends the last cube, which shows the
            // ad offer with 5 in its text and hides the cube.
            GameHost.Drag(540, 200, 1080, 1000);
            run.Until(() => ui.RangeCoef < 1f, 3);
            Assert.Equal(0.95f, ui.RangeCoef, 3);
            Assert.True(ui.PokemonTransform.localPosition.z > depth);
            Assert.Equal(0, Cubes);
            Assert.True(ui.ads.activeSelf);
            Assert.Equal(string.Format(T("ui.map.ads"), 5), ui.adsText.text);
            Assert.False(ui.pokeball.gameObject.activeSelf);

            // With no cube a drag does not start.
            GameHost.Drag(540, 200, 540, 1400);
            Assert.False(ui.WhiteCircle.activeSelf);
            Assert.True(ui.PokeballCount.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheCameraTurnsOnAndOffAndAFailingCameraFallsBackWithArOff()
    {
        using (var run = new GameRun())
        {
            var ui = OpenCatch(run, 104, out _);
            var settings = UserController.Get.CurrentUser.settings;
            // The off button clears the camera texture and stores activeAR false in the user's
            // settings; the on button restores both.
            GameHost.Tap("UICatch.OnCameraOffBtnClick");
            Assert.Null(CameraCaptureUI.instance.controller.texture);
            Assert.True(ui.ButtonCameraOn.activeSelf);
            Assert.False(settings.activeAR);

            GameHost.Tap("UICatch.OnCameraOnBtnClick");
            Assert.NotNull(CameraCaptureUI.instance.controller.texture);
            Assert.True(settings.activeAR);
            Assert.True(ui.ButtonCameraOff.activeSelf && ui.ButtonCameraPhoto.activeSelf);

            GameHost.Tap("UICatch.OnCameraPhotoBtnClick");
            Assert.True(ui.ButtonCameraScreenShot.activeSelf);
            Assert.False(ui.ButtonBack.activeSelf || ui.pokeball.gameObject.activeSelf);
            // A screenshot whose file never comes: the buttons are back after the 3 s of looking for it.
            run.TapScreenshotThatWritesNothing("UICatch.OnCameraScreenShotBtnClick");
            Assert.False(ui.ButtonCameraScreenShot.activeSelf || ui.ButtonCameraPhotoOff.activeSelf);
            run.Until(() => ui.ButtonCameraScreenShot.activeSelf && ui.ButtonCameraPhotoOff.activeSelf, 5);
            GameHost.Tap("UICatch.OnCameraPhotoOffBtnClick");
            Assert.True(ui.ButtonBack.activeSelf && ui.pokeball.gameObject.activeSelf && ui.ButtonCameraPhoto.activeSelf);

            // The flag is static, so it would stay set for later tests. The finally block resets
            // it even if a tap throws.
            CameraCaptureController.CameraUnavailable = true;
            try
            {
                GameHost.Tap("UICatch.OnCameraOffBtnClick");
                GameHost.Tap("UICatch.OnCameraOnBtnClick");
            }
            finally { CameraCaptureController.CameraUnavailable = false; }
            // When the camera fails to start, AR falls back to off and both camera buttons hide.
            Assert.False(settings.activeAR);
            Assert.False(ui.ButtonCameraOn.activeSelf || ui.ButtonCameraOff.activeSelf);
        }
    }
}
