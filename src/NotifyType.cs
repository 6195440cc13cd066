using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Toast kinds; members listed below.
public enum NotifyType
{
    LURE_START,
    PIXEMON_ESCAPE,
}
