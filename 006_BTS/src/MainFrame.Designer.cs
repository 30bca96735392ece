using System;
using System.Windows.Forms;

using System.IO.Compression;
using System.Management;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Collections.Concurrent;
using System.Dynamic;
using ZwjList;
using Regedit;
using Upgrade;
using ValmeDex;
using AutoLineLogistics;
using WCFManager;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Microsoft.WindowsAPICodePack.Dialogs;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using ICSharpCode.SharpZipLib.Zip;

using AutoLine;
using CommonCtrl;
using Network;
using BTS.ChlView;
using BTSDALib;

using System.Security.Cryptography;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using System.Net.WebSockets;
using Bramedor.BTS.Service;
using System.Web.UI.WebControls;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        /// <summary>
        /// Builds the main window. WinForms docks controls in reverse of the order they are added,
        /// so frmMenu and the dock sites take their edges first and panelView, added first, fills
        /// what is left; reordering the Controls.Add calls changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.panelChlView = new System.Windows.Forms.Panel();
            this.panelViewList = new System.Windows.Forms.Panel();
            this.panelViewSmall = new BTS.ChlView.PanelChlView();
            this.panelViewMiddle = new BTS.ChlView.PanelChlView();
            this.panelViewGrad = new System.Windows.Forms.Panel();
            this.panelViewTeam = new System.Windows.Forms.Panel();
            this.btnMenuHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnViewHelp = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnRegedit = new DevComponents.DotNetBar.ButtonItem();
            this.btnCheckVersion = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnBuildTest = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrtSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnFlowSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnGlobalPrt = new DevComponents.DotNetBar.ButtonItem();
            this.btnEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnAutoSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnSystemSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.frmMenu = new DevComponents.DotNetBar.Bar();
            this.btnLanguage = new DevComponents.DotNetBar.ButtonItem();
            this.btnChineseSimplified = new DevComponents.DotNetBar.ButtonItem();
            this.btnChineseTraditional = new DevComponents.DotNetBar.ButtonItem();
            this.btnEnglish = new DevComponents.DotNetBar.ButtonItem();
            this.btnKorean = new DevComponents.DotNetBar.ButtonItem();
            this.btnJapanese = new DevComponents.DotNetBar.ButtonItem();
            this.btnUser = new DevComponents.DotNetBar.ButtonItem();
            this.btnLogin = new DevComponents.DotNetBar.ButtonItem();
            this.btnPwd = new DevComponents.DotNetBar.ButtonItem();
            this.btnLoginOut = new DevComponents.DotNetBar.ButtonItem();
            this.btnUserManager = new DevComponents.DotNetBar.ButtonItem();
            this.btnAuthorityMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnAuthorityLocalMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnAuthorityServiceMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnTool = new DevComponents.DotNetBar.ButtonItem();
            this.btnBtsDaEx = new DevComponents.DotNetBar.ButtonItem();
            this.btnZwjList = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelHisData = new DevComponents.DotNetBar.ButtonItem();
            this.btnCali = new DevComponents.DotNetBar.ButtonItem();
            this.dotNetBarManagerDev = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSiteDev = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSiteDev = new DevComponents.DotNetBar.DockSite();
            this.barDevTree = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerDevTree = new DevComponents.DotNetBar.PanelDockContainer();
            this.tabControlDevTree = new DevComponents.DotNetBar.TabControl();
            this.tabPanelCurr = new DevComponents.DotNetBar.TabControlPanel();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.contextMenuStripDevTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemAddSvr = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemDelSvr = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemDelOfflineDev = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemDelAllOfflineDev = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyCombMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyRemark = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemUpdateZwjAll = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemUpdateZwjEx = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemUpdateZwj8X = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemRestartZwj = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemUpdateXwjAll = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemUpdateXwjEx = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemViewZwjXwj = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemClearAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemViewMESBind = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDevManager = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSvrConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
            this.node1 = new DevComponents.AdvTree.Node();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            this.node4 = new DevComponents.AdvTree.Node();
            this.node5 = new DevComponents.AdvTree.Node();
            this.node6 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabItemCurr = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabPanelHis = new DevComponents.DotNetBar.TabControlPanel();
            this.panelHisSetting = new System.Windows.Forms.Panel();
            this.tabItemHis = new DevComponents.DotNetBar.TabItem(this.components);
            this.imageListCurrHis = new System.Windows.Forms.ImageList(this.components);
            this.dockContainerItemDevTree = new DevComponents.DotNetBar.DockContainerItem();
            this.barRightDockSiteDev = new DevComponents.DotNetBar.DockSite();
            this.dockSite4Menu = new DevComponents.DotNetBar.DockSite();
            this.dockSite1Menu = new DevComponents.DotNetBar.DockSite();
            this.dockSite2Menu = new DevComponents.DotNetBar.DockSite();
            this.dockSite3Menu = new DevComponents.DotNetBar.DockSite();
            this.contextMenuStripChlColor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemChlColorUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.barTopDockSiteDev = new DevComponents.DotNetBar.DockSite();
            this.panelChlColor = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblTraySN = new System.Windows.Forms.Label();
            this.btnView = new DevComponents.DotNetBar.ButtonX();
            this.imageListView = new System.Windows.Forms.ImageList(this.components);
            this.panelColorChg = new DevComponents.DotNetBar.PanelEx();
            this.barStatusCurrent = new DevComponents.DotNetBar.Bar();
            this.labelItemHttp = new DevComponents.DotNetBar.LabelItem();
            this.labelItemCurrentUser = new DevComponents.DotNetBar.LabelItem();
            this.lblItemSelectChlCount = new DevComponents.DotNetBar.LabelItem();
            this.btnTip = new DevComponents.DotNetBar.ButtonItem();
            this.btnPan = new DevComponents.DotNetBar.ButtonItem();
            this.btnExport = new DevComponents.DotNetBar.ButtonItem();
            this.btnBackup = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownload = new DevComponents.DotNetBar.ButtonItem();
            this.btnBeep = new DevComponents.DotNetBar.ButtonItem();
            this.btnDisplay = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoom = new DevComponents.DotNetBar.ButtonItem();
            this.panelCurrent = new System.Windows.Forms.Panel();
            this.panelHistory = new System.Windows.Forms.Panel();
            this.batStatusHistory = new DevComponents.DotNetBar.Bar();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItemCurrUserHis = new DevComponents.DotNetBar.LabelItem();
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemEixt = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListBeep = new System.Windows.Forms.ImageList(this.components);
            this.panelPief = new System.Windows.Forms.Panel();
            this.panelView = new System.Windows.Forms.Panel();
            this.contextMenuStripCombMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAddCombMap = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListWarning = new System.Windows.Forms.ImageList(this.components);
            this.panelChlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frmMenu)).BeginInit();
            this.barLeftDockSiteDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barDevTree)).BeginInit();
            this.barDevTree.SuspendLayout();
            this.panelDockContainerDevTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDevTree)).BeginInit();
            this.tabControlDevTree.SuspendLayout();
            this.tabPanelCurr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.contextMenuStripDevTree.SuspendLayout();
            this.tabPanelHis.SuspendLayout();
            this.contextMenuStripChlColor.SuspendLayout();
            this.panelChlColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatusCurrent)).BeginInit();
            this.panelCurrent.SuspendLayout();
            this.panelHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batStatusHistory)).BeginInit();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.panelView.SuspendLayout();
            this.contextMenuStripCombMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChlView
            // 
            this.panelChlView.AutoScroll = true;
            this.panelChlView.BackColor = System.Drawing.Color.Silver;
            this.panelChlView.Controls.Add(this.panelViewList);
            this.panelChlView.Controls.Add(this.panelViewSmall);
            this.panelChlView.Controls.Add(this.panelViewMiddle);
            this.panelChlView.Controls.Add(this.panelViewGrad);
            this.panelChlView.Controls.Add(this.panelViewTeam);
            this.panelChlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChlView.Location = new System.Drawing.Point(0, 29);
            this.panelChlView.Name = "panelChlView";
            this.panelChlView.Size = new System.Drawing.Size(1074, 583);
            this.panelChlView.TabIndex = 129;
            this.panelChlView.Click += new System.EventHandler(this.panelChlView_Click);
            this.panelChlView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.BtnView_MouseWheel);
            // 
            // panelViewList
            // 
            this.panelViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewList.Location = new System.Drawing.Point(0, 0);
            this.panelViewList.Name = "panelViewList";
            this.panelViewList.Size = new System.Drawing.Size(1074, 583);
            this.panelViewList.TabIndex = 1;
            this.panelViewList.Text = "列表";
            this.panelViewList.Visible = false;
            this.panelViewList.Click += new System.EventHandler(this.panelChlView_Click);
            // 
            // panelViewSmall
            // 
            this.panelViewSmall.AutoLineConfig = null;
            this.panelViewSmall.BackColor = System.Drawing.Color.Silver;
            this.panelViewSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewSmall.Location = new System.Drawing.Point(0, 0);
            this.panelViewSmall.Name = "panelViewSmall";
            this.panelViewSmall.Size = new System.Drawing.Size(1074, 583);
            this.panelViewSmall.SysConfig = null;
            this.panelViewSmall.TabIndex = 3;
            this.panelViewSmall.Visible = false;
            this.panelViewSmall.FormationCmdEvent += new BTS.ChlView.FormationCmd(this.panelViewSmall_FormationCmdEvent);
            this.panelViewSmall.Click += new System.EventHandler(this.panelChlView_Click);
            this.panelViewSmall.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelViewSmall_MouseDoubleClick);
            // 
            // panelViewMiddle
            // 
            this.panelViewMiddle.AutoLineConfig = null;
            this.panelViewMiddle.BackColor = System.Drawing.Color.Silver;
            this.panelViewMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewMiddle.Location = new System.Drawing.Point(0, 0);
            this.panelViewMiddle.Name = "panelViewMiddle";
            this.panelViewMiddle.Size = new System.Drawing.Size(1074, 583);
            this.panelViewMiddle.SysConfig = null;
            this.panelViewMiddle.TabIndex = 2;
            this.panelViewMiddle.Visible = false;
            this.panelViewMiddle.FormationCmdEvent += new BTS.ChlView.FormationCmd(this.panelViewSmall_FormationCmdEvent);
            this.panelViewMiddle.Click += new System.EventHandler(this.panelChlView_Click);
            this.panelViewMiddle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelViewSmall_MouseDoubleClick);
            // 
            // panelViewGrad
            // 
            this.panelViewGrad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewGrad.Location = new System.Drawing.Point(0, 0);
            this.panelViewGrad.Name = "panelViewGrad";
            this.panelViewGrad.Size = new System.Drawing.Size(1074, 583);
            this.panelViewGrad.TabIndex = 1;
            this.panelViewGrad.Text = "分选";
            this.panelViewGrad.Visible = false;
            this.panelViewGrad.Click += new System.EventHandler(this.panelChlView_Click);
            // 
            // panelViewTeam
            // 
            this.panelViewTeam.Location = new System.Drawing.Point(439, 106);
            this.panelViewTeam.Name = "panelViewTeam";
            this.panelViewTeam.Size = new System.Drawing.Size(114, 69);
            this.panelViewTeam.TabIndex = 1;
            this.panelViewTeam.Text = "配组";
            this.panelViewTeam.Visible = false;
            this.panelViewTeam.Click += new System.EventHandler(this.panelChlView_Click);
            // 
            // btnMenuHelp
            // 
            this.btnMenuHelp.CanCustomize = false;
            this.btnMenuHelp.Name = "btnMenuHelp";
            this.btnMenuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnViewHelp,
            this.btnAbout,
            this.btnRegedit,
            this.btnCheckVersion});
            this.btnMenuHelp.Text = "帮助";
            // 
            // btnViewHelp
            // 
            this.btnViewHelp.CanCustomize = false;
            this.btnViewHelp.Name = "btnViewHelp";
            this.btnViewHelp.Text = "查看帮助(&V)";
            this.btnViewHelp.Click += new System.EventHandler(this.btnViewHelp_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.CanCustomize = false;
            this.btnAbout.Image = ResImage(resources, "btnAbout.Image");
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Text = "关于 BTS(&A)";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnRegedit
            // 
            this.btnRegedit.CanCustomize = false;
            this.btnRegedit.Name = "btnRegedit";
            this.btnRegedit.Text = "注册";
            this.btnRegedit.Click += new System.EventHandler(this.btnRegedit_Click);
            // 
            // btnCheckVersion
            // 
            this.btnCheckVersion.CanCustomize = false;
            this.btnCheckVersion.Name = "btnCheckVersion";
            this.btnCheckVersion.Text = "检查更新";
            this.btnCheckVersion.Click += new System.EventHandler(this.btnCheckVersion_ClickAsync);
            // 
            // btnDownloadLog
            // 
            this.btnDownloadLog.CanCustomize = false;
            this.btnDownloadLog.Name = "btnDownloadLog";
            this.btnDownloadLog.Text = "下载日志";
            this.btnDownloadLog.Click += new System.EventHandler(this.btnDownloadLog_Click);
            // 
            // btnBuildTest
            // 
            this.btnBuildTest.CanCustomize = false;
            this.btnBuildTest.Name = "btnBuildTest";
            this.btnBuildTest.Text = "工步编辑器";
            this.btnBuildTest.Click += new System.EventHandler(this.btnBuildTest_Click);
            // 
            // btnMenuSettings
            // 
            this.btnMenuSettings.CanCustomize = false;
            this.btnMenuSettings.Name = "btnMenuSettings";
            this.btnMenuSettings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPrtSet,
            this.btnFlowSet,
            this.btnGlobalPrt,
            this.btnEmail,
            this.btnSystemSetting,
            this.btnAutoSet});
            this.btnMenuSettings.Text = "设置";
            this.btnMenuSettings.PopupShowing += new System.EventHandler(this.btnMenuSettings_PopupShowing);
            // 
            // btnPrtSet
            // 
            this.btnPrtSet.CanCustomize = false;
            this.btnPrtSet.Name = "btnPrtSet";
            this.btnPrtSet.Text = "保护参数设置";
            this.btnPrtSet.Click += new System.EventHandler(this.btnPrtSet_Click);
            // 
            // btnFlowSet
            // 
            this.btnFlowSet.CanCustomize = false;
            this.btnFlowSet.Name = "btnFlowSet";
            this.btnFlowSet.Text = "流程类型设置";
            this.btnFlowSet.Click += new System.EventHandler(this.btnFlowSet_Click);
            // 
            // btnGlobalPrt
            // 
            this.btnGlobalPrt.CanCustomize = false;
            this.btnGlobalPrt.Name = "btnGlobalPrt";
            this.btnGlobalPrt.Text = "全局保护参数设置";
            this.btnGlobalPrt.Click += new System.EventHandler(this.btnGlobalPrt_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.CanCustomize = false;
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Text = "邮箱设置";
            this.btnEmail.Visible = false;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnAutoSet
            // 
            this.btnAutoSet.CanCustomize = false;
            this.btnAutoSet.Name = "btnAutoSet";
            this.btnAutoSet.Text = "自定义设置";
            this.btnAutoSet.Visible = false;
            this.btnAutoSet.Click += new System.EventHandler(this.btnAutoSet_Click);
            // 
            // btnSystemSetting
            // 
            this.btnSystemSetting.CanCustomize = false;
            this.btnSystemSetting.Name = "btnSystemSetting";
            this.btnSystemSetting.Text = "系统设置";
            this.btnSystemSetting.Click += new System.EventHandler(this.btnSystemSetting_Click);
            // 
            // btnMenuFile
            // 
            this.btnMenuFile.CanCustomize = false;
            this.btnMenuFile.Name = "btnMenuFile";
            this.btnMenuFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnExit});
            this.btnMenuFile.Text = "文件";
            // 
            // btnExit
            // 
            this.btnExit.CanCustomize = false;
            this.btnExit.Image = ResImage(resources, "btnExit.Image");
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmMenu
            // 
            this.frmMenu.AccessibleDescription = "DotNetBar Bar (frmMenu)";
            this.frmMenu.AccessibleName = "DotNetBar Bar";
            this.frmMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.frmMenu.BackColor = System.Drawing.Color.White;
            this.frmMenu.CanCustomize = false;
            this.frmMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.frmMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.frmMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMenuFile,
            this.btnLanguage,
            this.btnMenuSettings,
            this.btnUser,
            this.btnTool,
            this.btnMenuHelp});
            this.frmMenu.Location = new System.Drawing.Point(0, 0);
            this.frmMenu.MenuBar = true;
            this.frmMenu.Name = "frmMenu";
            this.frmMenu.Size = new System.Drawing.Size(1234, 24);
            this.frmMenu.Stretch = true;
            this.frmMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.frmMenu.TabIndex = 55;
            this.frmMenu.TabStop = false;
            this.frmMenu.Text = "菜单栏";
            // 
            // btnLanguage
            // 
            this.btnLanguage.CanCustomize = false;
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnChineseSimplified,
            this.btnChineseTraditional,
            this.btnEnglish,
            this.btnKorean,
            this.btnJapanese});
            this.btnLanguage.Text = "语言";
            // 
            // btnChineseSimplified
            // 
            this.btnChineseSimplified.CanCustomize = false;
            this.btnChineseSimplified.Name = "btnChineseSimplified";
            this.btnChineseSimplified.Text = "中文(简体)";
            this.btnChineseSimplified.Click += new System.EventHandler(this.btnChineseSimplified_Click);
            // 
            // btnChineseTraditional
            // 
            this.btnChineseTraditional.CanCustomize = false;
            this.btnChineseTraditional.Name = "btnChineseTraditional";
            this.btnChineseTraditional.Text = "中文(繁體)";
            this.btnChineseTraditional.Click += new System.EventHandler(this.btnChineseTraditional_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.CanCustomize = false;
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Text = "English";
            this.btnEnglish.Click += new System.EventHandler(this.btnEnglish_Click);
            // 
            // btnKorean
            // 
            this.btnKorean.CanCustomize = false;
            this.btnKorean.Name = "btnKorean";
            this.btnKorean.Text = "한국어";
            this.btnKorean.Click += new System.EventHandler(this.btnKorean_Click);
            // 
            // btnJapanese
            // 
            this.btnJapanese.CanCustomize = false;
            this.btnJapanese.Name = "btnJapanese";
            this.btnJapanese.Text = "日語";
            this.btnJapanese.Click += new System.EventHandler(this.btnJapanese_Click);
            // 
            // btnUser
            // 
            this.btnUser.CanCustomize = false;
            this.btnUser.Name = "btnUser";
            this.btnUser.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLogin,
            this.btnPwd,
            this.btnLoginOut,
            this.btnUserManager,
            this.btnAuthorityMode});
            this.btnUser.Text = "用户";
            this.btnUser.PopupShowing += new System.EventHandler(this.btnUser_PopupShowing);
            // 
            // btnLogin
            // 
            this.btnLogin.CanCustomize = false;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Text = "用户登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnPwd
            // 
            this.btnPwd.CanCustomize = false;
            this.btnPwd.Name = "btnPwd";
            this.btnPwd.Text = "密码更改";
            this.btnPwd.Click += new System.EventHandler(this.btnPwd_Click);
            // 
            // btnLoginOut
            // 
            this.btnLoginOut.CanCustomize = false;
            this.btnLoginOut.Name = "btnLoginOut";
            this.btnLoginOut.Text = "用户注销";
            this.btnLoginOut.Click += new System.EventHandler(this.btnLoginOut_Click);
            // 
            // btnUserManager
            // 
            this.btnUserManager.CanCustomize = false;
            this.btnUserManager.Name = "btnUserManager";
            this.btnUserManager.Text = "用户管理";
            this.btnUserManager.Click += new System.EventHandler(this.btnUserManager_Click);
            // 
            // btnAuthorityMode
            // 
            this.btnAuthorityMode.CanCustomize = false;
            this.btnAuthorityMode.Name = "btnAuthorityMode";
            this.btnAuthorityMode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAuthorityLocalMode,
            this.btnAuthorityServiceMode});
            this.btnAuthorityMode.Text = "权限模式";
            // 
            // btnAuthorityLocalMode
            // 
            this.btnAuthorityLocalMode.CanCustomize = false;
            this.btnAuthorityLocalMode.Name = "btnAuthorityLocalMode";
            this.btnAuthorityLocalMode.Text = "本地模式";
            this.btnAuthorityLocalMode.Click += new System.EventHandler(this.btnAuthorityLocalMode_Click);
            // 
            // btnAuthorityServiceMode
            // 
            this.btnAuthorityServiceMode.CanCustomize = false;
            this.btnAuthorityServiceMode.Name = "btnAuthorityServiceMode";
            this.btnAuthorityServiceMode.Text = "服务器模式";
            this.btnAuthorityServiceMode.Click += new System.EventHandler(this.btnAuthorityServiceMode_Click);
            // 
            // btnTool
            // 
            this.btnTool.CanCustomize = false;
            this.btnTool.Name = "btnTool";
            this.btnTool.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDownloadLog,
            this.btnBuildTest,
            this.btnBtsDaEx,
            this.btnZwjList,
            this.btnDelHisData,
            this.btnCali});
            this.btnTool.Text = "工具";
            this.btnTool.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.btnTool_PopupOpen);
            // 
            // btnBtsDaEx
            // 
            this.btnBtsDaEx.CanCustomize = false;
            this.btnBtsDaEx.Name = "btnBtsDaEx";
            this.btnBtsDaEx.Text = "BTSDA";
            this.btnBtsDaEx.Click += new System.EventHandler(this.btnBtsDaEx_Click);
            // 
            // btnZwjList
            // 
            this.btnZwjList.CanCustomize = false;
            this.btnZwjList.Name = "btnZwjList";
            this.btnZwjList.Text = "中位机列表";
            this.btnZwjList.Click += new System.EventHandler(this.btnZwjList_Click);
            // 
            // btnDelHisData
            // 
            this.btnDelHisData.CanCustomize = false;
            this.btnDelHisData.Name = "btnDelHisData";
            this.btnDelHisData.Text = "删除历史数据";
            this.btnDelHisData.Click += new System.EventHandler(this.btnDelHisData_Click);
            // 
            // btnCali
            // 
            this.btnCali.CanCustomize = false;
            this.btnCali.Name = "btnCali";
            this.btnCali.Text = "校准";
            this.btnCali.Click += new System.EventHandler(this.btnCali_Click);
            // 
            // dotNetBarManagerDev
            // 
            this.dotNetBarManagerDev.AllowUserBarCustomize = false;
            this.dotNetBarManagerDev.BottomDockSite = this.barBottomDockSiteDev;
            this.dotNetBarManagerDev.LeftDockSite = this.barLeftDockSiteDev;
            this.dotNetBarManagerDev.MdiSystemItemVisible = false;
            this.dotNetBarManagerDev.ParentForm = null;
            this.dotNetBarManagerDev.RightDockSite = this.barRightDockSiteDev;
            this.dotNetBarManagerDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.dotNetBarManagerDev.ToolbarBottomDockSite = this.dockSite4Menu;
            this.dotNetBarManagerDev.ToolbarLeftDockSite = this.dockSite1Menu;
            this.dotNetBarManagerDev.ToolbarRightDockSite = this.dockSite2Menu;
            this.dotNetBarManagerDev.ToolbarTopDockSite = this.dockSite3Menu;
            this.dotNetBarManagerDev.TopDockSite = this.barTopDockSiteDev;
            // 
            // barBottomDockSiteDev
            // 
            this.barBottomDockSiteDev.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSiteDev.BackColor2 = System.Drawing.SystemColors.Control;
            this.barBottomDockSiteDev.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSiteDev.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSiteDev.Location = new System.Drawing.Point(160, 662);
            this.barBottomDockSiteDev.Name = "barBottomDockSiteDev";
            this.barBottomDockSiteDev.Size = new System.Drawing.Size(1074, 0);
            this.barBottomDockSiteDev.TabIndex = 130;
            this.barBottomDockSiteDev.TabStop = false;
            // 
            // barLeftDockSiteDev
            // 
            this.barLeftDockSiteDev.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSiteDev.BackColor2 = System.Drawing.SystemColors.Control;
            this.barLeftDockSiteDev.Controls.Add(this.barDevTree);
            this.barLeftDockSiteDev.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSiteDev.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barDevTree, 157, 638)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barLeftDockSiteDev.Location = new System.Drawing.Point(0, 24);
            this.barLeftDockSiteDev.Name = "barLeftDockSiteDev";
            this.barLeftDockSiteDev.Size = new System.Drawing.Size(160, 638);
            this.barLeftDockSiteDev.TabIndex = 131;
            this.barLeftDockSiteDev.TabStop = false;
            // 
            // barDevTree
            // 
            this.barDevTree.AccessibleDescription = "DotNetBar Bar (barDevTree)";
            this.barDevTree.AccessibleName = "DotNetBar Bar";
            this.barDevTree.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barDevTree.CanCustomize = false;
            this.barDevTree.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.barDevTree.Controls.Add(this.panelDockContainerDevTree);
            this.barDevTree.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barDevTree.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barDevTree.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemDevTree});
            this.barDevTree.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barDevTree.Location = new System.Drawing.Point(0, 0);
            this.barDevTree.Name = "barDevTree";
            this.barDevTree.Size = new System.Drawing.Size(157, 638);
            this.barDevTree.Stretch = true;
            this.barDevTree.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.barDevTree.TabIndex = 0;
            this.barDevTree.TabStop = false;
            this.barDevTree.Text = "设备列表";
            // 
            // panelDockContainerDevTree
            // 
            this.panelDockContainerDevTree.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelDockContainerDevTree.Controls.Add(this.tabControlDevTree);
            this.panelDockContainerDevTree.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerDevTree.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerDevTree.Name = "panelDockContainerDevTree";
            this.panelDockContainerDevTree.Size = new System.Drawing.Size(151, 609);
            this.panelDockContainerDevTree.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerDevTree.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerDevTree.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainerDevTree.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerDevTree.Style.GradientAngle = 90;
            this.panelDockContainerDevTree.TabIndex = 0;
            // 
            // tabControlDevTree
            // 
            this.tabControlDevTree.CanReorderTabs = true;
            this.tabControlDevTree.Controls.Add(this.tabPanelCurr);
            this.tabControlDevTree.Controls.Add(this.tabPanelHis);
            this.tabControlDevTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDevTree.ImageList = this.imageListCurrHis;
            this.tabControlDevTree.Location = new System.Drawing.Point(0, 0);
            this.tabControlDevTree.Name = "tabControlDevTree";
            this.tabControlDevTree.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlDevTree.SelectedTabIndex = 0;
            this.tabControlDevTree.Size = new System.Drawing.Size(151, 609);
            this.tabControlDevTree.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005;
            this.tabControlDevTree.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tabControlDevTree.TabIndex = 0;
            this.tabControlDevTree.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlDevTree.Tabs.Add(this.tabItemCurr);
            this.tabControlDevTree.Tabs.Add(this.tabItemHis);
            this.tabControlDevTree.Text = "tabControl1";
            this.tabControlDevTree.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControlDevTree_SelectedTabChanged);
            // 
            // tabPanelCurr
            // 
            this.tabPanelCurr.Controls.Add(this.advTree1);
            this.tabPanelCurr.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabPanelCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCurr.Location = new System.Drawing.Point(0, 0);
            this.tabPanelCurr.Name = "tabPanelCurr";
            this.tabPanelCurr.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCurr.Size = new System.Drawing.Size(151, 584);
            this.tabPanelCurr.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabPanelCurr.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabPanelCurr.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabPanelCurr.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabPanelCurr.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabPanelCurr.Style.GradientAngle = -90;
            this.tabPanelCurr.TabIndex = 1;
            this.tabPanelCurr.TabItem = this.tabItemCurr;
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.AllowExternalDrop = false;
            this.advTree1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.ContextMenuStrip = this.contextMenuStripDevTree;
            this.advTree1.Cursor = System.Windows.Forms.Cursors.Default;
            this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree1.DragDropEnabled = false;
            this.advTree1.DragDropNodeCopyEnabled = false;
            this.advTree1.HScrollBarVisible = false;
            this.advTree1.ImageList = this.imageListOnline;
            this.advTree1.Location = new System.Drawing.Point(1, 1);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.NodeStyleMouseOver = this.elementStyle2;
            this.advTree1.NodeStyleSelected = this.elementStyle2;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Size = new System.Drawing.Size(149, 582);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.TabIndex = 0;
            this.advTree1.Text = "advTree1";
            this.advTree1.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterCollapse);
            this.advTree1.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterExpand);
            this.advTree1.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeClick);
            this.advTree1.SelectedIndexChanged += new System.EventHandler(this.advTree1_SelectedIndexChanged);
            // 
            // contextMenuStripDevTree
            // 
            this.contextMenuStripDevTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemAddSvr,
            this.StripMenuItemDelSvr,
            this.StripMenuItemDelOfflineDev,
            this.StripMenuItemDelAllOfflineDev,
            this.MenuItemModifyCombMap,
            this.MenuItemModifyRemark,
            this.StripMenuItemUpdateZwjAll,
            this.StripMenuItemUpdateZwjEx,
            this.StripMenuItemUpdateZwj8X,
            this.StripMenuItemRestartZwj,
            this.StripMenuItemUpdateXwjAll,
            this.StripMenuItemUpdateXwjEx,
            this.StripMenuItemViewZwjXwj,
            this.StripMenuItemClearAlarm,
            this.StripMenuItemVersion,
            this.StripMenuItemViewMESBind,
            this.MenuItemDevManager,
            this.MenuItemSvrConfig});
            this.contextMenuStripDevTree.Name = "contextMenuStripDevTree";
            this.contextMenuStripDevTree.Size = new System.Drawing.Size(190, 400);
            this.contextMenuStripDevTree.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDevTree_Opening);
            // 
            // StripMenuItemAddSvr
            // 
            this.StripMenuItemAddSvr.Name = "StripMenuItemAddSvr";
            this.StripMenuItemAddSvr.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemAddSvr.Text = "添加服务器";
            this.StripMenuItemAddSvr.Click += new System.EventHandler(this.StripMenuItemAddSvr_Click);
            // 
            // StripMenuItemDelSvr
            // 
            this.StripMenuItemDelSvr.Name = "StripMenuItemDelSvr";
            this.StripMenuItemDelSvr.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemDelSvr.Text = "删除服务器";
            this.StripMenuItemDelSvr.Click += new System.EventHandler(this.StripMenuItemDelSvr_Click);
            // 
            // StripMenuItemDelOfflineDev
            // 
            this.StripMenuItemDelOfflineDev.Name = "StripMenuItemDelOfflineDev";
            this.StripMenuItemDelOfflineDev.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemDelOfflineDev.Text = "删除";
            this.StripMenuItemDelOfflineDev.Click += new System.EventHandler(this.StripMenuItemDelOfflineDev_Click);
            // 
            // StripMenuItemDelAllOfflineDev
            // 
            this.StripMenuItemDelAllOfflineDev.Name = "StripMenuItemDelAllOfflineDev";
            this.StripMenuItemDelAllOfflineDev.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemDelAllOfflineDev.Text = "删除所有脱机设备";
            this.StripMenuItemDelAllOfflineDev.Click += new System.EventHandler(this.StripMenuItemDelAllOfflineDev_Click);
            // 
            // MenuItemModifyCombMap
            // 
            this.MenuItemModifyCombMap.Name = "MenuItemModifyCombMap";
            this.MenuItemModifyCombMap.Size = new System.Drawing.Size(189, 22);
            this.MenuItemModifyCombMap.Text = "修改超级映射";
            this.MenuItemModifyCombMap.Click += new System.EventHandler(this.MenuItemModifyCombMap_Click);
            // 
            // MenuItemModifyRemark
            // 
            this.MenuItemModifyRemark.Name = "MenuItemModifyRemark";
            this.MenuItemModifyRemark.Size = new System.Drawing.Size(189, 22);
            this.MenuItemModifyRemark.Text = "修改备注信息";
            this.MenuItemModifyRemark.Click += new System.EventHandler(this.MenuItemModifyRemark_Click);
            // 
            // StripMenuItemUpdateZwjAll
            // 
            this.StripMenuItemUpdateZwjAll.Name = "StripMenuItemUpdateZwjAll";
            this.StripMenuItemUpdateZwjAll.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemUpdateZwjAll.Text = "升级中位机";
            this.StripMenuItemUpdateZwjAll.Click += new System.EventHandler(this.StripMenuItemUpdateZwjAll_Click);
            // 
            // StripMenuItemUpdateZwjEx
            // 
            this.StripMenuItemUpdateZwjEx.Name = "StripMenuItemUpdateZwjEx";
            this.StripMenuItemUpdateZwjEx.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemUpdateZwjEx.Text = "中位机自动升级";
            this.StripMenuItemUpdateZwjEx.Visible = false;
            this.StripMenuItemUpdateZwjEx.Click += new System.EventHandler(this.StripMenuItemUpdateZwjEx_Click);
            // 
            // StripMenuItemUpdateZwj8X
            // 
            this.StripMenuItemUpdateZwj8X.Name = "StripMenuItemUpdateZwj8X";
            this.StripMenuItemUpdateZwj8X.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemUpdateZwj8X.Text = "升级8.X中位机";
            this.StripMenuItemUpdateZwj8X.Visible = false;
            this.StripMenuItemUpdateZwj8X.Click += new System.EventHandler(this.StripMenuItemUpdateZwj8X_Click);
            // 
            // StripMenuItemRestartZwj
            // 
            this.StripMenuItemRestartZwj.Name = "StripMenuItemRestartZwj";
            this.StripMenuItemRestartZwj.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemRestartZwj.Text = "重启中位机";
            this.StripMenuItemRestartZwj.Click += new System.EventHandler(this.StripMenuItemRestartZwj_Click);
            // 
            // StripMenuItemUpdateXwjAll
            // 
            this.StripMenuItemUpdateXwjAll.Name = "StripMenuItemUpdateXwjAll";
            this.StripMenuItemUpdateXwjAll.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemUpdateXwjAll.Text = "升级下位机";
            this.StripMenuItemUpdateXwjAll.Click += new System.EventHandler(this.StripMenuItemUpdateXwjAll_Click);
            // 
            // StripMenuItemUpdateXwjEx
            // 
            this.StripMenuItemUpdateXwjEx.Name = "StripMenuItemUpdateXwjEx";
            this.StripMenuItemUpdateXwjEx.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemUpdateXwjEx.Text = "下位机自动升级";
            this.StripMenuItemUpdateXwjEx.Visible = false;
            this.StripMenuItemUpdateXwjEx.Click += new System.EventHandler(this.StripMenuItemUpdateXwjEx_Click);
            // 
            // StripMenuItemViewZwjXwj
            // 
            this.StripMenuItemViewZwjXwj.Name = "StripMenuItemViewZwjXwj";
            this.StripMenuItemViewZwjXwj.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemViewZwjXwj.Text = "设置和显示中/下位机";
            this.StripMenuItemViewZwjXwj.Click += new System.EventHandler(this.StripMenuItemViewZwjXwj_Click);
            // 
            // StripMenuItemClearAlarm
            // 
            this.StripMenuItemClearAlarm.Name = "StripMenuItemClearAlarm";
            this.StripMenuItemClearAlarm.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemClearAlarm.Text = "声光报警复位";
            this.StripMenuItemClearAlarm.Click += new System.EventHandler(this.StripMenuItemClearAlarm_Click);
            // 
            // StripMenuItemVersion
            // 
            this.StripMenuItemVersion.Name = "StripMenuItemVersion";
            this.StripMenuItemVersion.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemVersion.Text = "版本信息";
            this.StripMenuItemVersion.Click += new System.EventHandler(this.StripMenuItemVersion_Click);
            // 
            // StripMenuItemViewMESBind
            // 
            this.StripMenuItemViewMESBind.Name = "StripMenuItemViewMESBind";
            this.StripMenuItemViewMESBind.Size = new System.Drawing.Size(189, 22);
            this.StripMenuItemViewMESBind.Text = "查看MES绑定关系";
            this.StripMenuItemViewMESBind.Click += new System.EventHandler(this.StripMenuItemViewMESBind_Click);
            // 
            // MenuItemDevManager
            // 
            this.MenuItemDevManager.Name = "MenuItemDevManager";
            this.MenuItemDevManager.Size = new System.Drawing.Size(189, 22);
            this.MenuItemDevManager.Text = "资产管理";
            this.MenuItemDevManager.Click += new System.EventHandler(this.MenuItemDevManager_Click);
            // 
            // MenuItemSvrConfig
            // 
            this.MenuItemSvrConfig.Name = "MenuItemSvrConfig";
            this.MenuItemSvrConfig.Size = new System.Drawing.Size(189, 22);
            this.MenuItemSvrConfig.Text = "修改服务器配置";
            this.MenuItemSvrConfig.Click += new System.EventHandler(this.MenuItemSvrConfig_Click);
            // 
            // imageListOnline
            // 
            ResImages(this.imageListOnline, resources, "imageListOnline.ImageStream", 13);
            this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "finish");
            this.imageListOnline.Images.SetKeyName(1, "offline");
            this.imageListOnline.Images.SetKeyName(2, "offlineClose");
            this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
            this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            this.imageListOnline.Images.SetKeyName(6, "Forbit");
            this.imageListOnline.Images.SetKeyName(7, "running");
            this.imageListOnline.Images.SetKeyName(8, "protected");
            this.imageListOnline.Images.SetKeyName(9, "stop");
            this.imageListOnline.Images.SetKeyName(10, "empty");
            this.imageListOnline.Images.SetKeyName(11, "warning");
            this.imageListOnline.Images.SetKeyName(12, "ForbitOffline");
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            this.node1.ImageIndex = 5;
            this.node1.Name = "node1";
            this.node1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2,
            this.node5});
            this.node1.Text = "127.0.0.1";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            this.node2.ImageIndex = 4;
            this.node2.Name = "node2";
            this.node2.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node3,
            this.node4});
            this.node2.Text = "BTS76";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.ImageIndex = 1;
            this.node3.Name = "node3";
            this.node3.Text = "1";
            // 
            // node4
            // 
            this.node4.Expanded = true;
            this.node4.ImageIndex = 4;
            this.node4.Name = "node4";
            this.node4.Text = "2";
            // 
            // node5
            // 
            this.node5.Expanded = true;
            this.node5.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            this.node5.ImageIndex = 2;
            this.node5.Name = "node5";
            this.node5.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node6});
            this.node5.Text = "BTS77";
            // 
            // node6
            // 
            this.node6.Expanded = true;
            this.node6.ImageIndex = 2;
            this.node6.Name = "node6";
            this.node6.Text = "3";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.Gold;
            this.elementStyle2.BackColor2 = System.Drawing.Color.Bisque;
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // tabItemCurr
            // 
            this.tabItemCurr.AttachedControl = this.tabPanelCurr;
            this.tabItemCurr.ImageIndex = 0;
            this.tabItemCurr.Name = "tabItemCurr";
            this.tabItemCurr.Text = "当前";
            // 
            // tabPanelHis
            // 
            this.tabPanelHis.Controls.Add(this.panelHisSetting);
            this.tabPanelHis.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabPanelHis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelHis.Location = new System.Drawing.Point(0, 0);
            this.tabPanelHis.Name = "tabPanelHis";
            this.tabPanelHis.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelHis.Size = new System.Drawing.Size(151, 584);
            this.tabPanelHis.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabPanelHis.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabPanelHis.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabPanelHis.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabPanelHis.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabPanelHis.Style.GradientAngle = -90;
            this.tabPanelHis.TabIndex = 2;
            this.tabPanelHis.TabItem = this.tabItemHis;
            // 
            // panelHisSetting
            // 
            this.panelHisSetting.BackColor = System.Drawing.Color.White;
            this.panelHisSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHisSetting.Location = new System.Drawing.Point(1, 1);
            this.panelHisSetting.Name = "panelHisSetting";
            this.panelHisSetting.Size = new System.Drawing.Size(149, 582);
            this.panelHisSetting.TabIndex = 0;
            // 
            // tabItemHis
            // 
            this.tabItemHis.AttachedControl = this.tabPanelHis;
            this.tabItemHis.ImageIndex = 1;
            this.tabItemHis.Name = "tabItemHis";
            this.tabItemHis.Text = "历史";
            // 
            // imageListCurrHis
            // 
            ResImages(this.imageListCurrHis, resources, "imageListCurrHis.ImageStream", 2);
            this.imageListCurrHis.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCurrHis.Images.SetKeyName(0, "new");
            this.imageListCurrHis.Images.SetKeyName(1, "Open");
            // 
            // dockContainerItemDevTree
            // 
            this.dockContainerItemDevTree.Control = this.panelDockContainerDevTree;
            this.dockContainerItemDevTree.Name = "dockContainerItemDevTree";
            this.dockContainerItemDevTree.Text = "设备列表";
            // 
            // barRightDockSiteDev
            // 
            this.barRightDockSiteDev.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSiteDev.BackColor2 = System.Drawing.SystemColors.Control;
            this.barRightDockSiteDev.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSiteDev.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSiteDev.Location = new System.Drawing.Point(1234, 24);
            this.barRightDockSiteDev.Name = "barRightDockSiteDev";
            this.barRightDockSiteDev.Size = new System.Drawing.Size(0, 638);
            this.barRightDockSiteDev.TabIndex = 132;
            this.barRightDockSiteDev.TabStop = false;
            // 
            // dockSite4Menu
            // 
            this.dockSite4Menu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4Menu.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite4Menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4Menu.Location = new System.Drawing.Point(0, 662);
            this.dockSite4Menu.Name = "dockSite4Menu";
            this.dockSite4Menu.Size = new System.Drawing.Size(1234, 0);
            this.dockSite4Menu.TabIndex = 136;
            this.dockSite4Menu.TabStop = false;
            // 
            // dockSite1Menu
            // 
            this.dockSite1Menu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1Menu.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite1Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1Menu.Location = new System.Drawing.Point(0, 24);
            this.dockSite1Menu.Name = "dockSite1Menu";
            this.dockSite1Menu.Size = new System.Drawing.Size(0, 638);
            this.dockSite1Menu.TabIndex = 133;
            this.dockSite1Menu.TabStop = false;
            // 
            // dockSite2Menu
            // 
            this.dockSite2Menu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2Menu.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite2Menu.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2Menu.Location = new System.Drawing.Point(1234, 24);
            this.dockSite2Menu.Name = "dockSite2Menu";
            this.dockSite2Menu.Size = new System.Drawing.Size(0, 638);
            this.dockSite2Menu.TabIndex = 134;
            this.dockSite2Menu.TabStop = false;
            // 
            // dockSite3Menu
            // 
            this.dockSite3Menu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3Menu.BackColor = System.Drawing.SystemColors.Control;
            this.dockSite3Menu.BackColor2 = System.Drawing.SystemColors.Control;
            this.dockSite3Menu.ContextMenuStrip = this.contextMenuStripChlColor;
            this.dockSite3Menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3Menu.Location = new System.Drawing.Point(0, 24);
            this.dockSite3Menu.Name = "dockSite3Menu";
            this.dockSite3Menu.Size = new System.Drawing.Size(1234, 0);
            this.dockSite3Menu.TabIndex = 135;
            this.dockSite3Menu.TabStop = false;
            // 
            // contextMenuStripChlColor
            // 
            this.contextMenuStripChlColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemChlColorUndo});
            this.contextMenuStripChlColor.Name = "contextMenuStripChlColor";
            this.contextMenuStripChlColor.Size = new System.Drawing.Size(101, 26);
            // 
            // StripMenuItemChlColorUndo
            // 
            this.StripMenuItemChlColorUndo.Name = "StripMenuItemChlColorUndo";
            this.StripMenuItemChlColorUndo.Size = new System.Drawing.Size(100, 22);
            this.StripMenuItemChlColorUndo.Text = "撤销";
            this.StripMenuItemChlColorUndo.Click += new System.EventHandler(this.StripMenuItemChlColorUndo_Click);
            // 
            // barTopDockSiteDev
            // 
            this.barTopDockSiteDev.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSiteDev.BackColor2 = System.Drawing.SystemColors.Control;
            this.barTopDockSiteDev.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSiteDev.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSiteDev.Location = new System.Drawing.Point(160, 24);
            this.barTopDockSiteDev.Name = "barTopDockSiteDev";
            this.barTopDockSiteDev.Size = new System.Drawing.Size(1074, 0);
            this.barTopDockSiteDev.TabIndex = 128;
            this.barTopDockSiteDev.TabStop = false;
            // 
            // panelChlColor
            // 
            this.panelChlColor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelChlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChlColor.Controls.Add(this.lblModel);
            this.panelChlColor.Controls.Add(this.lblTraySN);
            this.panelChlColor.Controls.Add(this.btnView);
            this.panelChlColor.Controls.Add(this.panelColorChg);
            this.panelChlColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChlColor.Location = new System.Drawing.Point(0, 0);
            this.panelChlColor.Name = "panelChlColor";
            this.panelChlColor.Size = new System.Drawing.Size(1074, 29);
            this.panelChlColor.TabIndex = 0;
            this.panelChlColor.Click += new System.EventHandler(this.panelChlView_Click);
            this.panelChlColor.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.BtnView_MouseWheel);
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(810, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(41, 12);
            this.lblModel.TabIndex = 138;
            this.lblModel.Text = "Model:";
            this.lblModel.Visible = false;
            // 
            // lblTraySN
            // 
            this.lblTraySN.AutoSize = true;
            this.lblTraySN.Location = new System.Drawing.Point(673, 10);
            this.lblTraySN.Name = "lblTraySN";
            this.lblTraySN.Size = new System.Drawing.Size(47, 12);
            this.lblTraySN.TabIndex = 137;
            this.lblTraySN.Text = "TraySN:";
            this.lblTraySN.Visible = false;
            // 
            // btnView
            // 
            this.btnView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnView.Image = ResImage(resources, "btnView.Image");
            this.btnView.Images = this.imageListView;
            this.btnView.Location = new System.Drawing.Point(996, 2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(50, 24);
            this.btnView.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnView.SubItemsExpandWidth = 25;
            this.btnView.TabIndex = 47;
            this.btnView.Tooltip = "更改您的视图";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // imageListView
            // 
            ResImages(this.imageListView, resources, "imageListView.ImageStream", 7);
            this.imageListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListView.Images.SetKeyName(0, "large");
            this.imageListView.Images.SetKeyName(1, "small");
            this.imageListView.Images.SetKeyName(2, "barcode");
            this.imageListView.Images.SetKeyName(3, "list");
            this.imageListView.Images.SetKeyName(4, "step");
            this.imageListView.Images.SetKeyName(5, "grad");
            this.imageListView.Images.SetKeyName(6, "team");
            // 
            // panelColorChg
            // 
            this.panelColorChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelColorChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelColorChg.ContextMenuStrip = this.contextMenuStripChlColor;
            this.panelColorChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelColorChg.Location = new System.Drawing.Point(19, 4);
            this.panelColorChg.Name = "panelColorChg";
            this.panelColorChg.Size = new System.Drawing.Size(65, 21);
            this.panelColorChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelColorChg.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.panelColorChg.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelColorChg.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelColorChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelColorChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.panelColorChg.Style.GradientAngle = 90;
            this.panelColorChg.TabIndex = 0;
            this.panelColorChg.Text = "充电";
            this.panelColorChg.Visible = false;
            this.panelColorChg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelColorChg_MouseDown);
            // 
            // barStatusCurrent
            // 
            this.barStatusCurrent.AntiAlias = true;
            this.barStatusCurrent.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatusCurrent.CanCustomize = false;
            this.barStatusCurrent.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.barStatusCurrent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatusCurrent.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.barStatusCurrent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.barStatusCurrent.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItemHttp,
            this.labelItemCurrentUser,
            this.lblItemSelectChlCount,
            this.btnTip,
            this.btnPan,
            this.btnExport,
            this.btnBackup,
            this.btnDownload,
            this.btnBeep,
            this.btnDisplay,
            this.btnZoom});
            this.barStatusCurrent.Location = new System.Drawing.Point(0, 612);
            this.barStatusCurrent.Name = "barStatusCurrent";
            this.barStatusCurrent.Size = new System.Drawing.Size(1074, 26);
            this.barStatusCurrent.Stretch = true;
            this.barStatusCurrent.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.barStatusCurrent.TabIndex = 0;
            this.barStatusCurrent.TabStop = false;
            // 
            // labelItemHttp
            // 
            this.labelItemHttp.CanCustomize = false;
            this.labelItemHttp.Name = "labelItemHttp";
            this.labelItemHttp.Text = "<a href=\"#\">Welcome to http://www.vendor.example! (Tel)555-0100</a>";
            this.labelItemHttp.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelItem1_MarkupLinkClick);
            // 
            // labelItemCurrentUser
            // 
            this.labelItemCurrentUser.CanCustomize = false;
            this.labelItemCurrentUser.Name = "labelItemCurrentUser";
            this.labelItemCurrentUser.Text = "当前登录用户";
            // 
            // lblItemSelectChlCount
            // 
            this.lblItemSelectChlCount.CanCustomize = false;
            this.lblItemSelectChlCount.Name = "lblItemSelectChlCount";
            this.lblItemSelectChlCount.Text = "选择0个通道";
            // 
            // btnTip
            // 
            this.btnTip.CanCustomize = false;
            this.btnTip.Image = ResImage(resources, "btnTip.Image");
            this.btnTip.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnTip.Name = "btnTip";
            this.btnTip.Tooltip = "消息";
            this.btnTip.Click += new System.EventHandler(this.btnTip_Click);
            // 
            // btnPan
            // 
            this.btnPan.CanCustomize = false;
            this.btnPan.Image = ResImage(resources, "btnPan.Image");
            this.btnPan.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPan.Name = "btnPan";
            this.btnPan.Text = "buttonItem1";
            this.btnPan.Tooltip = "风扇状态";
            this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
            // 
            // btnExport
            // 
            this.btnExport.CanCustomize = false;
            this.btnExport.Image = ResImage(resources, "btnExport.Image");
            this.btnExport.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnExport.Name = "btnExport";
            this.btnExport.Tooltip = "数据导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.CanCustomize = false;
            this.btnBackup.Image = ResImage(resources, "btnBackup.Image");
            this.btnBackup.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Text = "buttonItem1";
            this.btnBackup.Tooltip = "自动备份";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.CanCustomize = false;
            this.btnDownload.Image = ResImage(resources, "btnDownload.Image");
            this.btnDownload.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Tooltip = "下载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnBeep
            // 
            this.btnBeep.CanCustomize = false;
            this.btnBeep.Image = ResImage(resources, "btnBeep.Image");
            this.btnBeep.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnBeep.Name = "btnBeep";
            this.btnBeep.Tooltip = "通道保护时蜂鸣报警";
            this.btnBeep.Click += new System.EventHandler(this.btnBeep_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.CanCustomize = false;
            this.btnDisplay.HoverImage = ResImage(resources, "btnDisplay.HoverImage");
            this.btnDisplay.Image = ResImage(resources, "btnDisplay.Image");
            this.btnDisplay.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Tooltip = "参数显示设置";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnZoom
            // 
            this.btnZoom.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZoom.CanCustomize = false;
            this.btnZoom.Image = ResImage(resources, "btnZoom.Image");
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Text = "100%";
            this.btnZoom.Tooltip = "电池图标缩放功能";
            this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // panelCurrent
            // 
            this.panelCurrent.BackColor = System.Drawing.Color.White;
            this.panelCurrent.Controls.Add(this.panelChlView);
            this.panelCurrent.Controls.Add(this.panelChlColor);
            this.panelCurrent.Controls.Add(this.barStatusCurrent);
            this.panelCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCurrent.Location = new System.Drawing.Point(0, 0);
            this.panelCurrent.Name = "panelCurrent";
            this.panelCurrent.Size = new System.Drawing.Size(1074, 638);
            this.panelCurrent.TabIndex = 0;
            this.panelCurrent.Text = "当前";
            // 
            // panelHistory
            // 
            this.panelHistory.Controls.Add(this.batStatusHistory);
            this.panelHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHistory.Location = new System.Drawing.Point(0, 0);
            this.panelHistory.Name = "panelHistory";
            this.panelHistory.Size = new System.Drawing.Size(1074, 638);
            this.panelHistory.TabIndex = 0;
            this.panelHistory.Text = "历史";
            this.panelHistory.Visible = false;
            // 
            // batStatusHistory
            // 
            this.batStatusHistory.AntiAlias = true;
            this.batStatusHistory.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.batStatusHistory.CanCustomize = false;
            this.batStatusHistory.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.batStatusHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.batStatusHistory.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.batStatusHistory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.batStatusHistory.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.labelItemCurrUserHis});
            this.batStatusHistory.Location = new System.Drawing.Point(0, 618);
            this.batStatusHistory.Name = "batStatusHistory";
            this.batStatusHistory.Size = new System.Drawing.Size(1074, 20);
            this.batStatusHistory.Stretch = true;
            this.batStatusHistory.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.batStatusHistory.TabIndex = 1;
            this.batStatusHistory.TabStop = false;
            this.batStatusHistory.Text = "bar1";
            // 
            // labelItem2
            // 
            this.labelItem2.CanCustomize = false;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "<a href=\"#\">Welcome to http://www.vendor.example! (Tel)555-0100</a>";
            this.labelItem2.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelItem1_MarkupLinkClick);
            // 
            // labelItemCurrUserHis
            // 
            this.labelItemCurrUserHis.CanCustomize = false;
            this.labelItemCurrUserHis.Name = "labelItemCurrUserHis";
            this.labelItemCurrUserHis.Text = "当前登录用户";
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEixt});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemEixt
            // 
            this.MenuItemEixt.Name = "MenuItemEixt";
            this.MenuItemEixt.Size = new System.Drawing.Size(100, 22);
            this.MenuItemEixt.Text = "退出";
            this.MenuItemEixt.Click += new System.EventHandler(this.MenuItemEixt_Click);
            // 
            // imageListBeep
            // 
            ResImages(this.imageListBeep, resources, "imageListBeep.ImageStream", 2);
            this.imageListBeep.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBeep.Images.SetKeyName(0, "Beep");
            this.imageListBeep.Images.SetKeyName(1, "UnBeep");
            // 
            // panelPief
            // 
            this.panelPief.BackColor = System.Drawing.Color.White;
            this.panelPief.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPief.Location = new System.Drawing.Point(0, 0);
            this.panelPief.Name = "panelPief";
            this.panelPief.Size = new System.Drawing.Size(1074, 638);
            this.panelPief.TabIndex = 137;
            this.panelPief.Text = "PIEF";
            this.panelPief.Visible = false;
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.panelCurrent);
            this.panelView.Controls.Add(this.panelHistory);
            this.panelView.Controls.Add(this.panelPief);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(160, 24);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(1074, 638);
            this.panelView.TabIndex = 0;
            // 
            // contextMenuStripCombMap
            // 
            this.contextMenuStripCombMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAddCombMap});
            this.contextMenuStripCombMap.Name = "contextMenuStripCombMap";
            this.contextMenuStripCombMap.Size = new System.Drawing.Size(149, 26);
            this.contextMenuStripCombMap.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCombMap_Opening);
            // 
            // MenuItemAddCombMap
            // 
            this.MenuItemAddCombMap.Name = "MenuItemAddCombMap";
            this.MenuItemAddCombMap.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAddCombMap.Text = "添加超级映射";
            this.MenuItemAddCombMap.Click += new System.EventHandler(this.MenuItemAddCombMap_Click);
            // 
            // imageListWarning
            // 
            ResImages(this.imageListWarning, resources, "imageListWarning.ImageStream", 3);
            this.imageListWarning.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWarning.Images.SetKeyName(0, "warning");
            this.imageListWarning.Images.SetKeyName(1, "warning1");
            this.imageListWarning.Images.SetKeyName(2, "warning2");
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 662);
            this.Controls.Add(this.panelView);
            this.Controls.Add(this.barTopDockSiteDev);
            this.Controls.Add(this.barBottomDockSiteDev);
            this.Controls.Add(this.barLeftDockSiteDev);
            this.Controls.Add(this.barRightDockSiteDev);
            this.Controls.Add(this.dockSite4Menu);
            this.Controls.Add(this.dockSite1Menu);
            this.Controls.Add(this.dockSite3Menu);
            this.Controls.Add(this.dockSite2Menu);
            this.Controls.Add(this.frmMenu);
            this.Name = "MainFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BTSClient";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrame_FormClosed);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.panelChlView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frmMenu)).EndInit();
            this.barLeftDockSiteDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barDevTree)).EndInit();
            this.barDevTree.ResumeLayout(false);
            this.panelDockContainerDevTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDevTree)).EndInit();
            this.tabControlDevTree.ResumeLayout(false);
            this.tabPanelCurr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.contextMenuStripDevTree.ResumeLayout(false);
            this.tabPanelHis.ResumeLayout(false);
            this.contextMenuStripChlColor.ResumeLayout(false);
            this.panelChlColor.ResumeLayout(false);
            this.panelChlColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatusCurrent)).EndInit();
            this.panelCurrent.ResumeLayout(false);
            this.panelHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batStatusHistory)).EndInit();
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.panelView.ResumeLayout(false);
            this.contextMenuStripCombMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
