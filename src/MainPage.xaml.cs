/*
 * A page where two first names are typed and DataManager.Compute turns them into a percentage. The
 * percentage is shown as a counting number, a filling progress bar and a heart that pulses faster
 * as the score rises. On a new page instance, OnNavigatedTo passes saved text from isolated
 * storage to DataManager. Loaded then puts the names back and, if a result was on screen before,
 * shows it at its final value without counting. Go stores the names and starts the count; the
 * count is driven by an empty storyboard whose Completed handler advances and restarts it. Any
 * edit of a name runs ResetResult, which stops the count and the pulse.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Navigation;
using System.IO.IsolatedStorage;
using System.IO;

namespace FrenchKiss
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// True only between the constructor and the first OnNavigatedTo, so the saved file is read
        /// once per page instance and not when navigating back to the same instance.
        /// </summary>
        private bool newPageInstance = false;

        /// <summary>
        /// endBrush colours the final result; animationBrush is white while the count runs.
        /// </summary>
        Brush endBrush = new SolidColorBrush(Color.FromArgb(255, 255, 50, 50));
        Brush animationBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));

        /// <summary>
        /// _countLoop, count, targetRes, step and isRunning together hold the state of the running
        /// count, shared by AnimateRes, UpdateResDuringAnimation and ResetResult.
        /// </summary>
        Storyboard _countLoop;
        int count;
        double targetRes;
        int step;
        bool isRunning;

        #region heart anim
        /// <summary>
        /// pulse lets UpdateHeartPulseAnimation keep restarting the beat; _bps holds the capped
        /// rate for those restarts.
        /// </summary>
        bool pulse;
        Storyboard heartPulseStory;
        double _bps;
        #endregion

        // Constructeur
        public MainPage()
        {
            newPageInstance = true;
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            if (newPageInstance)
            {
                // The whole file text goes to DataManager.SetData; if the file is absent,
                // DataManager keeps its current state.
                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();
                if (userStore.FileExists("myDataFile.txt"))
                {
                    IsolatedStorageFileStream fileStream = userStore.OpenFile("myDataFile.txt", System.IO.FileMode.Open);
                    StreamReader reader = new StreamReader(fileStream);
                    string myData = reader.ReadToEnd();
                    DataManager.SetData(myData);
                    reader.Close();
                    fileStream.Close();
                }
            }
            newPageInstance = false;

        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(DataManager.FirstName1))
            {
                textBox1.Text = DataManager.FirstName1;
            }
            if (!string.IsNullOrEmpty(DataManager.FirstName2))
            {
                textBox2.Text = DataManager.FirstName2;
            }
            // A restored result skips the count: it gets the final brush and the bar jumps
            // straight to its value. A Compute result of -1 shows nothing.
            if (DataManager.IsResultDisplayed
                && !string.IsNullOrEmpty(DataManager.FirstName1)
                && !string.IsNullOrEmpty(DataManager.FirstName2))
            {
                double res = DataManager.Compute();
                if (res != -1)
                {
                    Result.Text = res + " %";
                    Result.Foreground = endBrush;
                    startPulse(res);
                    progressBar.SetValue(res);
                    DataManager.IsResultDisplayed = true;
                }
            }
            // Turns off user idle detection, so the phone's idle timeout does not lock the screen
            // while this page runs.
            PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            // Handlers are attached after the saved names are put back, so restoring them does not
            // run ResetResult. Loaded runs again on each return, so they are taken off first.
            textBox1.TextChanged -= new TextChangedEventHandler(textBox1_TextChanged);
            textBox1.TextChanged += new TextChangedEventHandler(textBox1_TextChanged);
            textBox2.TextChanged -= new TextChangedEventHandler(textBox2_TextChanged);
            textBox2.TextChanged += new TextChangedEventHandler(textBox2_TextChanged);
        }

        /// <summary>
        /// Enter in a text box moves focus to the button, then computes as a click would.
        /// </summary>
        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                button1.Focus();
                Go();
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Go();
        }

        /// <summary>
        /// The names are always stored, even if empty, but a result is only computed when both are
        /// non-empty. The text and the bar restart at 0 for the count to raise them, while the
        /// heart starts straight away at the final rate.
        /// </summary>
        private void Go()
        {
            lock (this)
            {
                DataManager.FirstName1 = textBox1.Text;
                DataManager.FirstName2 = textBox2.Text;
                if (!string.IsNullOrEmpty(DataManager.FirstName1)
                    && !string.IsNullOrEmpty(DataManager.FirstName2))
                {
                    double res = DataManager.Compute();
                    if (res != -1)
                    {
                        Result.Text = "0 %";
                        Result.Foreground = animationBrush;
                        AnimateRes(res);
                        DataManager.IsResultDisplayed = true;
                        progressBar.SetValue(0);
                        startPulse(res);
                    }
                }
            }
        }

        /// <summary>
        /// A bigger result counts in bigger steps: 1500 uses 60, 500 uses 30 and 50 uses 10. The
        /// storyboard has no children, so its duration only serves as the tick timer.
        /// </summary>
        private void AnimateRes(double res)
        {
            targetRes = res;
            count = 0;
            _countLoop = new Storyboard();

            if (res > 1000)
            {
                step = 60;
            }
            else if (res > 400)
            {
                step = 30;
            }
            else
            {
                step = 10;
            }

            if (res != 0)
            {
                // Each tick lasts 1200 / (res / step) ms, so the whole count takes about 1200 ms.
                // For example, res 50 with step 10 gives 240 ms per tick over five ticks. A result
                // below one step takes one 1200 ms tick. The zero branch avoids dividing by zero.
                _countLoop.Duration = TimeSpan.FromMilliseconds(1200 / Math.Max(1, res / step));
            }
            else
            {
                _countLoop.Duration = TimeSpan.FromMilliseconds(1200);
            }
            _countLoop.Completed += new EventHandler(UpdateResDuringAnimation);
            isRunning = true;
            _countLoop.Begin();
        }

        /// <summary>
        /// Each tick adds step while that stays below the target, and otherwise lands on the exact
        /// target. For a target of 25 with step 10, the ticks show 10 and 20, then 30 is not below
        /// 25, so 25 is shown with the final brush. The bar gets the integer count, while the text
        /// shows targetRes itself.
        /// </summary>
        private void UpdateResDuringAnimation(object sender, EventArgs e)
        {
            lock (this)
            {
                
                // After ResetResult isRunning is false, so a tick still pending does nothing and
                // the count stops.
                if (isRunning)
                {
                    if (count + step < targetRes)
                    {
                        count = count + step;
                        Result.Text = count + " %";
                        progressBar.SetValue(count);
                        if (_countLoop != null)
                        {
                            _countLoop.Begin();
                        }
                    }
                    else
                    {
                        count = (int)targetRes;
                        Result.Foreground = endBrush;
                        Result.Text = targetRes + " %";
                        progressBar.SetValue(count);
                        _countLoop = null;
                        isRunning = false;
                    }
                }
            }
        }

        /// <summary>
        /// Caps the stored rate at 100, but the first beat's duration uses the value passed in.
        /// Each half-beat lasts 1200 - 10 × bps ms, and AutoReverse doubles it: bps 50 gives 700 ms
        /// up and 700 ms back. Math.Max keeps the duration from going negative above 120.
        /// </summary>
        private void startPulse(double bps)
        {
            pulse = true;
            
            if (bps > 100)
            {
                _bps = 100;
            }
            else
            {
                _bps = bps;
            }
            // The storyboard and its Completed handler are created once. Later calls stop it and
            // replace its children, so the handler is never attached twice.
            if (heartPulseStory == null)
            {
                heartPulseStory = new Storyboard();
                heartPulseStory.Completed += new EventHandler(UpdateHeartPulseAnimation);
            }
            else
            {
                heartPulseStory.Stop();
            }
            DoubleAnimation pulseX = new DoubleAnimation();
            DoubleAnimation pulseY = new DoubleAnimation();

            pulseX.From = 1.0;
            pulseY.From = 1.0;

            pulseX.To = 1.3;
            pulseY.To = 1.3;

            pulseX.AutoReverse = true;
            pulseY.AutoReverse = true;

            pulseX.Duration = new Duration(TimeSpan.FromMilliseconds(Math.Max(0, (1200 - (10 * bps)))));
            pulseY.Duration = new Duration(TimeSpan.FromMilliseconds(Math.Max(0, (1200 - (10 * bps)))));


            heartPulseStory.Children.Clear();
            heartPulseStory.Children.Add(pulseX);
            heartPulseStory.Children.Add(pulseY);

            // Both animations scale the element named heart from 1.0 to 1.3 and back.
            Storyboard.SetTarget(pulseX, heart);
            Storyboard.SetTarget(pulseY, heart);

            Storyboard.SetTargetProperty(pulseX, new PropertyPath(ScaleTransform.ScaleXProperty));
            Storyboard.SetTargetProperty(pulseY, new PropertyPath(ScaleTransform.ScaleYProperty));
            heartPulseStory.Begin();
        }

        /// <summary>
        /// Completed fires after each beat; the beat restarts until stopPulse clears pulse.
        /// </summary>
        private void UpdateHeartPulseAnimation(object sender, EventArgs e)
        {
            if (pulse)
            {
                startPulse(_bps);
            }
        }

        private void stopPulse()
        {
            pulse = false;
        }

        /// <summary>
        /// Editing a name clears the displayed result and IsResultDisplayed, so a later Loaded does
        /// not bring back a result for other names.
        /// </summary>
        private void textBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            ResetResult();
            DataManager.FirstName1 = textBox1.Text;
        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            ResetResult();
            DataManager.FirstName2 = textBox2.Text;
        }

        /// <summary>
        /// Setting isRunning false and dropping _countLoop stops the count at its next tick.
        /// stopPulse lets the current heartbeat finish and then stops.
        /// </summary>
        private void ResetResult()
        {
            lock (this)
            {
                DataManager.IsResultDisplayed = false;
                isRunning = false;
                _countLoop = null;
                Result.Text = "";
                progressBar.SetValue(0);
                stopPulse();
            }
        }

        #region events
        private void iconAbout_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }
            
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
                
            // If the embedded about content had its privacy panel open, Back only closes it and
            // navigation is cancelled.
            if (aboutContent.HidePrivacyDetailsOnBackButton())
            {
                e.Cancel = true;
            }
        } 
        #endregion

    }
}
