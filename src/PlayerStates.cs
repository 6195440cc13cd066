using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Player state enum used as PlayerStateController.CurrentState type; no member is named in src.
public enum PlayerStates
{

}
