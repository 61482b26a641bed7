/*
 * Shows a borderless splash form on its own background thread, with its own message loop and a
 * progress bar that learns its pacing from earlier starts. Callers use the static methods:
 * ShowSplashScreen starts the thread and waits for the form, SetStatus stores text and moves the
 * bar's target, and CloseForm starts the fade-out. A 50 ms timer on the splash thread fades the
 * form, copies the status text and moves the bar toward its target by a fixed step per tick. When
 * the fade-out ends, the timings of this start are written through TimeStampObserverDataLayer for
 * the next start to read.
 */
using Sim4Tree.Classes;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;

namespace Sim4Tree
{
    /// <summary>
    /// Summary description for SplashScreen.
    /// </summary>
    public class SplashScreen : Form
    {
        /// <summary>
        /// Timer period in milliseconds. ShowSplashScreen also uses it as the polling interval
        /// while it waits for the form.
        /// </summary>
        private const int TIMER_INTERVAL = 50;
        /// <summary>
        /// The current splash form, shared between the calling thread and the splash thread. It is
        /// null before ShowSplashScreen and again after CloseForm.
        /// </summary>
        private static SplashScreen ms_frmSplash = null;
        private static Thread ms_oThread = null;
        /// <summary>
        /// The latest status text. It is written by any thread and copied into lblStatus on every
        /// tick, so callers never touch the label directly.
        /// </summary>
        private static string ms_sStatus;
        /// <summary>
        /// Target fraction of the bar, from 0 to 1, that the timer is moving toward.
        /// </summary>
        private double m_dblCompletionFraction;
        /// <summary>
        /// Opacity change per tick. A positive value fades the form in; the CloseForm methods set
        /// it to the negative of m_dblOpacityDecrement to start the fade-out.
        /// </summary>
        private double m_dblOpacityIncrement = .05;
        /// <summary>
        /// With a value of 1, the fade-out takes a single tick: a fully opaque form drops to 0 and
        /// closes on the following tick.
        /// </summary>
        private double m_dblOpacityDecrement = 1;
        /// <summary>
        /// Fraction of the bar added per tick. ReadIncrements replaces it with the stored value or
        /// with .0015.
        /// </summary>
        private double m_dblPBIncrementPerTimerInterval = .015;
        /// <summary>
        /// Index into m_alPreviousCompletionFraction. It starts at 1 and only grows, so each status
        /// call targets the point where the next call arrived during the previous start.
        /// </summary>
        private int m_iIndex = 1;
        /// <summary>
        /// Milliseconds since the first SetReferenceInternal call, recorded at each status call.
        /// </summary>
        private System.Collections.ArrayList m_alActualTimes = new System.Collections.ArrayList();
        /// <summary>
        /// The last filled bar rectangle, kept so pnlStatus_Paint can redraw it.
        /// </summary>
        private Rectangle m_rProgress;
        /// <summary>
        /// Fraction currently drawn. It trails m_dblCompletionFraction and catches up one step per
        /// tick.
        /// </summary>
        private double m_dblLastCompletionFraction;
        private static string mVersion = "4.2";
        /// <summary>
        /// Set when no stored percentages exist; the bar and the time estimate are then not drawn.
        /// </summary>
        private bool m_bFirstLaunch = false;
        private DateTime m_dtStart;
        private bool m_bDTSet = false;
        /// <summary>
        /// Ticks counted while the form is fading in or shown. StoreIncrements uses the count to
        /// derive the per-tick step.
        /// </summary>
        private int m_iActualTicks = 0;
        /// <summary>
        /// Per-status-call fractions read from the previous start; null when none were stored.
        /// </summary>
        private System.Collections.ArrayList m_alPreviousCompletionFraction;
        #region register increments
        private const string REG_KEY_INITIALIZATION = "Initialization";
        /// <summary>
        /// Element IDs looked up in the TimeStampObserver XML file.
        /// </summary>
        private const string REGVALUE_PB_MILISECOND_INCREMENT = "Increment";
        private const string REGVALUE_PB_PERCENTS = "Percents";
        #endregion
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTimeRemaining;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// The form starts fully transparent and the timer fades it in. ClientSize is then matched
        /// to the background image, which overrides the size set by the designer.
        /// </summary>
        public SplashScreen()
        {
            InitializeComponent();
            this.Opacity = 0;
            timer1.Interval = TIMER_INTERVAL;
            timer1.Start();
            this.ClientSize = this.BackgroundImage.Size;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(12, 241);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(398, 18);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Bezig";
            this.lblStatus.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.Transparent;
            this.pnlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatus.Location = new System.Drawing.Point(12, 204);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(398, 16);
            this.pnlStatus.TabIndex = 1;
            this.pnlStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStatus_Paint);
            this.pnlStatus.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeRemaining.ForeColor = System.Drawing.Color.White;
            this.lblTimeRemaining.Location = new System.Drawing.Point(12, 261);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(398, 18);
            this.lblTimeRemaining.TabIndex = 2;
            this.lblTimeRemaining.Text = "";
            this.lblTimeRemaining.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(64, 75);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(346, 18);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "versie";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(422, 300);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTimeRemaining);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.lblStatus);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
            this.ResumeLayout(false);
        }
        #endregion

        #region static and public functions
        /// <summary>
        /// A static method to launch this form in a separate thread
        /// </summary>
        public static void ShowSplashScreen()
        {
            ShowSplashScreen("");
        }

        public static void ShowSplashScreen(string version)
        {
            // A second call while a splash form exists does nothing.
            if (ms_frmSplash != null)
                return;

            mVersion = version;

            // A background STA thread runs the form with its own message loop, so it keeps
            // animating while the main thread is busy and does not keep the process alive.
            ms_oThread = new Thread(new ThreadStart(SplashScreen.ShowForm));
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
            // Wait for the spash screen to be created
            while (ms_frmSplash == null || !ms_frmSplash.IsHandleCreated)
            {
                Thread.Sleep(TIMER_INTERVAL);
            }
        }

        /// <summary>
        /// Provide a way to access the splash form.
        /// </summary>
        public static SplashScreen SplashForm
        {
            get
            {
                return ms_frmSplash;
            }
        }

        /// <summary>
        /// A private entry point for the thread.
        /// </summary>
        static private void ShowForm()
        {
            // Runs on the splash thread. Application.Run returns when the form closes itself at
            // the end of the fade-out.
            ms_frmSplash = new SplashScreen();
            ms_frmSplash.lblVersion.Text = mVersion;
            Application.Run(ms_frmSplash);

        }

        /// <summary>
        /// A static method to close the SplashScreen
        /// </summary>
        /// <param name="in_parentForm">parent form: setting it to preserve owner and stay on top</param>
        public static void CloseForm(Form in_parentForm)
        {
            // Assigning the owner has to happen on the splash thread, so it is marshalled there
            // when needed.
            MethodInvoker mi = delegate
            {
                ms_frmSplash.Owner = in_parentForm;
            };

            if (ms_frmSplash != null)
            {
                // Reversing the opacity step makes the timer fade the form out, store the timings
                // and close the form.
                ms_frmSplash.m_dblOpacityIncrement = -ms_frmSplash.m_dblOpacityDecrement;
                if (ms_frmSplash.InvokeRequired)
                {
                    ms_frmSplash.Invoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            // The statics are cleared at once while the form finishes fading on its own thread, so
            // later SetStatus calls do nothing.
            ms_oThread = null;
            ms_frmSplash = null;
        }

        public static void CloseForm()
        {
            // Same as the overload above, but without setting an owner. It skips a form that is
            // already disposed.
            if (ms_frmSplash != null && !ms_frmSplash.IsDisposed)
            {
                ms_frmSplash.m_dblOpacityIncrement = -ms_frmSplash.m_dblOpacityDecrement;
            }
            ms_oThread = null;
            ms_frmSplash = null;
        }

        /// <summary>
        /// A static method to set the status and update the reference point for the
        /// progress bar
        /// </summary>
        /// <param name="newStatus">status value to set</param>
        public static void SetStatus(string newStatus)
        {
            SplashScreen.SetStatus(newStatus, true);
        }

        /// <summary>
        /// A static method to set the status and optionally update the reference point for the
        /// progress bar
        /// </summary>
        /// <param name="newStatus">status value to set</param>
        /// <param name="setReference">True to progress the progress bar, False to keep it as is</param>
        public static void SetStatus(string newStatus, bool setReference)
        {
            // The text is stored even when no splash is showing, and the timer shows it on its
            // next tick.
            ms_sStatus = newStatus;
            if (ms_frmSplash == null)
                return;

            if (setReference)
            {
                // SetReferenceInternal runs on the calling thread. The only control it touches,
                // lblTimeRemaining, is reached through SetRemainintTimeCrossThread.
                ms_frmSplash.SetReferenceInternal();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// A static method to update the reference (base) point for the progress bar
        /// </summary>
        public static void SetReferencePoint()
        {
            if (ms_frmSplash == null)
                return;
            ms_frmSplash.SetReferenceInternal();
        }
        #endregion

        #region private functions
        /// <summary>
        /// Records the time of a status call and picks the next bar target. The first call starts
        /// the clock and loads the stored pacing. Later calls take the next stored fraction; once
        /// those run out, the target becomes 1, because m_iIndex is never below 1.
        /// </summary>
        private void SetReferenceInternal()
        {
            if (!m_bDTSet)
            {
                m_bDTSet = true;
                m_dtStart = DateTime.Now;
                ReadIncrements();
            }

            double dblElapsed = ElapsedMilliSeconds();
            m_alActualTimes.Add(dblElapsed);

            m_dblLastCompletionFraction = m_dblCompletionFraction;
            //system calculated usages
            if (m_alPreviousCompletionFraction != null && m_iIndex < m_alPreviousCompletionFraction.Count)
            {
                // Example: stored fractions "0 0.25 0.75" make the second call aim at 0.75. The
                // first call took index 1, 0.25.
                m_dblCompletionFraction = (double)m_alPreviousCompletionFraction[m_iIndex++];
            }
            else
            {
                m_dblCompletionFraction = (m_iIndex > 0) ? 1 : 0;
            }
        }



        private double ElapsedMilliSeconds()
        {
            TimeSpan ts = DateTime.Now - m_dtStart;
            return ts.TotalMilliseconds;
        }



        /// <summary>
        /// Reads the per-tick step and the space-separated fractions. A value that does not parse
        /// becomes 1 for a fraction, or .0015 for the step. An empty percentages value marks a
        /// first launch.
        /// </summary>
        private void ReadIncrements()
        {
            double dblValue;
            if (double.TryParse(TimeStampObserverDataLayer.GetStringValue(REGVALUE_PB_MILISECOND_INCREMENT, "0.0015"), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out dblValue))
            {
                m_dblPBIncrementPerTimerInterval = dblValue;
            }
            else
            {
                m_dblPBIncrementPerTimerInterval = .0015;
            }

            string strValue = TimeStampObserverDataLayer.GetStringValue(REGVALUE_PB_PERCENTS, "");
            if (strValue != "")
            {
                string[] values = strValue.Split();
                m_alPreviousCompletionFraction = new System.Collections.ArrayList();
                for (int i = 0; i < values.Length; i++)
                {
                    if (double.TryParse(values[i], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out dblValue))
                    {
                        m_alPreviousCompletionFraction.Add(dblValue);
                    }
                    else
                    {
                        m_alPreviousCompletionFraction.Add((double)1);
                    }
                }
            }
            else
            {
                m_bFirstLaunch = true;
                SetRemainintTimeCrossThread("");
            }
        }



        /// <summary>
        /// Converts each recorded call time to a fraction of the total elapsed time. Times of 0,
        /// 1000 and 3000 ms with 4000 ms total give "0 0.25 0.75 ". The step is set to 1 divided by
        /// the tick count, so the next start fills the bar over the same number of ticks; 80 ticks
        /// give 0.0125, stored as ".012500".
        /// </summary>
        private void StoreIncrements()
        {
            string strPercents = "";
            double elapsedTime = ElapsedMilliSeconds();
            for (int i = 0; i < m_alActualTimes.Count; i++)
            {
                double dbl = (double)m_alActualTimes[i];
                strPercents = strPercents + (dbl / elapsedTime).ToString("0.####", NumberFormatInfo.InvariantInfo) + " ";
            }
            TimeStampObserverDataLayer.SetStringValue(REGVALUE_PB_PERCENTS, strPercents);
            //store the miliseconds that need to be waited for one tik
            m_dblPBIncrementPerTimerInterval = 1 / (double)m_iActualTicks;
            TimeStampObserverDataLayer.SetStringValue(REGVALUE_PB_MILISECOND_INCREMENT,
                m_dblPBIncrementPerTimerInterval.ToString("#.000000", NumberFormatInfo.InvariantInfo));
        }
        #endregion

        #region on events

        /// <summary>
        /// Runs on the splash thread every 50 ms and handles the fade-in, the fade-out with its
        /// final store and close, and the bar drawing.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            lblStatus.Text = ms_sStatus;
            if (m_dblOpacityIncrement > 0)
            {
                // Ticks are only counted while fading in or shown, not during the fade-out.
                m_iActualTicks += 1;
                if (this.Opacity < 1)
                {
                    this.Opacity += m_dblOpacityIncrement;
                }
            }
            else
            {
                if (this.Opacity > .0)
                {
                    this.Opacity += m_dblOpacityIncrement;
                }
                else
                {
                    // Reached on the tick after opacity hits 0. The timings are saved before the
                    // form closes and ends the splash thread's message loop.
                    StoreIncrements();
                    timer1.Stop();
                    this.Close();
                }
            }
            if (!m_bFirstLaunch && m_dblLastCompletionFraction < m_dblCompletionFraction)
            {
                m_dblLastCompletionFraction += m_dblPBIncrementPerTimerInterval;
                // The bar width is the panel width times the drawn fraction, rounded down.
                int iWidth = (int)System.Math.Floor(this.pnlStatus.ClientRectangle.Width * m_dblLastCompletionFraction);
                int iHeight = this.pnlStatus.ClientRectangle.Height;
                int iX = this.pnlStatus.ClientRectangle.X;
                int iY = this.pnlStatus.ClientRectangle.Y;
                if (iWidth > 0 && iHeight > 0)
                {
                    m_rProgress = new Rectangle(iX, iY, iWidth, iHeight);
                    if (!pnlStatus.IsDisposed)
                    {
                        // Drawing straight onto the panel is not kept when it repaints, so
                        // pnlStatus_Paint redraws m_rProgress.
                        Graphics graphics = pnlStatus.CreateGraphics();
                        LinearGradientBrush brush = new LinearGradientBrush(m_rProgress, Color.FromArgb(0x3A, 0x60, 0x97), Color.FromArgb(0xB5, 0xED, 0xFE), LinearGradientMode.Horizontal);
                        graphics.FillRectangle(brush, m_rProgress);
                        graphics.Dispose();
                    }
                    // Ticks still needed times 50 ms, turned into whole seconds by integer
                    // division, plus 1. With the bar at 0.4 and a step of 0.0015: 400 ticks, 20000
                    // ms, 20, so 21 is shown.
                    int secondsLeft = 1 + (int)(TIMER_INTERVAL * ((1 - m_dblLastCompletionFraction) / m_dblPBIncrementPerTimerInterval)) / 1000;
                    // Under one second of work left shows "..." instead of a number.
                    if (secondsLeft == 1)
                    {
                        SetRemainintTimeCrossThread("...");
                    }
                    else
                    {
                        SetRemainintTimeCrossThread(string.Format("{0} seconden resterende", secondsLeft));
                    }

                }
            }
        }

        /// <summary>
        /// Sets the remaining-time label, re-invoking itself on the splash thread when called from
        /// another thread.
        /// </summary>
        private void SetRemainintTimeCrossThread(string myParameter)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        SetRemainintTimeCrossThread(myParameter);
                    }
               ));
            }
            else
            {
                lblTimeRemaining.Text = myParameter;
            }
        }



        /// <summary>
        /// Sets the owner of the form held in SplashForm, marshalling to the splash thread when
        /// required.
        /// </summary>
        public void SetOwnerCrossThread(Form frmParent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        SetOwnerCrossThread(frmParent);
                    }
               ));
            }
            else
            {
                SplashForm.Owner = frmParent;
            }
        }



        /// <summary>
        /// Repaints the last bar rectangle when the panel is invalidated. This needs stored pacing,
        /// more than one tick and a bar that has been drawn.
        /// </summary>
        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            if (!m_bFirstLaunch)
            {
                if (e.ClipRectangle.Width > 0 && m_iActualTicks > 1 && m_rProgress.Height > 0)
                {
                    LinearGradientBrush brush = new LinearGradientBrush(m_rProgress, Color.FromArgb(0x3A, 0x60, 0x97), Color.FromArgb(0xB5, 0xED, 0xFE), LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(brush, m_rProgress);
                }
            }
        }
        #endregion
        /// <summary>
        /// Double-clicking the form or any of its labels starts the fade-out early.
        /// </summary>
        private void SplashScreen_DoubleClick(object sender, EventArgs e)
        {
            SplashScreen.CloseForm();
        }
    }
}
