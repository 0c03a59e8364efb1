/*
 * Draws a CheckBox entirely by itself: a square at the left or right edge, a two-stroke tick when
 * checked, and the text placed by TextAlign beside the square. ReadOnly stops clicks from reaching
 * the base toggle and also selects the square's fill. The colour properties are read only inside
 * OnPaint. Fill and outline change with focus, so the focus colours show only while the control
 * holds focus and those colours are not Transparent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace mivanor.jalrevo.configurator.util
{
	public class AGCheckBox : CheckBox
	{
		#region Constructors
		public AGCheckBox()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Skipping base.OnClick while ReadOnly stops both the CheckBox toggle and the Click event;
		/// with ReadOnly false a click behaves as a normal CheckBox click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (!ReadOnly)
				base.OnClick(e);
		}

		private bool readOnly = false;
		/// <summary>
		/// Read by OnClick to swallow clicks, and by OnPaint, where it gives the square the
		/// BackColor fill unless the focus colour takes precedence.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return readOnly;

			}


			set
			{
				readOnly = value;
			}
		}

		private bool leftAlight = true;
		/// <summary>
		/// When true the square sits at the left edge and the text follows it; when false the
		/// square moves to the right edge and the text must end before it.
		/// </summary>
		public bool LeftAlight 
		{
			get
			{ 
				return leftAlight;
			}
			set
			{
				leftAlight = value;
			}
		}

		/// <summary>
		/// The setter ignores the assigned value and always stores false, so the control keeps the
		/// size it is given and the square, sized from ClientSize.Height, scales with that height.
		/// </summary>
		public override bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
			set
			{
				base.AutoSize = false;
			}
		}
		/// <summary>
		/// Fill of the square while editable; also used when focused but FocusedColor is
		/// Transparent.
		/// </summary>
		private Color editableColor = SystemColors.Info;
		public Color EditableColor
		{
			get
			{
				return editableColor;
			}
			set
			{
				editableColor = value;
			}
		}
		/// <summary>
		/// Transparent, the default, leaves the fill unchanged when the control gains focus.
		/// </summary>
		private Color focusedColor = Color.Transparent;
		public Color FocusedColor 
		{
			get
			{
				return focusedColor;
			}
			set
			{
				focusedColor = value;
			}
		}
		/// <summary>
		/// Outline colour while focused; Transparent falls back to the ForeColor outline.
		/// </summary>
		private Color focusedRingColor = Color.DarkOrange;
		public Color FocusedRingColor
		{
			get
			{
				return focusedRingColor;
			}
			set
			{
				focusedRingColor = value;
			}
		}

		private Color tickColor = SystemColors.ControlText;
		public Color TickColor
		{
			get
			{
				return tickColor;
			}
			set
			{
				tickColor = value;
			}
		}


		/// <summary>
		/// Paints background, square fill, outline, tick and text in that order, each layer over
		/// the previous one.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			SolidBrush backgroundBrush = new SolidBrush(this.BackColor);
			SolidBrush foregroundBrush = new SolidBrush(this.ForeColor);
			SolidBrush focusBackgroundBrush = new SolidBrush(focusedColor);
			SolidBrush focusForegroundBrush = new SolidBrush(editableColor);
			SolidBrush roBackgroundBrush = new SolidBrush(this.BackColor);

			Pen pen = new Pen(this.ForeColor);
			Pen focusPen = new Pen(focusedRingColor);
			Pen focusBackgroundPen = new Pen(focusedColor);
			Pen tickPen = new Pen(tickColor,2);

			e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

			// The square's side is the client height minus 2, and it starts at y = 1, leaving one
			// pixel above and below; e.g. height 20 gives an 18-pixel square.
			int squareLength = this.ClientSize.Height - 2;
			int endAlight = this.ClientSize.Width;
			int sAlight = 0;
			// With the square on the right, endAlight becomes the square's left edge so the text
			// stops there; e.g. width 100 and square 18 put the square at x = 81.
			if (!leftAlight)
			{ 
				sAlight = endAlight - squareLength - 1;
				endAlight = sAlight;
			}
			Rectangle drawRect = new Rectangle(new Point(sAlight, 1), new Size(squareLength, squareLength));


			// Fill precedence: FocusedColor when focused and not Transparent, then BackColor when
			// ReadOnly, otherwise EditableColor.
			if (this.Focused && focusedColor != Color.Transparent)
				e.Graphics.FillRectangle(focusBackgroundBrush, drawRect);
			else if (ReadOnly)
				e.Graphics.FillRectangle(roBackgroundBrush, drawRect);
			else
				e.Graphics.FillRectangle(focusForegroundBrush, drawRect);

			if (this.Focused && focusedRingColor != Color.Transparent)
				e.Graphics.DrawRectangle(focusPen, drawRect);
			else
				e.Graphics.DrawRectangle(pen, drawRect);

			// The tick runs from (1/5, 1/2) to (2/5, 4/5) to (4/5, 1/5) of the square using
			// integer division; an 18-pixel square gives offsets (3, 9), (7, 14) and (14, 3).
			if (this.Checked)
			{
				e.Graphics.DrawLine(tickPen, drawRect.X + drawRect.Width / 5, drawRect.Y + drawRect.Height / 2, drawRect.X + drawRect.Width * 2 / 5, drawRect.Y + drawRect.Height * 4 / 5);
				e.Graphics.DrawLine(tickPen, drawRect.X + drawRect.Width * 2 / 5, drawRect.Y + drawRect.Height * 4 / 5, drawRect.X + drawRect.Width * 4 / 5, drawRect.Y + drawRect.Height / 5);
			}

			Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
			int sy = 0;
			// Text starts 6 pixels after a left square, or at 0 when the square is on the right;
			// endAlight also keeps a 6-pixel gap before the right limit.
			int sx = leftAlight? squareLength + 6 : 0;
			endAlight = endAlight - 6;
			// Top alignment keeps y at 0, Middle centres by integer division, Bottom sits on the
			// bottom edge; e.g. height 20 and text height 15 give 2 for Middle and 5 for Bottom.
			if (this.TextAlign == ContentAlignment.MiddleLeft
				|| this.TextAlign == ContentAlignment.MiddleRight
				|| this.TextAlign == ContentAlignment.MiddleCenter)
			{
				sy = (this.Height - textSize.Height) / 2;
			}
			if (this.TextAlign == ContentAlignment.BottomLeft
				|| this.TextAlign == ContentAlignment.BottomRight
				|| this.TextAlign == ContentAlignment.BottomCenter)
			{
				sy = this.Height - textSize.Height;
			}

			// Right alignment ends the text at endAlight, but with the square on the left a text
			// as wide as that space falls back to starting after the square; e.g. width 100 gives
			// endAlight 94, and a 50-wide text starts at 44.
			if (this.TextAlign == ContentAlignment.TopRight
				|| this.TextAlign == ContentAlignment.MiddleRight
				|| this.TextAlign == ContentAlignment.BottomRight)
			{
				if(leftAlight && textSize.Width >= endAlight)
					sx = squareLength + 6 ;
				else
					sx = endAlight - textSize.Width;
			}
			else
			{
				if (this.TextAlign == ContentAlignment.TopCenter
					|| this.TextAlign == ContentAlignment.MiddleCenter
					|| this.TextAlign == ContentAlignment.BottomCenter)
				{
					// Centres the text in the span from sx to endAlight; with sx 24, endAlight 94
					// and a 40-wide text, sx becomes 39.
					sx = ((endAlight - sx) - textSize.Width) / 2 + sx;
				}
				// With the square on the right, text that would reach the square is shifted left
				// so it ends at endAlight.
				if (!leftAlight && sx+textSize.Width >= endAlight)
				{
					sx = endAlight - textSize.Width;
				}
			}

			e.Graphics.DrawString(this.Text, this.Font, foregroundBrush, new PointF(sx, sy));
		}

		#region Component Designer generated code
		private IContainer components = null;

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// release the control.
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
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}

		#endregion
	}
}
