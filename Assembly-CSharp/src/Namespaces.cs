// Namespaces the game's files import and use nothing from.
namespace StageIDs { }
namespace ChapterIDs { }
namespace BaseBackendSystem { }
namespace BackEnd.Tcp { }
