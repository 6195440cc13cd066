namespace engine.input
{
    /// <summary>
    /// Ids of the virtual axes.
    /// </summary>
    public enum InputAxis
    {
        PLAYER_MOVE_X = 0,
        PLAYER_MOVE_Y = 1,
        CAMERA_DELTA_ROTATE_X = 2,
        CAMERA_DELTA_ZOOM = 3,
    }
}
