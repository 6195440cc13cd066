// Stand-in for Unity engine: ParticleSystem, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public class ParticleSystem : UnityEngine.Component
    {
        public float duration { get; set; }
        public float startRotation { get; set; }
        public void Play() { throw new System.NotImplementedException(); }
    }
}
