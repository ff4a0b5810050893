/*
 * A settings-style user control that shows the app version, links for feedback, rating and the
 * privacy policy, and a list of other apps. Three boolean dependency properties control the
 * layout. Each one's change callback calls updateHeight, which applies all three at once to the
 * top bar, the top grid row and the list height. The constructor fills texts and the list and
 * attaches tap handlers through GestureService. A host page calls HidePrivacyDetailsOnBackButton
 * from its back-key handler so that Back closes the privacy panel first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using GestureEventArgs = Microsoft.Phone.Controls.GestureEventArgs;

namespace FrenchKiss
{
    public partial class AboutContent : UserControl
    {
        /// <summary>
        /// Default true. When false, updateHeight collapses the top bar itself; the row space it
        /// sits in is governed separately by collapseTopBar.
        /// </summary>
        public bool showTopBar
        {
            get
            {
                return (bool)GetValue(showTopBarProperty);
            }
            set
            {
                SetValue(showTopBarProperty, value);
            }
        }

        /// <summary>
        /// The change callback only fires when the value actually changes, so the default alone
        /// never reaches updateHeight; LayoutRoot_Loaded covers that case.
        /// </summary>
        public static readonly DependencyProperty showTopBarProperty =
            DependencyProperty.Register(
            "showTopBar",
            typeof(Boolean),
            typeof(AboutContent),
            new PropertyMetadata(true, OnShowTopBarChanged));

        private static void OnShowTopBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AboutContent c = (AboutContent)d;
            c.updateHeight();
        }

        /// <summary>
        /// Default false. When true, updateHeight sets the top grid row to 0 height, removing the
        /// space whether or not the bar is visible.
        /// </summary>
        public bool collapseTopBar
        {
            get
            {
                return (bool)GetValue(collapseTopBarProperty);
            }
            set
            {
                SetValue(collapseTopBarProperty, value);
            }
        }

        public static readonly DependencyProperty collapseTopBarProperty =
            DependencyProperty.Register(
            "collapseTopBar",
            typeof(Boolean),
            typeof(AboutContent),
            new PropertyMetadata(false, OnCollapseTopBarChanged));

        private static void OnCollapseTopBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AboutContent c = (AboutContent)d;
            c.updateHeight();
        }

        /// <summary>
        /// Default false. When true, updateHeight shortens the other-apps list from 445 to 368 to
        /// leave room for an application bar.
        /// </summary>
        public bool isApplicationBarPresent
        {
            get
            {
                return (bool)GetValue(isApplicationBarPresentProperty);
            }
            set
            {
                SetValue(isApplicationBarPresentProperty, value);
            }
        }

        public static readonly DependencyProperty isApplicationBarPresentProperty =
            DependencyProperty.Register(
            "isApplicationBarPresent",
            typeof(Boolean),
            typeof(AboutContent),
            new PropertyMetadata(false, OnApplicationBarPresentChanged));

        private static void OnApplicationBarPresentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AboutContent c = (AboutContent)d;
            c.updateHeight();
        }
        /// <summary>
        /// Reads all three properties every time, so whichever callback calls it, the complete
        /// state is applied. For example, showTopBar true, collapseTopBar false and
        /// isApplicationBarPresent true give a visible bar, a 30-high row and a 368-high list.
        /// </summary>
        private void updateHeight()
        {
            if (showTopBar)
            {
                topBar.Visibility = Visibility.Visible;
            }
            else
            {
                topBar.Visibility = Visibility.Collapsed;
            }
            if (collapseTopBar)
            {
                gridTop.Height = new GridLength(0);
            }
            else
            {
                gridTop.Height = new GridLength(30);
            }
            if (isApplicationBarPresent)
            {
                otherAppsList.Height = 368;
            }
            else
            {
                otherAppsList.Height = 445;
            }
        }
        
        public AboutContent()
        {
            InitializeComponent();
            // The link texts get a "> " prefix before their localized text.
            version.Text = AppConfig.appVersion;
            writeFeedbacks.Text = "> " + AppResources.WriteFeedbacks;
            rateApp.Text = "> " + AppResources.RateApp;
            privacy.Text = "> " + AppResources.PrivacyPolicyTitle;
            // The list is filled once, here, from Apps.getRandom with the current app id; later
            // changes to that source are not picked up by this control.
            otherAppsList.ItemsSource = Apps.getRandom(AppConfig.currentAppId);

            // In debug mode the version text turns opaque red, marking that tapping it shows
            // memory usage.
            if (AppConfig.debugMode)
            {
                SolidColorBrush debugColor  = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                version.Foreground = debugColor;
            }

            GestureListener glPrivacy = GestureService.GetGestureListener(privacy);
            glPrivacy.Tap += new EventHandler<GestureEventArgs>(privacyTap);

            GestureListener glPrivacyDetail = GestureService.GetGestureListener(privacyDetail);
            glPrivacyDetail.Tap += new EventHandler<GestureEventArgs>(privacyDetailTap);

            GestureListener glWriteFeedbacks = GestureService.GetGestureListener(writeFeedbacks);
            glWriteFeedbacks.Tap += new EventHandler<GestureEventArgs>(writeFeedbacksTap);

            GestureListener glRateApp = GestureService.GetGestureListener(rateApp);
            glRateApp.Tap += new EventHandler<GestureEventArgs>(rateAppTap);

            // Tapping the app icon does the same as the feedback link: it opens the support URL.
            GestureListener glAppIcon = GestureService.GetGestureListener(imageAppIcon);
            glAppIcon.Tap += new EventHandler<GestureEventArgs>(writeFeedbacksTap);

            // One listener serves the whole list; gl_otherAppsList_Tap works out which item was
            // hit.
            GestureListener gl_otherAppsList = GestureService.GetGestureListener(otherAppsList);
            gl_otherAppsList.Tap += new EventHandler<GestureEventArgs>(gl_otherAppsList_Tap);
        }

        /// <summary>
        /// Applies the default property values once the named elements exist, since their change
        /// callbacks have not run.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            updateHeight();
        }

        #region updateTop
        private void refreshMemoryUsage()
        {
            // Environment.WorkingSet is in bytes, and the integer division truncates: 10,485,760
            // bytes shows as 10240 KB.
            memoryUsage.Text = (Environment.WorkingSet / 1024) + " KB";
        }
        #endregion

        #region events
        /// <summary>
        /// Returns true only if it closed the panel, so the caller cancels Back only then. When the
        /// panel is already collapsed it changes nothing and returns false.
        /// </summary>
        public bool HidePrivacyDetailsOnBackButton()
        {
            bool result = false;
            if (privacyDetail.Visibility == Visibility.Visible)
            {
                privacyDetail.Visibility = Visibility.Collapsed;
                result = true;
            }
            return result;
        }

        private void privacyTap(Object sender, GestureEventArgs e)
        {
            togglePrivacyPolicy();
        }

        /// <summary>
        /// Tapping the open privacy text itself closes it.
        /// </summary>
        private void privacyDetailTap(Object sender, GestureEventArgs e)
        {
            privacyDetail.Visibility = Visibility.Collapsed;
        }

        private void togglePrivacyPolicy()
        {
            if (privacyDetail.Visibility == Visibility.Visible)
            {
                privacyDetail.Visibility = Visibility.Collapsed;
            }
            else
            {
                privacyDetail.Visibility = Visibility.Visible;
            }
        }

        private void writeFeedbacksTap(Object sender, GestureEventArgs e)
        {
            Util.goToAppSupportURL();
        }

        private void emailSupportTap(Object sender, GestureEventArgs e)
        {
            Util.emailSupport();
        }

        private void rateAppTap(Object sender, GestureEventArgs e)
        {
            Util.showAppReview();
        }

        /// <summary>
        /// Walks up the visual tree from the tapped element until it reaches a ListBoxItem. Taps
        /// that hit no item reach a null parent and do nothing. The container is then mapped back
        /// to its Apps data item, and that app's Marketplace detail page is opened.
        /// </summary>
        private void gl_otherAppsList_Tap(Object sender, GestureEventArgs e)
        {
            DependencyObject d = (DependencyObject)e.OriginalSource;
            while (d != null && !(d is ListBoxItem))
            {
                d = System.Windows.Media.VisualTreeHelper.GetParent(d);
            }
            if (d == null)
            {
                return;
            }
            Apps app = otherAppsList.ItemContainerGenerator.ItemFromContainer(d) as Apps;
            Util.showAppDetail(app.Id);
        }

        private void version_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Outside debug mode, taps on the version do nothing.
            if (AppConfig.debugMode)
            {
                // Refreshes before toggling, so the value is current when it appears.
                refreshMemoryUsage();
                if (memoryUsage.Visibility == Visibility.Collapsed)
                {
                    memoryUsage.Visibility = Visibility.Visible;
                }
                else
                {
                    memoryUsage.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// While shown, each tap on the memory text refreshes the figure.
        /// </summary>
        private void memoryUsage_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (AppConfig.debugMode)
            {
                refreshMemoryUsage();
            }
        }
        #endregion
    }
}
