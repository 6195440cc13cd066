using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Catch-item ('cube') data: id.
public class CubeData
{
    public int id;
}
