/*
 * Binds a UDP socket with broadcast enabled to port 2378 on every local address, sends hex bytes
 * typed by the user as a broadcast datagram, and shows each received datagram as a hex dump. The
 * Start button calls connectTo, which recreates the socket and starts an asynchronous receive
 * loop. ReceiveCallback re-arms that loop and hands the formatted text to the UI thread. Send does
 * nothing until Start has produced a socket, and closing the form closes the socket.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;


using mivanor.jalrevo.configurator.util;
using System.Drawing;

namespace mivanor.jalrevo.configurator.forms.testlabs
{
    public class LORBETOR4IPBroadcastTestForm : Form, LanguagChangable
    {
        private string broadcastIP = "";
        /// <summary>
        /// Serves as both the local bind port and the destination port of sent broadcasts.
        /// </summary>
        private int broadcastPort = 2378;

        private bool stopHandleEvents = false;

        private UdpClient client = null;

        /// <summary>
        /// Running count shown as "Serial No" in each dump. It is incremented on the receive thread
        /// and is not reset by reconnecting.
        /// </summary>
        private int sno;

        private System.ComponentModel.IContainer components = null;
        private Button btnCNT;
        private Button button3;
        private GroupBox ogMW;
        public TextBox myPort;
        private Label lbGWIP;
        public TextBox myIP;
        private GroupBox ogGCT;
        private GroupBox ogGWINF;
        public TextBox sendTxt;
        public TextBox receiveTxt;
        private Button button1;

        public LORBETOR4IPBroadcastTestForm()
        {
            InitializeComponent();
        }

        private bool connectTo()
        {
            // Closing any earlier socket lets Start be pressed repeatedly without two sockets
            // holding the port.
            if (client != null)
            {
                client.Close();
                client = null;
            }
            client = new UdpClient();


            try
            {
                client.EnableBroadcast = true;
                // Set before Bind, because address reuse only affects binds made after it is
                // enabled.
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                client.Client.EnableBroadcast = true;
                
                // If Bind throws, the catch disposes the client and returns false, leaving Send
                // inert. The caller ignores the result.
                client.Client.Bind( new IPEndPoint(IPAddress.Any, broadcastPort) );
                client.Client.ReceiveTimeout = 10;

                //receive segement 
                client.BeginReceive(new AsyncCallback(ReceiveCallback), client);


                return true;
            }
            catch(Exception ) {

                client.Close();
                client = null;
                return false;
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            if (ar == null || ar.AsyncState == null)
            {
                return;
            }
            try
            {
                
                // The state object is the UdpClient that was passed to BeginReceive.
                UdpClient s = (UdpClient)ar.AsyncState;
                if (s.Client == null)
                {
                    return;
                }

                IPEndPoint recieveipep = null;
                byte[] buffer = s.EndReceive(ar, ref recieveipep);
                // The next receive is queued before this datagram is formatted, so incoming
                // traffic keeps being read.
                client.BeginReceive(new AsyncCallback(ReceiveCallback), client);

                if (buffer == null)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append("Serial No: ");
                sb.Append(sno++);
                sb.Append("\r\nSource IP: ");
                sb.Append(recieveipep.Address.ToString());
                sb.Append("\r\nDataSize: ");
                sb.Append(buffer.Length);
                sb.Append("\r\nData:");
                // Eight bytes per line, each as two uppercase hex digits. For example, 10 bytes
                // give one line of 8 and one line of 2.
                for (int i= 0; i < buffer.Length; i++)
                {
                    if (i % 8 == 0)
                    {
                        sb.AppendLine();
                    }
                    else
                    {
                        sb.Append(" ");
                    }
                    sb.Append(buffer[i].ToString("X2"));
                    
                }

                string sendingDAT = sb.ToString();

                // The callback runs off the UI thread, so the text box is set through Invoke. Each
                // datagram replaces the previous text.
                this.Invoke(new Action(() => { receiveTxt.Text = sendingDAT; }));
                
                
            }
            catch (Exception ex)
            {

            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        public void changeLanguageTextAtPost()
        {
        }

        private void btnCNT_Click(object sender, EventArgs e)
        {
            connectTo();
        }

        private void LORBETOR4IPBroadcastTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (client != null)
            {
                client.Close();
                client = null;
            }
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (client == null)
            {
                return;
            }

            
            // Splitting on spaces and line breaks can yield empty tokens, which the loop skips.
            // sendCodes is sized by token count, and sendIndex counts the bytes actually parsed.
            string[] dat = sendTxt.Text.Split(new Char[] { ' ', '\n', '\r' });
            byte[] sendCodes = new byte[dat.Length];
            int sendIndex = 0;
            int val = 0;
            try
            {
                
                for (int i =0; i < dat.Length; i++)
                {
                    dat[i] = dat[i].Trim();
                     if (dat[i].Length == 0)
                    {
                        continue;
                    }
                    // Values above FF are cut to their low byte by the cast, so "1FF" becomes
                    // 0xFF. A non-hex token throws and stops parsing, so only the bytes before it
                    // are sent.
                    val = Convert.ToInt32(dat[i], 16);
                    sendCodes[sendIndex] = (byte)val;
                    sendIndex++;
                }
            } catch(Exception)
            {

            }


            

            
            IPEndPoint ip = new IPEndPoint(IPAddress.Broadcast, broadcastPort);
            client.Send(sendCodes, sendIndex, ip);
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
        /// Builds the layout, hides ogMW and button3, prefills sendTxt with a sample datagram, and
        /// wires the button and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCNT = new Button();
            this.button3 = new Button();
            this.ogMW = new GroupBox();
            this.myPort = new TextBox();
            this.lbGWIP = new Label();
            this.myIP = new TextBox();
            this.ogGCT = new GroupBox();
            this.sendTxt = new TextBox();
            this.ogGWINF = new GroupBox();
            this.receiveTxt = new TextBox();
            this.button1 = new Button();
            this.ogMW.SuspendLayout();
            this.ogGCT.SuspendLayout();
            this.ogGWINF.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCNT
            // 
            this.btnCNT.FlatStyle = FlatStyle.Flat;
            this.btnCNT.Location = new Point(824, 376);
            this.btnCNT.Name = "btnCNT";
            this.btnCNT.Size = new Size(150, 35);
            this.btnCNT.TabIndex = 501;
            this.btnCNT.Text = "Start";
            this.btnCNT.UseVisualStyleBackColor = true;
            this.btnCNT.Click += new EventHandler(this.btnCNT_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Location = new Point(683, 54);
            this.button3.Name = "button3";
            this.button3.Size = new Size(80, 24);
            this.button3.TabIndex = 19;
            this.button3.Text = "Rescan";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // ogMW
            // 
            this.ogMW.Controls.Add(this.myPort);
            this.ogMW.Controls.Add(this.lbGWIP);
            this.ogMW.Controls.Add(this.myIP);
            this.ogMW.Location = new Point(200, 376);
            this.ogMW.Name = "ogMW";
            this.ogMW.Size = new Size(575, 66);
            this.ogMW.TabIndex = 21;
            this.ogMW.TabStop = false;
            this.ogMW.Text = "Broadcast IP/Port";
            this.ogMW.Visible = false;
            // 
            // myPort
            // 
            this.myPort.BackColor = Color.LightCyan;
            this.myPort.BorderStyle = BorderStyle.FixedSingle;
            this.myPort.Location = new Point(442, 29);
            this.myPort.Name = "myPort";
            this.myPort.Size = new Size(106, 23);
            this.myPort.TabIndex = 14;
            // 
            // lbGWIP
            // 
            this.lbGWIP.Location = new Point(6, 32);
            this.lbGWIP.Name = "lbGWIP";
            this.lbGWIP.Size = new Size(96, 16);
            this.lbGWIP.TabIndex = 13;
            this.lbGWIP.Text = "IP/Port:";
            this.lbGWIP.TextAlign = ContentAlignment.TopRight;
            // 
            // myIP
            // 
            this.myIP.BackColor = Color.LightCyan;
            this.myIP.BorderStyle = BorderStyle.FixedSingle;
            this.myIP.Location = new Point(108, 29);
            this.myIP.Name = "myIP";
            this.myIP.Size = new Size(328, 23);
            this.myIP.TabIndex = 12;
            // 
            // ogGCT
            // 
            this.ogGCT.Controls.Add(this.button1);
            this.ogGCT.Controls.Add(this.sendTxt);
            this.ogGCT.Controls.Add(this.button3);
            this.ogGCT.Location = new Point(12, 12);
            this.ogGCT.Name = "ogGCT";
            this.ogGCT.Size = new Size(478, 358);
            this.ogGCT.TabIndex = 100;
            this.ogGCT.TabStop = false;
            this.ogGCT.Text = "Datagram to send";
            // 
            // sendTxt
            // 
            this.sendTxt.BackColor = Color.LightCyan;
            this.sendTxt.BorderStyle = BorderStyle.FixedSingle;
            this.sendTxt.Font = new Font("Consolas", 14.25F);
            this.sendTxt.Location = new Point(6, 22);
            this.sendTxt.Multiline = true;
            this.sendTxt.Name = "sendTxt";
            this.sendTxt.ScrollBars = ScrollBars.Both;
            this.sendTxt.Size = new Size(466, 289);
            this.sendTxt.TabIndex = 20;
            this.sendTxt.Text = "41 52 34 47 01 00 00 FF \r\nFF 0B 00 08 00 01 10 02\r\n00 00 00 FE D5";
            // 
            // ogGWINF
            // 
            this.ogGWINF.Controls.Add(this.receiveTxt);
            this.ogGWINF.Location = new Point(496, 12);
            this.ogGWINF.Name = "ogGWINF";
            this.ogGWINF.Size = new Size(478, 358);
            this.ogGWINF.TabIndex = 200;
            this.ogGWINF.TabStop = false;
            this.ogGWINF.Text = "Received Datagram";
            // 
            // receiveTxt
            // 
            this.receiveTxt.BackColor = SystemColors.Window;
            this.receiveTxt.BorderStyle = BorderStyle.FixedSingle;
            this.receiveTxt.Font = new Font("Consolas", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.receiveTxt.Location = new Point(6, 22);
            this.receiveTxt.Multiline = true;
            this.receiveTxt.Name = "receiveTxt";
            this.receiveTxt.ReadOnly = true;
            this.receiveTxt.ScrollBars = ScrollBars.Both;
            this.receiveTxt.Size = new Size(466, 330);
            this.receiveTxt.TabIndex = 15;
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(322, 317);
            this.button1.Name = "button1";
            this.button1.Size = new Size(150, 35);
            this.button1.TabIndex = 502;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // LORBETOR4IPBroadcastTestForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(990, 450);
            this.Controls.Add(this.ogMW);
            this.Controls.Add(this.ogGWINF);
            this.Controls.Add(this.ogGCT);
            this.Controls.Add(this.btnCNT);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LORBETOR4IPBroadcastTestForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Broadcast Tool";
            this.FormClosing += new FormClosingEventHandler(this.LORBETOR4IPBroadcastTestForm_FormClosing);
            this.ogMW.ResumeLayout(false);
            this.ogMW.PerformLayout();
            this.ogGCT.ResumeLayout(false);
            this.ogGCT.PerformLayout();
            this.ogGWINF.ResumeLayout(false);
            this.ogGWINF.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
