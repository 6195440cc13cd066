// What a bonus entry gives.
public enum BonusItemType
{
    ARTIKUL,
    BONUS,
    EXP,
    MONEY,
    SKILL,
}
