// Does the browser plug-in's part: starts the real App, feeds it a mouse move for each argument
// "x,y" and prints the shapes on its canvas after each.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

SilverlightApp.App app = new SilverlightApp.App();
app.RaiseStartup();
UserControl page = (UserControl)app.RootVisual;
Canvas canvas = (Canvas)page.Content;
Console.WriteLine($"RootVisual: {page.GetType().FullName}, canvas background {Name(canvas.Background)}");
foreach (string arg in args)
{
    double[] xy = arg.Split(',').Select(double.Parse).ToArray();
    page.RaiseMouseMove(new Point(xy[0], xy[1]));
    Console.WriteLine($"mouse move {arg}: {canvas.Children.Count} shapes");
    foreach (Shape shape in canvas.Children)
    {
        string where = shape is Line line
            ? $"({line.X1},{line.Y1})-({line.X2},{line.Y2})"
            : $"left {shape.GetValue(Canvas.LeftProperty)} top {shape.GetValue(Canvas.TopProperty)} {shape.Width}x{shape.Height}";
        Console.WriteLine($"  {shape.GetType().Name} {where}, stroke {Name(shape.Stroke)}, fill {Name(shape.Fill)}");
    }
}
app.RaiseExit();

static string Name(SolidColorBrush brush)
{
    return brush == null ? "none" : typeof(Colors).GetProperties().First(p => p.GetValue(null).Equals(brush.Color)).Name;
}
