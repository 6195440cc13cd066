// Stand-in for Unity engine: Animator, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Animator : UnityEngine.Behaviour
    {
        public void Rebind() { throw new System.NotImplementedException(); }
    }
}
