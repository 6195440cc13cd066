// Kinds of units on the map.
public enum MapUnitsType
{
    MY_PLAYER,
    MY_COMMAND_PLAYER,
    ENEMY_PLAYER,
    PIXELMON,
    TRAINER,
    ADS,
    LURE,
}
