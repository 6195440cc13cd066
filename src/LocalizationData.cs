using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Localisation row keyed by term: termData (language code -> text).
public class LocalizationData
{
    public Dictionary<string, string> termData;
}
