/*
 * Reads a file at a fixed path line by line, pulls tag values out of it, then launches the same
 * fixed program twice in a row. Each launch runs on its own worker thread, which starts the
 * process, waits for it to exit and shows the exit code. Meanwhile the click handler polls that
 * thread and pumps UI messages so the form stays responsive. A read or parse failure ends the
 * handler before anything is launched.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using Microsoft.Win32;
using System.IO;

namespace Melvirix
{
    public class frmUpdate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;

        public frmUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds one executable path. When runThread runs, it starts that file in a normal window,
        /// blocks until it exits and shows the exit code; any failure shows an error naming the
        /// path instead.
        /// </summary>
        private class InstallerExecuteThread
        {
            private string path;

            public InstallerExecuteThread(string ProcessPath)
            {
                path = ProcessPath;
            }

            public void runThread()
            {
                try
                {
                    Process installerExecute = new Process();
                    installerExecute.StartInfo.FileName = path;
                    installerExecute.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                    installerExecute.Start();
                    installerExecute.WaitForExit();

                    MessageBox.Show("exit " + installerExecute.ExitCode.ToString());
                    installerExecute.Close();
                }
                catch
                {
                    MessageBox.Show("Could not start process " + path, "Error");
                }
            }
        }




        private void button1_Click(object sender, EventArgs e)
        {
            int core_major_version = Assembly.GetExecutingAssembly().GetName().Version.Major; core_major_version.ToString();
            int core_minor_version = Assembly.GetExecutingAssembly().GetName().Version.Minor; core_minor_version.ToString();
            int core_build_version = Assembly.GetExecutingAssembly().GetName().Version.Build; core_build_version.ToString();

            ArrayList alstMessages = new ArrayList();

            // A missing file, or a tag value that is empty or not a number, is reported and
            // nothing is run. Each line is handled on its own, not parsed as XML.
            try
            {
                string[] peltetix_xml = System.IO.File.ReadAllLines(@"c:\peltetix.xml");

                // Lines are lower-cased before matching, so tags match in any letter case, and
                // only the first matching branch of the chain is taken for a line.
                for (int i = peltetix_xml.GetLowerBound(0); i <= peltetix_xml.GetUpperBound(0); i++) 
                {
                    string strTmp = peltetix_xml[i];

                    if (strTmp.ToLower().Contains("<updaters>"))
                    {
                        int updatersExits = Convert.ToInt32(extractXMLValue(strTmp));
                    }
                    else if (strTmp.ToLower().Contains("<item>"))
                    {
                        // Each item line adds its text to the list in file order, even when that
                        // text is empty.
                        alstMessages.Add(extractXMLValue(strTmp));
                    }
                    else if (strTmp.ToLower().Contains("<current_major_version>"))
                    {
                        int peltetix_major_version = Convert.ToInt32(extractXMLValue(strTmp));
                    }
                    else if (strTmp.ToLower().Contains("<current_sub_version>"))
                    {
                        int peltetix_minor_version = Convert.ToInt32(extractXMLValue(strTmp));
                    }
                    else if (strTmp.ToLower().Contains("<current_revision>"))
                    {
                        int peltetix_build_version = Convert.ToInt32(extractXMLValue(strTmp));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                return;
            }


            // The button stays off until both runs are done, so a click while they run cannot
            // start more.
            button1.Enabled = false;
            InstallerExecuteThread installerThread = new InstallerExecuteThread("C:\\Program Files\\Jasc Software Inc\\Paint Shop Pro 8\\Paint Shop Pro.exe");
            ThreadStart ts = new ThreadStart(installerThread.runThread);
            // The worker thread waits on the process, which leaves the UI thread free to run the
            // polling loop below.
            Thread t = new Thread(ts); t.Start();


            // Checks every 100 ms and calls Application.DoEvents so paint and input messages are
            // still handled while this handler has not returned.
            while (t.IsAlive)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }





            MessageBox.Show("Done 1");

            // Starts only after the first thread has finished, so the two runs never overlap.
            InstallerExecuteThread installerThread2 = new InstallerExecuteThread("C:\\Program Files\\Jasc Software Inc\\Paint Shop Pro 8\\Paint Shop Pro.exe");
            ThreadStart ts2 = new ThreadStart(installerThread2.runThread);
            Thread t2 = new Thread(ts2); t2.Start();



            while (t2.IsAlive)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }

            MessageBox.Show("Done 2");
            button1.Enabled = true;
        }

        /// <summary>
        /// Returns the text between the first '&gt;' and the next '&lt;'. For
        /// "&lt;item&gt;Hello&lt;/item&gt;", the scan skips to the '&gt;' at index 5, appends H, e,
        /// l, l, o, and stops at the '&lt;' at index 11, giving "Hello". With no '&gt;' it returns
        /// an empty string; with no later '&lt;' it returns everything after the first '&gt;'.
        /// </summary>
        private string extractXMLValue(string xml)
        {
            bool blnReport = false;
            bool blnStop = false;
            string strValue = "";

            for (int i = 0; i < xml.Length; i++)
            {
                string ch = xml.Substring(i, 1);

                if (blnStop) break;

                if (blnReport)
                {
                    if (ch == "<")
                    {
                        blnStop = true;
                        break;
                    }
                    else
                    {
                        strValue += ch;
                    }
                }
                else
                {
                    if (ch == ">")
                    {
                        blnReport = true;
                    }
                }
            }

            return strValue;
        }

        /// <summary>
        /// Frees designer components only on explicit disposal, then lets the base Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the single button, wires its Click to button1_Click, and sizes and centres the
        /// form, with layout suspended while controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(95, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(268, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Go to PELTETIX Website";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 339);
            this.Controls.Add(this.button1);
            this.Name = "frmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUpdate";
            this.ResumeLayout(false);
        }
    }
}
