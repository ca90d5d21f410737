/*
 * Runs a Grasshopper component whose work is all done by a script object held in the inherited
 * m_script field. The constructor loads that script's resource by a fixed id and passes it to the
 * base class with the icon, names, description and tab placement. Menu building, the three solve
 * phases, the clipping box and both preview draws call the script through dynamic dispatch, and
 * each does nothing when m_script is null. Removal from a document disposes the script before the
 * base removal runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Concurrent;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Special;
using Grasshopper.GUI.Canvas;

using Rhino;
using Rhino.Geometry;
using Rhino.NodeInCode;

using RhinoCodePlatform.GH;
using RhinoCodePlatform.Rhino3D.Projects;
using RhinoCodePlatform.Rhino3D.Projects.Plugin.GH;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_da25e626 : ProjectComponent_Base
    {

        #region Script

        /// <summary>
        /// This id is both the resource lookup key and the component GUID, so changing it changes
        /// how saved documents identify this component.
        /// </summary>
        private static readonly string s_scriptDataId = "da25e626-1cbc-49d2-855c-db316a3c2706";
        private static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAABLJJREFUSEvt1HtM1WUcx/Hn9wPO8RwOh0vnAIfDOVwOF+86IMC4yMgLiWBTwDwg5qUphSjjjsryUkCIOZ2UMs05XREobUp5d8ol2rwVmmlRMyG8lK1SQ5nn3WCrCdpm619f2/Pf9/l89jy//R4hnvm/mlr3b1BPtUc7QyYmJ5zmc81FQ2f+swvfXSjST3chqdqbjd+Po/xKMPW3Yqi/Gc/x3xagTbEjptAHOVqwbGP2j103uuZDit3QnH8A2oLN+TanqUpae4r5rDuDNe2jWXzQzKqOESw740v9rXje/yaSkvMWRuc6sasngl09E5hW7U3Dt+l81buCik8T0SUqWLftzYeDCtZsL7uevT2ew3eTOPTHS0wodGXpOV+KOwJJ2mwgpdGA30INWe1+vN7uiyXbkZ0/ReGdrqT0jD81F2LZcz2W2s4owrfqOXPp9MVBBZ3XOhP933VHv1TLobvJhL/lxhtnLSRu92La6kD2nE3FlK7GYFWSccyE8TU1I1dqmXXUTOoJE5svRjNuiQtj33PHb7kWQDGowGazSeZSPf7rPTCV65hUZuFsXzbtfem0PbASVeZGSUcgKzqCKD46HPcUJa7TFSjiZRziBZpkB8ZscWdMjTvqCXYMCv+bKsYevw2eZB6w4LVKhy7Pldb7GbQ8sFLUf1XbDBy+OZvPe62EF7pTfXkc1VdCcZyuwqdCj2OykjFbDYTOGfvkArtIO+I2ezJrrxmXORrMlZ4YKz1xm6mg5d5c2v600tr7Cm29ViaWGKi4FIIqSYUuR4d/lR7/Ch3+a105f/l8ztDsAaowBX5znUiuN6GOVWCq9MIxQUFCrQFzhQHjak9MVmeO30khYa2ZhhMNnwBy/94eehyzd/jSeK7u5H3ujxqaPcBtshLjIi32YRI+C7X4ZGhIrfcltdEXc7nXwPJ+20hjx77DgJSwPujB+BKJ0BKZyDKZ+BVqmk7vPjQ0d8DVrh+y0vcHkLLXgsGqRRkto5+mZubHfrxc54up0oip3MSRL46s/PJqy67xpTLdfTOpu+bGmjYJ28+vMmWTRNBCQWZV5OPfQPm8PYZUR1adCiMwT4cmRkFCjTe6qSrG5+hwzXRmycFo7t2/M290oUzzzeHs7hJUXRL0/lKG7Xocy48I8k8KxuYLLFiUgwrqDnxY6zBWpqwljNQdwTjHDmNqjYkpNSY0kQo8F2jw8PDQBy2VafnVnU1fC+puCLKqLNi6X2DTzgBiip0JWC7I2xnKqDzx+Cn6pRek33GLHYZnsgZDoiPG2Vq80pwwLnYd2GCYL1F6SlDaLBiRK2O7bMHWYcR2Rk9qsQr9PEFfp4HxuYK4Ve5PLukXPCkAXaIaY1p/gRaPNKeB4efmCvKPCwqOCSa9I4gok7G1uJC/WsWURSo4puDhSTWcUhK0pP+JG/JHP+r277dj7UdKGNK0OMUNIyQkxMF+sqCwSWJauYS1VuA9R6Zxo5KJRYLYEgllguDhRwJzpmBCge+/n+BReetyr8vBEm2n29I/aNpRJ4ULEiolkjYKuptURKyViCoWSCEChxcF2hmCMVnGpwt/kn2HG7aIEIEUKpAiBCJUoInUIMtywtDZZ57KX72cg98d/bNJAAAAAElFTkSuQmCC";

        public override bool Obsolete => false;

        #endregion
        #region Description

        /// <summary>
        /// Parsed afresh on each access, so the id string must stay in valid GUID form or this
        /// throws a FormatException.
        /// </summary>
        public override Guid ComponentGuid => new Guid(s_scriptDataId);
        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Name and nickname are the same string, and the component is placed under the
        /// Envi2EnergyPlus tab in the Default panel.
        /// </summary>
        public ProjectComponent_da25e626()
            : base(ProjectComponent_Base.GetResource(s_scriptDataId), s_scriptIconData, "3-Envi2EnergyPlus-Morpho From Face To RhinoMesh", "3-Envi2EnergyPlus-Morpho From Face To RhinoMesh", "Convert Morpho Face objects to a Rhino mesh, with optional diagnostic reporting.", "Envi2EnergyPlus", "Default")
        {
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items are added first, so the script's items come after the standard menu
            // entries.
            base.AppendAdditionalComponentMenuItems(menu);

            if (m_script == null)
                return;

            ((dynamic)m_script).AppendAdditionalMenuItems(menu, this);
        }

        #endregion
        #region Parameters

        /// <summary>
        /// No inputs or outputs are declared here, so this class adds no parameters of its own.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager manager) { }
        protected override void RegisterOutputParams(GH_OutputParamManager manager) { }

        #endregion
        #region Solution

        /// <summary>
        /// Called once before the solve calls of a run, letting the script prepare state those
        /// calls share.
        /// </summary>
        protected override void BeforeSolveInstance()
        {
            if (m_script == null)
                return;
            
            ((dynamic)m_script).BeforeSolve(this);
        }

        /// <summary>
        /// Runs once per solve iteration, with DA giving the script access to this run's input and
        /// output data.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (m_script == null)
                return;
            
            ((dynamic)m_script).Solve(this, DA);
        }

        /// <summary>
        /// Called once after the solve iterations end, the matching close to BeforeSolve.
        /// </summary>
        protected override void AfterSolveInstance()
        {
            if (m_script == null)
                return;
            
            ((dynamic)m_script).AfterSolve(this);
        }

        #endregion
        #region Document

        public override void RemovedFromDocument(GH_Document document)
        {
            // The script is passed even when null, and the base removal runs only after
            // DisposeScript returns.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        #endregion

        #region ViewportInteraction

        /// <summary>
        /// With no script, an empty box adds nothing to the viewport clipping bounds.
        /// </summary>
        public override BoundingBox ClippingBox => m_script != null ? ((dynamic)m_script).GetClipBox(this) : BoundingBox.Empty;
        
        /// <summary>
        /// Wire and mesh preview are drawn by the script only, so with no script the component
        /// shows no preview.
        /// </summary>
        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (m_script != null)
                ((dynamic)m_script).DrawWires(this, args);
        }
        
        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            if (m_script != null)
                ((dynamic)m_script).DrawMeshes(this, args);
        }

        #endregion
        #region Registered extras

        #endregion
    }
}
