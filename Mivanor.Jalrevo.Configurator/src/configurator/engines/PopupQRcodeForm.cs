/*
 * Shows a popup with a QR code that packs gateway connection details and login credentials into
 * one encrypted 128-byte record, and lets the user save the image as a PNG file. The constructor
 * picks one of three builders by the gateway's access layer type. It falls back to the generic
 * builder when there is no gateway or the layer matches neither type. Every builder fills the same
 * record layout, adds random bytes, encrypts the record with getAESEncryptor, Base64-encodes it
 * and puts the rendered bitmap in pictureBox1, which the save button later writes out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.implement.ble;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.implement.v3old.cmdobj;
using ZXing;
using ZXing.QrCode;

#nullable disable
namespace mivanor.jalrevo.configurator.engines
{
  public class PopupQRcodeForm : Form, LanguagChangable
  {
    /// <summary>
    /// Source of all device, server and credential data for the record; when it is null, every
    /// builder leaves the address and credential fields zero.
    /// </summary>
    public MivanorGateway gateway;
    private MivanorConfiguration cnfFile;
    private IContainer components;
    private PictureBox pictureBox1;
    private Button btnQRCDSave;
    private Panel panel1;
    /// <summary>
    /// Fallback texts for the save error, handed to the language helper under the form's section;
    /// button1_Click reads msgK11 and msgK12 from here.
    /// </summary>
    private Dictionary<string, string> suplTexts = new Dictionary<string, string>() { { "msgK11", "Unable to save the QR-Code to the selected file. Please, try again with a different file name." }, { "msgK12", "Unable to save!" } };

    public PopupQRcodeForm(MivanorConfiguration cf, MivanorGateway org)
    {
      // Runs first so the controls exist when the language helper relabels them by name.
      this.InitializeComponent();
      this.changeLanguageTextAtPost();
      this.cnfFile = cf;
      this.gateway = org;
      bool qrGenerated = false;
      // The BLE type is tested before the IPv4 type, and the flag keeps generateQRCode from
      // overwriting an image that one of them already produced.
      if (this.gateway != null && this.gateway.AccessLayer != null)
      {
        if (this.gateway.AccessLayer is LORBETOR4BLEAccessImp)
        {
          this.generateQRCodeBLE();
          qrGenerated = true;
        }
        if (this.gateway.AccessLayer is LORBETOR4SimpleIPAccessImp)
        {
          this.generateQRCodeIPV4();
          qrGenerated = true;
        }
      }
      if (qrGenerated)
        return;
      this.generateQRCode();
    }

    /// <summary>
    /// Returns an AES-256 ECB encryptor with no padding, so the key must be 32 bytes and every
    /// input passed to it must be a whole number of 16-byte blocks.
    /// </summary>
    public ICryptoTransform getAESEncryptor(byte[] key)
    {
      AesManaged aesManaged = new AesManaged();
      aesManaged.Mode = CipherMode.ECB;
      aesManaged.KeySize = 256;
      aesManaged.Padding = PaddingMode.None;
      aesManaged.Key = key;
      return aesManaged.CreateEncryptor();
    }

    /// <summary>
    /// Record layout: bytes 0-3 header, 4-7 random, 8-13 server address and port, 14-19 cloud
    /// address and port, 20-51 four 8-byte cloud keys, 52-83 username, 84-115 password, 116-127
    /// random.
    /// </summary>
    private void generateQRCode()
    {
      BarcodeWriter barcodeWriter = new BarcodeWriter();
      barcodeWriter.Format = BarcodeFormat.QR_CODE;
      QrCodeEncodingOptions codeEncodingOptions = new QrCodeEncodingOptions();
      codeEncodingOptions.Height = 600;
      codeEncodingOptions.Width = 600;
      barcodeWriter.Options = codeEncodingOptions;
      byte[] usernameBytes = new byte[0];
      byte[] passwordBytes = new byte[0];
      byte[] data = new byte[128];
      // Fixed header; byte 3 tells the builders apart: 0 here, 1 for IPv4 and 2 for BLE.
      data[0] = (byte) 65;
      data[1] = (byte) 71;
      data[2] = (byte) 0;
      data[3] = (byte) 0;
      int offset = 8;
      UIConfiguration uiConfiguration = this.cnfFile.mainUIFile();
      if (this.gateway == null)
      {
        for (int index = 0; index < 6; ++index)
          data[offset++] = (byte) 0;
      }
      else
      {
        LORBETOR3ServerParameters serverParameters = this.gateway.Cache.DeviceInformation.LORBETOR3Extend;
        IPAddress address;
        if (IPAddress.TryParse(serverParameters.ServerIP, out address))
        {
          byte[] addressBytes = address.GetAddressBytes();
          data[offset++] = addressBytes[0];
          data[offset++] = addressBytes[1];
          data[offset++] = addressBytes[2];
          data[offset++] = addressBytes[3];
          // The port is stored high byte first, so port 8080 (0x1F90) becomes 0x1F, 0x90.
          data[offset++] = (byte) (serverParameters.TCPPort >> 8);
          data[offset++] = (byte) serverParameters.TCPPort;
        }
        // This builder always embeds the shared default credentials, never ones read from the
        // gateway.
        usernameBytes = Encoding.UTF8.GetBytes(CommonAttributes.DefaultUsername);
        passwordBytes = Encoding.UTF8.GetBytes(CommonAttributes.DefaultUserPassword);
      }
      if (uiConfiguration.ConifgOptions.ActivateCloud && this.gateway != null)
      {
        LORBETOR3ServerParameters serverParameters = this.gateway.Cache.DeviceInformation.LORBETOR3Extend;
        IPAddress address;
        if (IPAddress.TryParse(serverParameters.AGCloudServer.ServerIP, out address))
        {
          byte[] addressBytes = address.GetAddressBytes();
          data[offset++] = addressBytes[0];
          data[offset++] = addressBytes[1];
          data[offset++] = addressBytes[2];
          data[offset++] = addressBytes[3];
          data[offset++] = (byte) (serverParameters.AGCloudServer.ServerPort >> 8);
          data[offset++] = (byte) serverParameters.AGCloudServer.ServerPort;
          // Each key is written low byte first into its own 8-byte slot at offsets 20, 28, 36 and
          // 44; the shifts by up to 56 bits take all eight bytes.
          for (int index = 0; index < 8; ++index)
          {
            data[offset + index] = (byte) (serverParameters.CloudServiceKeys[0] >> index * 8);
            data[offset + index + 8] = (byte) (serverParameters.CloudServiceKeys[1] >> index * 8);
            data[offset + index + 16] = (byte) (serverParameters.CloudServiceKeys[2] >> index * 8);
            data[offset + index + 24] = (byte) (serverParameters.CloudServiceKeys[3] >> index * 8);
          }
        }
      }
      else
      {
        // Clears the cloud section up to byte 51, so the username field at 52 always starts on a
        // clean boundary.
        for (int index = offset; index < offset + 38; ++index)
          data[index] = (byte) 0;
      }
      // Fixed offsets pin the credential fields in place whatever the earlier branches wrote.
      offset = 52;
      for (int index = 0; index < 32; ++index)
      {
        // Names are cut at 32 UTF-8 bytes and zero-padded, so "admin" fills bytes 52-56 and leaves
        // 57-83 zero.
        if (index < usernameBytes.Length)
          data[offset + index] = usernameBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      offset = 84;
      for (int index = 0; index < 32; ++index)
      {
        if (index < passwordBytes.Length)
          data[offset + index] = passwordBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      offset = 116;
      // Only bytes 4-7 and 116-127 of this 128-byte random buffer are used, so the same settings
      // never give the same ciphertext twice.
      byte[] randomBytes = new byte[data.Length];
      using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
        generator.GetBytes(randomBytes);
      for (int index = 4; index < 8; ++index)
        data[index] = randomBytes[index];
      for (int index = offset; index < data.Length; ++index)
        data[index] = randomBytes[index];
      byte[] key = new byte[32]; // placeholder for the 32-byte QR-Code key
      // Encrypts the buffer in place as eight 16-byte blocks; the length 128 needs no padding.
      this.getAESEncryptor(key).TransformBlock(data, 0, data.Length, data, 0);
      // 128 bytes become a 172-character Base64 string, which the writer draws as a 600x600 QR
      // bitmap.
      this.pictureBox1.Image = (Image) barcodeWriter.Write(Convert.ToBase64String(data));
    }

    /// <summary>
    /// Same layout as generateQRCode, with header byte 3 set to 1. The credentials come from the
    /// gateway's configuration, and the cloud data comes from the LORBETOR4 device information.
    /// </summary>
    private void generateQRCodeIPV4()
    {
      BarcodeWriter barcodeWriter = new BarcodeWriter();
      barcodeWriter.Format = BarcodeFormat.QR_CODE;
      QrCodeEncodingOptions codeEncodingOptions = new QrCodeEncodingOptions();
      codeEncodingOptions.Height = 600;
      codeEncodingOptions.Width = 600;
      barcodeWriter.Options = codeEncodingOptions;
      byte[] usernameBytes = new byte[0];
      byte[] passwordBytes = new byte[0];
      byte[] data = new byte[128];
      data[0] = (byte) 65;
      data[1] = (byte) 71;
      data[2] = (byte) 0;
      data[3] = (byte) 1;
      int offset = 8;
      UIConfiguration uiConfiguration = this.cnfFile.mainUIFile();
      if (this.gateway == null)
      {
        for (int index = 0; index < 6; ++index)
          data[offset++] = (byte) 0;
      }
      else
      {
        LORBETOR3ServerParameters serverParameters = this.gateway.Cache.DeviceInformation.LORBETOR3Extend;
        IPAddress address;
        if (IPAddress.TryParse(serverParameters.ServerIP, out address))
        {
          byte[] addressBytes = address.GetAddressBytes();
          data[offset++] = addressBytes[0];
          data[offset++] = addressBytes[1];
          data[offset++] = addressBytes[2];
          data[offset++] = addressBytes[3];
          data[offset++] = (byte) (serverParameters.TCPPort >> 8);
          data[offset++] = (byte) serverParameters.TCPPort;
        }
        // Unlike the default builder, this takes the username and password stored in the gateway
        // configuration.
        usernameBytes = Encoding.UTF8.GetBytes(this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_USERNAME]);
        passwordBytes = Encoding.UTF8.GetBytes(this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]);
      }
      if (uiConfiguration.ConifgOptions.ActivateCloud && this.gateway != null)
      {
        IPAddress address;
        // The cloud address is read through getCloudServerIPv4; the port is stored high byte
        // first, as with the server port.
        if (IPAddress.TryParse(this.gateway.Cache.DeviceInformation.LORBETOR4Extend.getCloudServerIPv4(), out address))
        {
          byte[] addressBytes = address.GetAddressBytes();
          data[offset++] = addressBytes[0];
          data[offset++] = addressBytes[1];
          data[offset++] = addressBytes[2];
          data[offset++] = addressBytes[3];
          data[offset++] = (byte) (this.gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort >> 8);
          data[offset++] = (byte) this.gateway.Cache.DeviceInformation.LORBETOR4Extend.CloudServerPort;
          for (int index = 0; index < 8; ++index)
          {
            // The two device UUIDs go low byte first into the first two key slots, and the last
            // two slots stay zero.
            data[offset + index] = (byte) (this.gateway.Cache.DeviceInformation.DeviceUUID1 >> index * 8);
            data[offset + index + 8] = (byte) (this.gateway.Cache.DeviceInformation.DeviceUUID2 >> index * 8);
            data[offset + index + 16] = (byte) 0;
            data[offset + index + 24] = (byte) 0;
          }
        }
      }
      else
      {
        for (int index = offset; index < offset + 38; ++index)
          data[index] = (byte) 0;
      }
      offset = 52;
      for (int index = 0; index < 32; ++index)
      {
        if (index < usernameBytes.Length)
          data[offset + index] = usernameBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      offset = 84;
      for (int index = 0; index < 32; ++index)
      {
        if (index < passwordBytes.Length)
          data[offset + index] = passwordBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      offset = 116;
      byte[] randomBytes = new byte[data.Length];
      using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
        generator.GetBytes(randomBytes);
      for (int index = 4; index < 8; ++index)
        data[index] = randomBytes[index];
      for (int index = offset; index < data.Length; ++index)
        data[index] = randomBytes[index];
      byte[] key = new byte[32]; // placeholder for the 32-byte QR-Code key
      this.getAESEncryptor(key).TransformBlock(data, 0, data.Length, data, 0);
      this.pictureBox1.Image = (Image) barcodeWriter.Write(Convert.ToBase64String(data));
    }

    /// <summary>
    /// BLE variant with header byte 3 set to 2. It puts the device MAC in place of the server
    /// address and has no cloud section.
    /// </summary>
    private void generateQRCodeBLE()
    {
      BarcodeWriter barcodeWriter = new BarcodeWriter();
      barcodeWriter.Format = BarcodeFormat.QR_CODE;
      QrCodeEncodingOptions codeEncodingOptions = new QrCodeEncodingOptions();
      codeEncodingOptions.Height = 600;
      codeEncodingOptions.Width = 600;
      barcodeWriter.Options = codeEncodingOptions;
      byte[] nameBytes = new byte[0];
      byte[] passwordBytes = new byte[0];
      byte[] data = new byte[128];
      data[0] = (byte) 65;
      data[1] = (byte) 71;
      data[2] = (byte) 0;
      data[3] = (byte) 2;
      int offset = 8;
      if (this.gateway == null)
      {
        for (int index = 0; index < 6; ++index)
          data[offset++] = (byte) 0;
      }
      else
      {
        // The six low bytes of the MAC go in low byte first, so 0x112233445566 becomes 66 55 44 33
        // 22 11 at bytes 8-13.
        ulong macAddressInLong = ((LORBETOR4BLEAccessImp) this.gateway.AccessLayer).getMacAddressInLong();
        data[offset++] = (byte) macAddressInLong;
        data[offset++] = (byte) (macAddressInLong >> 8);
        data[offset++] = (byte) (macAddressInLong >> 16);
        data[offset++] = (byte) (macAddressInLong >> 24);
        data[offset++] = (byte) (macAddressInLong >> 32);
        data[offset++] = (byte) (macAddressInLong >> 40);
        nameBytes = Encoding.UTF8.GetBytes(this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_BLENAME]);
        passwordBytes = Encoding.UTF8.GetBytes(this.gateway.Configurations[APIMivanorGateway.CONFIGURATOR_PASSWORD]);
      }
      // Bytes 14-51 are never written here and stay zero from array creation.
      offset = 52;
      for (int index = 0; index < 32; ++index)
      {
        if (index < nameBytes.Length)
          data[offset + index] = nameBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      // Relative steps of 32 land on 84 and then 116, the same offsets the other builders set
      // directly.
      offset += 32;
      for (int index = 0; index < 32; ++index)
      {
        if (index < passwordBytes.Length)
          data[offset + index] = passwordBytes[index];
        else
          data[offset + index] = (byte) 0;
      }
      offset += 32;
      byte[] randomBytes = new byte[data.Length];
      using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
        generator.GetBytes(randomBytes);
      for (int index = 4; index < 8; ++index)
        data[index] = randomBytes[index];
      for (int index = offset; index < data.Length; ++index)
        data[index] = randomBytes[index];
      byte[] key = new byte[32]; // placeholder for the 32-byte QR-Code key
      this.getAESEncryptor(key).TransformBlock(data, 0, data.Length, data, 0);
      this.pictureBox1.Image = (Image) barcodeWriter.Write(Convert.ToBase64String(data));
    }

    /// <summary>
    /// Relabels the form's controls and the supplementary texts from the UIV4UIMainFM section, then
    /// sets the window title under the key FrmQRSAVE, with the current title as fallback.
    /// </summary>
    public void changeLanguageTextAtPost()
    {
      ToolDisplayLanguage.roundDisplayTextByName((Control) this, "UIV4UIMainFM");
      ToolDisplayLanguage.roundDisplayTextOfSets(this.suplTexts, "UIV4UIMainFM");
      this.Text = ToolDisplayLanguage.getDisplayText("UIV4UIMainFM", "FrmQRSAVE", this.Text, (string[]) null);
    }

    private void panel1_Resize(object sender, EventArgs e)
    {
      // Centres the save button horizontally; with a 647-wide panel and a 350-wide button, Left
      // becomes 148.
      this.btnQRCDSave.Left = (this.panel1.Width - this.btnQRCDSave.Width) / 2;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      // The suggested file name is the device name only when a gateway exists; otherwise the
      // dialog starts with no name.
      if (this.gateway != null)
        saveFileDialog.FileName = this.gateway.Cache.DeviceInformation.DeviceName;
      saveFileDialog.DefaultExt = "AGJS";
      saveFileDialog.Filter = "PNG File(*.PNG)|*.PNG|All Files(*.*)|*.*";
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      try
      {
        // The image is always written as PNG data, whatever extension the user picks; any failure
        // shows the localized error box.
        this.pictureBox1.Image.Save(saveFileDialog.FileName, ImageFormat.Png);
      }
      catch (Exception)
      {
        MessageBox.Show(this.suplTexts["msgK11"], this.suplTexts["msgK12"]);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The picture box fills the form and zooms the 600x600 bitmap to fit, while the bottom panel
    /// keeps the save button below it.
    /// </summary>
    private void InitializeComponent()
    {
      this.pictureBox1 = new PictureBox();
      this.btnQRCDSave = new Button();
      this.panel1 = new Panel();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox1.Dock = DockStyle.Fill;
      this.pictureBox1.Location = new Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(647, 638);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
      this.pictureBox1.TabIndex = 8;
      this.pictureBox1.TabStop = false;
      this.btnQRCDSave.FlatStyle = FlatStyle.Flat;
      this.btnQRCDSave.Location = new Point(143, 3);
      this.btnQRCDSave.Name = "btnQRCDSave";
      this.btnQRCDSave.Size = new Size(350, 61);
      this.btnQRCDSave.TabIndex = 7;
      this.btnQRCDSave.Text = "Save to file";
      this.btnQRCDSave.UseVisualStyleBackColor = true;
      this.btnQRCDSave.Click += new EventHandler(this.button1_Click);
      this.panel1.Controls.Add((Control) this.btnQRCDSave);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 638);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(647, 74);
      this.panel1.TabIndex = 9;
      this.panel1.Resize += new EventHandler(this.panel1_Resize);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = SystemColors.Window;
      this.ClientSize = new Size(647, 712);
      this.Controls.Add((Control) this.pictureBox1);
      this.Controls.Add((Control) this.panel1);
      this.Font = new Font("Microsoft JhengHei", 9f);
      this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
      this.MinimumSize = new Size(380, 380);
      this.Name = "PopupQRcodeForm";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Auto Login QR-Code";
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
