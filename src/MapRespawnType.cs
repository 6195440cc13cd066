// Kinds of respawn points in a fight scene.
public enum MapRespawnType
{
    MY,
    MY_COMMAND,
    ENEMY_COMMAND,
    ENEMY_AI,
}
