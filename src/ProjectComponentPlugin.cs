using System;

using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects
{
    public static class ProjectComponentPlugin
    {
        /// <summary>
        /// Lets a script let go of what it holds; a node without one passes null.
        /// </summary>
        public static void DisposeScript(GH_Component component, object script)
        {
            (script as IDisposable)?.Dispose();
        }
    }
}
