// Stand-in for Unity engine: Texture, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Texture : UnityEngine.Object
    {
        public virtual int height { get; set; }
        public virtual int width { get; set; }
    }
}
