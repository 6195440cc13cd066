// The game's namespaces that src/ imports but from which it takes no type.
namespace engine.datamodel.needs { }
namespace engine.datamodel.mapInfo { }
namespace engine.datamodel.mapData { }
namespace engine.datamodel.skills { }
namespace engine.datamodel.bonus { }
namespace engine.datamodel.artikuls { }
namespace engine.datamodel.LevelInfo { }
namespace engine.network.client.lowlevel.events { }
namespace engine.network.client.lowlevel.protocols.responses { }
namespace engine.storages { }
namespace engine.managers { }
namespace engine.utils { }
namespace engine.core { }
namespace engine.unity.ControllerBase { }
