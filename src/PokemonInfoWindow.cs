using engine.unity;

/// <summary>
/// Creature info, opened from a fight cell over the fight window.
/// </summary>
public class PokemonInfoWindow : BaseGameWindow
{
    static PokemonInfoWindow _instance = null;

    public static void Show(PokemonInfoWindowParams showParams)
    {
        // Ignored while a window exists; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("PokemonInfoWindow") as PokemonInfoWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = true;
        _instance.Params.queueType = WindowQueue.Type.Top;
        _instance.InternalShow(showParams);
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
