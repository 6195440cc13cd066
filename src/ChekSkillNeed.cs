/// <summary>
/// Always passes, whatever the need data holds.
/// </summary>
public static class ChekSkillNeed
{
    public static bool Check(NeedData data)
    {
        return true;
    }
}
