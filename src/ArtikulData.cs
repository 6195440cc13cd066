using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Static item row: id, artikulType, imagePath (icon under ImageDefinitions.PathToIcons).
public class ArtikulData
{
    public ArtikulType artikulType;
    public int id;
    public string imagePath;
}
