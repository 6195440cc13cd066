using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// String constants for tags: RespawnPointTag, SpawnBonusMapTag, UIWidgetScene.
public static class LayerDefinitions
{
    public const string RespawnPointTag = "";
    public const string SpawnBonusMapTag = "";
    public const string UIWidgetScene = "";
}
