/*
 * A borderless, semi-transparent splash form shows a circular progress control, and a static
 * helper runs it on its own background thread with its own message loop. Show starts that thread
 * once. ShowThread builds the form and publishes it under the lock only while its thread is still
 * the current one. Close clears both fields under the same lock and then marshals the form's Close
 * onto the splash thread. Progress writes are clamped and marshalled to the form's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common;
using CommonCtrl;
using System.Threading;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView
{
    public class LaunchPreWnd : TransPenet
    {
        private IContainer components = null;

        private CircularProgress progressPre;

        public LaunchPreWnd()
        {
            this.InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
            TranspColor = Color.DimGray;
            this.BackColor = Color.DimGray;
            Transparency = 180;
        }

        /// <summary>
        /// The setter clamps to 0..100, then focuses the form and sets the value on the form's own
        /// thread through ControlInvoke.
        /// </summary>
        public int progressValues
        {
            get
            {
                return this.progressPre.Value;
            }
            set
            {
                int nValues = value;
                if(nValues<0)
                {
                    nValues = 0;
                }
                else if (nValues > 100)
                {
                    nValues = 100;
                }
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, new Action(() =>
                {
                    this.Focus();
                    this.progressPre.Value = nValues;
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressPre = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.SuspendLayout();
            // 
            // progressPre
            // 
            this.progressPre.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPre.BackColor = System.Drawing.Color.White;
            this.progressPre.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressPre.Location = new System.Drawing.Point(12, 12);
            this.progressPre.Name = "progressPre";
            this.progressPre.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.progressPre.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.progressPre.ProgressTextColor = System.Drawing.Color.Gray;
            this.progressPre.ProgressTextVisible = true;
            this.progressPre.Size = new System.Drawing.Size(145, 145);
            this.progressPre.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressPre.TabIndex = 4;
            // 
            // LaunchPreWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 162);
            this.Controls.Add(this.progressPre);
            this.Name = "LaunchPreWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LaunchPreWnd";
            this.ResumeLayout(false);

        }
    }

    public class StartLaunchPreWnd
    {
        private static LaunchPreWnd launchPreWnd;
        static Thread StartLaunchPreWndThread;
        private static readonly object syncRoot = new object();
        static void ShowThread()
        {
            LaunchPreWnd wnd = new LaunchPreWnd();
            // The handle is created before the form is published, so Close can always marshal to it.
            IntPtr handle = wnd.Handle;
            lock (syncRoot)
            {
                // Close has cleared the field, or a new thread has replaced it, before this form
                // was published. The form is then disposed here without ever being shown.
                if (StartLaunchPreWndThread != Thread.CurrentThread)
                {
                    wnd.Dispose();
                    return;
                }
                launchPreWnd = wnd;
            }
            Application.Run(wnd);
        }
        /// <summary>
        /// Returns while a thread is recorded; Close clears the field, so Show can start a new
        /// splash afterwards.
        /// </summary>
        public static void Show()
        {            
            if (StartLaunchPreWndThread != null)
            {
                return;
            }

            StartLaunchPreWndThread = new System.Threading.Thread(StartLaunchPreWnd.ShowThread);
            StartLaunchPreWndThread.IsBackground = true;
            StartLaunchPreWndThread.Start();
        }
        /// <summary>
        /// Clears both fields under the lock, so ShowThread's check and these writes cannot
        /// interleave. The form is closed outside the lock.
        /// </summary>
        public static void Close()
        {
            LaunchPreWnd wnd;
            lock (syncRoot)
            {
                if (StartLaunchPreWndThread == null)
                {
                    return;
                }
                wnd = launchPreWnd;
                StartLaunchPreWndThread = null;
                launchPreWnd = null;
            }
            // A splash thread that has not yet published its form sees it is no longer current and exits.
            if (wnd == null)
            {
                return;
            }
            try
            {
                if (!wnd.IsDisposed && wnd.IsHandleCreated)
                {
                    // Invoke runs Close on the splash thread, which ends that thread's
                    // Application.Run loop.
                    wnd.Invoke(new Action(() =>
                    {
                        wnd.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("关闭启动界面时异常:" + ex.ToString());
            }
        }

        public static int progressValues
        {
            get
            {
                return StartLaunchPreWnd.launchPreWnd.progressValues;
            }
            set
            {
                // Writes are dropped until ShowThread has published the form, and unchanged values
                // skip the cross-thread call.
                if (launchPreWnd == null)
                {
                    return;
                }

                if (StartLaunchPreWnd.launchPreWnd.progressValues != value)
                {
                    StartLaunchPreWnd.launchPreWnd.progressValues = value;
                }
            }
        }
        
    }
}
