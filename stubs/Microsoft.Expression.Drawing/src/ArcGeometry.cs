// Stand-in for part of the Blend SDK's Microsoft.Expression.Drawing (not served by any package
// feed): the outline of a ring segment.
using System;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Expression.Drawing.Core
{
    internal static class ArcGeometry
    {
        /// <summary>
        /// The ring segment inside bounds from start to end (degrees clockwise from twelve
        /// o'clock), thickness wide measured inwards; a thickness of 0 or at least the radius
        /// gives a pie slice. A sweep of 360 or more gives the whole ring.
        /// </summary>
        public static Geometry Create(Rect bounds, double start, double end, double thickness)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return Geometry.Empty;

            Point center = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
            double rx = bounds.Width / 2, ry = bounds.Height / 2;
            double inner = Math.Max(0, Math.Min(rx, ry) - Math.Max(0, thickness));
            bool pie = thickness <= 0 || inner <= 0;
            double irx = pie ? 0 : rx - (Math.Min(rx, ry) - inner);
            double iry = pie ? 0 : ry - (Math.Min(rx, ry) - inner);

            double sweep = end - start;
            if (Math.Abs(sweep) >= 360)
            {
                GeometryGroup ring = new GeometryGroup { FillRule = FillRule.EvenOdd };
                ring.Children.Add(new EllipseGeometry(center, rx, ry));
                if (!pie)
                    ring.Children.Add(new EllipseGeometry(center, irx, iry));
                ring.Freeze();
                return ring;
            }

            bool large = Math.Abs(sweep) > 180;
            SweepDirection outward = sweep >= 0 ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
            SweepDirection back = sweep >= 0 ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                context.BeginFigure(PointAt(center, rx, ry, start), true, true);
                context.ArcTo(PointAt(center, rx, ry, end), new Size(rx, ry), 0, large, outward, true, false);
                if (pie)
                {
                    context.LineTo(center, true, false);
                }
                else
                {
                    context.LineTo(PointAt(center, irx, iry, end), true, false);
                    context.ArcTo(PointAt(center, irx, iry, start), new Size(irx, iry), 0, large, back, true, false);
                }
            }
            geometry.Freeze();
            return geometry;
        }

        private static Point PointAt(Point center, double rx, double ry, double degrees)
        {
            double radians = degrees * Math.PI / 180;
            return new Point(center.X + rx * Math.Sin(radians), center.Y - ry * Math.Cos(radians));
        }
    }
}
