// States of the player on the map.
public enum PlayerStates
{
}
