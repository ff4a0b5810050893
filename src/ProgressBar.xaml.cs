/*
 * A bar control that shows its fill by shrinking a covering rectangle, Layer, across a 396-wide
 * track, so the exposed part grows with the value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace FrenchKiss
{
    public partial class ProgressBar : UserControl
    {
        const double width  = 396;
        private double m_value;
        private Storyboard sb;

        public ProgressBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layer covers the unfilled part: value 25 gives 396 - 99 = 297, and values above 100 give
        /// 0. A repeated value changes nothing.
        /// </summary>
        public void SetValue(double value)
        {
            if (m_value != value)
            {
                if(value <= 100.0)
                    Layer.Width = width - value * width / 100.0;
                else
                    Layer.Width = 0;
                m_value = value;
            }
        }

        /// <summary>
        /// Animates Layer's width from oldX to newX over 1200 ms, stopping any storyboard it
        /// started earlier.
        /// </summary>
        private void AnimatePointer(double oldX, double newX)
        {
            DoubleAnimation animation = new DoubleAnimation();

            animation.From = oldX;
            animation.To = newX;

            animation.Duration = new Duration(TimeSpan.FromMilliseconds(1200));

            if (sb != null)
            {
                sb.Stop();
            }
            sb = new Storyboard();
            sb.Children.Clear();
            sb.Children.Add(animation);

            Storyboard.SetTarget(animation, Layer);
            Storyboard.SetTargetProperty(animation, new PropertyPath(Rectangle.WidthProperty));
            sb.Begin();
        } //AnimatePointer()
    }
}
