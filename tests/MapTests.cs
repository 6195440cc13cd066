using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ActionStreetMap.Core;
using Analytics;
using UnityEngine;
using Xunit;
using static GameRun;

public class MapTests
{
    /// <summary>One latitude step that a float holds exactly near 55.75 degrees: about 6.8 m.</summary>
    const double Step = 16.0 / (1 << 18);

    static PlayerControlController Player
    {
        get { return MapUnitsController.Get.MyPlayer.GetComponent<PlayerControlController>(); }
    }

    static string Walk(int from, int to)
    {
        var walk = new StringBuilder();
        for (int i = from; i <= to; i++)
            walk.AppendLine(FormattableString.Invariant($"gps {55.75 + i * Step:R} 37.61"));
        return walk.ToString();
    }

    [Fact]
    public void CreatedCharacterWalksTheMapByGps()
    {
        using (var run = OnMap())
        {
            Assert.Equal(UserArtikulController.Get.GetCubesCount().ToString(), UIMap.Get.CubesCnt.text);
            Assert.Equal(UserArtikulController.Get.GetLuresCount().ToString(), UIMap.Get.LuresCnt.text);
            Assert.Equal(UserController.Get.CurrentUser.user.cups.ToString(), UIMap.Get.cups.text);
            Assert.Contains(SettingsController.Get.CubesCntForAds.ToString(), UIMap.Get.adsText.text);

            var activated = new List<(int, int)>();
            var deactivated = new List<(int, int)>();
            Action<BaseASMEventData> onActivate = d => activated.Add(Tile(d));
            Action<BaseASMEventData> onDeactivate = d => deactivated.Add(Tile(d));
            ASMController.Subscribe(ASMController.EventType.TILE_ACTIVATE, onActivate);
            ASMController.Subscribe(ASMController.EventType.TILE_DEACTIVATE, onDeactivate);
            try
            {
                // 39 steps north of 6.8 m: 265 m, over two tiles of 100 m.
                Host(Walk(0, 39) + "wait 0.5");
                Assert.InRange(MapUnitsController.Get.MyPlayer.position.z, 265f, 270f);
                Assert.Equal(0f, MapUnitsController.Get.MyPlayer.position.x, 1);
                Assert.Contains((0, 3), activated);
                Assert.Contains((0, -1), deactivated);
                Assert.Equal(200, UserController.Get.CurrentUser.stats.metersWalked);
                // A jump of 47 m is no walk, though with the 61 m left over it would pass 100.
                Host("gps 55.7528 37.61\nwait 0.5");
                Assert.Equal(200, UserController.Get.CurrentUser.stats.metersWalked);
                Assert.Equal("100", Flurry.Instance.Events.Single(e => e.Key == "meters_walked").Value["meters"]);
            }
            finally
            {
                ASMController.Unsubscribe(ASMController.EventType.TILE_ACTIVATE, onActivate);
                ASMController.Unsubscribe(ASMController.EventType.TILE_DEACTIVATE, onDeactivate);
            }
        }
    }

    [Fact]
    public void CompassAndDragsTurnTheViewAndTheAxesZoomAndMove()
    {
        using (var run = OnMap())
        {
            var data = Player.SharedData;
            var camera = Player.playerComponents.PlayerCameraController;

            // From north to 350 the view turns 10 degrees back, not 350 on; from 350 to 5 it turns 15 on.
            Host("compass 350\nwait 2");
            Assert.InRange(data.compassHeading, -10.2f, -9.8f);
            Assert.Equal(data.compassHeading, camera.CurrentCompassRotation, 2);
            Assert.Equal(360f + data.compassHeading, UIMap.Get.compass.cachedTransform.eulerAngles.z, 1);
            Host("compass 5\nwait 2");
            Assert.InRange(data.compassHeading, 4.8f, 5.2f);
            // A change of 10 degrees or less is jitter.
            Host("compass 14\nwait 1");
            Assert.InRange(data.compassHeading, 4.8f, 5.2f);

            // A drag below the player from left to right crosses the seam where the angle around the
            // player goes from 360 to 0: the view turns one way all along, 240 px * 150 / 1080.
            Host("drag 420 700 660 700");
            Assert.Equal(5f + 33.33f, camera.CurrentCompassRotation, 1);
            // Once dragged, the compass no longer turns the view, until the compass button.
            Host("compass 90\nwait 1");
            Assert.Equal(38.33f, camera.CurrentCompassRotation, 1);
            Host("tap UIMap.OnCompassClick\nwait 2");
            Assert.Equal(90f, camera.CurrentCompassRotation, 0);

            // The wheel zooms out by 100 per unit, up to 15, and back in.
            Host("axis Mouse ScrollWheel -0.05\naxis Mouse ScrollWheel 0");
            Assert.Equal(5f, camera.CurretnOffsetPositionDistance, 3);
            Host("axis Mouse ScrollWheel -0.2\nwait 0.2\naxis Mouse ScrollWheel 0");
            Assert.Equal(15f, camera.CurretnOffsetPositionDistance, 3);
            Host("axis Mouse ScrollWheel 0.03\naxis Mouse ScrollWheel 0");
            Assert.Equal(12f, camera.CurretnOffsetPositionDistance, 3);

            // In joystick mode the axes move the player 6 m a frame forward and turn it 15 degrees.
            data.useJoystick = true;
            Host("axis Horizontal 1\naxis Horizontal 0\naxis Vertical 1\naxis Vertical 0\nwait 0.2");
            var position = MapUnitsController.Get.MyPlayer.position;
            Assert.Equal(6f * Mathf.Sin(15f * Mathf.Deg2Rad), position.x, 3);
            Assert.Equal(6f * Mathf.Cos(15f * Mathf.Deg2Rad), position.z, 3);
            Assert.Equal(position.z, data.mapGPSPlayerPoint.Y, 3);
        }
    }

    [Fact]
    public void WindowsAndPortalsBlockInputAndAFailedLocationServiceShowsAnError()
    {
        using (var run = OnMap())
        {
            var data = Player.SharedData;
            var camera = Player.playerComponents.PlayerCameraController;
            var activated = new List<(int, int)>();
            Action<BaseASMEventData> onActivate = d => activated.Add(Tile(d));
            ASMController.Subscribe(ASMController.EventType.TILE_ACTIVATE, onActivate);
            try
            {
                Host(Walk(0, 1));
                Assert.False(data.isInputBlockProcess);

                // With a window open, drags turn nothing and the map does not follow the player.
                Host("tap UIMap.OnCupsClick");
                Assert.True(data.isInputBlockProcess);
                Host("drag 420 700 660 700\n" + Walk(2, 22) + "wait 0.3");
                Assert.Equal(0f, camera.CurrentCompassRotation, 3);
                Assert.DoesNotContain((0, 2), activated);
                Host("tap MessageWindow.OnOkBtn\nwait 0.3");
                Assert.False(data.isInputBlockProcess);
                Assert.Contains((0, 2), activated);

                MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_APPEAR);
                Assert.True(data.isInputBlockProcess);
                MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_DISAPPEAR);
                Assert.False(data.isInputBlockProcess);
            }
            finally
            {
                ASMController.Unsubscribe(ASMController.EventType.TILE_ACTIVATE, onActivate);
            }

            // The first spawn's welcome is closed first.
            run.Until(() => UserController.Get.CurrentUser.stats.firstShowGameMap);
            Host("tap MessageWindow.OnOkBtn\nwait 0.3");

            // A window shown and hidden while a portal is up, and the portal gone while a window is
            // open: input stays blocked until both are gone.
            MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_APPEAR);
            Host("tap UIMap.OnCupsClick\ntap MessageWindow.OnOkBtn\nwait 0.3");
            Assert.True(data.isInputBlockProcess);
            Host("tap UIMap.OnCupsClick");
            MapUnitsController.Get.Dispatch(MapUnitsController.EventType.ENEMY_PORTAL_DISAPPEAR);
            Assert.True(data.isInputBlockProcess);
            Host("tap MessageWindow.OnOkBtn\nwait 0.3");
            Assert.False(data.isInputBlockProcess);

            // Location switched off: one error message and one GPS_STATUS_FAILED at a time; Ok
            // starts the service again, which fails again while location stays off.
            var failed = new List<int>();
            Player.playerComponents.playerStateController.Subscribe(PlayerStateController.PlayerEvents.GPS_STATUS_FAILED, e => failed.Add(e.intValue));
            Host("gps off\nwait 0.3");
            Assert.Equal(new[] { (int)LocationServiceStatus.Failed }, failed);
            Assert.Equal("Error GPS Status: Failed", GameRun.Find<MessageWindow>().messageLabel.text);
            Assert.True(data.isInputBlockProcess);
            Host("tap MessageWindow.OnOkBtn\nwait 0.3");
            Assert.Equal(2, failed.Count);
        }
    }

    [Fact]
    public void KalmanFilterSmoothsByAccuracyAndDropsJitter()
    {
        var filter = new GPSKalmanFilter();
        var moves = new List<(float meters, float seconds)>();
        filter.CallbackChangeLocation += (meters, seconds) => moves.Add((meters, seconds));

        filter.ProcessLocationInfoForMobile(Fix(55.75f, 100));
        Assert.Equal(55.75, filter.Latitude, 6);
        Assert.Equal(37.61, filter.Longitude, 5);
        Assert.Equal(0f, moves[0].seconds);

        // Under 1.1 m from the last fix: dropped.
        filter.ProcessLocationInfoForMobile(Fix(55.750008f, 101));
        Assert.Single(moves);

        // 44 m north, reported as the raw distance and the time since the last fix taken; an accurate fix is followed closely,
        // a fix of 100 m accuracy moves the position only a little toward it.
        filter.ProcessLocationInfoForMobile(Fix(55.7504f, 102));
        Assert.InRange(moves[1].meters, 44f, 45f);
        Assert.Equal(2f, moves[1].seconds);
        Assert.InRange((filter.Latitude - 55.75) * GPSKalmanFilter.DEG_TO_METER, 40, 60);
        var rough = new GPSKalmanFilter();
        rough.ProcessLocationInfoForMobile(Fix(55.75f, 100));
        rough.ProcessLocationInfoForMobile(Fix(55.7504f, 101, 100f));
        Assert.InRange((rough.Latitude - 55.75) * GPSKalmanFilter.DEG_TO_METER, 0, 5);

        // East as north: a degree of longitude is shorter here, so the same accuracy is more of one.
        var east = new GPSKalmanFilter();
        east.ProcessLocationInfoForMobile(Fix(55.75f, 100));
        east.ProcessLocationInfoForMobile(new LocationInfo { latitude = 55.75f, longitude = 37.6107f, horizontalAccuracy = 100f, timestamp = 101 });
        double eastMeters = (east.Longitude - 37.61f) * GPSKalmanFilter.DEG_TO_METER * Math.Cos(55.75 * Mathf.Deg2Rad);
        Assert.InRange(eastMeters, 0, (rough.Latitude - 55.75) * GPSKalmanFilter.DEG_TO_METER);
    }

    static LocationInfo Fix(float latitude, double timestamp, float accuracy = 5f)
    {
        return new LocationInfo { latitude = latitude, longitude = 37.61f, horizontalAccuracy = accuracy, timestamp = timestamp };
    }

    static (int, int) Tile(BaseASMEventData data)
    {
        var tile = (TimeManagerEventData)data;
        return (tile.indexTileX, tile.indexTileY);
    }
}
