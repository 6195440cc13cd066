// Doing Unity's part for catching a creature: the catch field that the catch screen (and the gold bar
// screen) puts its camera, cube, circles and creature in, and the drag area and full-screen container
// of the catch screen's UI. The creature prefabs are the map's (PointsBuilders).
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Tastybits.CamCap;

public static class CatchBuilders
{
    public static void Register()
    {
        EngineHost.RegisterPrefab("Prefabs/PokemonCatcherField/PokemonCatcherField", CatchField);
        EngineHost.RegisterPrefab("UI/UICatch", CatchUI);
    }

    /// <summary>What a tap on a creature near the player does: the catch screen for that creature's
    /// map point (here one made from its prefab, as the map spawns it).</summary>
    public static PixelMonPoint TapCreature(int artikulId)
    {
        var data = ArtikulController.Get.GetPixelMonDataByArtikulId(artikulId);
        var point = Object.Instantiate(Resources.Load<GameObject>(Path.Combine(PrefabDefinitions.PathToPixelMons, data.prefabName))).GetComponent<PixelMonPoint>();
        CatchScreen.Get.Show(new UICatchParameters { pixelMonData = data, pixelMon = point });
        return point;
    }

    static GameObject CatchField()
    {
        var root = new GameObject("PokemonCatcherField");
        var field = root.AddComponent<PokemonCatchField>();
        field.myCamera = Builders.Child(root, "Camera").AddComponent<Camera>();
        field.fakeCamera = Builders.Child(root, "FakeCamera");
        field.pokemonContainer = Builders.Child(root, "PokemonContainer");
        field.testSphere = Builders.Child(root, "TestSphere");
        field.pokemonCatchAnimationSuccess = Builders.Child(root, "CatchSuccess", false);
        field.pokemonCatchAnimationFail = Builders.Child(root, "CatchFail", false);
        field.bkg = Builders.Child(root, "Background");
        field.bkg.AddComponent<RectTransform>();
        field.photo = Builders.Child(root, "Photo").AddComponent<RawImage>();
        field.cameraCaptureUI = Builders.Child(root, "CameraCapture");
        field.cameraCaptureUI.AddComponent<CameraCaptureUI>();

        // The cube sits in front of the camera at UICatch.PokeballZPosition.
        var cube = Builders.Child(field.myCamera.gameObject, "Cube");
        cube.transform.localPosition = new Vector3(0f, 0f, 1.66f);
        var ball = field.pokeball = cube.AddComponent<PokemonCatchPokeball>();
        ball.myCollider = cube.AddComponent<SphereCollider>();
        ((SphereCollider)ball.myCollider).radius = 0.1f;
        ball.myRigidbody = cube.AddComponent<Rigidbody>();
        var particles = Builders.Child(cube, "Particles", false);
        Set(ball, "myAnimator", cube.AddComponent<Animator>());
        Set(ball, "myParticles", particles);
        Set(ball, "myParticlesSystem", particles.AddComponent<ParticleSystem>());

        // The circles are drawn on a canvas over the whole screen; the green one pulses.
        var canvas = Builders.Child(root, "CircleCanvas");
        canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
        field.circleCanvas = canvas.AddComponent<Canvas>();
        field.WhiteCircle = Builders.Child(canvas, "WhiteCircle", false);
        field.WhiteCircle.AddComponent<RectTransform>();
        field.GreenCircle1 = GreenCircle(canvas, "GreenCircle1");
        field.GreenCircle2 = GreenCircle(canvas, "GreenCircle2");
        field.GreenCircle3 = GreenCircle(canvas, "GreenCircle3");
        return root;
    }

    static GameObject GreenCircle(GameObject canvas, string name)
    {
        var circle = Builders.Child(canvas, name, false);
        circle.AddComponent<RectTransform>();
        var pulse = circle.AddComponent<PokemonCatchCircle>();
        pulse.MaxScale = 1f;
        pulse.MinScale = 0.25f;
        pulse.TimeScale = 1.5f;
        return circle;
    }

    /// <summary>The catch screen's UI: a container over the whole UI root (1920 high) and the drag area
    /// of the cube with its box collider; the rarity label has its background sprite.</summary>
    static GameObject CatchUI()
    {
        var go = EngineHost.Blank("UICatch");
        var ui = go.GetComponent<UICatch>();
        ui.Container.height = 1920;
        ui.Container.width = 1920 * Screen.width / Screen.height;
        var area = ui.handler.gameObject.AddComponent<UIWidget>();
        area.width = ui.Container.width;
        area.height = 400;
        ui.handler.gameObject.AddComponent<BoxCollider>();
        area.ResizeCollider();
        Builders.Child(ui.PokemonLevel.gameObject, "Background").AddComponent<UISprite>();
        ui.debugStr = new UILabel[0];
        return go;
    }

    static void Set(object owner, string field, object value)
    {
        owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
    }
}
