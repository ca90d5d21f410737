/*
 * Builds one Rhino mesh from the input faces on each solve and keeps it for the clip box and the
 * preview. BeforeSolve empties the kept list, and Solve fills it and writes the mesh to output 1.
 * Output 0 carries a prompt, or the counts when diagnostics are on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Grasshopper.Kernel;
using MorphoGeometry;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    /// <summary>
    /// Keeps the solution's meshes for the preview until the next solve or its disposal.
    /// </summary>
    public sealed class Script_da25e626 : IDisposable
    {
        private readonly List<Mesh> m_meshes = new List<Mesh>();
        private bool m_report;

        public void BeforeSolve(GH_Component component) => m_meshes.Clear();

        public void Solve(GH_Component component, IGH_DataAccess DA)
        {
            var faces = new List<Face>();
            // With no faces, the method returns before adding a mesh, so nothing is kept from this
            // solve.
            if (!DA.GetDataList(0, faces))
            {
                DA.SetData(0, "Please, connect _face.");
                return;
            }

            var mesh = new Mesh();
            foreach (Face face in faces)
            {
                // Each face's vertices are appended after the existing ones, so the face's indices
                // start at the current count.
                int first = mesh.Vertices.Count;
                foreach (Vector vertex in face.Vertices)
                    mesh.Vertices.Add(vertex.x, vertex.y, vertex.z);
                // The face uses the first three vertices and the last one. A triangle at first = 0
                // gives 0,1,2,2, and a quad gives 0,1,2,3. Any vertices between the third and the
                // last are not referenced.
                mesh.Faces.AddFace(first, first + 1, first + 2, mesh.Vertices.Count - 1);
            }

            m_meshes.Add(mesh);
            DA.SetData(1, mesh);
            if (m_report)
                DA.SetData(0, $"Built {mesh.Faces.Count} faces and {mesh.Vertices.Count} vertices.");
        }

        public void AfterSolve(GH_Component component) { }

        public void AppendAdditionalMenuItems(ToolStripDropDown menu, GH_Component component)
        {
            menu.Items.Add(new ToolStripMenuItem("Report diagnostics", null, (sender, e) =>
            {
                // The flag flips before the re-solve, so that solve writes or omits the counts.
                m_report = !m_report;
                component.ExpireSolution(true);
            }) { Checked = m_report });
        }

        public BoundingBox GetClipBox(GH_Component component)
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (Mesh mesh in m_meshes)
                box.Union(mesh.GetBoundingBox(false));
            return box;
        }

        public void DrawWires(GH_Component component, IGH_PreviewArgs args)
        {
            foreach (Mesh mesh in m_meshes)
                args.Display.DrawMeshWires(mesh, args.WireColour);
        }

        public void DrawMeshes(GH_Component component, IGH_PreviewArgs args)
        {
            foreach (Mesh mesh in m_meshes)
                args.Display.DrawMeshShaded(mesh, args.ShadeMaterial);
        }

        public void Dispose() => m_meshes.Clear();
    }
}
