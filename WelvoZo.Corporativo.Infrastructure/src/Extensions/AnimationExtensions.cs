/*
 * Animates a WPF element's opacity between two values with a new storyboard on each call. The
 * FadeIn and FadeOut overloads fix the direction and default to Normal speed.
 */
using System;
using System.Linq;
using System.Windows.Media.Animation;
using System.Windows;

namespace WelvoZo.Corporativo.Infrastructure.Extensions
{
    public static class AnimationExtensions
    {
        /// <summary>
        /// Each value is the animation length in milliseconds, so Instant gives a zero-length
        /// animation.
        /// </summary>
        public enum AnimationSpeed
        {
            Instant = 0,
            Fast = 100,
            Normal = 250,
            Slow = 500
        }

        public static void FadeIn(this FrameworkElement control, AnimationSpeed speed)
        {
            Fade(control, 0, 1, speed);
        }

        public static void FadeIn(this FrameworkElement control)
        {
            Fade(control, 0, 1, AnimationSpeed.Normal);
        }

        public static void FadeOut(this FrameworkElement control, AnimationSpeed speed)
        {
            Fade(control, 1, 0, speed);
        }

        public static void FadeOut(this FrameworkElement control)
        {
            Fade(control, 1, 0, AnimationSpeed.Normal);
        }

        public static void Fade(this FrameworkElement control, double from, double to, AnimationSpeed speed)
        {
            Storyboard sb = new Storyboard();
            // The enum value becomes milliseconds here; Normal gives 250 ms.
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int)speed);

            DoubleAnimation da = new DoubleAnimation
            {
                From = from,
                To = to,
                Duration = new Duration(ts)
            };

            // Direction follows the given arguments: the animation always runs from the start
            // value to the end value, whatever the current opacity.

            Storyboard.SetTarget(da, control);
            Storyboard.SetTargetProperty(da, new PropertyPath("Opacity", new object[] { 0 }));
            sb.Children.Add(da);
            // The default handoff replaces any opacity animation already running on the element.
            // The animation then holds its end value, so a later local Opacity assignment does not
            // show.
            sb.Begin(control);
        }

    }
}
