// Namespaces the SDK's files import although nothing from them is used; declared here so the
// imports resolve.
namespace BackEnd.UrlManager { }
namespace BackEnd.Enums { }
namespace BackEnd.PushLib { }
namespace BackEnd.SocketLib { }
