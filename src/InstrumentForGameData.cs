using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Pick/instrument item row: id, durability.
public class InstrumentForGameData
{
    public int durability;
    public int id;
}
