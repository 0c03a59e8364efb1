/*
 * Signs in to the one gateway handed in by setConfigurationFile, which must be called before any
 * sign-in attempt. loadFromIP signs in with the typed credentials, switches to the last saved
 * gateway if it is the same device, and reduces the configuration to that single gateway. It loads
 * the UI file from the gateway when no regions exist, saves, and then asks the parent
 * SimpleUIMainProgram for the main page. Cancel, or a failed UI file load, returns to gateway
 * selection through the same parent. Control positions are computed by resizeGroups on every
 * resize instead of by docking.
 */
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.cnf;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using System;

using System.Drawing;
using System.Windows.Forms;



namespace mivanor.jalrevo.uipages.simpleui
{
    public class StartUsernamePasswordPage : UserControl
    {
        private MivanorConfiguration cnfFile;
        private MivanorGateway gateway;

        private System.ComponentModel.IContainer components = null;
        private Label cop1;
        private Button cop5;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button cop6;
        private Label cop3t;
        private TextBox cop4;
        private Label cop4t;
        /// <summary>
        /// This field is public so SimpleUIMainProgram can focus the username box after adding the
        /// page.
        /// </summary>
        public TextBox cop3;

        /// <summary>
        /// These are fallback button texts; the constructor replaces them with the buttons' texts
        /// after language substitution.
        /// </summary>
        private string tmpCop5Text = "Sign-in";
        private string tmpCop6Text = "Cancel";

        /// <summary>
        /// These defaults are passed to the P2_W4 and P2_W5 lookups in the constructor, and the
        /// results replace them.
        /// </summary>
        private string tmpWarm4 = "Username or password is not correct. \r\nPlease, check and try again.";
        private string tmpWarm5 = "No valid configuration file is found in the gateway.\r\nPlease select another gateway.";

        /// <summary>
        /// Constructor method.
        /// </summary>
        public StartUsernamePasswordPage(Size mysize)
        {
            InitializeComponent();
            // Applies language text by each control's Tag, for example P2_T4 to P2_T8. The button
            // texts are captured after this step, so changeAppearance rebuilds the buttons with
            // the translated text.
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.roundDisplayTextByTag(this);

            tmpWarm4 = mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.getDisplayText("P2_W4", tmpWarm4, null);
            tmpWarm5 = mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.getDisplayText("P2_W5", tmpWarm5, null);
            
            tmpCop5Text = cop5.Text;
            tmpCop6Text = cop6.Text;

            // Setting Size may already raise Resize, which runs resizeGroups. The explicit call
            // covers the case where the size does not change.
            Size = mysize;

            resizeGroups();
            changeAppearance();
        }

        /// <summary>
        /// Recolors all controls, tints the logo with the current text color, and rebuilds both
        /// buttons from the stored texts.
        /// </summary>
        public void changeAppearance()
        {
            ColorUtil.updateControlColors(this);

            pictureBox1.Image = ColorUtil.converStateImage(mivanor.jalrevo.Properties.Resources.logo_slogan, ColorUtil.TextColor);

            ColorUtil.generateButtonObject(cop5, tmpCop5Text, false);
            ColorUtil.generateButtonObject(cop6, tmpCop6Text, false);
        }

    


        /// <summary>
        /// Set the configure file and the gateway to sign in to.
        /// </summary>
        /// <param name="cfn">Configurations.</param>
        /// <param name="gwy">Gateway to sign in to.</param>
        public void setConfigurationFile(MivanorConfiguration cfn, MivanorGateway gwy)
        {
            cnfFile = cfn;
            gateway = gwy;
        }

        private void resizeGroups()
        {
            SuspendLayout();
            pictureBox1.SuspendLayout();
            panel1.SuspendLayout();

            // The width is split into 20 units. The logo takes units 1 to 7 and the panel units 9
            // to 19. For example, width 908 gives lw 45, a logo at 45 that is 270 wide, and a
            // panel at 405 that is 450 wide.
            int lw = Width / 20;

            pictureBox1.Top = 0;
            pictureBox1.Left = lw;
            pictureBox1.Width = lw * 6;
            pictureBox1.Height = Height;

            panel1.Top = 0;
            panel1.Left = lw * 9;
            panel1.Width = lw * 10;
            panel1.Height = Height;

            int tall = 0;

            tall += cop1.Height + cop1.Margin.Top + cop1.Margin.Bottom;
            tall += cop3t.Height + cop3t.Margin.Top + cop3t.Margin.Bottom;
            tall += cop3.Height + cop3.Margin.Top + cop3.Margin.Bottom;
            tall += cop4t.Height + cop4t.Margin.Top + cop4t.Margin.Bottom;
            tall += cop4.Height + cop4.Margin.Top + cop4.Margin.Bottom;
            // The button block is counted three times for the space below the password box. cwc
            // centers the stack vertically and is clamped to 0 when the stack is taller than the
            // page.
            tall += (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom) * 3;
            int cwc = (Height - tall) / 2;
            if (cwc < 0) { cwc = 0; }
                cop1.Top = cwc + cop1.Margin.Top;
                cop1.Left = 0;
                cop1.Width = lw * 10;

            cop3t.Top = cop1.Top + cop1.Height + cop1.Margin.Top + cop1.Margin.Bottom + cop3t.Margin.Top;
            // Each label is placed using its text box's width, so label and box share a left edge.
            // With a panel 450 wide and a box 368 wide, both start at 41.
            cop3t.Left = (lw * 10 - cop3.Width) / 2;

            cop3.Top = cop3t.Top + cop3t.Height + cop3t.Margin.Top + cop3t.Margin.Bottom + cop3.Margin.Top;
            cop3.Left = (lw * 10 - cop3.Width) / 2;

            cop4t.Top = cop3.Top + cop3.Height + cop3.Margin.Top + cop3.Margin.Bottom + cop4t.Margin.Top;
            cop4t.Left = (lw * 10 - cop4.Width) / 2;

            cop4.Top = cop4t.Top + cop4t.Height + cop4t.Margin.Top + cop4t.Margin.Bottom + cop4.Margin.Top;
            cop4.Left = (lw * 10 - cop4.Width) / 2;

            // A gap of two button blocks is left above Sign-in, and Cancel sits one block below
            // it.
            cop5.Top = cop4.Top + cop4.Height + cop4.Margin.Top + cop4.Margin.Bottom + (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom) * 2;
            cop5.Left = (lw * 10 - cop5.Width) / 2;
            cop6.Left = cop5.Left;
            cop6.Top = cop5.Top + (cop5.Height + cop5.Margin.Top + cop5.Margin.Bottom);

 

            ResumeLayout();
            pictureBox1.ResumeLayout();
            panel1.ResumeLayout();
        }

        private void WelcomeAndConnect_Resize(object sender, EventArgs e)
        {
            resizeGroups();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            loadFromIP();
        }

        /// <summary>
        /// Returns to gateway selection. This does nothing if the parent is not
        /// SimpleUIMainProgram. loadFromIP also calls it with null arguments.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (Parent is SimpleUIMainProgram)
            {
                ((SimpleUIMainProgram)Parent).changeToLoginPage();
            }
        }

        private bool loadFromIP()
        {
            MivanorGateway gwy = gateway;
            // The gateway is put online before signIn uses it.
            gwy.AccessLayer.setOnline();


            if (!gwy.signIn(cop3.Text, cop4.Text))
            {
                MessageBoxForm.showDiaglogMessage(tmpWarm4);
                return false;
            }

            // If the last saved file holds the same gateway and sign-in succeeds on it too, that
            // object replaces gwy. The live gwy is then closed and set offline. If the second
            // sign-in fails, the original gwy stays in use.
            MivanorGateway lastgwy = mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.openLastFile();

            if (lastgwy != null && lastgwy.isSameGateway(gwy))
            {
                lastgwy.AccessLayer.setOnline();
                if (lastgwy.signIn(cop3.Text, cop4.Text))
                {
                    lastgwy.SmartEngineV4.readDeviceInformation(lastgwy.Cache.DeviceInformation);
                    gwy.closeConnection();
                    gwy.AccessLayer.setOffline();
                    gwy = lastgwy;
                }
            }
            else
            {
                gwy.SmartEngineV4.readDeviceInformation(gwy.Cache.DeviceInformation);
            }


            // After this the configuration holds exactly this one gateway.
            cnfFile.Gateways.Clear();
            cnfFile.Gateways.Add(gwy);

            // The UI file is fetched only when the gateway has no regions. The cast throws if
            // AccessLayer is not a MivanorV3AccessImp.
            if (gwy.UIConfig.Regions.Count <= 0)
            {
                if (!LORBETOR3UIFileLoader.loadUIFile(cnfFile, (MivanorV3AccessImp)(object)gwy.AccessLayer))
                {
                    // On a failed load the user is warned and sent back to gateway selection, and
                    // false is returned.
                    MessageBoxForm.showDiaglogMessage(tmpWarm5);
                    button1_Click_1(null, null);
                    return false;
                }
            }

            mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.saveUIConfigurationFile(cnfFile);


            // The file type is recorded with the device name and the default credentials, not the
            // ones typed on this page.
            mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.saveFileTypes("LORBETOR3", gwy.Cache.DeviceInformation.DeviceName,
                                                                        CommonAttributes.DefaultUsername,
                                                                        CommonAttributes.DefaultUserPassword,
                                                                        cnfFile.Gateways[0]);

            if (Parent is SimpleUIMainProgram)
            {
                ((SimpleUIMainProgram)Parent).changeToTabletMainPage();
            }
            return true;
        }

        /// <summary>
        /// Enter in the username box moves focus to the password box.
        /// </summary>
        private void cop3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cop4.Focus();
            }
        }

        /// <summary>
        /// Enter in the password box signs in, just as the Sign-in button does.
        /// </summary>
        private void cop4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                loadFromIP();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These are designer positions, which resizeGroups overwrites. The Tag values are the keys
        /// for language substitution, and cop4 masks its input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.cop1 = new Label();
            this.cop5 = new Button();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.cop4 = new TextBox();
            this.cop3 = new TextBox();
            this.cop4t = new Label();
            this.cop3t = new Label();
            this.cop6 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.cop1.BackColor = Color.Transparent;
            this.cop1.Location = new Point(0, 82);
            this.cop1.Margin = new Padding(3, 16, 3, 16);
            this.cop1.Name = "cop1";
            this.cop1.Size = new Size(490, 67);
            this.cop1.TabIndex = 7;
            this.cop1.Tag = "P2_T4";
            this.cop1.Text = "Please enter:";
            this.cop1.TextAlign = ContentAlignment.MiddleCenter;

            this.cop5.BackColor = Color.Transparent;
            this.cop5.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 255, 255);
            this.cop5.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 255, 255, 255);
            this.cop5.FlatStyle = FlatStyle.Flat;
            this.cop5.Location = new Point(77, 470);
            this.cop5.Margin = new Padding(3, 16, 3, 16);
            this.cop5.Name = "cop5";
            this.cop5.Size = new Size(368, 64);
            this.cop5.TabIndex = 6;
            this.cop5.Tag = "P2_T7";
            this.cop5.Text = "Sign-in";
            this.cop5.UseVisualStyleBackColor = false;
            this.cop5.Click += new EventHandler(this.button1_Click);

            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Image = mivanor.jalrevo.Properties.Resources.logo_slogan;
            this.pictureBox1.Location = new Point(27, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(344, 630);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;

            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.cop4);
            this.panel1.Controls.Add(this.cop3);
            this.panel1.Controls.Add(this.cop4t);
            this.panel1.Controls.Add(this.cop3t);
            this.panel1.Controls.Add(this.cop6);
            this.panel1.Controls.Add(this.cop5);
            this.panel1.Controls.Add(this.cop1);
            this.panel1.Location = new Point(418, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(490, 633);
            this.panel1.TabIndex = 11;

            this.cop4.BorderStyle = BorderStyle.FixedSingle;
            this.cop4.Location = new Point(77, 336);
            this.cop4.Name = "cop4";
            this.cop4.PasswordChar = '*';
            this.cop4.Size = new Size(368, 50);
            this.cop4.TabIndex = 19;
            this.cop4.KeyDown += new KeyEventHandler(this.cop4_KeyDown);

            this.cop3.BorderStyle = BorderStyle.FixedSingle;
            this.cop3.Location = new Point(77, 231);
            this.cop3.Name = "cop3";
            this.cop3.Size = new Size(368, 50);
            this.cop3.TabIndex = 18;
            this.cop3.KeyDown += new KeyEventHandler(this.cop3_KeyDown);

            this.cop4t.BackColor = Color.Transparent;
            this.cop4t.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cop4t.Location = new Point(72, 299);
            this.cop4t.Margin = new Padding(7, 0, 16, 0);
            this.cop4t.Name = "cop4t";
            this.cop4t.Size = new Size(223, 34);
            this.cop4t.TabIndex = 17;
            this.cop4t.Tag = "P2_T6";
            this.cop4t.Text = "Password:";
            this.cop4t.TextAlign = ContentAlignment.BottomLeft;

            this.cop3t.BackColor = Color.Transparent;
            this.cop3t.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cop3t.Location = new Point(71, 194);
            this.cop3t.Margin = new Padding(7, 0, 16, 0);
            this.cop3t.Name = "cop3t";
            this.cop3t.Size = new Size(223, 34);
            this.cop3t.TabIndex = 16;
            this.cop3t.Tag = "P2_T5";
            this.cop3t.Text = "Username:";
            this.cop3t.TextAlign = ContentAlignment.BottomLeft;

            this.cop6.BackColor = Color.Transparent;
            this.cop6.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 255, 255);
            this.cop6.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 255, 255, 255);
            this.cop6.FlatStyle = FlatStyle.Flat;
            this.cop6.Location = new Point(77, 566);
            this.cop6.Margin = new Padding(3, 16, 3, 3);
            this.cop6.Name = "cop6";
            this.cop6.Size = new Size(368, 64);
            this.cop6.TabIndex = 11;
            this.cop6.Tag = "P2_T8";
            this.cop6.Text = "Cancel";
            this.cop6.UseVisualStyleBackColor = false;
            this.cop6.Click += new EventHandler(this.button1_Click_1);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 24F);
            this.Margin = new Padding(8, 9, 8, 9);
            this.Name = "StartUsernamePasswordPage";
            this.Size = new Size(908, 636);
            this.Resize += new EventHandler(this.WelcomeAndConnect_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }


    }
}
