using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Condition row checked by NeedsController/Chek*Need: type, artikulId, count, levelMin/Max, from/toDateTime, from/toRegTime, payFlag.
public class NeedData
{
    public bool payFlag;
    public int artikulId;
    public int count;
    public int levelMax;
    public int levelMin;
    public long fromDateTime;
    public long fromRegTime;
    public long toDateTime;
    public long toRegTime;
    public NeedTypes type;
}
