using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightApp;
using Xunit;

// One class: the tests share the stand-in's static state, so they must not run in parallel.
public class AppTests
{
    private static MainPage Start()
    {
        App app = new App();
        app.RaiseStartup();
        return (MainPage)app.RootVisual;
    }

    private static Point LeftTop(UIElement element)
    {
        return new Point((double)element.GetValue(Canvas.LeftProperty), (double)element.GetValue(Canvas.TopProperty));
    }

    [Fact]
    public void StartupShowsGrayLayoutRoot()
    {
        Canvas layoutRoot = (Canvas)Start().FindName("LayoutRoot");
        Assert.Equal(Colors.Gray, layoutRoot.Background.Color);
    }

    [Fact]
    public void MouseMoveRedrawsBoxLineAndDot()
    {
        MainPage page = Start();
        page.RaiseMouseMove(new Point(350, 330));
        page.RaiseMouseMove(new Point(600, 400));
        List<UIElement> shapes = ((Canvas)page.Content).Children;
        Assert.Equal(3, shapes.Count);
        Rectangle box = Assert.IsType<Rectangle>(shapes[0]);
        Assert.Equal((new Point(300, 300), 200d, 120d, Colors.Black), (LeftTop(box), box.Width, box.Height, box.Stroke.Color));
        Line line = Assert.IsType<Line>(shapes[1]);
        Assert.Equal((600d, 400d, 400d, 360d, Colors.Red), (line.X1, line.Y1, line.X2, line.Y2, line.Stroke.Color));
        Ellipse dot = Assert.IsType<Ellipse>(shapes[2]);
        Assert.Equal((new Point(496, 376), 8d, Colors.Yellow), (LeftTop(dot), dot.Width, dot.Fill.Color));
    }

    [Theory]
    [InlineData(350, 330, 350, 330)] // inside the box: the pointer itself
    [InlineData(400, 100, 400, 300)] // straight above the centre
    [InlineData(400, 500, 400, 420)] // straight below
    [InlineData(100, 360, 300, 360)] // level with it, left
    [InlineData(700, 360, 500, 360)] // level, right
    [InlineData(0, 400, 300, 370)] // beyond the left edge
    [InlineData(600, 400, 500, 380)] // beyond the right edge; the left edge's hit is on the far side
    [InlineData(460, 0, 410, 300)] // beyond the top edge
    [InlineData(340, 720, 390, 420)] // beyond the bottom edge; the top edge's hit is on the far side
    public void DotSitsWhereLineMeetsBorder(double x, double y, double dotX, double dotY)
    {
        MainPage page = Start();
        page.RaiseMouseMove(new Point(x, y));
        Point dotLeftTop = LeftTop(((Canvas)page.Content).Children[2]);
        Assert.Equal(new Point(dotX, dotY), new Point(dotLeftTop.X + 4, dotLeftTop.Y + 4));
    }

    [Fact]
    public void HandlerErrorIsReportedToPageOnOneLine()
    {
        MainPage page = Start();
        page.MouseMove += (sender, e) => throw new InvalidOperationException("a \"quoted\"\nword");
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            page.RaiseMouseMove(new Point(0, 0));
        }
        finally
        {
            Console.SetOut(console);
        }
        string script = Assert.Single(output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted'\\nword", script);
        Assert.EndsWith("\");", script);
    }
}
