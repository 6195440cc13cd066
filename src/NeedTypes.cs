using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Condition kinds; members listed below.
public enum NeedTypes
{
    NEED_TYPE_BLOCK_ITEM_COLLECTION,
    NEED_TYPE_DATA_RANGE,
    NEED_TYPE_DATA_REGISTRATION_RANGE,
    NEED_TYPE_ITEM_COLLECTION,
    NEED_TYPE_LEVEL,
    NEED_TYPE_PAYMENT_USER,
    NEED_TYPE_SKILL,
}
