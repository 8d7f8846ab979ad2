// Stands in for the Unity engine: the base of assets and components, with only the members the parts call.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class ScriptableObject : Object
    {
    }
}
