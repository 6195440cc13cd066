using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// (name invented) PhotonConnectController.RoomsController: GetBestPhotonRoomByModeType(MapData) returns a room name or null.
public class PhotonRoomsController
{
    public string GetBestPhotonRoomByModeType(MapData mapData) { throw new System.NotImplementedException(); }
}
