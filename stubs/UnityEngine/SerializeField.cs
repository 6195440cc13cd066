// Stand-in for Unity engine: SerializeField, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed class SerializeField : System.Attribute
    {
        public SerializeField() { }
    }
}
