/*
 * Supplies made-up opponent data: random nicknames taken from a newline-separated text asset, and
 * cup counts close to the current user's. The nickname cache is split in Start, so
 * GetRandomNickName only works after Start has run.
 */
using engine.unity;
using UnityEngine;
using ActionStreetMap.Infrastructure.Reactive;

public class PlayerFakeDataController : MonoSingleton<PlayerFakeDataController>
{
    public static string PathToPrefabInstance
    {
        get
        {
            return "Prefabs/Player/PlayerFakeData";
        }
    }

    private PlayerFakeNickData _nicksData;

    protected override void Init()
    {
        _nicksData = GetComponent<PlayerFakeNickData>();
    }

    private void Start()
    {
        _nicksData.NicKNamesCache = _nicksData.NicksResource.text.Split(new char[]
                    {
                              '\n'
                    });
    }

    public string GetRandomNickName(int maxSymbols)
    {
        string result = string.Empty;

        // Makes up to 100 random picks. If none is non-empty and short enough, the last pick is
        // returned anyway.
        for (int i = 0; i < 100; i++)
        {
            result = _nicksData.NicKNamesCache[Random.Range(0, _nicksData.NicKNamesCache.Length)];
            if (!string.IsNullOrEmpty(result) && result.Length <= maxSymbols)
            {
                break;
            }
        }
        return result;
    }

    public int GetRandomCups()
    {
        var cups = UserController.Get.CurrentUser.user.cups;
        // Random.Range with ints excludes the maximum, so with 500 cups the result is 400..599,
        // which is then clamped to 0..MaxCups.
        var result = Random.Range(cups - 100, cups + 100);
        result = Mathf.Clamp(result, 0, LeagueController.Get.MaxCups);
        return result;
    }
}
