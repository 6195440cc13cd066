using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ActionStreetMap.Core;
using engine.helpers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using static GameRun;

public class PointsTests
{
    /// <summary>A new user on the map at the first GPS fix, once the first spawn has welcomed them.</summary>
    static GameRun ToMap()
    {
        var run = OnMap();
        Host("gps 55.75 37.61");
        run.Until(() => Message != null, 15);
        Assert.Equal(LocalizationManager.GetTranslate("ui.annotation.0.text"), Message);
        Ok();
        return run;
    }

    static Transform Player
    {
        get { return MapUnitsController.Get.MyPlayer; }
    }

    static string Message
    {
        get { var window = GameRun.Find<MessageWindow>(); return window == null ? null : window.messageLabel.text; }
    }

    static string Notify
    {
        get { return GameObject.Find("NotifyLabel").GetComponent<UILabel>().text; }
    }

    static void Ok()
    {
        Host("tap MessageWindow.OnOkBtn\nwait 0.5");
    }

    static T[] InTile<T>(int x, int z) where T : MapGamePoint
    {
        return Object.FindObjectsOfType<T>().Where(p => p.SectionCoordX == x && p.SectionCoordZ == z).ToArray();
    }

    static float Away(Component point)
    {
        return Player.position.GetFlatDistance(point.transform.position);
    }

    /// <summary>The spot that many meters short of the point, on the line from where the player stands.</summary>
    static Vector3 ShortOf(Component point, float meters)
    {
        return point.transform.position + (Player.position - point.transform.position).normalized * meters;
    }

    /// <summary>Walks there by GPS fixes some 6 m apart.</summary>
    static void WalkTo(Vector3 to)
    {
        var from = Player.position;
        int steps = (int)(Vector3.Distance(from, to) / 6f) + 1;
        var walk = new StringBuilder();
        for (int i = 1; i <= steps; i++)
        {
            var at = Vector3.Lerp(from, to, (float)i / steps);
            var geo = ASMController.Get.GetGeoPositionByMap(at.x, at.z);
            walk.AppendLine(FormattableString.Invariant($"gps {geo.Latitude:R} {geo.Longitude:R}"));
        }
        Host(walk + "wait 1");
    }

    /// <summary>Zoomed out and turned toward the point, the user touches it on the screen.</summary>
    static void Touch(Component point)
    {
        var to = point.transform.position - Player.position;
        Host(FormattableString.Invariant($"axis Mouse ScrollWheel -0.2\nwait 0.2\naxis Mouse ScrollWheel 0\ncompass {Mathf.Atan2(to.x, to.z) * Mathf.Rad2Deg:F0}\nwait 4"));
        var at = Camera.main.WorldToScreenPoint(point.transform.TransformPoint(point.GetComponent<SphereCollider>().center));
        Host(FormattableString.Invariant($"touch {at.x:F0} {at.y:F0}"));
    }

    [Fact]
    public void ATapOnANearCreatureOfTheFirstSpawnOpensTheCatchScreen()
    {
        using (var run = ToMap())
        {
            // The first spawn puts its three creatures in the start tile, near the player.
            var first = InTile<PixelMonPoint>(0, 0);
            Assert.Equal(new[] { 101, 102, 103 }, first.Select(m => m.pixelMonData.id).OrderBy(id => id));
            var mon = first.OrderBy(Away).First();
            Assert.True(mon.Visible);

            Touch(mon);
            Assert.True(CatchScreen.Get.IsActive);
            Assert.False(MapScreen.Get.IsActive);
            // Back on the map (the catch screen's handlers go with it) at the next fix: only the new
            // map's points, and a lure is set there.
            Host("tap UICatch.OnToMapBtn\nwait 0.5\ngps 55.75 37.61\nwait 0.5\ntap UIMap.OnLureClick\nwait 0.2");
            Assert.True(MapScreen.Get.IsActive);
            Assert.All(Object.FindObjectsOfType<MapGamePoint>(), p => Assert.True(p != null && p.transform.parent != null));
            Assert.Equal("1", UIMap.Get.LuresCnt.text);
            Assert.True(GameRun.Find<LurePoint>().transform.parent != null);
        }
    }

    [Fact]
    public void TilesFillToTheirCountsRefillAtHalfAndEmptyWhenLeft()
    {
        using (var run = ToMap())
        {
            // Each of the nine tiles around the player: five ad cubes, one trainer per kind rolled, one
            // creature per kind rolled (the start tile: the first spawn's three).
            var tiles = Enumerable.Range(-1, 3).SelectMany(x => Enumerable.Range(-1, 3).Select(z => (x, z))).ToArray();
            run.Until(() => tiles.All(t => InTile<ADSPoint>(t.x, t.z).Length == 5), 5);
            foreach (var (x, z) in tiles)
            {
                Assert.InRange(InTile<TrainerPoint>(x, z).Length, 1, 2);
                Assert.InRange(InTile<PixelMonPoint>(x, z).Length, 1, 5);
            }
            Assert.Equal(3, InTile<PixelMonPoint>(0, 0).Length);
            Assert.Equal(9 * 5, Object.FindObjectsOfType<ADSPoint>().Length);

            // Once the spawn loop has ended (a second after its last point), two of five gone leave
            // more than half: no refill; a third gone refills the tile to five.
            Host("wait 1.2");
            var ads = InTile<ADSPoint>(0, 0);
            ads[0].DestroyMapGamePoint();
            ads[1].DestroyMapGamePoint();
            Host("wait 1.5");
            Assert.Equal(3, InTile<ADSPoint>(0, 0).Length);
            ads[2].DestroyMapGamePoint();
            run.Until(() => InTile<ADSPoint>(0, 0).Length == 5, 5);

            // Two tiles north the start tile is left: its points go and nothing refills it.
            WalkTo(new Vector3(0f, 0f, 250f));
            Assert.InRange(Player.position.z, 200f, 300f);
            Host("wait 2");
            Assert.Empty(InTile<MapGamePoint>(0, 0));
        }
    }

    [Fact]
    public void TheGridGivesEachPointAFreeCellOfItsSection()
    {
        var grid = new MapGridRegistrator();
        grid.Init(100f);
        Func<Vector3, MapGamePoint> point = at => { var p = new GameObject("point").AddComponent<MapGamePoint>(); p.transform.position = at; return p; };
        Func<MapGamePoint, (int, int)> cell = p => ((int)(p.transform.position.x / 20f), (int)(p.transform.position.z / 20f));

        // A point without grid calculation holds the middle cell of its section; the other 24 of the
        // 5 x 5 cells take 24 more, and in a section with every cell taken the next goes to the middle.
        var middle = point(Vector3.zero);
        grid.Add(middle, "0_0", Vector3.zero, false);
        var cells = Enumerable.Range(0, 24).Select(i => { var p = point(Vector3.zero); grid.Add(p, "0_0", Vector3.zero); return cell(p); }).ToArray();
        Assert.Equal(24, cells.Distinct().Count());
        Assert.DoesNotContain(cell(middle), cells);
        var last = point(Vector3.zero);
        Assert.True(Task.Run(() => grid.Add(last, "0_0", Vector3.zero)).Wait(5000));
        Assert.Equal(cell(middle), cell(last));
    }

    [Fact]
    public void TapsFollowTheDistanceTheVisibilityAndTheUsersCreatures()
    {
        using (var run = ToMap())
        {
            // Beyond the sense distance a creature is an unknown marker with a wider collider.
            var mon = Object.FindObjectsOfType<PixelMonPoint>().Where(m => Away(m) > 90f).OrderBy(Away).First();
            Assert.False(mon.Visible);
            Assert.False(mon.meshContainer.activeSelf);
            Assert.True(mon.unknowContainer.activeSelf);
            Assert.Equal(3f, mon.GetComponent<SphereCollider>().radius);
            Touch(mon);
            Assert.Equal(LocalizationManager.GetTranslate("unknown_mon.info"), Message);
            Ok();

            // Within it the creature shows, but is still too far to catch.
            WalkTo(ShortOf(mon, 60f));
            Assert.True(mon.Visible);
            Assert.True(mon.meshContainer.activeSelf);
            Assert.False(mon.unknowContainer.activeSelf);
            Assert.Equal(0.5f, mon.GetComponent<SphereCollider>().radius);
            Touch(mon);
            Assert.Equal(LocalizationManager.GetTranslate("mon_to_far_away.info"), Message);
            Ok();

            // Once the first spawn is done a near creature may run away: sure to with a chance of 100.
            WalkTo(ShortOf(mon, 10f));
            UserController.Get.SetFirstInitSpawn();
            mon.pixelMonData.runAwayChance = 100;
            mon.OnClickPoint();
            Host("wait 0.2");
            Assert.True(mon == null);
            Assert.False(CatchScreen.Get.IsActive);
            Assert.Equal(LocalizationManager.GetTranslate("ui.notify.pixelmon_escape"), Notify);

            // An ad cube too far says so; a near one goes and shows an ad.
            var ad = Object.FindObjectsOfType<ADSPoint>().Where(a => Away(a) > 50f).OrderBy(Away).First();
            Touch(ad);
            Assert.Equal(LocalizationManager.GetTranslate("ads_to_far_away.info"), Message);
            Ok();
            WalkTo(ShortOf(ad, 10f));
            ad.OnClickPoint();
            Host("wait 0.2");
            Assert.True(ad == null);

            // A trainer wants a creature of the user's first, then a near user.
            var trainer = Object.FindObjectsOfType<TrainerPoint>().OrderBy(Away).First();
            trainer.OnClickPoint();
            Assert.Equal(LocalizationManager.GetTranslate("trainer_no_pokemon.info"), Message);
            Ok();
            UserArtikulController.Get.AddUserArtikulByArtikulId(101, 1);
            WalkTo(ShortOf(trainer, 60f));
            Touch(trainer);
            Assert.Equal(LocalizationManager.GetTranslate("trainer_to_far_away.info"), Message);
            Ok();
            WalkTo(ShortOf(trainer, 10f));
            // The fight window itself is tested in FightTests.
            Record.Exception(() => trainer.OnClickPoint());
            Assert.NotNull(FightWindow.Get);
        }
    }

    [Fact]
    public void LuresAreSpentSetAheadFilledWithCreaturesAndGoWhenLeftOrExpired()
    {
        using (var run = ToMap())
        {
            // Facing north, the user sets a lure: one fewer in the bag, set 15 m ahead.
            Host("tap UIMap.OnLureClick\nwait 0.2");
            Assert.Equal("1", UIMap.Get.LuresCnt.text);
            Assert.Equal(LocalizationManager.GetTranslate("ui.notify.lure_start"), Notify);
            var stored = UserLureStorageData.Get.GetValues().Single();
            var at = ASMController.Get.GetMapByGeoPosition(new GeoCoordinate(stored.latitude, stored.longitude));
            Assert.Equal(Player.position.x, at.X, 1);
            Assert.Equal(Player.position.z + 15f, at.Y, 1);

            // Five seconds on, creatures come to it (counted in tile 0_0); 150 m away it goes with them.
            var lure = GameRun.Find<LurePoint>();
            var before = InTile<PixelMonPoint>(0, 0);
            Host("wait 5.5");
            var lured = InTile<PixelMonPoint>(0, 0).Except(before).ToArray();
            Assert.InRange(lured.Length, 1, 2);
            WalkTo(ShortOf(lure, 155f));
            Assert.True(lure == null);
            Assert.All(lured, m => Assert.True(m == null));
            Assert.Empty(UserLureStorageData.Get.GetValues());

            // The last lure, then none: the shop opens.
            Host("tap UIMap.OnLureClick\nwait 0.2");
            Assert.Equal("0", UIMap.Get.LuresCnt.text);
            Host("tap UIMap.OnLureClick\nwait 0.2");
            Assert.NotNull(GameRun.Find<ShopWindow>());

            // On the next start a lure with 10 s of its life left is set again and goes with its
            // creatures when they are over; one past its life is dropped.
            var life = ArtikulController.Get.GetLureData().lifeTime;
            var last = UserLureStorageData.Get.GetValues().Single();
            last.cTime = Utility.Time - life + 10;
            UserLureStorageData.Get.SaveObject(last);
            var old = UserLureStorageData.Get.NewObject();
            old.cTime = Utility.Time - life - 1;
            UserLureStorageData.Get.SaveObject(old);
            var here = ASMController.Get.GetGeoPositionByMap(Player.position.x, Player.position.z);
            run.Start();
            run.Until(() => UIMap.Get != null);
            Host(FormattableString.Invariant($"gps {here.Latitude:R} {here.Longitude:R}\nwait 0.2"));
            Assert.Single(Object.FindObjectsOfType<LurePoint>());
            Assert.Equal(new[] { last.Id }, UserLureStorageData.Get.GetValues().Select(l => l.Id));
            // Its first creatures come 5 s after it is set.
            Host("wait 4");
            before = InTile<PixelMonPoint>(0, 0);
            Host("wait 1.5");
            lured = InTile<PixelMonPoint>(0, 0).Except(before).ToArray();
            Assert.InRange(lured.Length, 1, 2);
            run.Until(() => GameRun.Find<LurePoint>() == null, 8);
            Assert.True(Utility.Time >= last.cTime + life - 1);
            Host("wait 0.1");
            Assert.All(lured, m => Assert.True(m == null));
        }
    }
}
