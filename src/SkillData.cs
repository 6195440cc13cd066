using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Skill values: floatValSum, floatValMult, intValSum, intValMult, needs.
public class SkillData
{
    public float floatValMult;
    public float floatValSum;
    public int intValMult;
    public int intValSum;
    public List<NeedData> needs;
}
