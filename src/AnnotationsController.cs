using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Tutorial hints: static Show(int annotationId) shows annotation/tutorial step N.
public class AnnotationsController
{
    public static void Show(int annotationId) { throw new System.NotImplementedException(); }
}
