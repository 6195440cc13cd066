using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Operation that completes when Photon is connected and in the lobby; Failed if not.
public class WaitPhotonConnectAndReadyOperation : engine.operations.BaseOperation
{
    public WaitPhotonConnectAndReadyOperation() { }
}
