using System.Windows.Forms; //.NET
using QualaTor.Utilities;

namespace AlertConfigurationUI
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using MethodInvoker = System.Windows.Forms.MethodInvoker;

    public partial class EmailNotificationPanel : UserControl
    {
        public delegate void EmailAddressChange(string newEmailText);
        public delegate void NumericValueChange(decimal newValue);
        public delegate void TestEmailPress(string newEmailText);

        // Regex to check email address
        static readonly Regex EMAIL_REGEX = new Regex(
            @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,24}))$");

        List<Control> _EmailSubControls;

        public EmailNotificationPanel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the controls are null before it and their
            // designer tab indexes are overwritten here.
            SetTabOrdering();
        }


        #region Public Properties

        /// <summary>
        /// Listener to notify about email address changes.
        /// </summary>
        public EmailAddressChange EmailAddressChangeListener { get; private set; }

        /// <summary>
        /// Text in <see cref="emailAddrTextBox"/>.
        /// </summary>
        public string EmailAddressText
        {
            get { return emailAddrTextBox.Text; }
            set
            {
                // Controls must be touched on the thread that created them. Calls from other
                // threads are marshalled here.
                InvokeIfRequired(delegate
                    {
                        // Setting Text raises TextChanged, so the address listener also fires for
                        // values set in code, always on the UI thread.
                        emailAddrTextBox.Text = value;
                    });
            }
        }

        /// <summary>
        /// Considers whether or not <see cref="EmailAddressText"/>
        /// is considered a valid email address.
        /// </summary>
        public bool IsValidEmailAddressEntered
        {
            //  I'm using/copying regex since it has the most compatibility.
            get { return IsTextAnEmailAddress(this.EmailAddressText); }
        }

        /// <summary>
        /// Listener to notify about numerical changes.
        /// </summary>
        public NumericValueChange NotificationValueChangeListener { get; private set; }

        /// <summary>
        /// Listener to notify about "test email" press changes.
        /// </summary>
        public TestEmailPress TestEmailPressListener { get; private set; }

        #endregion

        #region Private Properties

        /// <summary>
        /// Controls to disable/enable in UI.
        /// </summary>
        IEnumerable<Control> EmailSubControls
        {
            get
            {
                // Built once on first use. The fields must already be created by
                // InitializeComponent.
                return _EmailSubControls
                    ?? (_EmailSubControls = new List<Control>
                    {
                        this.emailAddrLabel,
                        this.emailAddrTextBox,
                        this.testEmailButton,
                        this.timeBetweenNotfctnsLabel,
                        this.notifctnMinutesUpDown,
                        this.notifctnMinuteLabel
                    });
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Determines if a text is an email address.
        /// 
        /// This uses the exact same method in <see cref="EmailNotificationPanel" />
        /// that checks for validity.
        /// </summary>
        public static bool IsTextAnEmailAddress(string text)
        {
            return EMAIL_REGEX.IsMatch(text.ToLower());
        }

        /// <summary>
        /// Enables or disables control, depending on state.
        /// Called when other email features may not be ready.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public void EnableControls(bool enabled)
        {
            this.Enabled = enabled;

            foreach (var cntrl in this.EmailSubControls)
            {
                cntrl.Enabled = enabled;
            }
            //  Turn off test button unless we have a good email address
            //  This should occur after the sub disabling.
            this.testEmailButton.Enabled = (enabled && this.IsValidEmailAddressEntered);
        }

        /// <summary>
        /// Method to safely invoke if required (inside window's message loop thread).
        /// </summary>
        /// <param name="action">Method to call/invoke.</param>
        public void InvokeIfRequired(MethodInvoker action)
        {
            UIUtility.InvokeIfRequired(this, action);
        }

        /// <summary>
        /// Sets the email address change listener.
        /// </summary>
        /// <param name="changeListener">The listener.</param>
        public void SetEmailAddressChangeListener(EmailAddressChange changeListener)
        {
            // Only one listener is kept. A new one replaces the old, and null stops notifications.
            this.EmailAddressChangeListener = changeListener;
        }

        /// <summary>
        /// Sets the max allowable time between alerts, in minutes.
        /// </summary>
        public void SetMaxTimeBetweenAlerts(int maxTime)
        {
            // NumericUpDown pulls Minimum down if it is above the new Maximum and clamps Value
            // into range. A clamped Value raises ValueChanged and so reaches the listener.
            this.notifctnMinutesUpDown.Maximum = maxTime;
        }

        /// <summary>
        /// Sets the min allowable time between alerts, in minutes.
        /// </summary>
        public void SetMinTimeBetweenAlerts(int minTime)
        {
            // Raising Minimum above Maximum lifts Maximum with it. Value is clamped, which can
            // notify the listener.
            this.notifctnMinutesUpDown.Minimum = minTime;
        }

        /// <summary>
        /// Sets the default value of control, in minutes.
        /// </summary>
        public void SetNotificationValue(TimeSpan timeSpan)
        {
            // The cast truncates partial minutes, so 90 seconds gives 1 and 59 seconds gives 0.
            int totalMins = (int)timeSpan.TotalMinutes;

            if (this.notifctnMinutesUpDown.Value != totalMins)
            {
                try // Don't want to throw exception because it's DEBUG library
                {
                    // An out-of-range value throws ArgumentOutOfRangeException. It is swallowed,
                    // so the control keeps its previous value and no listener is notified.
                    this.notifctnMinutesUpDown.Value = totalMins;
                }
                catch { }
            }
        }

        /// <summary>
        /// Sets the notification value change listener.
        /// </summary>
        public void SetNotificationValueChangeListener(NumericValueChange changeListener)
        {
            this.NotificationValueChangeListener = changeListener;
        }

        /// <summary>
        /// Sets the telt email press listener.
        /// </summary>
        public void SetTestEmailPressListener(TestEmailPress changeListener)
        {
            this.TestEmailPressListener = changeListener;
        }

        #endregion

        #region UI Subroutines
        // Fired when email message is changed
        void emailAddrTextBox_TextChanged(object sender, EventArgs e)
        {
            // With no listener set, edits are not reported anywhere.
            if (this.EmailAddressChangeListener != null)
            {
                this.EmailAddressChangeListener(this.emailAddrTextBox.Text);
            }
        }
        // Fired when time between alerts is changed
        void notifctnMinutesUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.NotificationValueChangeListener != null)
            {
                this.NotificationValueChangeListener(this.notifctnMinutesUpDown.Value);
            }
        }
        // Nicer to be at the bottom for code compatibility
        void SetTabOrdering()
        {
            var ctrlsToTab = new Control[]
            {
                this.emailAddressPanel,
                    this.emailAddrLabel,
                    this.emailAddrTextBox,
                    this.testEmailButton,

                this.notfcicationPanel,
                    this.timeBetweenNotfctnsLabel,
                    this.notifctnMinutesUpDown,
                    this.notifctnMinuteLabel
            };

            // TabIndex is relative to each parent container, so one running count still orders the
            // children inside each panel. Labels get an index so a mnemonic moves focus to the
            // control after them.
            int i = 1;
            foreach (var ctrl in ctrlsToTab)
            {
                ctrl.TabIndex = i++;
            }
        }

        void testEmailButton_Click(object sender, EventArgs e)
        {
            if (this.TestEmailPressListener != null)
            {
                // The button's enabled state is only recomputed in EnableControls, so this text
                // may not match the address pattern.
                this.TestEmailPressListener(this.emailAddrTextBox.Text);
            }
        }

        #endregion

    }
}
