/*
 * Base for script-backed nodes. The constructor instantiates the named script type and decodes the
 * icon, and GetResource reads embedded text.
 */
using System;
using System.Drawing;
using System.IO;

using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    /// <summary>
    /// Creates the script class that the node's embedded resource names.
    /// </summary>
    public abstract class ProjectComponent_Base : GH_Component
    {
        protected readonly object m_script;

        protected ProjectComponent_Base(string scriptData, string iconData, string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            // When scriptData is null, m_script stays null. Otherwise the name must resolve to a
            // type, or GetType throws, and that type needs a public parameterless constructor.
            if (scriptData != null)
                m_script = Activator.CreateInstance(Type.GetType(scriptData, true));
            // iconData must be Base64-encoded image bytes, or this throws.
            Icon = new Bitmap(new MemoryStream(Convert.FromBase64String(iconData)));
        }

        protected override Bitmap Icon { get; }

        public static string GetResource(string id)
        {
            Stream stream = typeof(ProjectComponent_Base).Assembly.GetManifestResourceStream(id);
            return stream == null ? null : new StreamReader(stream).ReadToEnd();
        }
    }
}
