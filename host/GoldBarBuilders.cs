// Doing Unity's part for the gold bar mini-game: the gold bar prefab that the screen puts in the catch
// field, a row of bars in front of the camera, each with its collider for the tap's ray and the tweens
// of its bite (a knock) and its break (shrinking away).
using UnityEngine;

public static class GoldBarBuilders
{
    public const float BarSpacing = 0.8f;

    public static void Register()
    {
        EngineHost.RegisterPrefab("Prefabs/Game/GoldCubes", GoldCubes);
    }

    /// <summary>What opens the screen: the mini-game of that id from the data.</summary>
    public static void Open(int miniGameId)
    {
        GameGoldBarScreen.Get.Show(new UIGoldBarParameters { miniGame = MiniGameStorageData.Get.GetObjectByKey(miniGameId) });
    }

    /// <summary>Three bars in a row, the first on the left.</summary>
    static GameObject GoldCubes()
    {
        var root = new GameObject("GoldCubes");
        var cubes = root.AddComponent<GoldCubes>();
        cubes.cubes = new GoldCube[3];
        for (int i = 0; i < cubes.cubes.Length; i++)
        {
            var bar = Builders.Child(root, "Bar" + (i + 1));
            bar.transform.localPosition = new Vector3((i - 1) * BarSpacing, 0f, 0f);
            bar.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.3f, 0.3f);
            var cube = cubes.cubes[i] = bar.AddComponent<GoldCube>();
            cube.biteAnimationTime = 0.3f;
            cube.destroyAnimationTime = 0.5f;
            cube.biteAnimation = Builders.Child(bar, "Mesh");
            var knock = cube.biteAnimation.AddComponent<TweenPosition>();
            knock.from = new Vector3(0f, 0.05f, 0f);
            knock.duration = cube.biteAnimationTime;
            knock.enabled = false;
            var shrink = cube.biteAnimation.AddComponent<TweenScale>();
            shrink.to = Vector3.zero;
            shrink.duration = cube.destroyAnimationTime;
            shrink.enabled = false;
        }
        return root;
    }
}
