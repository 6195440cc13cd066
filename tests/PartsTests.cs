/*
 * Tests of parts driven straight through their own calls, with no GameRun: Windows Phone popups
 * and the in-app init result, the preview back button, two singleton base classes, the multimedia
 * sample scene and the relation visitor. The constructor and Dispose both reset EngineHost, so
 * each test starts from an empty engine. Dispose also clears the static camera failure flag that a
 * test may leave set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Visitors;
using Tastybits.CamCap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using SceneRelation = ActionStreetMap.Core.Scene.Models.Relation;

/// <summary>
/// The parts made for other programs (no screen of the game uses them), driven through their own
/// public calls as such a program would, in the host's frames.
/// </summary>
public class PartsTests : IDisposable
{
    public PartsTests() { EngineHost.Reset(); }

    public void Dispose()
    {
        CameraCaptureController.CameraUnavailable = false;
        EngineHost.Reset();
    }

    #region WP8
    [Fact]
    public void Wp8PopupsReportHowTheyWereClosedOnceAndGo()
    {
        // Each case gives a popup factory, the button method to tap and the one result expected.
        var cases = new (Func<WP8PopupBase> create, string button, WP8DialogResult result)[]
        {
            (() => WP8Dialog.Create("Exit", "Leave?"), "WP8Dialog.OnOkDel", WP8DialogResult.YES),
            (() => WP8Dialog.Create("Exit", "Leave?"), "WP8Dialog.OnCancelDel", WP8DialogResult.NO),
            (() => WP8Message.Create("Exit", "Leave?"), "WP8Message.onPopUpCallBack", WP8DialogResult.YES),
            (() => WP8RateUsPopUp.Create("Exit", "Leave?"), "WP8RateUsPopUp.OnCancelDel", WP8DialogResult.DECLINED),
        };
        foreach (var c in cases)
        {
            var results = new List<WP8DialogResult>();
            var popup = c.create();
            // Every report is collected, so comparing against a one-element array proves the
            // result fires exactly once.
            popup.OnComplete += results.Add;
            Assert.Equal(("Exit", "Leave?"), (popup.title, popup.message));
            GameHost.Tap(c.button);
            GameHost.Frames(1);
            Assert.Equal(new[] { c.result }, results);
            Assert.Null(GameRun.Find<WP8PopupBase>());
            // The popup is gone, so tapping its button again is expected to throw.
            Assert.Throws<InvalidOperationException>(() => GameHost.Tap(c.button));
        }
        // A message with no subscriber must not throw when its callback runs.
        WP8Message.Create("Unheard", "").onPopUpCallBack();
    }

    [Fact]
    public void InAppsInitResultSucceedsOnlyOnStatusZeroAndListsTheManagersProducts()
    {
        // Only status 0 counts as success; 1 does not.
        Assert.True(new WP8_InAppsInitResult(0).IsSucceeded);
        Assert.False(new WP8_InAppsInitResult(1).IsSucceeded);
        var result = new WP8_InAppsInitResult(0);
        // The result exposes the manager instance's own product list, and products is the same
        // object under a second name.
        Assert.Same(WP8InAppPurchasesManager.Instance.Products, result.Products);
        Assert.Same(result.Products, result.products);
    }

    [Fact]
    public void BackButtonLoadsTheInitialSceneOnlyWhenPressedInAnotherOne()
    {
        // Preview is loaded first; the test names it the initial scene. A press while it is active
        // must not reload it.
        SceneManager.LoadScene("Preview");
        GameHost.Frames(1);
        var button = WP8NativePreviewBackButton.Create();
        var content = new GameObject("PreviewContent");
        // The button is 120 x 48 at 24 from the top right corner: its middle is (1000, 1920 - 48).
        GameHost.Drag(1000, 1872, 1000, 1872);
        GameHost.Frames(2);
        // The object is tested through Unity's bool conversion, which is false once it is
        // destroyed, so a reload of the scene would fail this.
        Assert.True(content, "no reload of the initial scene");

        SceneManager.LoadScene("Feature");
        GameHost.Frames(1);
        // A tap away from the button leaves the scene unchanged.
        GameHost.Drag(500, 500, 500, 500);
        GameHost.Frames(2);
        Assert.Equal("Feature", SceneManager.GetActiveScene().name);
        GameHost.Drag(1000, 1872, 1000, 1872);
        GameHost.Frames(2);
        Assert.Equal("Preview", SceneManager.GetActiveScene().name);
        // The button survives the load of the initial scene.
        Assert.True(button);
    }

    /// <summary>
    /// Empty subclass that only gives the generic singleton a concrete type.
    /// </summary>
    class WpnProbe : WPN_Singletone<WpnProbe> { }

    [Fact]
    public void WpnSingletoneFindsOrMakesItsInstanceAgainOnceDestroyed()
    {
        // HasInstance is read before any access, so reading it does not create an instance.
        Assert.False(WPN_Singletone<WpnProbe>.HasInstance);
        var placed = new GameObject("Placed").AddComponent<WpnProbe>();
        // The instance getter finds the component already placed instead of making a new one.
        Assert.Same(placed, WPN_Singletone<WpnProbe>.instance);
        Assert.True(WPN_Singletone<WpnProbe>.HasInstance);
        UnityEngine.Object.Destroy(placed.gameObject);
        GameHost.Frames(1);
        // Once destroyed, HasInstance is false again; the next read makes a fresh object named
        // after the type.
        Assert.False(WPN_Singletone<WpnProbe>.HasInstance);
        var made = WPN_Singletone<WpnProbe>.instance;
        Assert.True(made && made != placed);
        Assert.Equal("WpnProbe", made.name);
    }
    #endregion

    #region Multimedia scene
    [Fact]
    public void SampleImageShowsTheWholeTextureAndTheCameraButtonStartsCaptureAndHides()
    {
        var image = new GameObject("SampleImage").AddComponent<Image>();
        var scene = new GameObject("Multimedia").AddComponent<MultimediaSceneController>();
        scene.SampleImage = image;
        scene.SampleTexture = new Texture2D(256, 128);
        // The sprite is checked after one frame: it must cover the whole 256 x 128 texture with
        // pivot (0.5, 0.5).
        GameHost.Frames(1);
        Assert.Same(scene.SampleTexture, image.sprite.texture);
        Assert.Equal((0f, 0f, 256f, 128f), (image.sprite.rect.x, image.sprite.rect.y, image.sprite.rect.width, image.sprite.rect.height));
        Assert.Equal((0.5f, 0.5f), (image.sprite.pivot.x, image.sprite.pivot.y));

        var capture = new GameObject("CamCap").AddComponent<CameraCaptureUI>();
        var button = new GameObject("CameraButton").AddComponent<StartCamera>();
        // Even when the camera fails, the click hides the button; only the texture stays null.
        CameraCaptureController.CameraUnavailable = true;
        GameHost.Tap("StartCamera.StartCameraClick");
        Assert.Null(capture.controller.texture);
        Assert.False(button.gameObject.activeSelf);

        CameraCaptureController.CameraUnavailable = false;
        button.gameObject.SetActive(true);
        GameHost.Tap("StartCamera.StartCameraClick");
        Assert.NotNull(capture.controller.texture);
        Assert.False(button.gameObject.activeSelf);
    }
    #endregion

    #region Relation visitor
    /// <summary>
    /// Collects every relation model the visitor emits, in order.
    /// </summary>
    class ModelRecorder : IModelVisitor
    {
        public readonly List<SceneRelation> Seen = new List<SceneRelation>();
        public void VisitRelation(SceneRelation relation) { Seen.Add(relation); }
    }

    /// <summary>
    /// Builds a relation with Id 7 whose members are given as id and role pairs, kept in the order
    /// passed.
    /// </summary>
    static Relation Osm(Dictionary<string, string> tags, params (long id, string role)[] members)
    {
        return new Relation { Id = 7, Tags = tags, Members = members.Select(m => new RelationMember { MemberId = m.id, Role = m.role }).ToList() };
    }

    [Fact]
    public void MultipolygonBecomesAreasAndAnyOtherRelationARoleMapOfDistinctIds()
    {
        // Member 3 appears twice as outer, to show which path keeps duplicates.
        var members = new[] { (1L, "outer"), (2L, "inner"), (3L, "outer"), (3L, "outer") };
        var multipolygon = new Dictionary<string, string> { { "type", "multipolygon" } };
        var recorder = new ModelRecorder();
        var visitor = new RelationVisitor(recorder, null);

        visitor.VisitRelation(Osm(multipolygon, members));
        var model = Assert.Single(recorder.Seen);
        Assert.Equal((7L, multipolygon), (model.Id, model.Tags));
        // For a multipolygon, Areas hold the outer members in order, the duplicate 3 included, and
        // inner 2 is left out; RoleMap stays null.
        Assert.Equal(new[] { 1L, 3L, 3L }, model.Areas.Select(a => a.Id));
        Assert.Null(model.RoleMap);

        // A route and null tags both take the other path: Areas are null and RoleMap lists roles
        // in first-seen order, with each role's ids made distinct, so outer holds 1 and 3.
        foreach (var tags in new[] { new Dictionary<string, string> { { "type", "route" } }, null })
        {
            recorder.Seen.Clear();
            visitor.VisitRelation(Osm(tags, members));
            model = Assert.Single(recorder.Seen);
            Assert.Null(model.Areas);
            Assert.Equal(new[] { "outer", "inner" }, model.RoleMap.Keys);
            Assert.Equal(new[] { 1L, 3L }, model.RoleMap["outer"]);
            Assert.Equal(new[] { 2L }, model.RoleMap["inner"]);
        }
    }
    #endregion

    #region Analytics
    /// <summary>
    /// Two probe types, because each generic instantiation keeps its own static instance.
    /// </summary>
    class FoundProbe : Analytics.MonoSingleton<FoundProbe> { }
    class MadeProbe : Analytics.MonoSingleton<MadeProbe> { }

    [Fact]
    public void AnalyticsSingletonIsFoundOrMadeOnceAndNoneAfterItIsDestroyed()
    {
        var placed = new GameObject("Placed").AddComponent<FoundProbe>();
        Assert.Same(placed, FoundProbe.Instance);

        // None exists, so one is made and named after the type. It survives a scene load and stays
        // the only one.
        var made = MadeProbe.Instance;
        Assert.Equal("MadeProbe", made.name);
        SceneManager.LoadScene("Other");
        GameHost.Frames(1);
        Assert.Same(made, MadeProbe.Instance);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<MadeProbe>());

        UnityEngine.Object.Destroy(made.gameObject);
        GameHost.Frames(1);
        new GameObject("Another").AddComponent<MadeProbe>();
        // Once the made instance is destroyed, Instance gives null even with a new component
        // added; it neither finds nor makes another, unlike WPN_Singletone above.
        Assert.Null(MadeProbe.Instance);
    }
    #endregion
}
