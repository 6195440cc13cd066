using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Unity.Controllers;
using engine.controllers;
using engine.data;
using engine.events;
using engine.filesystem;
using engine.helpers.load;
using engine.input;
using engine.integrations;
using engine.network;
using engine.operations;
using engine.system;
using engine.system.threading;
using engine.unity;

namespace engine.helpers
{
    // GetProjectionOnPlane(p1, p2, p3, point): projection of a point onto the plane through three points (catch screen AR circle).
    public static class MathUtility
    {
        public static Vector3 GetProjectionOnPlane(Vector3 planePoint1, Vector3 planePoint2, Vector3 planePoint3, Vector3 point) { throw new System.NotImplementedException(); }
    }
}
