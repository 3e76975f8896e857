/*
 * Builds the main window, which hosts three user controls for loading data, setting parameters and
 * running state as tabs, and turns their values into a tab-separated config file or reads such a
 * file back into them. The constructor loads the language resources, creates the three controls
 * with this form as their owner, adds the tabs and a Theme menu, applies the current language, and
 * sets which controls are enabled depending on whether the run uses an existing config file.
 * Callers get a ready config path from GetConfigFilePath, which either checks the loaded file's
 * work path or writes a temporary file into the chosen working directory.
 * getIsLabelFreeProcessParam and getIsParallelProcessParam read the same settings to pick
 * command-line switches. Menu handlers switch language, change the skin, show dialogs and shut the
 * process down after confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;
using Utility;
using System.Runtime.InteropServices;

namespace PANDA
{
    public class PandaView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Skin engine for the whole form; the constructor points it at MSN.ssk under the current
        /// directory's skins folder, and the theme menu later swaps its skin file at run time.
        /// </summary>
        Sunisoft.IrisSkin.SkinEngine skin = new Sunisoft.IrisSkin.SkinEngine();
        /// <summary>
        /// The three tab controls are created in the constructor with this form passed in, and
        /// every delegating method below assumes they are non-null afterwards.
        /// </summary>
        private LoadDataUserControl2 m_loadDataControl;
        private SetParameterUserControl m_setParamControl;
        private RunningStateUserControl m_runningStateControl;
        // Set m_loadDataControl to a inner variable of PandaView
        public LoadDataUserControl2 M_loadDataControl
        {
            get { return m_loadDataControl; }
            set { m_loadDataControl = value; }
        }
        // Set m_setParamControl to a inner variable of PandaView
        public SetParameterUserControl M_setParamControl
        {
            get { return m_setParamControl; }
            set { m_setParamControl = value; }
        }
        // Set m_runningStateControl to a inner variable of PandaView
        public RunningStateUserControl M_runningStateControl
        {
            get { return m_runningStateControl; }
            set { m_runningStateControl = value; }
        }

        /// <summary>
        /// Order matters: language resources must be loaded before the tab titles are fetched, and
        /// the Theme menu is created before SetLanuage so that SetLanuage finds it as the second
        /// menu strip item and relabels it.
        /// </summary>
        public PandaView()
        {
            //加载各种自定义语言资源
            LanguageManage.LoadAllLanguage();
            InitializeComponent();
            
            //初始化各个重要用户控件
            m_loadDataControl = new LoadDataUserControl2(this);
            m_setParamControl = new SetParameterUserControl(this);
            m_runningStateControl = new RunningStateUserControl(this);
            //加载各个用户控件到界面
            
            TabControlManage.addTabControl("loadDataPage", LanguageManage.GetString(1001), configTabControl, m_loadDataControl);
            TabControlManage.addTabControl("setParamPage", LanguageManage.GetString(1002), configTabControl, m_setParamControl);
            TabControlManage.addTabControl("runningStatePage", LanguageManage.GetString(1003), configTabControl, m_runningStateControl);

            // Adds the Theme item as pandaViewMenuStrip.Items[1], after the designer's single Menu
            // item.
            createThemeChangeItemsInMenu();
            SetLanuage();

            
            //设置界面的可用性
            SetAllControlEnabled(m_loadDataControl.IsLoadConfigFromFile());
            //设置菜单皮肤

            skin.SkinFile = System.Environment.CurrentDirectory + "\\skins\\MSN.ssk";
            skin.SkinDialogs = false;
            skin.Active = true;

        }
        /// <summary>
        /// 设置整个界面的控件是否可用
        /// </summary>
        public void SetAllControlEnabled(Boolean isLoadFromConfigFile)
        {
            m_loadDataControl.SetAllControlEnabled(isLoadFromConfigFile);
            m_setParamControl.SetAllControlEnabled(isLoadFromConfigFile);
            m_runningStateControl.SetAllControlEnabled(isLoadFromConfigFile);
            SetAllControlVisibled();
        }
        /// <summary>
        /// Only the running-state tab changes visibility, driven by whether label-free
        /// quantification is selected; the null check covers calls made before that control has
        /// been created.
        /// </summary>
        public void SetAllControlVisibled()
        {
            if (m_runningStateControl != null)
            {
                m_runningStateControl.SetAllControlVisibled(m_loadDataControl.IsLabelFreeQuantification());
            }
        }
        /// <summary>
        /// 设置整个界面的语言
        /// </summary>
        private void SetLanuage()
        {
            ControlManage.SetControlsFont(this, LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize());
            TabControlManage.getTabPage("loadDataPage", configTabControl).Text = LanguageManage.GetString(1001);
            TabControlManage.getTabPage("setParamPage", configTabControl).Text = LanguageManage.GetString(1002);
            TabControlManage.getTabPage("runningStatePage", configTabControl).Text = LanguageManage.GetString(1003);
            menuToolStripMenuItem.Text = LanguageManage.GetString(1004);
            // Items[1] exists only once createThemeChangeItemsInMenu has added the Theme item, so
            // the guard keeps this from indexing past the end.
            if (pandaViewMenuStrip.Items.Count > 1)
            {
                pandaViewMenuStrip.Items[1].Text = LanguageManage.GetString(1021);
            }
            languageToolStripMenuItem.Text = LanguageManage.GetString(1010);
            helpToolStripMenuItem.Text = LanguageManage.GetString(1005);
            aboutToolStripMenuItem.Text = LanguageManage.GetString(1006);
            exitToolStripMenuItem.Text = LanguageManage.GetString(1007);
            englishToolStripMenuItem.Text = LanguageManage.GetString(1008);
            simpleChineseToolStripMenuItem.Text = LanguageManage.GetString(1009);
            m_loadDataControl.SetLanuage();
            m_setParamControl.SetLanguage();
            m_runningStateControl.SetLanguage();
        }
        public Boolean isLabelFreeQuantificationWhenNewConfig()
        {
            return m_loadDataControl.IsLabelFreeQuantification();
        }
        /// <summary>
        /// Returns "-f" for label-free and "-l" otherwise. Without a loaded config file the radio
        /// choice decides; with one, the Label_Method value must equal "LabelFree" exactly. If
        /// GetConfigFilePath rejects the file's work path it shows its message and returns null,
        /// the lookup then yields null, and the result falls to "-l".
        /// </summary>
        public string getIsLabelFreeProcessParam()
        {
            if (!m_loadDataControl.IsLoadConfigFromFile())
            {
                if (isLabelFreeQuantificationWhenNewConfig())
                {
                    return "-f";
                }
                else
                {
                    return "-l";
                }
            }
            else
            {
                String configFilePath = GetConfigFilePath();
                String labelMethodValue = getParameterFromConfigFile(configFilePath, "Label_Method");
                if (labelMethodValue != null && labelMethodValue == "LabelFree")
                {
                    return "-f";
                }
                else
                {
                    return "-l";
                }
            }
        }
        /// <summary>
        /// Returns "-s" when the max fraction-set thread value is the string "1" and "-p" for
        /// anything else, so "01" or an empty value gives "-p". In config-file mode the
        /// MaxFSetThread entry is read, with the same work-path check and null fallback as in
        /// getIsLabelFreeProcessParam.
        /// </summary>
        public string getIsParallelProcessParam()
        {
            if (!m_loadDataControl.IsLoadConfigFromFile())
            {
                if (m_runningStateControl.dataGetMaxFractionSetThread() == "1")
                {
                    return "-s";
                }
                else
                {
                    return "-p";
                }
            }
            else
            {
                String configFilePath = GetConfigFilePath();
                String maxFSetThreadValue = getParameterFromConfigFile(configFilePath, "MaxFSetThread");
                if (maxFSetThreadValue != null && maxFSetThreadValue == "1")
                {
                    return "-s";
                }
                else
                {
                    return "-p";
                }
            }
        }
        public Boolean isParallelProcess()
        {
            return true;
        }
        /// <summary>
        /// 获取配置文件路径名
        /// 如果是采用加载配置文件的方式运行，那么返回该配置文件名
        /// 否则将用户写入到当前各个控件中的参数，临时生成一个配置文件存放在工作目录下，返回该配置文件名
        /// </summary>
        /// <returns>配置文件路径名</returns>
        public String GetConfigFilePath()
        {
            if (m_loadDataControl.IsLoadConfigFromFile())
            {
                String configFilePath = m_loadDataControl.DataGetConfigFilePath();
                string workPath = getParameterFromConfigFile(configFilePath, "WorkPath");
                if (workPath == null)
                {
                    workPath = getParameterFromConfigFile(configFilePath, "Working_path");
                }
                if (workPath == null || (!Directory.Exists(workPath)))
                {
                    MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(1020), LanguageManage.GetString(1017), LanguageManage.GetString(1013));
                    return null;
                }
                return configFilePath;
            }
            else
            {
                return CreateTempConfigFile();
            }
        }
        /// <summary>
        /// 根据各个控件输入的值，临时生成一个输出文件
        /// </summary>
        /// <returns>配置文件路径名</returns>
        public String CreateTempConfigFile()
        {
            DateTime nowDateTime = System.DateTime.Now;
            // The name carries the year and then two-digit month, day, hour, minute and second, so
            // a month of 3 becomes "03"; two calls within the same second produce the same name,
            // and the older file is deleted below.
            string configFilePath = string.Format("PANDA_{0}_{1:D2}_{2:D2}_{3:D2}_{4:D2}_{5:D2}.config", nowDateTime.Year, nowDateTime.Month, nowDateTime.Day, nowDateTime.Hour, nowDateTime.Minute, nowDateTime.Second);
            string content = "";
            // For labeled runs Sample_num is always written as 1 and the real sample count goes to
            // LayerNum further down; label-free runs write the sample count here.
            if (!m_loadDataControl.IsLabelFreeQuantification())
            {
                content += "Sample_num\t1" + "\n";
            }
            else
            {
                content += "Sample_num\t" + m_loadDataControl.dataGetSampleNumber() + "\n";
            }
            content += "Fraction_num\t" + m_loadDataControl.dataGetFractionNumber() + "\n";
            content += "Replicate_num\t" + m_loadDataControl.dataGetReplicateNumber() + "\n";
            content += "MaxFSetThread\t" + m_runningStateControl.dataGetMaxFractionSetThread() + "\n";
            content += "MaxFractionThread\t" + m_runningStateControl.dataGetMaxFractionThread() + "\n";
            // The cross-quant threading, cache size and cross-quant switch are written only for
            // label-free runs.
            if (m_loadDataControl.IsLabelFreeQuantification())//Label free
            {
                content += "CrossQuantMaxThread\t" + m_runningStateControl.dataGetCrossSearchMaxThread() + "\n";
                content += "CachedSize\t" + m_runningStateControl.dataGetCachedFileNumber() + "\n";
                content += "isDoCrossQuant\t" + m_setParamControl.dataGetIsDoCrossQuant() + "\n";
            }
            content += "Peptide_FDR\t" + m_setParamControl.dataGetPeptideFDR() + "\n";
            content += "Peak_ppm_min\t" + m_setParamControl.dataGetXICPeakToleranceMin() + "\n";
            content += "Peak_ppm_max\t" + m_setParamControl.dataGetXICPeakToleranceMax() + "\n";
            content += "SN_cutoff\t" + m_setParamControl.dataGetXICPeakToleranceSN_Cutoff() + "\n";
            content += "Goodness_Fit\t" + m_setParamControl.dataGetXICPeakToleranceGoodnessFit() + "\n";
            content += "RT_min\t" + m_setParamControl.dataGetXIC_RT_TruncationMin() + "\n";
            content += "RT_max\t" + m_setParamControl.dataGetXIC_RT_TruncationMax() + "\n";
            content += "RT_gap\t" + m_setParamControl.dataGetXIC_RT_TruncationGap() + "\n";
            content += "Input_File_Type\t" + m_loadDataControl.DataGetInput_File_Type() + "\n";
            content += "Label_Method\t" + m_setParamControl.dataGetQuantificationMethod() + "\n";
            string workPath = m_setParamControl.dataGetWorkingPath();
            // The working directory is checked only after most of the content has been built;
            // nothing is written to disk when it does not exist.
            if (!Directory.Exists(workPath))
            {
                MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(1020), LanguageManage.GetString(1017), LanguageManage.GetString(1013));
                return null;
            }
            // Labeled runs record the directory under WorkPath and label-free runs under
            // Working_path, and the loaders below accept either key.
            if (!m_loadDataControl.IsLabelFreeQuantification())//Label
            {
                content += "LayerNum\t" + m_loadDataControl.dataGetSampleNumber() + "\n";
                content += "ModiSites\t" + m_setParamControl.dataGetModiSites() + "\n";
                content += "Position\t" + m_setParamControl.dataGetPosition() + "\n";
                content += "Composition\t" + m_setParamControl.dataGetComposition() + "\n";
                content += "WorkPath\t" + workPath + "\n";
            }
            else//Label free
            {
                content += "Working_path\t" + workPath + "\n";
            }
            content += "---Experiment ID---\n";
            List<String> expIdList = m_loadDataControl.dataGetExpIdList();
            List<String> rawFileList = m_loadDataControl.dataGetRawFilesList();
            List<String> peptideList = m_loadDataControl.dataGetPeptideFilesList();
            // The raw and peptide lists must each have at least as many entries as the experiment
            // ID list; surplus entries are dropped, since the loop runs over the ID count only.
            if ((rawFileList.Count < expIdList.Count) || (peptideList.Count < expIdList.Count))
            {
                MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(2021), LanguageManage.GetString(1016), LanguageManage.GetString(1013));
                return null;
            }
            for (int i = 0; i < expIdList.Count; i++)
            {
                content += expIdList[i] + "\t" + rawFileList[i] + "\t" + peptideList[i] + "\n";
            }
            configFilePath = workPath + "\\" + configFilePath;
            // Deleting first means the Append mode below starts on an empty file rather than
            // adding to an older one with the same name.
            if (File.Exists(configFilePath))
            {
                File.Delete(configFilePath);
            }
            FileStream fileStream = new FileStream(configFilePath, FileMode.Append);
            // Content is written as UTF-8 with bare "\n" line endings.
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
            streamWriter.Write(content);
            streamWriter.Close();
            fileStream.Close();
            return configFilePath;
        }
        /// <summary>
        /// 从配置文件中读取出特定的参数值
        /// </summary>
        /// <param name="configFilePath">配置文件</param>
        /// <param name="paramKey">参数键值</param>
        /// <returns>参数值</returns>
        private String getParameterFromConfigFile(String configFilePath, String paramKey)
        {
            String line;
            String splitPattern = " \t";
            if (configFilePath == null)
            {
                return null;
            }
            try
            {
                FileStream fileStream = new FileStream(configFilePath, FileMode.Open);
                StreamReader streamReader = new StreamReader(fileStream);
                line = streamReader.ReadLine();
                while (line != null)
                {
                    if (line.StartsWith(paramKey))
                    {
                        line = line.Substring(paramKey.Length);
                        line = line.TrimStart(splitPattern.ToArray());
                        streamReader.Close();
                        fileStream.Close();
                        return line;
                    }
                    line = streamReader.ReadLine();
                }
                streamReader.Close();
                fileStream.Close();
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
        /// <summary>
        /// 将指定的配置文件解析后加载到界面中
        /// </summary>
        /// <param name="configFilePath">配置文件</param>
        public void loadDataFromConfigFileToInterfaceControl(string configFilePath)
        {
            if (!File.Exists(configFilePath))
            {
                return;
            }
            Dictionary<string, string> myDictionary = new Dictionary<string, string>();
            List < string > expIdList = new List<string>();
            List<string> rawFileList = new List<string>();
            List<string> peptideFileList = new List<string>();
            string line;
            String splitPattern = @"\t";
            try
            {
                FileStream fileStream = new FileStream(configFilePath, FileMode.Open);
                StreamReader streamReader = new StreamReader(fileStream);
                line = streamReader.ReadLine();
                while (line != null)
                {
                    string[] keyAndValue = Regex.Split(line, splitPattern, RegexOptions.IgnoreCase);
                    if (keyAndValue.Length == 2 && !myDictionary.ContainsKey(keyAndValue[0]))
                    {
                        myDictionary.Add(keyAndValue[0], keyAndValue[1]);
                    }
                    else if (keyAndValue.Length == 3)
                    {
                        expIdList.Add(keyAndValue[0]);
                        rawFileList.Add(keyAndValue[1]);
                        peptideFileList.Add(keyAndValue[2]);
                    }
                    line = streamReader.ReadLine();
                }
                streamReader.Close();
                fileStream.Close();
                //读取 Label Method
                if (myDictionary.ContainsKey("Label_Method"))
                {
                    if (myDictionary["Label_Method"] == "LabelFree")
                    {
                        m_loadDataControl.SetLabelFreeRadioButtonChecked();
                    }
                    else
                    {
                        m_loadDataControl.SetLabeledRadioButtonChecked();
                    }
                }
                // LayerNum, written for labeled runs, takes precedence over Sample_num, which
                // labeled runs always write as 1.
                if (myDictionary.ContainsKey("LayerNum"))
                {
                    m_loadDataControl.dataSetSampleNumber(myDictionary["LayerNum"]);
                }
                else if (myDictionary.ContainsKey("Sample_num"))
                {
                    m_loadDataControl.dataSetSampleNumber(myDictionary["Sample_num"]);
                }
                if (myDictionary.ContainsKey("Fraction_num"))
                {
                    m_loadDataControl.dataSetFractionNumber(myDictionary["Fraction_num"]);
                }
                if (myDictionary.ContainsKey("Replicate_num"))
                {
                    m_loadDataControl.dataSetReplicateNumber(myDictionary["Replicate_num"]);
                }
                if (myDictionary.ContainsKey("MaxFSetThread"))
                {
                    m_runningStateControl.dataSetMaxFractionSetThread(myDictionary["MaxFSetThread"]);
                }
                if (myDictionary.ContainsKey("MaxFractionThread"))
                {
                    m_runningStateControl.dataSetMaxFractionThread(myDictionary["MaxFractionThread"]);
                }
                if (myDictionary.ContainsKey("isDoCrossQuant"))
                {
                    m_setParamControl.dataSetIsDoCrossQuant(myDictionary["isDoCrossQuant"]);
                }
                if (myDictionary.ContainsKey("CrossQuantMaxThread"))
                {
                    m_runningStateControl.dataSetCrossSearchMaxThread(myDictionary["CrossQuantMaxThread"]);
                }
                // The cached size is passed together with the load control's maximum cached-file
                // number, so the running-state control receives both the value and its limit.
                if (myDictionary.ContainsKey("CachedSize"))
                {
                    m_runningStateControl.dataSetCachedFileNumber(myDictionary["CachedSize"],m_loadDataControl.dataGetMaxCachedFileNumber());
                }
                if (myDictionary.ContainsKey("Peptide_FDR"))
                {
                    m_setParamControl.dataSetPeptideFDR(myDictionary["Peptide_FDR"]);
                }
                if (myDictionary.ContainsKey("Peak_ppm_min"))
                {
                    m_setParamControl.dataSetXICPeakToleranceMin(myDictionary["Peak_ppm_min"]);
                }
                if (myDictionary.ContainsKey("Peak_ppm_max"))
                {
                    m_setParamControl.dataSetXICPeakToleranceMax(myDictionary["Peak_ppm_max"]);
                }
                if (myDictionary.ContainsKey("SN_cutoff"))
                {
                    m_setParamControl.dataSetXICPeakToleranceSN_Cutoff(myDictionary["SN_cutoff"]);
                }
                if (myDictionary.ContainsKey("Goodness_Fit"))
                {
                    m_setParamControl.dataSetXICPeakToleranceGoodnessFit(myDictionary["Goodness_Fit"]);
                }
                if (myDictionary.ContainsKey("RT_min"))
                {
                    m_setParamControl.dataSetXIC_RT_TruncationMin(myDictionary["RT_min"]);
                }
                if (myDictionary.ContainsKey("RT_max"))
                {
                    m_setParamControl.dataSetXIC_RT_TruncationMax(myDictionary["RT_max"]);
                }
                if (myDictionary.ContainsKey("RT_gap"))
                {
                    m_setParamControl.dataSetXIC_RT_TruncationGap(myDictionary["RT_gap"]);
                }
                // Working_path is preferred here, while GetConfigFilePath checks WorkPath first; a
                // file holding both keys can therefore show one directory and validate the other.
                if (myDictionary.ContainsKey("Working_path"))
                {
                    m_setParamControl.dataSetWorkingPath(myDictionary["Working_path"]);
                }
                else if (myDictionary.ContainsKey("WorkPath"))
                {
                    m_setParamControl.dataSetWorkingPath(myDictionary["WorkPath"]);
                }
                // The three lists are set even when empty, replacing whatever experiment rows the
                // control held before.
                m_loadDataControl.dataSetExpIdList(expIdList);
                m_loadDataControl.dataSetRawFilesList(rawFileList);
                m_loadDataControl.dataSetPeptideFilesList(peptideFileList);
            }
            catch (IOException)
            {
            }
        }
        #region MenuItem代码
        //=================菜单项===================
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LanguageManage.SetLanguageType(LanguageManage.LanguageType.ENGLISH);
            SetLanuage();
        }
        private void simpleChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LanguageManage.SetLanguageType(LanguageManage.LanguageType.SIMPLE_CHINESE);
            SetLanuage();
        }
        /// <summary>
        /// Only on confirmation is the running process stopped and the whole application terminated
        /// with exit code 0; otherwise nothing happens.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(1012), LanguageManage.GetString(1011), LanguageManage.GetString(1013), LanguageManage.GetString(1014), ContentAlignment.MiddleCenter) == MsgBoxDialogResult.OK)
            {
                m_runningStateControl.StopProcess();
                this.Dispose();
                this.Close();
                System.Environment.Exit(0);
            }
        }
        /// <summary>
        /// A confirmed close stops the running process and ends the application with the current
        /// Environment.ExitCode; declining sets Cancel so the window stays open.
        /// </summary>
        private void PandaView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(1012), LanguageManage.GetString(1011), LanguageManage.GetString(1013), LanguageManage.GetString(1014), ContentAlignment.MiddleCenter) == MsgBoxDialogResult.OK)
            {
                m_runningStateControl.StopProcess();
                this.Dispose();
                this.Close();
                System.Environment.Exit(System.Environment.ExitCode);
            }
            else
            {
                e.Cancel = true;
            }
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString(1019), LanguageManage.GetString(1018), LanguageManage.GetString(1013), ContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// "-" adds a separator and returns null; null or empty text adds nothing and returns null;
        /// any other text adds an item tagged with the text plus "TAG", wires the optional click
        /// handler and returns the item.
        /// </summary>
        private ToolStripMenuItem AddContextMenu(string text, ToolStripItemCollection cms, EventHandler callback)
        {
            if (text == "-")
            {
                ToolStripSeparator separator = new ToolStripSeparator();
                cms.Add(separator);
                return null;
            }
            else if (!String.IsNullOrEmpty(text))
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(text);
                //给菜单命名一个Tag名
                menuItem.Tag = text + "TAG";
                if (callback != null)
                {
                    menuItem.Click += callback;
                }
                cms.Add(menuItem);
                return menuItem;
            }
            return null;
        }

        /// <summary>
        /// The clicked item's text is used as the skin file's base name, so "X" loads skins\X.ssk
        /// under the current directory.
        /// </summary>
        private void themeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem themeItem = sender as ToolStripMenuItem;
            string filePath = System.Environment.CurrentDirectory + "\\skins\\" + themeItem.Text + ".ssk";
            skin.SkinFile = filePath;
            skin.Active = true;
            
        }
        /// <summary>
        /// Each file in skins_all gives a menu name from the part before its last dot, so
        /// "Blue.ssk" becomes "Blue". Files without a dot leave a null slot in itemNames, and
        /// AddContextMenu skips those because it ignores null or empty text. A missing skins_all
        /// directory makes GetFiles throw during construction.
        /// </summary>
        private void createThemeChangeItemsInMenu()
        {
            System.IO.DirectoryInfo theme_directory = new System.IO.DirectoryInfo(System.Environment.CurrentDirectory + "\\skins_all\\");
            System.IO.FileInfo[] files = theme_directory.GetFiles();
            String[] itemNames = new String[files.Length];
            int length = 0;
            foreach (System.IO.FileInfo file in files)
            {
                String[] fileNameParts = StringManage.splitByPattern(file.Name, ".");
                if (fileNameParts.Length >= 2)
                {
                    itemNames[length++] = fileNameParts[fileNameParts.Length - 2];
                }
            }
            ToolStripMenuItem themeMenuItem = this.AddContextMenu("Theme", pandaViewMenuStrip.Items, null);
            
            for (length = 0; length < itemNames.Length; length++)
            {
                this.AddContextMenu(itemNames[length], themeMenuItem.DropDownItems, new System.EventHandler(this.themeToolStripMenuItem_Click));
            }
        }
        /// <summary>
        /// Every tab switch recomputes the allowed cached-file range from the load control, so
        /// values entered on the load tab limit the running-state tab.
        /// </summary>
        private void configTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int maxCachedFileNumber = m_loadDataControl.dataGetMaxCachedFileNumber();
            m_runningStateControl.setCachedFileNumberRange(maxCachedFileNumber);
        }

        #endregion

        #region 保存和恢复处理部分
        /// <summary>
        /// Each control records its own enabled states; recoverControlEnable restores them, so the
        /// two calls are meant to be made in pairs.
        /// </summary>
        public void saveControlEnable()
        {
            m_loadDataControl.saveControlEnable();
            m_setParamControl.saveControlEnable();
            m_runningStateControl.saveControlEnable();
        }
        public void recoverControlEnable()
        {
            m_loadDataControl.recoverControlEnable();
            m_setParamControl.recoverControlEnable();
            m_runningStateControl.recoverControlEnable();
        }
        #endregion

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://sourceforge.net/projects/panda-tools/");
        }

        #region 私有代码
        
        /// <summary>
        /// Disposes the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PandaView));
            this.configTabControl = new System.Windows.Forms.TabControl();
            this.pandaViewMenuStrip = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pandaViewMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // configTabControl         
            this.configTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configTabControl.Location = new System.Drawing.Point(0, 25);
            this.configTabControl.Name = "configTabControl";
            this.configTabControl.SelectedIndex = 0;
            this.configTabControl.Size = new System.Drawing.Size(784, 577);
            this.configTabControl.TabIndex = 0;
            this.configTabControl.SelectedIndexChanged += new System.EventHandler(this.configTabControl_SelectedIndexChanged);
            // pandaViewMenuStrip      
            this.pandaViewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuToolStripMenuItem});
            this.pandaViewMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.pandaViewMenuStrip.Name = "pandaViewMenuStrip";
            this.pandaViewMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.pandaViewMenuStrip.Size = new System.Drawing.Size(784, 25);
            this.pandaViewMenuStrip.TabIndex = 1;
            this.pandaViewMenuStrip.Text = "menuStrip";
            // menuToolStripMenuItem   
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.languageToolStripMenuItem,this.helpToolStripMenuItem,
                this.aboutToolStripMenuItem,this.exitToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
            this.menuToolStripMenuItem.Text = "Menu";
            // languageToolStripMenuItem             
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.englishToolStripMenuItem,this.simpleChineseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // englishToolStripMenuItem              
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // simpleChineseToolStripMenuItem        
            this.simpleChineseToolStripMenuItem.Name = "simpleChineseToolStripMenuItem";
            this.simpleChineseToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.simpleChineseToolStripMenuItem.Text = "Simple Chinese";
            this.simpleChineseToolStripMenuItem.Click += new System.EventHandler(this.simpleChineseToolStripMenuItem_Click);
            // helpToolStripMenuItem 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // aboutToolStripMenuItem  
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // exitToolStripMenuItem   
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // PandaView 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 602);
            this.Controls.Add(this.configTabControl);
            this.Controls.Add(this.pandaViewMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.pandaViewMenuStrip;
            this.Name = "PandaView";
            this.Text = "PANDA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PandaView_FormClosing);
            this.pandaViewMenuStrip.ResumeLayout(false);
            this.pandaViewMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container for non-visual components; it is null unless the designer adds one,
        /// which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl configTabControl;
        private System.Windows.Forms.MenuStrip pandaViewMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleChineseToolStripMenuItem;
        #endregion
        #endregion
    }
}
