// A plain stand-in for the Unity engine: the namespaces that TurnBlack.cs names.
namespace UnityEngine.EventSystems { }
namespace UnityEngine.UI { }
