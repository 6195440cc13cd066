using engine.unity;

/// <summary>
/// The creature PokemonInfoWindow shows.
/// </summary>
public class PokemonInfoWindowParams : WindowShowParameters
{
    public int id;
    public PixelmonLevelData levelData;
    public bool canUpgrade;

    public PokemonInfoWindowParams()
    {
    }
}
