using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// String constants: PathToIcons, PathToBank (Resources folders).
public static class ImageDefinitions
{
    public const string PathToBank = "";
    public const string PathToIcons = "";
}
