// Stand-in for the browser plug-in runtime: the element tree, kept in memory. Nothing is laid out
// or drawn, so every position is in the root's coordinates.
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public sealed class DependencyProperty
    {
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty property, object value)
        {
            values[property] = value;
        }

        public object GetValue(DependencyProperty property)
        {
            // A property that was never set reads as null here, whereas Silverlight returns the
            // property's default value, so an unset Canvas.Left reads as 0 there.
            return values.TryGetValue(property, out object value) ? value : null;
        }
    }

    public class UIElement : DependencyObject
    {
        public event MouseEventHandler MouseMove;

        // Hook for the host: delivers a mouse move at position to this element.
        public void RaiseMouseMove(Point position)
        {
            Application.Deliver(() => MouseMove?.Invoke(this, new MouseEventArgs(position)));
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public double Width { get; set; }

        public double Height { get; set; }

        public object FindName(string name)
        {
            return Names.TryGetValue(name, out object element) ? element : null;
        }
    }
}

namespace System.Windows.Input
{
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public class MouseEventArgs : EventArgs
    {
        private readonly Point position;

        internal MouseEventArgs(Point position)
        {
            this.position = position;
        }

        /// <summary>
        /// The relativeTo argument is ignored and the root position passed to RaiseMouseMove is
        /// always returned, whereas Silverlight gives the position relative to that element, or to
        /// the plug-in's content area when it is null.
        /// </summary>
        public Point GetPosition(UIElement relativeTo)
        {
            return position;
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Canvas : FrameworkElement
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty();

        public static readonly DependencyProperty TopProperty = new DependencyProperty();

        public List<UIElement> Children { get; } = new List<UIElement>();

        public SolidColorBrush Background { get; set; }
    }
}

namespace System.Windows.Media
{
    public readonly record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Black => new Color(255, 0, 0, 0);

        public static Color Gray => new Color(255, 128, 128, 128);

        public static Color Red => new Color(255, 255, 0, 0);

        public static Color Yellow => new Color(255, 255, 255, 0);
    }

    public class SolidColorBrush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public SolidColorBrush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public SolidColorBrush Fill { get; set; }
    }

    public class Rectangle : Shape
    {
    }

    public class Ellipse : Shape
    {
    }

    public class Line : Shape
    {
        public double X1 { get; set; }

        public double Y1 { get; set; }

        public double X2 { get; set; }

        public double Y2 { get; set; }
    }
}
