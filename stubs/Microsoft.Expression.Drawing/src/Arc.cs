// Stand-in for the Blend SDK's Arc shape (not served by any package feed): a ring segment from
// StartAngle to EndAngle, ArcThickness thick, inside the shape's box. Only the members this
// project uses, written from those uses.
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Expression.Drawing.Core;

namespace Microsoft.Expression.Shapes
{
    public enum UnitType
    {
        Pixel,
        Percent
    }

    public sealed class Arc : Shape
    {
        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle", typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle", typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(90.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ArcThicknessProperty =
            DependencyProperty.Register("ArcThickness", typeof(double), typeof(Arc),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ArcThicknessUnitProperty =
            DependencyProperty.Register("ArcThicknessUnit", typeof(UnitType), typeof(Arc),
                new FrameworkPropertyMetadata(UnitType.Pixel, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>Degrees clockwise from twelve o'clock where the arc begins.</summary>
        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        /// <summary>Degrees clockwise from twelve o'clock where the arc ends.</summary>
        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        /// <summary>Width of the ring; 0 draws a pie slice.</summary>
        public double ArcThickness
        {
            get { return (double)GetValue(ArcThicknessProperty); }
            set { SetValue(ArcThicknessProperty, value); }
        }

        /// <summary>Pixel: ArcThickness is in pixels; Percent: a fraction (0..1) of the radius.</summary>
        public UnitType ArcThicknessUnit
        {
            get { return (UnitType)GetValue(ArcThicknessUnitProperty); }
            set { SetValue(ArcThicknessUnitProperty, value); }
        }

        protected override Geometry DefiningGeometry
        {
            get
            {
                double width = double.IsNaN(Width) ? ActualWidth : Width;
                double height = double.IsNaN(Height) ? ActualHeight : Height;
                double stroke = Stroke == null ? 0 : StrokeThickness;
                Rect bounds = new Rect(stroke / 2, stroke / 2, System.Math.Max(0, width - stroke), System.Math.Max(0, height - stroke));

                double radius = System.Math.Min(bounds.Width, bounds.Height) / 2;
                double thickness = ArcThicknessUnit == UnitType.Percent ? ArcThickness * radius : ArcThickness;
                return ArcGeometry.Create(bounds, StartAngle, EndAngle, thickness);
            }
        }
    }
}
