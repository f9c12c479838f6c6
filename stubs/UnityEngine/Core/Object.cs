// Stand-in for the Unity engine's object model (UnityEngine.Object). Not the engine: it keeps state and lets the game's code run.
namespace UnityEngine
{
    public partial class Object
    {
        public string name { get; set; }
    }

    public partial class Component : Object
    {
    }

    public partial class Behaviour : Component
    {
    }

    public partial class MonoBehaviour : Behaviour
    {
    }

    public sealed partial class GameObject : Object
    {
    }

    public partial class Transform : Component
    {
    }
}
