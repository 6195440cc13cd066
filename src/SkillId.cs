// Skills that items give.
public enum SkillId
{
    PICKUP_DISTANCE,
    SENSE_DISTANCE,
    MONSTER_RADAR_RADIUS,
    WALAN_DETECT_RADIUS,
}
