// A stand-in for part of the Unity engine: loading what the host supplied under a path.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return EngineHost.Resource(path);
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                return go.GetComponent(systemTypeInstance);
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
