/*
 * Hosts one ad banner per instance and keeps every instance in a shared static list, so that a
 * single repeating Storyboard timer can refresh their ads a few at a time. On load, the configured
 * ad network and the free/forced flags decide what the banner area shows: a built-in fallback ad,
 * a live AdControl, or nothing. Dependency properties drive the behaviour: showControls toggles
 * the button strip, automaticRotation reloads the ad, and autoClose with autoCloseTime start or
 * stop a per-instance close timer. ShowAd, HideAd and both timers all go through one height
 * animation, and its completion sets the final visibility.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Controls;

namespace FrenchKiss
{
    public partial class AdContent : UserControl
    {

        /// <summary>
        /// Changing showControls does not resize the banner by itself. The value only picks the
        /// height AnimateClose uses next: 100 with buttons and 80 without.
        /// </summary>
        public static readonly DependencyProperty showControlsProperty = DependencyProperty.Register("showControls", typeof(bool), typeof(AdContent), new PropertyMetadata(false, OnShowControlsChanged));
        public bool showControls
        {
            get { return (bool)GetValue(showControlsProperty); }
            set { SetValue(showControlsProperty, value); }
        }

        /// <summary>
        /// Defaults to true. The value is passed to each AdControl created here, and the shared
        /// rotation timer refreshes this instance only while it is true.
        /// </summary>
        public static readonly DependencyProperty automaticRotationProperty = DependencyProperty.Register("automaticRotation", typeof(bool), typeof(AdContent), new PropertyMetadata(true, OnAutomaticRotationChanged));
        public bool automaticRotation
        {
            get { return (bool)GetValue(automaticRotationProperty); }
            set { SetValue(automaticRotationProperty, value); }
        }

        /// <summary>
        /// autoClose and autoCloseTime share one change callback, so editing either one
        /// re-evaluates the close timer.
        /// </summary>
        public static readonly DependencyProperty autoCloseProperty = DependencyProperty.Register("autoClose", typeof(bool), typeof(AdContent), new PropertyMetadata(false, OnAutoClosePropertyChanged));
        public bool autoClose
        {
            get { return (bool)GetValue(autoCloseProperty); }
            set { SetValue(autoCloseProperty, value); }
        }

        /// <summary>
        /// Seconds until an auto-close. With the default 30.0, the banner closes 30 seconds after
        /// startTimer runs.
        /// </summary>
        public static readonly DependencyProperty autoCloseTimeProperty = DependencyProperty.Register("autoCloseTime", typeof(double), typeof(AdContent), new PropertyMetadata(30.0, OnAutoClosePropertyChanged));
        public double autoCloseTime
        {
            get { return (double)GetValue(autoCloseTimeProperty); }
            set { SetValue(autoCloseTimeProperty, value); }
        }

        public static readonly DependencyProperty forceAdProperty = DependencyProperty.Register("forceAd", typeof(bool), typeof(AdContent), new PropertyMetadata(false, OnForceAdChanged));
        public bool forceAd
        {
            get { return (bool)GetValue(forceAdProperty); }
            set { SetValue(forceAdProperty, value); }
        }

        /// <summary>
        /// Shared by all instances. The timer is an empty Storyboard used only for its Completed
        /// event. The list holds every constructed AdContent in creation order, and that order is
        /// the rotation order.
        /// </summary>
        static Storyboard m_autoRotationTimer = null;
        static List<AdContent> m_ads = new List<AdContent>();

        private static void OnShowControlsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdContent adContent = (AdContent)d;
            adContent.toggleControls();
        }

        private static void OnAutomaticRotationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdContent adContent = (AdContent)d;
            // Any change, to true or false, reloads the ad so that a fresh AdControl receives the
            // new rotation flag; LoadNewAd does nothing for paid, unforced builds or in debug
            // mode.
            adContent.LoadNewAd();
        }

        private static void OnForceAdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void OnAutoClosePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AdContent adContent = (AdContent)d;
            // Changing autoCloseTime while autoClose is true restarts the timer with the new
            // duration. When autoClose is false, any running timer is stopped so no close fires.
            if (adContent.autoClose)
            {
                adContent.startTimer();
            }
            else
            {
                adContent.stopTimer();
            }
        }

        /// <summary>
        /// Round-robin cursor into m_ads that persists across ticks, so each tick continues where
        /// the previous one stopped.
        /// </summary>
        static int m_adIndex = 0;
        static void m_autoRotationTimer_Completed(object sender, EventArgs e)
        {
            if (m_ads.Count == 0)
                return;
            
            // Each tick visits at most three instances. Example with five ads and m_adIndex at 4:
            // it visits index 4, wraps to 0, then visits 1, leaving m_adIndex at 2 for the next
            // tick.
            int c = 3;
            if (c > m_ads.Count)
                c = m_ads.Count;
            for (int i = 0; i < c; i++)
            {
                if (m_adIndex >= m_ads.Count)
                    m_adIndex = 0;
                AdContent adContent = m_ads[m_adIndex];
                // An instance with automaticRotation off still uses one of the three slots; it is
                // skipped, not replaced by the next instance.
                if (adContent.automaticRotation)
                {
                    adContent.LoadNewAd();
                }
                m_adIndex++;
            }
            
            // A Storyboard fires Completed once per Begin, so each tick starts a new one to keep
            // rotation going, and the period is recomputed from the current ad count.
            startAutoRotationTimer();
        }

        static void startAutoRotationTimer()
        {
            m_autoRotationTimer = new Storyboard();
            // Fewer than four ads gives a 60-second period and four or more gives 20 seconds. For
            // example, six ads at three per tick are all refreshed every 40 seconds.
            m_autoRotationTimer.Duration = TimeSpan.FromSeconds(m_ads.Count<4?60f:20f);
            m_autoRotationTimer.Completed += new EventHandler(m_autoRotationTimer_Completed);
            m_autoRotationTimer.Begin();
        }

        public AdContent()
        {
            InitializeComponent();

            // The gesture listeners attach to elements created by InitializeComponent, so that
            // call must come first.
            GestureListener nextAdListener = GestureService.GetGestureListener(buttonNextAd);
            nextAdListener.Tap += NextAdTap;

            GestureListener closeListener = GestureService.GetGestureListener(buttonClose);
            closeListener.Tap += CloseTap;

            GestureListener defaultAdListener = GestureService.GetGestureListener(defaultAd);
            defaultAdListener.Tap += DefaultAdTap;

            // Every instance joins the shared rotation list, and the first one starts its timer.
            m_ads.Add(this);
            if (m_autoRotationTimer == null)
            {
                startAutoRotationTimer();
            }
        }

        void m_timer_Completed(object sender, EventArgs e)
        {
            AnimateClose(true);
        }

        void adControl_AdControlError(object sender, Microsoft.Advertising.Mobile.UI.ErrorEventArgs e)
        {
            // Ad errors are only logged; the banner keeps whatever it currently shows.
            Util.debugOut(e.ErrorCode + " - " + e.ErrorDescription);
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            // Applies showControls here as well, so the button strip matches the current value
            // even if the value never changed from its default.
            toggleControls();
 
            // none shows only the fallback ad; microsoft shows a live ad for free or forced
            // builds; admob shows the fallback only for paid, unforced builds.
            switch (AppConfig.AdNetwork)
            {
                case AppConfig.AdPublisher.none:
                    defaultAd.Visibility = System.Windows.Visibility.Visible;
                    break;
                case AppConfig.AdPublisher.microsoft:
                    if (AppConfig.debugMode)
			        {
                        // Test mode follows the debug flag and is set before any AdControl is
                        // created below.
                        AdControl.TestMode = true;
			        }
			        else
			        {
                        AdControl.TestMode = false;
				
			        }

			        // A paid build without forceAd collapses the whole banner.
			        if (Util.isFree || forceAd)
			        {
                        LayoutRoot.Visibility = System.Windows.Visibility.Visible;

				        if (AppConfig.debugMode)
				        {
                            // In debug mode the fallback ad is shown and no AdControl is created.
                            defaultAd.Visibility = System.Windows.Visibility.Visible;
				        }
				        else
				        {
                            defaultAd.Visibility = System.Windows.Visibility.Collapsed;
					        // Create the ad
					        if (adContainer.Children.Count < 2)
					        {
						        // A control is added only while the container holds fewer than two
						        // children. This path keeps the control in adControl and hooks up
						        // error logging.
						        adControl = new AdControl(AppConfig.AdApplicationId, AppConfig.AdUnitId, AdModel.Contextual, automaticRotation);
						        adControl.AdControlError += adControl_AdControlError;
						        adContainer.Children.Add(adControl);
					        }
				        }
			        }
			        else
			        {
                        LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
			        }
                    break;
                case AppConfig.AdPublisher.admob:
                    if (Util.isFree == false && forceAd == false)
                    {
                        defaultAd.Visibility = System.Windows.Visibility.Visible;
                    }
                    break;
            }

            // Starts the close timer at load when autoClose is already true, which also animates
            // the banner open through ShowAd.
            if (autoClose)
            {
                startTimer();
            }
        }

        /// <summary>
        /// Set only in LayoutRoot_Loaded; LoadNewAd does not update it.
        /// </summary>
        AdControl adControl;

        private void NextAdTap(object sender, GestureEventArgs e)
        {
            // Taps on the next-ad button do nothing unless the network is microsoft.
            switch (AppConfig.AdNetwork)
            {
                case AppConfig.AdPublisher.microsoft:
                    LoadNewAd();
                    break;
            }
        }

        private void CloseTap(object sender, GestureEventArgs e)
        {
            Util.debugOut("close");
            AnimateClose(true);
        }

        private void DefaultAdTap(object sender, GestureEventArgs e)
        {
            Util.goToAppURL();
        }

        private void LoadNewAd()
        {
            // When active, it removes every child of adContainer and adds one new AdControl.
            // Unlike the Loaded path, the new control gets no error handler and is not kept in
            // adControl.
            if (Util.isFree || forceAd)
            {
                if(AppConfig.debugMode == false)
                {
                    // Remove old ads.
                    adContainer.Children.Clear();
                    // Create the ad
                    adContainer.Children.Add(new AdControl(AppConfig.AdApplicationId, AppConfig.AdUnitId, AdModel.Contextual, automaticRotation));
                }
            }
        }

        private void toggleControls()
        {
            // Collapsed, rather than hidden, takes the button strip out of layout entirely.
            if (showControls)
            {
                buttonsContainer.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                buttonsContainer.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public void ShowAd()
        {
            // The flag passed is named Close, so false animates open and true animates shut.
            AnimateClose(false);
        }

        public void HideAd()
        {
            AnimateClose(true);
        }

        /// <summary>
        /// Current show/hide animation, kept so that a new request can stop the previous one first.
        /// </summary>
        Storyboard m_closeAnimation = null;

        Storyboard m_timer = null;
        public void startTimer()
        {
            // Stops any earlier timer so a restart cannot leave two pending closes, then animates
            // the banner open before the countdown starts.
            stopTimer();
            ShowAd();
            m_timer = new Storyboard();
            m_timer.Duration = TimeSpan.FromSeconds(autoCloseTime);
            m_timer.Completed += m_timer_Completed;
            m_timer.Begin();
        }

        private void stopTimer()
        {
            if (m_timer != null)
            {
                // Stopping the Storyboard keeps its Completed event, and therefore the close, from
                // firing.
                m_timer.Stop();
            }
        }

        private void AnimateClose(bool Close)
        {
            // Stopping the running animation lets a show issued mid-close, or the reverse, take
            // over at once. The new animation starts from its fixed From value, not from the
            // current height.
            if (m_closeAnimation != null)
            {
                m_closeAnimation.Stop();
            }

            // Create a storyboard to animate the ad closing.
            m_closeAnimation = new Storyboard();
            m_closeAnimation.Completed += new EventHandler(m_closeAnimation_Completed);
            // Create the animation.
            DoubleAnimation heightAnimation = new DoubleAnimation();
            if (Close)
            {
                // The full height is 100 with controls and 80 without. Closing runs from full
                // height to 0, opening from 0 to full, each over 600 ms.
                if (showControls)
                {
                    heightAnimation.From = 100.0;
                }
                else
                {
                    heightAnimation.From = 80.0;
                }
                
                heightAnimation.To = 0.0;
            }
            else
            {
                heightAnimation.From = 0.0;
                if (showControls)
                {
                    heightAnimation.To = 100.0;
                }
                else
                {
                    heightAnimation.To = 80.0;
                }
            }
            heightAnimation.AutoReverse = false;
            heightAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(600));

            m_closeAnimation.Children.Clear();
            m_closeAnimation.Children.Add(heightAnimation);
            // Targets LayoutRoot's Height, which the animation holds at its end value, so the
            // Completed handler can read the final height.
            Storyboard.SetTarget(heightAnimation, LayoutRoot);
            Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Grid.HeightProperty));
            // Start the storyboard.
            m_closeAnimation.Begin();
        }

        void m_closeAnimation_Completed(object sender, EventArgs e)
        {
            // A height of exactly 0 means the last animation was a close; any other height leaves
            // the banner visible.
            if (LayoutRoot.Height == 0.0)
            {
                LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                LayoutRoot.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }


}
