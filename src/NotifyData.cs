using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Toast payload: type (NotifyType), text.
public class NotifyData
{
    public NotifyData() { }
    public NotifyType type;
    public string text;
}
