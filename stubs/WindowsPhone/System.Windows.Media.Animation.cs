// Stand-in for the phone SDK (System.Windows.Media.Animation): storyboards and double
// animations, run by the phone's clock. No phone SDK runs on this machine; the clock moves only
// when the phone, or a test, moves it on, so a run is repeatable.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        internal DependencyObject m_target;
        internal PropertyPath m_targetProperty;

        public Duration Duration { get; set; }

        public bool AutoReverse { get; set; }

        /// <summary>
        /// How long the timeline runs: its Duration, else its natural length, doubled by
        /// AutoReverse.
        /// </summary>
        internal TimeSpan Length
        {
            get
            {
                TimeSpan once = Duration.HasTimeSpan ? Duration.TimeSpan : NaturalLength;
                return AutoReverse ? once + once : once;
            }
        }

        internal abstract TimeSpan NaturalLength { get; }
    }

    public class DoubleAnimation : Timeline
    {
        internal double m_start;

        public double? From { get; set; }

        public double? To { get; set; }

        internal override TimeSpan NaturalLength
        {
            get { return TimeSpan.FromSeconds(1); }
        }

        /// <summary>
        /// Sets the target's property to its value at this time since the start. Past the end it
        /// holds the end value: To, or the start when AutoReverse.
        /// </summary>
        internal void Apply(TimeSpan elapsed)
        {
            double once = (Duration.HasTimeSpan ? Duration.TimeSpan : NaturalLength).TotalMilliseconds;
            double progress = once > 0 ? elapsed.TotalMilliseconds / once : double.PositiveInfinity;
            if (AutoReverse)
            {
                progress = progress >= 2 ? 0 : (progress > 1 ? 2 - progress : progress);
            }
            else
            {
                progress = Math.Min(progress, 1);
            }
            double end = To.HasValue ? To.Value : m_start;
            m_target.SetValue(m_targetProperty.m_property, m_start + (end - m_start) * progress);
        }
    }

    public class Storyboard : Timeline
    {
        internal TimeSpan m_begin;
        private Collection<Timeline> m_children = new Collection<Timeline>();

        public event EventHandler Completed;

        public Collection<Timeline> Children
        {
            get { return m_children; }
        }

        internal override TimeSpan NaturalLength
        {
            get { return m_children.Select(c => c.Length).DefaultIfEmpty(TimeSpan.Zero).Max(); }
        }

        public static void SetTarget(Timeline timeline, DependencyObject target)
        {
            timeline.m_target = target;
        }

        public static void SetTargetProperty(Timeline element, PropertyPath path)
        {
            element.m_targetProperty = path;
        }

        /// <summary>
        /// Starts the storyboard, or starts it over when it runs already.
        /// </summary>
        public void Begin()
        {
            foreach (DoubleAnimation animation in m_children.OfType<DoubleAnimation>())
            {
                animation.m_start = animation.From.HasValue ? animation.From.Value : (double)animation.m_target.GetValue(animation.m_targetProperty.m_property);
            }
            Clock.Start(this);
            Apply(TimeSpan.Zero);
        }

        public void Stop()
        {
            Clock.Stop(this);
        }

        internal void Apply(TimeSpan elapsed)
        {
            foreach (DoubleAnimation animation in m_children.OfType<DoubleAnimation>())
            {
                animation.Apply(elapsed);
            }
        }

        /// <summary>
        /// Leaves each animation at its end value, then raises Completed.
        /// </summary>
        internal void Complete()
        {
            Apply(TimeSpan.MaxValue);
            if (Completed != null)
            {
                Completed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The phone's clock: it runs the storyboards that have begun and completes each at its end.
    /// </summary>
    internal static class Clock
    {
        private static TimeSpan m_now = TimeSpan.Zero;
        private static List<Storyboard> m_running = new List<Storyboard>();

        internal static void Start(Storyboard storyboard)
        {
            storyboard.m_begin = m_now;
            m_running.Remove(storyboard);
            m_running.Add(storyboard);
        }

        internal static void Stop(Storyboard storyboard)
        {
            m_running.Remove(storyboard);
        }

        /// <summary>
        /// Moves the clock on, completing each storyboard whose end falls in that time, in order
        /// of their ends; a storyboard begun on the way runs from the time it began.
        /// </summary>
        internal static void MoveOn(TimeSpan span)
        {
            TimeSpan end = m_now + span;
            while (true)
            {
                Storyboard next = m_running.Where(s => s.m_begin + s.Length <= end).OrderBy(s => s.m_begin + s.Length).FirstOrDefault();
                if (next == null)
                {
                    break;
                }
                m_now = next.m_begin + next.Length;
                m_running.Remove(next);
                next.Complete();
            }
            m_now = end;
            foreach (Storyboard storyboard in m_running.ToList())
            {
                storyboard.Apply(m_now - storyboard.m_begin);
            }
        }
    }
}
