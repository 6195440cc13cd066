using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Ids of tutorial annotations; used as AnnotationsController.Show(AnnotationType.X) while other callers pass plain ints (0,1,3), so declared as int constants.
public static class AnnotationType
{
    public const int POKEMON_20PERCENT = 0;
}
