/*
 * Runs the application's start-up: Main allows a single running instance, may show a tip dialog,
 * gathers licence data and opens StartUp modally, then authenticates the licence after that window
 * closes and either shows the registration dialog or reports an error and exits. StartUp hosts a
 * stack of screens built by a control factory. Each screen raises events that this form handles to
 * push a new screen, pop back to the one below, play sounds or pass information between screens.
 * Localized strings are read for the thread's UI culture, which Get_Language takes from the
 * Default Language row of the local Access database, so the culture is set before every UpdateUI
 * call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using Microsoft.Win32;
using System.Security.Authentication;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Diagnostics;

namespace EvmeNia.Forms 
{
    public class StartUp : Form
    {
        private string Ok;
        
        #region UpdateUI
        /// <summary>
        /// Fills the string fields from the StartUp_Form resources for the current thread UI
        /// culture. Some targets are static, so these strings are empty until an instance has run
        /// this method. Any failure is shown in a message box whose button text is taken from Ok,
        /// which may still be null if loading failed early.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                Ok = m_ResourceManager.GetString("Ok");
                EvmeNialicence = m_ResourceManager.GetString("EvmeNialicence");
                applicationrequires = m_ResourceManager.GetString("applicationrequires");
                serviceisdisabled = m_ResourceManager.GetString("serviceisdisabled");
                Steps = m_ResourceManager.GetString("Steps");
                Step1 = m_ResourceManager.GetString("Step1");
                Step2 = m_ResourceManager.GetString("Step2");
                Step3 = m_ResourceManager.GetString("Step3");
                Step4 = m_ResourceManager.GetString("Step4");
                Step5 = m_ResourceManager.GetString("Step5");
                Step6 = m_ResourceManager.GetString("Step6");
                Tryagain = m_ResourceManager.GetString("Tryagain");
                Cannotinitiate = m_ResourceManager.GetString("Cannotinitiate");
                LicenseError = m_ResourceManager.GetString("LicenseError");
                Report = m_ResourceManager.GetString("Report");
                abouttoexit = m_ResourceManager.GetString("abouttoexit");
                heading = m_ResourceManager.GetString("heading");
                privateHire = m_ResourceManager.GetString("privateHire");
                updatermsg = m_ResourceManager.GetString("updatermsg");
            }
            catch (Exception ex)
            {            
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                MessageBoxManager.Unregister();           
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Static localized messages used by Main when it builds the licence error text. They hold
        /// values only after a StartUp instance has called UpdateUI.
        /// </summary>
        public static string applicationrequires;
        public static string serviceisdisabled;
        public static string Steps;
        public static string Step1;
        public static string Step2;
        public static string Step3;
        public static string Step4;
        public static string Step5;
        public static string Step6;
        public static string Tryagain;
        public static string Cannotinitiate;
        public static string LicenseError;
        public static string heading;
        private string Report;
        private string abouttoexit;
        private string privateHire;
        private string updatermsg;
            
        #endregion Fields

        #region Variables

        /// <summary>
        /// Key passed to CheckMAC.Decrypt for the combined file, registry and database licence
        /// string.
        /// </summary>
        private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// Set to false by Main when authentication reports an expired trial.
        /// </summary>
        public static bool isTrial = true;
        /// <summary>
        /// Set by UnloadControl when the user declines to exit. StartUp_FormClosing reads it to
        /// cancel the close.
        /// </summary>
        public bool cancelClose = false;

        public static string lblversion;
        protected EvmeNia.Common.Utilities.CommonUtilities m_CommonUtilities;
        protected EvmeNia.Data.Settings m_Settings;
        public static string filePath;
        public static string EvmeNialicence;
        public string cstr;
        /// <summary>
        /// Recreated on each Get_Language call and closed before that method returns.
        /// </summary>
        private OleDbConnection cn;     
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;

        /// <summary>
        /// Resource lookups go through the entry assembly, so the StartUp_Form resources must be
        /// embedded there.
        /// </summary>
        ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.StartUp_Form", Assembly.GetEntryAssembly());
        CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;

        public static string activeflag = string.Empty;
        /// <summary>
        /// Trial time left as reported by the licence authenticator. ShowControl passes its day
        /// count to every screen it shows.
        /// </summary>
        public static TimeSpan? m_TrialDuration = null;
        protected EvmeNia.Common.Utilities.UIControlFactory m_ControlFactory = new EvmeNia.Factory.ControlFactory();
        /// <summary>
        /// Navigation stack of screens. The top item is the visible screen and the items below it
        /// are earlier screens to return to.
        /// </summary>
        protected Stack m_UIControls = new Stack();
        /// <summary>
        /// Information queued by a screen for the next screen shown. ShowControl pops one entry
        /// after each screen change.
        /// </summary>
        protected Stack m_Information = new Stack();
        /// <summary>
        /// Last value read by Get_Language. If the query finds no row, the earlier value, initially
        /// empty, is returned again.
        /// </summary>
        string Language_Query = string.Empty;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// The culture must be set before UpdateUI so the title and messages come from the stored
        /// language. Settings and utilities are created from the install folder, not the bin
        /// folder. The first screen is the start-up UI in Read mode, and the optional start-up
        /// sound plays last.
        /// </summary>
        internal StartUp()
        {
            InitializeComponent();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
            UpdateUI();
            this.Text = heading;
            string startUpPath = StartUp.GetStartUpPath();

            m_Settings = EvmeNia.Data.Settings.GetSettings(startUpPath);
            m_CommonUtilities = EvmeNia.Common.Utilities.CommonUtilities.GetCommonUtilities(startUpPath);
            //Help
            EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\overview.htm", startUpPath);

            EvmeNia.Common.CompoundControls.BaseControl uiControl = m_ControlFactory.GetControl(EvmeNia.Common.Utilities.UIControlFactory.ControlType.StartUpUI, EvmeNia.Common.Utilities.CommonUtilities.Mode.Read);
            this.ShowControl(uiControl);
            uiControl = null;           
            if (m_Settings.StartUpSoundIsOn != null && m_Settings.StartUpSoundIsOn == true)
                m_CommonUtilities.PlayAudio(EvmeNia.Common.Utilities.CommonUtilities.Audibles.WinNotifyStop, false);
        }

        #endregion Constructors

        #region EntryPoint

        [STAThread, PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static void Main()
        {
            // The count includes this process, so a value of 1 means no other instance with the
            // product name is running.
            if (Process.GetProcessesByName(Application.ProductName).Length == 1)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The tip dialog decides from its own TipFlag whether it is shown before licensing
                // starts.
                EvmeNia.CompoundControls.TipScreenDialog objTipScreen = new EvmeNia.CompoundControls.TipScreenDialog();
                if (objTipScreen.TipFlag == "True")
                {
                    objTipScreen.ShowDialog();
                    objTipScreen.Refresh();
                }

                bool isValid = true;
                StringBuilder sbMessage = new StringBuilder();
                EvmeNia.Data.LicenseAuthentication authenticator = new EvmeNia.Data.LicenseAuthentication(StartUp.GetStartUpPath());
                string regString = "";
                // Creates the application's registry key if it is missing, so later reads under it
                // have a key to open.
                Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\EvmeNia\");
                CheckMAC m = new CheckMAC();
                SubmitEPM subEPM = new SubmitEPM();
                string mDatabase = subEPM.DatabaseLicence();
                string mRegistry = subEPM.regLiecence();
                string mFile = subEPM.filelicence();
                // The licence pieces are joined in file, registry, database order before
                // decryption.
                regString = (mFile + mRegistry + mDatabase);
                bool Epmflag = true;
                regString = m.Decrypt(regString, EncryptionKey);
                bool eflag = true;
                if (eflag)
                {
                    UNREGISTERED_COPY active1 = new UNREGISTERED_COPY();
                    active1.Close();
                    // Constructing the form runs UpdateUI, which also fills the static message
                    // strings used below. The licence checks after it run only once this modal
                    // window has closed.
                    StartUp S = new StartUp();
                    S.ShowDialog();
                }
                else
                {
                    Epmflag = true;
                }
                if (Epmflag)
                {
                    try
                    {
                        // Closing the main window disposed the shared connection; a new
                        // authenticator opens it again.
                        authenticator = new EvmeNia.Data.LicenseAuthentication(StartUp.GetStartUpPath());
                        authenticator.AuthenticateLicense();
                        // Valid when the licence is valid or the trial has not expired. For
                        // example, with no licence and an unexpired trial, isValid stays true but
                        // a message is appended, so the error path below still runs.
                        isValid = (authenticator.IsValid || !authenticator.IsTrailVersionExpired);
                        if (!authenticator.IsValid)
                        {
                            // An expired trial shows the unregistered-copy dialog. The message
                            // stays empty, so Main exits afterwards without an error box.
                            if (authenticator.IsTrailVersionExpired)
                            {
                                isTrial = false;
                                UNREGISTERED_COPY ec = new UNREGISTERED_COPY();
                                ec.ShowDialog();
                            }
                            else
                            {
                                sbMessage.Append(EvmeNialicence);
                            }
                        }
                        // Kept in the static field so every screen shown later can display the
                        // remaining days.
                        if (authenticator.TrialDuration != null)
                        {
                            EvmeNia.Forms.StartUp.m_TrialDuration = authenticator.TrialDuration;
                        }
                    }
                    catch (SetupConfiguration.LicenseRegistration.ExtendedCOMException e)
                    {
                        if (e != null)
                        {
                            // This HResult gets the full step-by-step instructions assembled from
                            // the localized strings. Any other COM failure reports its own
                            // message.
                            if (e.HResultCode == -2147467259)
                            {
                                sbMessage.Append(applicationrequires);
                                sbMessage.Append(serviceisdisabled);
                                sbMessage.Append(Steps);
                                sbMessage.Append(Step1);
                                sbMessage.Append(Step2);
                                sbMessage.Append(Step3);
                                sbMessage.Append(Step4);
                                sbMessage.Append(Step5);
                                sbMessage.Append(Step6);
                                sbMessage.Append(Tryagain);
                            }
                            else
                            {
                                sbMessage.Append(e.Message);                                
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any other failure marks the licence invalid and appends the generic
                        // cannot-initiate text.
                        sbMessage.Append(e.Message.ToString());
                        sbMessage.Append(Cannotinitiate);
                        isValid = false;
                    }
                    finally
                    {
                        // Disposing here releases the authenticator whether authentication
                        // succeeded or threw.
                        authenticator.Dispose();
                        authenticator = null;
                    }
                    // Continuing needs both a valid result and no message. Any appended text, even
                    // with isValid true, leads to the error box and Application.Exit.
                    if (isValid && sbMessage.Length == 0)
                    {
                        UNREGISTERED_COPY active = new UNREGISTERED_COPY();
                        active.ShowDialog();
                    }
                    else
                    {
                        if (sbMessage.ToString() != string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(null, sbMessage.ToString(), LicenseError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        System.Windows.Forms.Application.Exit();
                    }
                }
                sbMessage = null;
            }
            else
            {
                // Another instance is running. A Deactive value of "1" in this key makes this copy
                // delete the key and restart instead of refusing to start.
                RegistryKey DML = Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\Deactive");
                string deactiveflag = (string)DML.GetValue("Deactive");
                if (deactiveflag == "1")
                {
                    try
                    {
                        // A failed delete is ignored so the restart still happens.
                        Registry.CurrentUser.DeleteSubKey(@"Software\EvmeNia\Deactive");
                    }
                    catch (Exception)
                    {
                    }
                    MessageBox.Show("The application will restart now");                   
                    Application.Restart();
                    return;
                }
                MessageBox.Show(null, "An instance of EvmeNia is already in use.", "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Application.Exit();
            }
        }

        #endregion EntryPoint

        #region Methods

        /// <summary>
        /// Returns the whole days of m_TrialDuration by cutting the TimeSpan text at the first '.'.
        /// For example, 5 days 3 hours gives "5.03:00:00" and returns "5". A duration under one
        /// day, such as "03:00:00", has no '.' and comes back whole, and a null duration gives "".
        /// </summary>
        public string fun()
        {
            EvmeNia.Data.LicenseAuthentication authenticator = new EvmeNia.Data.LicenseAuthentication(StartUp.GetStartUpPath());
            string s = Convert.ToString(m_TrialDuration);
            string[] getsDay = s.Split(new char[] { '.' });
            return getsDay[0].ToString();
        }

        public static string GetStartUpPath()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            // Keeps the text before the first "\bin". For example, "C:\App\bin\Debug" becomes
            // "C:\App". A path without "\bin" is returned unchanged.
            startupPath = startupPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
            return startupPath;
        }

        #region UIControl related
        /// <summary>
        /// Makes uiControl the visible screen. It pushes the control on the navigation stack if it
        /// is new, hides the previous top screen, and hands the new screen any queued information.
        /// A null control only refreshes the culture and strings.
        /// </summary>
        public void ShowControl(EvmeNia.Common.CompoundControls.BaseControl uiControl)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());

            EvmeNia.Common.CompoundControls.BaseControl previousUIControl = null;
            // Strings are reloaded after the culture reset so fallback titles such as Report match
            // the stored language. A status of 1 asks a NewStartUp screen to reload its own text,
            // and clearing it means this happens once per change.
            UpdateUI();
            //Startup LanguageTitle updating
            if (uiControl != null && uiControl.ToString().Equals("EvmeNia.CompoundControls.NewStartUp") && EvmeNia.CompoundControls.ApplicationSettings.status == 1)
            {
                EvmeNia.CompoundControls.NewStartUp objcomp = (EvmeNia.CompoundControls.NewStartUp)uiControl;
                objcomp.UpdateUI();
                EvmeNia.CompoundControls.ApplicationSettings.status = 0;
            }

            if (uiControl != null)
            {
                this.Text = Convert.ToString(uiControl);

                maximize(this.Text);
                #region controls UI manipulation
                // The previous screen is taken from the stack only when the form already hosts a
                // control. On the first call the stack may be empty.
                if (this.Controls.Count > 0)
                {
                    previousUIControl = m_UIControls.Peek() as EvmeNia.Common.CompoundControls.BaseControl;
                }

                // A control already on the stack is not pushed again and gets no handlers here.
                // UnloadControl attaches them again before it brings an earlier screen back.
                if (!m_UIControls.Contains(uiControl))
                {
                    m_UIControls.Push(uiControl);

                    uiControl.OnChangeControlType += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlChange(Control_OnChangeControlType);
                    uiControl.OnControlAction += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlAction(Control_OnControlAction);
                    uiControl.OnSendInformation += new EvmeNia.Common.CompoundControls.BaseControl.OnSendInformationDelegate(Control_OnSendInformation);
                }
                this.SuspendLayout();
                // Only the day count is passed. For example, 12 days 5 hours becomes "12".
                if (m_TrialDuration.HasValue)
                {
                    uiControl.TrialVersionDuration = Convert.ToString(m_TrialDuration.Value.Days);
                }
                else
                {
                    uiControl.TrialVersionDuration = null;
                }

                this.Controls.Add(uiControl);
                uiControl.Parent = this;
                uiControl.Dock = DockStyle.Fill;

                this.ResumeLayout();
                #endregion controls UI manipulation
                // The title comes from the screen's Tag. A null or empty Tag converts to "" and
                // falls back to the localized Report text.
                this.Text = Convert.ToString(uiControl.Tag);
                if (this.Text == "")
                {
                    this.Text = Report;
                }
                // The hidden screen stays on the stack but is detached from the form's handlers,
                // so it raises no navigation while it is not shown.
                if (previousUIControl != null)
                {
                    this.Controls.Remove(previousUIControl);
                    previousUIControl.OnChangeControlType -= new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlChange(Control_OnChangeControlType);
                    previousUIControl.OnControlAction -= new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlAction(Control_OnControlAction);
                    previousUIControl.OnSendInformation -= new EvmeNia.Common.CompoundControls.BaseControl.OnSendInformationDelegate(Control_OnSendInformation);
                }
                
                // At most one queued entry is delivered per screen change, the most recently
                // queued first.
                if (m_Information.Count > 0)
                {
                    KeyValuePair<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer> informationContainer = (KeyValuePair<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer>)m_Information.Pop();
                    uiControl.OnReceiveInformationEvent(informationContainer.Key, informationContainer.Value);
                }
            }
        }

        /// <summary>
        /// Pops the top screen and shows the one below it. A closeOriginFlag of 1 with three or
        /// fewer screens asks the user to confirm first. For example, a count of 2 with flag 1
        /// prompts, and a count of 4 never prompts.
        /// </summary>
        private void UnloadControl(int closeOriginFlag)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
            UpdateUI();
            if (m_UIControls.Count > 0)
            {
                // conditional logic to ask the user whether they are sure about closing the application
                bool unloadFlag = true;
                if (m_UIControls.Count <= 3 && closeOriginFlag == 1)
                {
                    DialogResult result = MessageBox.Show(this, abouttoexit,
                privateHire, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    // Declining records cancelClose so the closing handler can cancel the form
                    // close, and leaves the stack untouched.
                    if (result == DialogResult.No)
                    {
                        unloadFlag = false;
                        cancelClose = true;
                        return;
                    }
                    cancelClose = false;
                }

                if (unloadFlag)
                {
                    EvmeNia.Common.CompoundControls.BaseControl previousUIControl = m_UIControls.Pop() as EvmeNia.Common.CompoundControls.BaseControl;
                    EvmeNia.Common.CompoundControls.BaseControl nextUIControl = null;
                    previousUIControl.OnChangeControlType += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlChange(Control_OnChangeControlType);
                    previousUIControl.OnControlAction += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlAction(Control_OnControlAction);
                    previousUIControl.OnSendInformation += new EvmeNia.Common.CompoundControls.BaseControl.OnSendInformationDelegate(Control_OnSendInformation);
                    if (m_UIControls.Count > 0)
                    {
                        // Handlers are attached again because ShowControl removed them when this
                        // screen was hidden, and it will not add them for a control already on the
                        // stack.
                        nextUIControl = m_UIControls.Peek() as EvmeNia.Common.CompoundControls.BaseControl;

                        nextUIControl.OnChangeControlType += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlChange(Control_OnChangeControlType);
                        nextUIControl.OnControlAction += new EvmeNia.Common.CompoundControls.BaseControl.OnUIControlAction(Control_OnControlAction);
                        nextUIControl.OnSendInformation += new EvmeNia.Common.CompoundControls.BaseControl.OnSendInformationDelegate(Control_OnSendInformation);
                    }
                    this.SuspendLayout();

                    // The screen is removed before ShowControl runs, so that method finds no
                    // hosted control and does not treat the remaining top screen as the previous
                    // one.
                    this.Controls.Remove(previousUIControl);
                    previousUIControl.Parent = null;
                    this.ResumeLayout();

                    // With an empty stack, nextUIControl is null and ShowControl changes no
                    // screen.
                    ShowControl(nextUIControl);
                    nextUIControl = null;

                    // The popped screen is disposed only after the next screen is in place.
                    previousUIControl.Dispose();
                    previousUIControl = null;
                }
            }
            // Once the last screen is gone, the application exits with a non-cancelled argument.
            if (m_UIControls.Count == 0)
                Application.Exit(new System.ComponentModel.CancelEventArgs(false));
        }
        #endregion UIControl related

        #endregion Methods

        #region Event-Handlers

        private void Control_OnChangeControlType(object sender, EvmeNia.Common.EventArguments.UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.Mode> e)
        {
            // The factory builds a screen of the requested type and mode, and ShowControl pushes
            // and displays it. A null result leaves the current screen in place.
            EvmeNia.Common.CompoundControls.BaseControl uiControl = m_ControlFactory.GetControl(e.FirstParamenter, e.SecondParamenter);
            if (uiControl != null)
                ShowControl(uiControl);

            uiControl = null;
        }

        private void Control_OnControlAction(object sender, EvmeNia.Common.EventArguments.UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, EvmeNia.Common.Utilities.CommonUtilities.Mode> e)
        {
            switch (e.FirstParamenter)
            {
                case EvmeNia.Common.Utilities.UIControlFactory.ActionType.Close:
                case EvmeNia.Common.Utilities.UIControlFactory.ActionType.EvmeNiaExit:
                    // Closing the only screen passes flag 1, so the user is asked before exiting.
                    // Closing a deeper screen passes 0 and returns without a prompt.
                    if (m_UIControls.Count == 1)
                        UnloadControl(1);
                    else
                        UnloadControl(0);
                    break;

                case EvmeNia.Common.Utilities.UIControlFactory.ActionType.AudibleSelect:
                    // Select and unselect sounds play only when the menu-sound setting is
                    // explicitly true. A confirm-select action does nothing.
                    if (m_Settings.MenuesSoundIsOn != null && m_Settings.MenuesSoundIsOn == true)
                        m_CommonUtilities.PlayAudio(EvmeNia.Common.Utilities.CommonUtilities.Audibles.WinNotifyStop, true);
                    break;

                case EvmeNia.Common.Utilities.UIControlFactory.ActionType.AudibleConfirmSelect:
                    break;

                case EvmeNia.Common.Utilities.UIControlFactory.ActionType.AudibleUnSelect:
                    if (m_Settings.MenuesSoundIsOn != null && m_Settings.MenuesSoundIsOn == true)
                        m_CommonUtilities.PlayAudio(EvmeNia.Common.Utilities.CommonUtilities.Audibles.WinNotifyDone, true);
                    break;
            }
        }

        /// <summary>
        /// Send information between the controls 
        /// </summary>
        /// <param name="sender">the object which has thrown the event</param>
        /// <param name="e">the arguments which has been passed with the event</param>

        void Control_OnSendInformation(object sender, EvmeNia.Common.EventArguments.UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer> e)
        {
            {
                // Data marked for the next control is queued and delivered by the next ShowControl
                // call. Otherwise it goes at once to the screen just below the current one.
                if (e.SecondParamenter.SendDataToNextControl)
                {
                    KeyValuePair<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer> kvp = new KeyValuePair<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer>(e.FirstParamenter, e.SecondParamenter);
                    m_Information.Push(kvp);
                }
                else
                {
                    EvmeNia.Common.CompoundControls.BaseControl currrentControl;
                    EvmeNia.Common.CompoundControls.BaseControl prevControl;
                    // The screen below the top is read by popping and pushing back, so the stack
                    // order is unchanged. For example, with A, B, C and C on top, B receives the
                    // data. With two or fewer screens the information is dropped.
                    if (m_UIControls.Count > 2)
                    {
                        currrentControl = m_UIControls.Pop() as EvmeNia.Common.CompoundControls.BaseControl;
                        prevControl = m_UIControls.Peek() as EvmeNia.Common.CompoundControls.BaseControl;
                        m_UIControls.Push(currrentControl);

                        prevControl.OnReceiveInformationEvent(e.FirstParamenter, e.SecondParamenter);
                        currrentControl = null;
                        prevControl = null;
                    }
                }
            }
        }

        #endregion Event-Handlers

        #region OnFormClosing
        /// <summary>
        /// Plays the closing sound if enabled, then disposes the shared utilities and settings
        /// before the base closing logic runs. StartUp_FormClosing calls it only once the close is
        /// not cancelled.
        /// </summary>
        protected void OnStartUpClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (m_CommonUtilities != null)
            {
                if (m_Settings.ClosingSoundIsOn != null && m_Settings.ClosingSoundIsOn == true)
                    m_CommonUtilities.PlayAudio(EvmeNia.Common.Utilities.CommonUtilities.Audibles.WinNotifyDone, true);
                m_CommonUtilities.Dispose();
            }
            m_CommonUtilities = null;
            if (m_Settings != null)
            {
                m_Settings.Dispose();
            }
            base.OnClosing(e);
        }
        #endregion OnFormClosing
  

        /// <summary>
        /// Reapplies the stored language and title and maximizes the form within the primary
        /// screen's bounds. Then, using the install folder read from the registry, it handles
        /// running updaters, moves a staged updater into place and checks the remote version.
        /// </summary>
        private void StartUp_Load(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
            UpdateUI();
            this.Text = heading;
            this.WindowState = FormWindowState.Maximized;
            this.MaximumSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width,
                            System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);

            RegistryKey DML = Registry.CurrentUser.OpenSubKey(@"Software\EvmeNia\EvmeNia");
            filePath = (string)DML.GetValue("InstallFolder");
            DirectoryInfo dir6 = new DirectoryInfo(filePath + @"\Updates");

            //EvmeNia update

            #region kill if any updater is on
            Process[] allUpdaters = Process.GetProcessesByName("EvmeNiaUpdater");
            // Each running updater is killed only if the user agrees. Kill is repeated until the
            // process reports it has exited. Errors such as access to an already ended process are
            // ignored.
            foreach (Process p in allUpdaters)
            {
                try
                {
                    if (p.HasExited == false)
                    {
                        DialogResult result = MessageBox.Show(this, updatermsg,
                            "EvmeNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            while (p.HasExited == false)
                            {
                                p.Kill();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            } 
            #endregion

            FileInfo updaterempty;
            try
            {

                // An updater left in the Help folder overwrites the one in the install folder and
                // is then deleted from Help. Any failure leaves both files as they are.
                updaterempty = new FileInfo(filePath + @"\Help\EvmeNiaUpdater.exe");
                if (updaterempty.Exists)
                {
                    File.Copy(filePath + @"\Help\EvmeNiaUpdater.exe", filePath + @"\EvmeNiaUpdater.exe", true);
                    File.Delete(filePath + @"\Help\EvmeNiaUpdater.exe");
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                RegistryKey version = Registry.CurrentUser.CreateSubKey((@"Software\EvmeNia\Version"));
                string ADM = (string)version.GetValue("version");
                System.Net.WebClient appVersion = new System.Net.WebClient();
                Stream strm = appVersion.OpenRead("http://www.updates.example/downloads/version.txt");
                StreamReader a = new StreamReader(strm);
                String appversion1 = a.ReadToEnd();
                string[] ContractVersion;
                // The downloaded text is split on '#', and its first field is the published
                // version.
                ContractVersion = appversion1.Split(new char[] { '#' });
                strm.Close();
                a.Close();

                // This is a plain string comparison against the version stored in the registry. A
                // stored value of null compares lower than any text, so the updater is started.
                int comparison = string.Compare(ContractVersion[0], ADM);
                if (comparison != -1)
                {
                    Process[] allUpdaters1 = Process.GetProcessesByName("EvmeNiaUpdater");
                    if (allUpdaters1.Length == 0)
                    {
                        // The updater is started only when no updater process is running, which
                        // avoids launching a second copy after the kill loop above.
                        Process.Start(filePath + @"\EvmeNiaUpdater.exe");
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }



        /// <summary>
        /// Builds the connection string, opens the Access database and reads the Default Language
        /// item. The connection is closed before returning. Callers pass the result straight to
        /// CultureInfo.
        /// </summary>
        public string Get_Language()
        {
            GetStartUpPath1();
            cn = new OleDbConnection(cstr.ToString());
            if (cn.State == System.Data.ConnectionState.Closed)
                cn.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT ITEM_VALUE FROM COMMON_ITEMS WHERE NAME='Default Language'", cn);
            OleDbDataReader data = cmd.ExecuteReader();
            if (data.Read())
            {
                Language_Query = data[0].ToString();

            }
            data.Close();
            cmd.Dispose();
            cn.Close();

            return Language_Query;
        }
        /// <summary>
        /// Uses the same "\bin" trimming as GetStartUpPath to find the database file in the install
        /// folder. The Jet connection string is stored in cstr, which Get_Language relies on.
        /// </summary>
        public string GetStartUpPath1()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            startupPath = startupPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
            string mdbpath = startupPath+@"\evmenia.mdb";
            cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbpath + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            return cstr;
        }


        /// <summary>
        /// The argument is not used. The form's maximum size is limited to the primary screen's
        /// bounds.
        /// </summary>
        void maximize(string s)
        {
            this.MaximumSize = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width,
                    System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// Keeps the maximize button available after every resize.
        /// </summary>
        private void StartUp_Resize(object sender, EventArgs e)
        {
            this.MaximizeBox = true;
        }

        private void StartUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A pending restart from backup or either activation form skips unloading and cleanup
            // entirely.
            if (EvmeNia.CompoundControls.Backup.restartFlag != 1 && SubmitEPM.restartFlag != 1 && EvmeNia.Activateform.SubmitEPM.restartFlag != 1)
            {
                // Closing after the last screen was unloaded comes from the Application.Exit that
                // unloading called; unloading again would call it again.
                if (m_UIControls.Count > 0)
                    UnloadControl(1);
                // Set when the user answered No to the exit prompt in UnloadControl, so the form
                // stays open.
                if (cancelClose)
                {
                    e.Cancel = true;
                    return;
                }
                OnStartUpClosing(e);
            }
        }

        /// <summary>
        /// Disposes the designer components and clears the settings reference. m_Settings itself is
        /// disposed in OnStartUpClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                m_Settings = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's resources and help settings, then wires Load, FormClosing and Resize
        /// to the handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUp));
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.EvmeNiaHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "StartUp";
            this.EvmeNiaHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.StartUp_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartUp_FormClosing);
            this.Resize += new System.EventHandler(this.StartUp_Resize);
            this.ResumeLayout(false);
        }
    }
}
