/*
 * Redraws a small diagram on every mouse move. It draws a fixed rectangle, a red line from the
 * pointer to the rectangle's centre, and a yellow dot where that line crosses the rectangle's
 * border. GetPoint computes the dot's position from the pointer and the rectangle's geometry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SilverlightApp
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            LayoutRoot.Background = new SolidColorBrush(Colors.Gray);            
            MouseMove += new MouseEventHandler(MainPage_MouseMove);
        }
        void MainPage_MouseMove(object sender, MouseEventArgs e)
        {
            // Removing the previous move's shapes keeps only one rectangle, line and dot on
            // screen.
            LayoutRoot.Children.Clear();
            Rectangle rt = new Rectangle();
            rt.Stroke = new SolidColorBrush(Colors.Black);
            rt.StrokeThickness = 2;
            LayoutRoot.Children.Add(rt);
            rt.Width = 200;
            rt.Height = 120;
            // Left 300 and top 300 with size 200 by 120 put the rectangle's centre at (400, 360),
            // the point used below as the line end and ptCenter.
            rt.SetValue(Canvas.TopProperty, 300d);
            rt.SetValue(Canvas.LeftProperty, 300d);
            // Passing null gives the position relative to the root visual, not to this control.
            Point ptOuter = e.GetPosition(null);
            Line ln = new Line();
            ln.X1 = ptOuter.X;
            ln.Y1 = ptOuter.Y;
            ln.X2 = 400;
            ln.Y2 = 360;
            ln.Stroke = new SolidColorBrush(Colors.Red);
            ln.StrokeThickness = 2;
            LayoutRoot.Children.Add(ln);
            Point ptCenter = new Point(400, 360);
            Point pt = GetPoint(ptCenter, 200, 120, ptOuter);
            Ellipse el = new Ellipse();
            el.Stroke = new SolidColorBrush(Colors.Yellow);
            el.StrokeThickness = 8;
            el.Fill = new SolidColorBrush(Colors.Yellow);
            LayoutRoot.Children.Add(el);
            el.Width = 8;
            el.Height = 8;
            // Subtracting half the 8-pixel size centres the dot on the computed point.
            el.SetValue(Canvas.TopProperty, pt.Y - 4);
            el.SetValue(Canvas.LeftProperty, pt.X - 4);
        }
        /// <summary>
        /// Returns the point where the line from ptOuter toward the rectangle's centre first meets
        /// its border, or ptOuter itself if the pointer is already inside.
        /// </summary>
        private Point GetPoint(Point ptCenter, double dWidth, double dHeight, Point ptOuter)
        {
            Point pt = new Point(0, 0);

            if (ptOuter.X <= ptCenter.X + dWidth / 2 && ptOuter.X >= ptCenter.X - dWidth / 2 &&
                ptOuter.Y <= ptCenter.Y + dHeight / 2 && ptOuter.Y >= ptCenter.Y - dHeight / 2)
            {
                pt = ptOuter;
            }
            else if (ptOuter.X == ptCenter.X)
            {
                if (ptOuter.Y > ptCenter.Y + dHeight / 2)
                {
                    pt = new Point(ptCenter.X, ptCenter.Y + dHeight / 2);
                }
                else if (ptOuter.Y < ptCenter.Y - dHeight / 2)
                {
                    pt = new Point(ptCenter.X, ptCenter.Y - dHeight / 2);
                }
                else
                {
                    pt = ptOuter;
                }
            }
            else if (ptOuter.Y == ptCenter.Y)
            {
                if (ptOuter.X > ptCenter.X + dWidth / 2)
                {
                    pt = new Point(ptCenter.X + dWidth / 2, ptCenter.Y);
                }
                else if (ptOuter.X < ptCenter.X - dWidth / 2)
                {
                    pt = new Point(ptCenter.X - dWidth / 2, ptCenter.Y);
                }
                else
                {
                    pt = ptOuter;
                }
            }
            else
            {
                double x = 0;
                double y = 0;
                double k = (ptOuter.Y - ptCenter.Y) / (ptOuter.X - ptCenter.X);
                x = ptCenter.X - dWidth / 2;
                y = k * (x - ptOuter.X) + ptOuter.Y;
                // The x > ptOuter.X check accepts the left edge only when the pointer is left of
                // the rectangle. For a pointer at (100, 210), k = 0.5 and y = 310 at x = 300,
                // giving (300, 310).
                if (y <= ptCenter.Y + dHeight / 2 && y >= ptCenter.Y - dHeight / 2 && x > ptOuter.X)
                {
                    return new Point(x, y);
                }
                x = ptCenter.X + dWidth / 2;
                y = k * (x - ptOuter.X) + ptOuter.Y;
                if (y <= ptCenter.Y + dHeight / 2 && y >= ptCenter.Y - dHeight / 2)
                {
                    return new Point(x, y);
                }
                // Inverse slope for the top and bottom edges. For a pointer at (350, 160), neither
                // side edge fits, and y = 300 gives x = 385.
                double k1 = (ptOuter.X - ptCenter.X) / (ptOuter.Y - ptCenter.Y);
                y = ptCenter.Y - dHeight / 2;
                x = k1 * (y - ptOuter.Y) + ptOuter.X;
                if (x <= ptCenter.X + dWidth / 2 && x >= ptCenter.X - dWidth / 2 && y > ptOuter.Y)
                {
                    return new Point(x, y);
                }
                y = ptCenter.Y + dHeight / 2;
                x = k1 * (y - ptOuter.Y) + ptOuter.X;
                if (x <= ptCenter.X + dWidth / 2 && x >= ptCenter.X - dWidth / 2)
                {
                    return new Point(x, y);
                }
            }
            return pt;
        }
    }
}
