/*
 * Hosts the run page: four combo boxes for thread and cache limits, Run and Stop buttons, and a
 * log list fed by an external PANDAcmd.exe process. Run asks the parent PandaView for a config
 * path, starts the process with redirected output and has the form lock its controls. Each output
 * line is timestamped into the log, and the Exited event restores the controls and reports
 * completion. Stop kills the process and clears the field, so the exit handler disposes it.
 * Process events are marshalled onto this control's UI thread, so the handlers touch controls
 * directly, and the combo getters and setters exchange values as strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Utility;

namespace PANDA
{
    public partial class RunningStateUserControl : UserControl
    {
        private Thread m_proteinThread = null;
        /// <summary>
        /// The current PANDAcmd process, or null after StopProcess; a finished process stays here
        /// until the next run disposes it.
        /// </summary>
        private Process m_proteinProcess = null;
        private string m_configFilePath = null;
        /// <summary>
        /// Snapshot of Enabled flags taken by saveControlEnable and restored by
        /// recoverControlEnable.
        /// </summary>
        private Dictionary<Control, bool> saveControlEnabledDic = null;
        private PandaView pandaView;

        public RunningStateUserControl(PandaView pandaView)
        {
            this.pandaView = pandaView;
            this.m_proteinThread = null;
            this.m_proteinProcess = null;
            this.saveControlEnabledDic = new Dictionary<Control, bool>();
            // InitializeComponent must run before setThreadRange and the SelectedIndex calls,
            // since the controls are null until then.
            InitializeComponent();

            this.setThreadRange();

            // Index 0 selects the value 1 in each box.
            this.maxFractionSetThreadComboBox.SelectedIndex = 0;
            this.maxFractionThreadComboBox.SelectedIndex = 0;
            this.crossSearchMaxThreadComboBox.SelectedIndex = 0;
            this.cachedFileNumberComboBox.SelectedIndex = 0;
            // Runs after InitializeComponent, so localized text replaces the designer's English
            // captions.
            this.SetLanguage();
        }



        private int getCPUCoreCount()
        {
            return Environment.ProcessorCount;
        }


        /// <summary>
        /// Binds each thread box to 1..ProcessorCount in place of the designer's fixed items; with
        /// 8 cores each box offers 1 through 8.
        /// </summary>
        private void setThreadRange()
        {
            int cpuCoreCount = this.getCPUCoreCount();
            List<int> maxFractionSetThreadRange = new List<int>();
            List<int> maxFractionThreadRange = new List<int>();
            List<int> crossSearchMaxThreadRange = new List<int>();

            for (int i = 1; i <= cpuCoreCount; i++)
            {
                maxFractionSetThreadRange.Add(i);
                maxFractionThreadRange.Add(i);
                crossSearchMaxThreadRange.Add(i);
            }

            this.maxFractionSetThreadComboBox.DataSource = maxFractionSetThreadRange;
            this.maxFractionThreadComboBox.DataSource = maxFractionThreadRange;
            this.crossSearchMaxThreadComboBox.DataSource = crossSearchMaxThreadRange;
        }



        /// <summary>
        /// Rebinds only when the item count differs: the designer list holds 16 items, so 16 keeps
        /// it and 8 rebuilds 1..8; zero or a negative value gives an empty list.
        /// </summary>
        public void setCachedFileNumberRange(int maxCachedFileNum)
        {
            if(this.cachedFileNumberComboBox.Items.Count != maxCachedFileNum)
            {
                List<int> cachedFileNumberRange = new List<int>();
                for (int i = 1; i <= maxCachedFileNum; i++)
                {
                    cachedFileNumberRange.Add(i);
                }
                this.cachedFileNumberComboBox.DataSource = cachedFileNumberRange;
            }
        }



        /// <summary>
        /// A config loaded from file locks the four boxes; false unlocks them.
        /// </summary>
        public void SetAllControlEnabled(bool isLoadFromConfigFile)
        {
            this.maxFractionSetThreadComboBox.Enabled = !isLoadFromConfigFile;
            this.maxFractionThreadComboBox.Enabled = !isLoadFromConfigFile;
            this.crossSearchMaxThreadComboBox.Enabled = !isLoadFromConfigFile;
            this.cachedFileNumberComboBox.Enabled = !isLoadFromConfigFile;
        }

        /// <summary>
        /// Only the cross-search and cached-file rows are toggled; the two fraction rows stay
        /// visible.
        /// </summary>
        public void SetAllControlVisibled(bool isVisible)
        {
            this.crossSearchMaxThreadComboBox.Visible = isVisible;
            this.crossSearchMaxThreadLabel.Visible = isVisible;
            this.cachedFileNumberComboBox.Visible = isVisible;
            this.cachedFileNumberLabel.Visible = isVisible;
        }

        public void SetLanguage()
        {
            this.maxFractionSetThreadLabel.Text = LanguageManage.GetString(4001);
            this.maxFractionThreadLabel.Text = LanguageManage.GetString(4002);
            this.crossSearchMaxThreadLabel.Text = LanguageManage.GetString(4003);
            this.cachedFileNumberLabel.Text = LanguageManage.GetString(4004);
            this.runButton.Text = LanguageManage.GetString(4005);
            this.stopButton.Text = LanguageManage.GetString(4006);
            this.quantificationProgressLabel.Text = LanguageManage.GetString(4007);
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            this.m_configFilePath = null;

            PandaView panda = (PandaView)this.ParentForm;
            // A null path means no config is available, and nothing is started.
            this.m_configFilePath = panda.GetConfigFilePath();

            if (this.m_configFilePath != null)
            {
                this.runButton.Enabled = false;
                this.logListBox.Items.Clear();
                // The process starts before pandaView.saveControlEnable runs.
                CreateProcess(m_configFilePath, panda.getIsLabelFreeProcessParam(), panda.getIsParallelProcessParam());
                
                pandaView.saveControlEnable();
            }
        }

        private void CreateProcess(string configFilePath, string isLabelFree, string isParallel)
        {
            // The path is quoted so spaces survive; a path C:\a b\x.cfg with flags -f and -p gives
            // "C:\a b\x.cfg" -f -p.
            ProcessStartInfo startInfo = new ProcessStartInfo("PANDAcmd.exe", string.Format("\"{0}\" {1} {2}",
                                                                                  configFilePath, isLabelFree, isParallel));
            // Output redirection requires UseShellExecute to be false.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // Disposes the process kept from the previous run before replacing it.
            if (this.m_proteinProcess != null)
                this.m_proteinProcess.Dispose();
            this.m_proteinProcess = new Process();
            this.m_proteinProcess.StartInfo = startInfo;
            // Exited is raised only when EnableRaisingEvents is true.
            this.m_proteinProcess.EnableRaisingEvents = true;
            // Marshals Exited and OutputDataReceived onto this control's UI thread, so the
            // handlers can touch controls.
            this.m_proteinProcess.SynchronizingObject = this;
            this.m_proteinProcess.Exited += new EventHandler(CalculateProcessExited);
            this.m_proteinProcess.OutputDataReceived += new DataReceivedEventHandler(OutputProcessDataReceived);

            this.m_proteinProcess.Start();
            // Asynchronous line reading can only begin after Start.
            this.m_proteinProcess.BeginOutputReadLine();
        }

        private void OutputProcessDataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                // e.Data is null when the output stream closes; StartsWith then throws and the
                // catch below swallows it.
                this.AddLogToListBox(e.Data);
            }
            catch (Exception) { }
        }

        private void CalculateProcessExited(object sender, EventArgs e)
        {
            Process proc = (Process)sender;
            pandaView.recoverControlEnable();
            this.runButton.Enabled = true;

            // A killed process reports exit code -1, so a stop by the user shows no completion
            // message.
            if(proc.ExitCode != -1)
                MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(4008), "", LanguageManage.GetString(1013), ContentAlignment.MiddleCenter);

            // StopProcess nulls the field, so a killed process is disposed here; a normally
            // finished one stays in the field. ExitCode is read before Dispose.
            if (proc != this.m_proteinProcess)
                proc.Dispose();
        }

        /// <summary>
        /// Runs the quantification in-process on a new console, only if the Ctrl handler registers.
        /// </summary>
        private void Thread_Proc()
        {
            SystemDllInterface.AllocConsole();
            if (SystemDllInterface.SetConsoleCtrlHandler(new SystemDllInterface.ConsoleCtrlDelegate(HandlerRoutine), true))
            {
                PandaInterface.QuantFlow(m_configFilePath, "-f", "-p");
            }
            this.runButton.Enabled = true;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            this.StopProcess();
        }

        /// <summary>
        /// Returns true only when a running process was killed; the field is nulled either way.
        /// </summary>
        public bool StopProcess()
        {
            if (this.m_proteinProcess != null && !this.m_proteinProcess.HasExited)
            {
                this.m_proteinProcess.Kill();

                // Output reading is cancelled only if the process has not yet exited.
                if(!this.m_proteinProcess.HasExited)
                {
                    this.m_proteinProcess.CancelOutputRead();
                }

                this.m_proteinProcess = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returning false for the close event passes it on to the next handler; every other
        /// control type returns true and counts as handled.
        /// </summary>
        static bool HandlerRoutine(int CtrlType)
        {
            if (CtrlType == SystemDllInterface.CTRL_CLOSE_EVENT)
            {
                Console.WriteLine();
                Console.WriteLine("任务还没有完成，确认要退出吗？（Y/N）");
                return false;
            }
            return true;
        }

        private void AddLogToListBox(string logMsg)
        {
            // Drops the child's pause prompt line.
            if (logMsg.StartsWith("请按任意键继续"))
                return;

            string lastLogMsg = "";
            int count = this.logListBox.Items.Count;
            if (count > 0)
            {
                // Each item is a 19-character timestamp plus a tab, so Substring(20) recovers the
                // raw message; an item shorter than 21 characters counts as an empty message.
                lastLogMsg = this.logListBox.Items[count - 1].ToString();
                if (lastLogMsg.Length >= 21)
                {
                    lastLogMsg = lastLogMsg.Substring(20);
                }
                else
                    lastLogMsg = "";
            }

            Regex progressRegex = new Regex(@"^\d+/\d+$");
            Regex numberRegex = new Regex(@"^\d+$");
            // With an empty list lastLogMsg is "", which matches none of these patterns, so count
            // - 1 is never -1 here. Repeated counter lines overwrite the last item: "3/10"
            // followed by "4/10" leaves a single line reading 4/10.
            if (logMsg.StartsWith("Added/Merged/All:") && lastLogMsg.StartsWith("Added/Merged/All:"))
            {
                this.logListBox.Items[count - 1] = string.Format("{0}\t{1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logMsg);
            }
            else if (progressRegex.IsMatch(logMsg) && progressRegex.IsMatch(lastLogMsg))
            {
                this.logListBox.Items[count - 1] = string.Format("{0}\t{1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logMsg);
            }
            else if (numberRegex.IsMatch(logMsg) && numberRegex.IsMatch(lastLogMsg))
            {
                this.logListBox.Items[count - 1] = string.Format("{0}\t{1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logMsg);
            }
            else
            {
                // Only new lines are selected, which scrolls the list to the newest entry.
                this.logListBox.Items.Add(string.Format("{0}\t{1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logMsg));
                this.logListBox.SelectedIndex = this.logListBox.Items.Count - 1;
            }
        }

        public string dataGetMaxFractionSetThread()
        {
            // Returns the selected number as text, such as "2".
            return maxFractionSetThreadComboBox.Text;
        }

        public void dataSetMaxFractionSetThread(string data)
        {
            maxFractionSetThreadComboBox.Text = data;
        }

        public string dataGetMaxFractionThread()
        {
            return maxFractionThreadComboBox.Text;
        }

        public void dataSetMaxFractionThread(string data)
        {
            maxFractionThreadComboBox.Text = data;
        }

        public string dataGetCrossSearchMaxThread()
        {
            return crossSearchMaxThreadComboBox.Text;
        }

        public void dataSetCrossSearchMaxThread(string data)
        {
            crossSearchMaxThreadComboBox.Text = data;
        }

        public string dataGetCachedFileNumber()
        {
            return cachedFileNumberComboBox.Text;
        }

        /// <summary>
        /// Rebuilds the range the same way as setCachedFileNumberRange before setting the text, so
        /// the value is chosen from the new list.
        /// </summary>
        public void dataSetCachedFileNumber(string data, int maxCachedFileNum)
        {
            if (this.cachedFileNumberComboBox.Items.Count != maxCachedFileNum)
            {
                List<int> cachedFileNumberRange = new List<int>();
                for (int i = 1; i <= maxCachedFileNum; i++)
                {
                    cachedFileNumberRange.Add(i);
                }
                this.cachedFileNumberComboBox.DataSource = cachedFileNumberRange;
            }

            cachedFileNumberComboBox.Text = data;
        }

        public void saveControlEnable()
        {
            // Cleared first, since Add throws on a key already present from an earlier run.
            this.saveControlEnabledDic.Clear();
            saveControlEnabledDic.Add(maxFractionSetThreadComboBox, maxFractionSetThreadComboBox.Enabled);
            saveControlEnabledDic.Add(maxFractionThreadComboBox, maxFractionThreadComboBox.Enabled);
            saveControlEnabledDic.Add(crossSearchMaxThreadComboBox, crossSearchMaxThreadComboBox.Enabled);
            saveControlEnabledDic.Add(cachedFileNumberComboBox, cachedFileNumberComboBox.Enabled);
            saveControlEnabledDic.Add(runButton, runButton.Enabled);
            saveControlEnabledDic.Add(stopButton, stopButton.Enabled);

            foreach(Control key in this.saveControlEnabledDic.Keys)
            {
                key.Enabled = false;
            }

            // Stop stays usable while everything else is locked.
            stopButton.Enabled = true;
        }

        /// <summary>
        /// Restores the last snapshot; before any snapshot the dictionary is empty and nothing
        /// changes.
        /// </summary>
        public void recoverControlEnable()
        {
            foreach (Control key in this.saveControlEnabledDic.Keys)
            {
                key.Enabled = saveControlEnabledDic[key];
            }
        }
    }
}
