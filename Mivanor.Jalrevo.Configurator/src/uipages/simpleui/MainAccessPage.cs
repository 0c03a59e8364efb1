/*
 * Builds the signed-in shell: a left menu of five buttons and a right panel that holds one page at
 * a time, plus a settings panel laid out in code. setConfigurationFile must run first; it stores
 * the configuration, starts the daemons and opens the floor page. Every later page switch goes
 * through showPage, so the page being left can refuse and receives doOnLeave. Settings buttons
 * write straight to ConfigurationFile and then redraw every caption through updateSettings.
 * Sign-out undoes setConfigurationFile: it stops the daemons, closes each gateway connection and
 * asks the parent program for the login page.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// The tablet shell after sign-in: a menu on the left and the chosen page on the right. It
    /// starts the daemons, hosts the floor control, scene editor and energy report pages, holds the
    /// tablet settings and signs out back to gateway selection.
    /// </summary>
    public class MainAccessPage : UserControl, UIChangable
    {
        /// <summary>
        /// Kept so that every page shown later can be handed the same configuration, and so signOut
        /// can reach its gateways.
        /// </summary>
        private MivanorConfiguration cnfFile;
        /// <summary>
        /// The main UI file of cnfFile; its region order is what the scene popups index into.
        /// </summary>
        private UIConfiguration uiFile;

        private Panel menuPanel = new Panel();
        private Panel pagePanel = new Panel();
        private Label titleLabel = new Label();
        /// <summary>
        /// Index i matches menuTexts[i]. For indexes 0 to 3 it also matches the page order in
        /// updateMenuSelection, and each button stores i in its Tag for onMenuClick.
        /// </summary>
        private Button[] menuButtons = new Button[5];
        private string[] menuTexts = { "Floor Control", "Scene Editor", "Energy Reports", "Settings", "Sign-out" };

        private FloorControlPage floorPage = new FloorControlPage();
        private SceneControlPage scenePage = new SceneControlPage();
        private EMSReportPage emsPage = new EMSReportPage();
        /// <summary>
        /// A plain Panel, so showPage neither passes it a configuration nor calls its focus
        /// methods.
        /// </summary>
        private Panel settingsPage = new Panel();
        /// <summary>
        /// The page now in pagePanel; null before the first showPage and again after signOut.
        /// </summary>
        private Control currentPage = null;
        /// <summary>
        /// Region chosen from the first scene popup, held until the second popup returns a scene
        /// index.
        /// </summary>
        private UICnfRegion sceneRegion = null;

        /// <summary>
        /// Assigned by createSettings from addSetting's return values; their click handlers read
        /// them back later.
        /// </summary>
        private Button faceBtn, languageBtn, screenBtn, syncBtn, syncSpeedBtn, modbusBtn;
        private TextBox modbusPort = new TextBox();
        /// <summary>
        /// Seven row names; renewDisplayFace hands them to the labels in the order the labels were
        /// added.
        /// </summary>
        private string[] settingTexts = { "Display Face", "Language", "Screen Always On", "Status Sync", "Status Sync Interval (ms)", "ModBus TCP Server", "ModBus TCP Port" };
        /// <summary>
        /// Index 0 is shown for a true setting and index 1 for false.
        /// </summary>
        private string[] onOffTexts = { "On", "Off" };
        /// <summary>
        /// Warning shown when the ModBus server fails to start; renewDisplayFace swaps in the
        /// translated text.
        /// </summary>
        private string tmpWarm1 = "The ModBus TCP server cannot listen on this port.";
        /// <summary>
        /// Popup choices; the popup's selected index and object map back into this array.
        /// </summary>
        public static readonly string[] Languages = { "EN", "JP", "RU", "TW" };
        /// <summary>
        /// onSyncSpeedSelected parses the entry at the chosen index, so the texts must stay plain
        /// integers.
        /// </summary>
        public static readonly string[] SyncSpeeds = { "50", "100", "200", "500", "1000" };

        public MainAccessPage(Size mysize)
        {
            Font = new Font("Segoe UI", 24F);
            Size = mysize;

            menuPanel.Dock = DockStyle.Left;
            // The menu takes a fifth of the width but never less than 240 pixels. A 1024-pixel
            // screen gives 240 and a 1920-pixel screen gives 384.
            menuPanel.Width = Math.Max(240, mysize.Width / 5);
            // The title spans the menu width, so it is placed after that width is fixed.
            titleLabel.SetBounds(0, 20, menuPanel.Width, 80);
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            titleLabel.Font = new Font(Font.FontFamily, 18F);
            menuPanel.Controls.Add(titleLabel);
            for (int i = 0; i < menuButtons.Length; i++)
            {
                // Buttons sit 76 pixels apart from y 130, so the page entries start at 130, 206,
                // 282 and 358 and Sign-out starts at 510 instead of 434.
                Button btn = new Button();
                // Sign-out sits apart from the page entries.
                btn.SetBounds(12, 130 + i * 76 + (i == 4 ? 76 : 0), menuPanel.Width - 24, 64);
                btn.Font = new Font(Font.FontFamily, 18F);
                // The index in Tag is the only thing onMenuClick uses to tell the buttons apart.
                btn.Tag = i;
                btn.Click += onMenuClick;
                menuButtons[i] = btn;
                menuPanel.Controls.Add(btn);
            }
            pagePanel.Dock = DockStyle.Fill;
            settingsPage.AutoScroll = true;
            // Runs after Font is set, because every settings row derives its font from
            // Font.FontFamily.
            createSettings();
            // The page panel is added first so that the menu docks first and the page fills what
            // is left.
            Controls.Add(pagePanel);
            // The menu is added last, so it docks before the fill panel and the page gets the
            // remaining width.
            Controls.Add(menuPanel);
            // Sets the menu and setting texts and colours; the value captions of the setting
            // buttons come from updateSettings through changeAppearance.
            renewDisplayFace();
        }

        /// <summary>
        /// One settings row: its name and, with a click handler, the button showing its value.
        /// </summary>
        private Button addSetting(int row, EventHandler onClick)
        {
            // Rows are 84 pixels apart from y 40, so row 6 sits at 544, the y coordinate the port
            // box reuses.
            Label lb = new Label();
            lb.SetBounds(40, 40 + row * 84, 460, 64);
            lb.TextAlign = ContentAlignment.MiddleLeft;
            lb.Font = new Font(Font.FontFamily, 18F);
            settingsPage.Controls.Add(lb);
            // A null handler adds only the label; the port row relies on this and places its own
            // TextBox in the button's spot.
            if (onClick == null) return null;
            Button btn = new Button();
            btn.SetBounds(520, 40 + row * 84, 320, 64);
            btn.Font = lb.Font;
            btn.Click += onClick;
            settingsPage.Controls.Add(btn);
            return btn;
        }

        private void createSettings()
        {
            // Each handler reads its own button field. The field is assigned from addSetting's
            // return value before any click can reach the handler.
            faceBtn = addSetting(0, delegate (object s, EventArgs e)
            {
                MenuStripPopupForm.showDiaglogMessage(faceBtn, ConfigurationFile.FaceColorOptions, onFaceSelected, faceBtn.Width);
            });
            languageBtn = addSetting(1, delegate (object s, EventArgs e)
            {
                MenuStripPopupForm.showDiaglogMessage(languageBtn, Languages, onLanguageSelected, languageBtn.Width);
            });
            screenBtn = addSetting(2, delegate (object s, EventArgs e)
            {
                // Toggles are saved immediately; updateSettings then redraws every caption from
                // the stored values.
                ConfigurationFile.saveScreenAlwaysOn(!ConfigurationFile.ScreenAlwaysOn);
                updateSettings();
            });
            syncBtn = addSetting(3, delegate (object s, EventArgs e)
            {
                ConfigurationFile.saveActiveSyncStatusOn(!ConfigurationFile.ActiveSyncStatusOn);
                updateSettings();
            });
            syncSpeedBtn = addSetting(4, delegate (object s, EventArgs e)
            {
                MenuStripPopupForm.showDiaglogMessage(syncSpeedBtn, SyncSpeeds, onSyncSpeedSelected, syncSpeedBtn.Width);
            });
            modbusBtn = addSetting(5, delegate (object s, EventArgs e)
            {
                // The flag is flipped in memory only; applyModBusTCP then starts or stops the
                // server and saves the outcome.
                ConfigurationFile.ModBusTCPParameters.Active = !ConfigurationFile.ModBusTCPParameters.Active;
                applyModBusTCP();
            });
            // Label-only row for the port; the TextBox below takes the value column.
            addSetting(6, null);
            modbusPort.SetBounds(520, 40 + 6 * 84, 320, 64);
            modbusPort.Font = new Font(Font.FontFamily, 18F);
            modbusPort.BorderStyle = BorderStyle.FixedSingle;
            // Leaving the box and pressing Return both commit. A second commit of the same text
            // only redraws the captions, because onPortEntered ignores an unchanged port.
            modbusPort.Leave += delegate (object s, EventArgs e) { onPortEntered(); };
            modbusPort.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Return) onPortEntered(); };
            settingsPage.Controls.Add(modbusPort);
        }

        public void renewDisplayFace()
        {
            DisplayLanguage.setDisplayText(menuTexts, "P4_T1");
            DisplayLanguage.setDisplayText(settingTexts, "P4_T2");
            DisplayLanguage.setDisplayText(onOffTexts, "P4_T3");
            tmpWarm1 = DisplayLanguage.getDisplayText("P4_W1", tmpWarm1);
            int row = 0;
            // Labels come back in the order they were added, which matches settingTexts. Buttons
            // and the TextBox are skipped, so row counts only labels.
            foreach (Control c in settingsPage.Controls)
            {
                if (c is Label) c.Text = settingTexts[row++];
            }
            // changeAppearance also recolours the menu and redraws the setting captions with the
            // new On and Off texts, so it runs after those texts change.
            changeAppearance();
            // Child pages are renewed even when hidden, so a later switch shows them in the
            // current language and colours.
            floorPage.renewDisplayFace();
            scenePage.renewDisplayFace();
            emsPage.renewDisplayFace();
        }

        public bool isAllowedToChangePage()
        {
            // A page that does not implement UIChangable never blocks a switch; otherwise the page
            // decides.
            return !(currentPage is UIChangable) || ((UIChangable)currentPage).isAllowedToChangePage();
        }

        public void changeAppearance()
        {
            BackColor = ColorUtil.BackColor;
            menuPanel.BackColor = ColorUtil.BackColor;
            titleLabel.ForeColor = ColorUtil.TextColor;
            for (int i = 0; i < menuButtons.Length; i++)
            {
                // Rebuilds each menu button from its text; updateMenuSelection then overrides the
                // back colour of the active entry.
                ColorUtil.generateButtonObject(menuButtons[i], menuTexts[i], false);
            }
            // The settings panel is recoloured as a whole, including the port box.
            ColorUtil.updateControlColors(settingsPage);
            updateMenuSelection();
            updateSettings();
        }

        /// <summary>
        /// Starts the daemons for this configuration, applies the stored status sync settings and
        /// opens the floor control page.
        /// </summary>
        public void setConfigurationFile(MivanorConfiguration cfn)
        {
            // Both fields must be set before showPage below, because showPage passes them to the
            // page.
            cnfFile = cfn;
            uiFile = cfn.mainUIFile();
            if (cfn.Gateways.Count > 0)
            {
                // The title shows the first gateway's device name; with no gateways the label
                // keeps its previous text.
                titleLabel.Text = cfn.Gateways[0].Cache.DeviceInformation.DeviceName;
            }
            ConfigurationFile.getActiveSyncStatusOn();
            // The stored interval reaches EMSDaemon before the daemons start, so their first pass
            // already uses it.
            EMSDaemon.ReadStatusDelayTime = ConfigurationFile.getActiveSyncTimeSpeed();
            DaemonServer.startDaemons(cfn);
            updateSettings();
            // showPage hands the configuration to the floor page and gives it focus.
            showPage(floorPage);
        }

        /// <summary>
        /// The page being left may refuse, as the scene editor does with unsaved changes; it gets
        /// doOnLeave and the new page gets its configuration and then doOnFocus.
        /// </summary>
        public bool showPage(Control page)
        {
            // Choosing the page already shown skips the leave check and doOnLeave but still passes
            // the configuration again, so a repeated menu click reloads that page.
            if (page != currentPage)
            {
                if (!isAllowedToChangePage()) return false;
                if (currentPage is PageOptionInterface) ((PageOptionInterface)currentPage).doOnLeave();
            }
            // The configuration is applied before the page is docked and focused, so doOnFocus
            // sees the new data.
            if (page is PageOptionInterface) ((PageOptionInterface)page).setConfigurationFile(cnfFile, uiFile);
            if (page != currentPage)
            {
                // Only one page lives in pagePanel at a time. Clear removes the old page without
                // disposing it, and the page objects are fields, so they keep their state for the
                // next visit.
                pagePanel.Controls.Clear();
                page.Dock = DockStyle.Fill;
                pagePanel.Controls.Add(page);
                currentPage = page;
                if (page is PageOptionInterface) ((PageOptionInterface)page).doOnFocus();
            }
            // Runs even when nothing changed, so the highlight always follows currentPage.
            updateMenuSelection();
            return true;
        }

        /// <summary>
        /// The scene editor opens on a region and one of its scenes, picked from two lists in turn;
        /// the scene is recalled as it opens.
        /// </summary>
        public bool openSceneEditor(UICnfRegion reg, int sceneIndex)
        {
            // An index outside ScenesID returns false before anything changes.
            if (sceneIndex < 0 || sceneIndex >= reg.ScenesID.Count) return false;
            // Checked here as well as in showPage because setConfigurationFile below would load
            // the new scene into the editor before showPage could refuse.
            if (!isAllowedToChangePage()) return false;
            scenePage.setConfigurationFile(cnfFile, uiFile, reg, reg.ScenesID[sceneIndex], true);
            // Also false when showPage refuses, although the editor has already been loaded with
            // the new scene.
            return showPage(scenePage);
        }

        private void onMenuClick(object sender, EventArgs e)
        {
            // The Tag holds the menu index set in the constructor.
            Button btn = (Button)sender;
            int index = (int)btn.Tag;
            if (index == 0) showPage(floorPage);
            if (index == 1)
            {
                // Region names go to a popup, and its index is later used on uiFile.Regions, so
                // both must keep the same order.
                object[] names = uiFile.Regions.Select(r => (object)r.Name).ToArray();
                // Scene Editor does not switch pages here; it only opens the first of two popups.
                MenuStripPopupForm.showDiaglogMessage(btn, btn.Width, names, onRegionSelected, btn.Width);
            }
            if (index == 2) showPage(emsPage);
            if (index == 3) showPage(settingsPage);
            // Sign-out is the only menu entry that leaves this control.
            if (index == 4) signOut();
        }

        private void onRegionSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // The popup's index is taken to match the order of uiFile.Regions.
            sceneRegion = uiFile.Regions[selectedIndex];
            // The scene popup opens from the same button and lists the region's SceneName entries.
            // Its index is used on ScenesID in openSceneEditor, so both lists must line up.
            MenuStripPopupForm.showDiaglogMessage(sender, sender.Width, sceneRegion.SceneName.ToArray(), onSceneSelected, sender.Width);
        }

        private void onSceneSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // The result is ignored; a refused switch leaves the current page as it was.
            openSceneEditor(sceneRegion, selectedIndex);
        }

        /// <summary>
        /// Stops the daemons, closes the gateway connections and returns to gateway selection.
        /// </summary>
        public void signOut()
        {
            // A refusing page stops the sign-out before any daemon or connection is touched.
            if (!isAllowedToChangePage()) return;
            if (currentPage is PageOptionInterface) ((PageOptionInterface)currentPage).doOnLeave();
            // Clearing currentPage makes the next sign-in's showPage treat the floor page as new,
            // so it receives doOnFocus again.
            currentPage = null;
            DaemonServer.stopAllDaemon();
            // Every gateway of the configuration is closed, not only the first one shown in the
            // title.
            foreach (MivanorGateway gt in cnfFile.Gateways)
            {
                gt.closeConnection();
            }
            // Only a SimpleUIMainProgram parent is asked to show the login page; with any other
            // parent nothing further happens.
            if (Parent is SimpleUIMainProgram)
            {
                ((SimpleUIMainProgram)Parent).changeToLoginPage();
            }
        }

        private void updateMenuSelection()
        {
            // The order matches menu indexes 0 to 3. Sign-out, at index 4, has no page and is
            // never highlighted.
            Control[] pages = { floorPage, scenePage, emsPage, settingsPage };
            for (int i = 0; i < menuButtons.Length; i++)
            {
                menuButtons[i].BackColor = (i < pages.Length && pages[i] == currentPage) ? ColorUtil.ButtonFlatOnDown : ColorUtil.BackColor;
            }
        }

        private void updateSettings()
        {
            // Captions are read back from ConfigurationFile each time, so a refused change shows
            // the stored value again.
            ColorUtil.generateButtonObject(faceBtn, ConfigurationFile.getDisplayFace(), true);
            ColorUtil.generateButtonObject(languageBtn, ConfigurationFile.getDisplayLanguage(), true);
            ColorUtil.generateButtonObject(screenBtn, onOffTexts[ConfigurationFile.ScreenAlwaysOn ? 0 : 1], true);
            ColorUtil.generateButtonObject(syncBtn, onOffTexts[ConfigurationFile.ActiveSyncStatusOn ? 0 : 1], true);
            ColorUtil.generateButtonObject(syncSpeedBtn, ConfigurationFile.ActiveSyncTimeSpeed.ToString(), true);
            ColorUtil.generateButtonObject(modbusBtn, onOffTexts[ConfigurationFile.ModBusTCPParameters.Active ? 0 : 1], true);
            // Overwrites the port box; this is how invalid or refused port text is put back.
            modbusPort.Text = ConfigurationFile.ModBusTCPParameters.TCPPort.ToString();
        }

        private void onFaceSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // The option text itself is what gets saved.
            ConfigurationFile.saveDisplayFace(selectedObject.ToString());
            // The first face option selects the dark colours and any other option the light ones.
            if (selectedIndex == 0)
            {
                ColorUtil.changeToDarkFace();
            }
            else
            {
                ColorUtil.changeToLightFace();
            }
            // Redraws this shell and its child pages in the new colours.
            renewDisplayFace();
        }

        private void onLanguageSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // The language pack is reloaded from the saved choice before any text is renewed.
            ConfigurationFile.saveDisplayLanguage(selectedObject.ToString());
            DisplayLanguage.initLanguagePack();
            renewDisplayFace();
        }

        /// <summary>
        /// The interval is the pause between the status reads of a status sync pass.
        /// </summary>
        private void onSyncSpeedSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // The index is read back into SyncSpeeds, so index 2 saves 200 ms. The daemon gets the
            // new value straight away, without a restart.
            ConfigurationFile.saveActiveSyncTimeSpeed(int.Parse(SyncSpeeds[selectedIndex]));
            EMSDaemon.ReadStatusDelayTime = ConfigurationFile.ActiveSyncTimeSpeed;
            updateSettings();
        }

        private void onPortEntered()
        {
            int port;
            // Text that is not a number, lies outside 1 to 65535 or equals the current port only
            // resets the box; for example, 70000 or "abc" puts the stored port back.
            if (!int.TryParse(modbusPort.Text, out port) || port < 1 || port > 65535 || port == ConfigurationFile.ModBusTCPParameters.TCPPort)
            {
                updateSettings();
                return;
            }
            // The port is changed in memory; applyModBusTCP saves it together with the active
            // flag.
            ConfigurationFile.ModBusTCPParameters.TCPPort = port;
            applyModBusTCP();
        }

        /// <summary>
        /// Stores the ModBus TCP settings and starts or stops the server to match. A port it
        /// cannot listen on turns the server off again.
        /// </summary>
        private void applyModBusTCP()
        {
            // The server is always stopped first, so a port change restarts it and turning it off
            // only stops it.
            ModBusTCPServerDaemon.stopServer();
            if (ConfigurationFile.ModBusTCPParameters.Active)
            {
                try
                {
                    // Starting can throw, for example when the port is already taken; the catch
                    // below handles that.
                    ModBusTCPServerDaemon.startServer("", ConfigurationFile.ModBusTCPParameters.TCPPort, cnfFile);
                }
                catch (Exception ex)
                {
                    UtilClass.logError(ex);
                    // A failed start clears Active, which is saved below and shown as Off.
                    ConfigurationFile.ModBusTCPParameters.Active = false;
                    MessageBoxForm.showDiaglogMessage(tmpWarm1);
                }
            }
            // Saved after the attempt, so the stored flag matches whether the server actually
            // started.
            ConfigurationFile.saveModBusTCPParameters();
            updateSettings();
        }
    }
}
