// Sounds that SoundsController.Play takes.
public enum AudioEvent
{
    BATTLE_LOSE,
    BATTLE_WIN,
    CUBE_THROVING,
    CUBES_FLY,
    POKEMON_HIT,
    POKEMON_MISS,
    POKEMON_RESULT_WINDOW,
}
