// Stand-in for Grasshopper, RhinoCommon and MorphoGeometry, which no registry serves. It renders nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rhino.Display;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types { }
namespace Grasshopper.Kernel.Special { }
namespace Grasshopper.GUI.Canvas { }
namespace Rhino.NodeInCode { }
namespace RhinoCodePlatform.GH { }

namespace Grasshopper.Kernel
{
    public enum GH_Exposure { primary }

    public class GH_Document { }

    public interface IGH_DataAccess
    {
        bool GetDataList<T>(int index, List<T> list);
        void SetData(int index, object data);
    }

    public class GH_DataAccess : IGH_DataAccess
    {
        private readonly IEnumerable<object>[] m_inputs;
        public readonly Dictionary<int, object> Outputs = new Dictionary<int, object>();

        public GH_DataAccess(params IEnumerable<object>[] inputs) { m_inputs = inputs; }

        public bool GetDataList<T>(int index, List<T> list)
        {
            list.AddRange(m_inputs[index].Cast<T>());
            return list.Count > 0;
        }

        public void SetData(int index, object data) => Outputs[index] = data;
    }

    public interface IGH_PreviewArgs
    {
        DisplayPipeline Display { get; }
        Color WireColour { get; }
        DisplayMaterial ShadeMaterial { get; }
    }

    public class GH_PreviewArgs : IGH_PreviewArgs
    {
        public DisplayPipeline Display { get; } = new DisplayPipeline();
        public Color WireColour => Color.Black;
        public DisplayMaterial ShadeMaterial => null;
    }

    public abstract class GH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            // This stub keeps only the name and category. Grasshopper's GH_Component also keeps
            // the nickname, description and subcategory.
            Name = name;
            Category = category;
        }

        public string Name { get; }
        public string Category { get; }
        public abstract Guid ComponentGuid { get; }
        public virtual bool Obsolete => false;
        public virtual GH_Exposure Exposure => GH_Exposure.primary;
        protected abstract Bitmap Icon { get; }
        public Bitmap Icon_24x24 => Icon;

        protected class GH_InputParamManager { }
        protected class GH_OutputParamManager { }
        protected abstract void RegisterInputParams(GH_InputParamManager manager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager manager);

        public GH_DataAccess Data;

        /// <summary>
        /// This stub solves immediately, inside this call, using Data. Grasshopper instead expires
        /// the component and asks its document for a new solution.
        /// </summary>
        public void ExpireSolution(bool recompute)
        {
            if (!recompute)
                return;
            Data.Outputs.Clear();
            BeforeSolveInstance();
            SolveInstance(Data);
            AfterSolveInstance();
        }

        protected virtual void BeforeSolveInstance() { }
        protected abstract void SolveInstance(IGH_DataAccess DA);
        protected virtual void AfterSolveInstance() { }

        public void AppendMenuItems(ToolStripDropDown menu) => AppendAdditionalComponentMenuItems(menu);

        protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }
        public virtual void RemovedFromDocument(GH_Document document) { }
        public virtual BoundingBox ClippingBox => BoundingBox.Empty;
        public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
        public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }
    }
}

namespace Rhino.Geometry
{
    public struct Point3d
    {
        public double X, Y, Z;

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public override string ToString() => X + "," + Y + "," + Z;

        internal static Point3d Pick(Point3d a, Point3d b, Func<double, double, double> pick) => new Point3d(pick(a.X, b.X), pick(a.Y, b.Y), pick(a.Z, b.Z));
    }

    public struct BoundingBox
    {
        private const double Far = double.PositiveInfinity;
        public static readonly BoundingBox Empty = new BoundingBox { Min = new Point3d(Far, Far, Far), Max = new Point3d(-Far, -Far, -Far) };
        public Point3d Min, Max;

        public void Union(BoundingBox other)
        {
            Min = Point3d.Pick(Min, other.Min, Math.Min);
            Max = Point3d.Pick(Max, other.Max, Math.Max);
        }

        public override string ToString() => Min.X <= Max.X ? Min + " to " + Max : "empty";
    }

    public class Mesh
    {
        public readonly MeshVertexList Vertices = new MeshVertexList();
        public readonly MeshFaceList Faces = new MeshFaceList();

        /// <summary>
        /// This stub ignores accurate. RhinoCommon uses it to choose between a fast box and a tight
        /// box.
        /// </summary>
        public BoundingBox GetBoundingBox(bool accurate)
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (Point3d point in Vertices)
                box.Union(new BoundingBox { Min = point, Max = point });
            return box;
        }
    }

    public class MeshVertexList : List<Point3d>
    {
        public void Add(double x, double y, double z) => Add(new Point3d(x, y, z));
    }

    public class MeshFaceList : List<int[]>
    {
        public void AddFace(int a, int b, int c, int d) => Add(new[] { a, b, c, d });
    }
}

namespace Rhino.Display
{
    public class DisplayMaterial { }

    public class DisplayPipeline
    {
        public int Draws;

        /// <summary>
        /// These methods only count calls, whereas RhinoCommon's DisplayPipeline draws to the
        /// viewport.
        /// </summary>
        public void DrawMeshWires(Mesh mesh, Color color) => Draws++;
        public void DrawMeshShaded(Mesh mesh, DisplayMaterial material) => Draws++;
    }
}

namespace MorphoGeometry
{
    public class Vector
    {
        public float x, y, z;

        public Vector(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Face
    {
        public Vector[] Vertices;

        public Face(Vector[] vertices) { Vertices = vertices; }
    }
}
