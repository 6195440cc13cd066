using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Element row: elementType and critElementList.
public class ElementTypeData
{
    public ElementType elementType;
    public List<CritElementType> critElementList;
}
