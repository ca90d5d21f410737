/*
 * Runs one node outside Grasshopper and prints the result of each step. Each command-line argument
 * becomes a face, then the node is solved, its diagnostics menu item is clicked, both preview
 * passes run, and the node is removed from a document. Every step shares one GH_DataAccess.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Grasshopper.Kernel;
using MorphoGeometry;
using RhinoCodePlatform.Rhino3D.Projects.Plugin.GH;

// Does Grasshopper's part for the node; an argument is a face, "x,y,z x,y,z x,y,z[ x,y,z]".
internal static class Program
{
    private static void Main(string[] args)
    {
        var node = new ProjectComponent_da25e626();
        Console.WriteLine($"{node.Category}: {node.Name}, icon {node.Icon_24x24.Size}");

        // Spaces split a face into points and commas split a point into coordinates, so "0,0,0
        // 1,0,0 1,1,0" gives three vectors. All faces together form the single list at input 0.
        var data = node.Data = new GH_DataAccess(args.Select(face => new Face(face.Split(' ').Select(point => point.Split(',').Select(float.Parse).ToArray())
            .Select(xyz => new Vector(xyz[0], xyz[1], xyz[2])).ToArray())).ToList());
        node.ExpireSolution(true);

        var menu = new ToolStripDropDown();
        node.AppendMenuItems(menu);
        // Single throws unless exactly one menu item has this text.
        menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Report diagnostics").PerformClick();
        Console.WriteLine("read_me: " + data.Outputs[0]);
        Console.WriteLine("rh_mesh set: " + data.Outputs.ContainsKey(1));

        var preview = new GH_PreviewArgs();
        node.DrawViewportWires(preview);
        node.DrawViewportMeshes(preview);
        Console.WriteLine($"clipping box: {node.ClippingBox}, draws: {preview.Display.Draws}");

        node.RemovedFromDocument(new GH_Document());
        Console.WriteLine($"removed, clipping box: {node.ClippingBox}");
    }
}
