/*
 * Passes when Utility.Time lies between fromDateTime and toDateTime, both inclusive; a bound of 0
 * is left open.
 */
using UnityEngine;

using engine.helpers;

public static class ChekDataNeed
{
    public static bool Check(NeedData data)
    {
        double curTime = Utility.Time;

        if (data.fromDateTime != 0 && curTime < data.fromDateTime) return false;

        if (data.toDateTime != 0 && curTime > data.toDateTime) return false;

        return true;
    }
}
