using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Applies data migrations to user storages: Get.ApplyPatches().
public class UserPatchesController
{
    public static UserPatchesController Get { get; set; }
    public void ApplyPatches() { throw new System.NotImplementedException(); }
}
