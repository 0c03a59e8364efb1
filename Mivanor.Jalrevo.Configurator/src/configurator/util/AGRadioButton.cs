/*
 * Draws a RadioButton by itself: a circle at the left edge, an X across it when checked, and the
 * text placed by TextAlign to its right. Fill and outline depend on focus and the focus colours,
 * and ReadOnly selects a Control-coloured fill. Because AutoSize is forced off, the circle's
 * diameter comes from the height the control is given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
	public class AGRadioButton : RadioButton
	{
		#region Constructors
		public AGRadioButton()
		{
			// Sets the initial text placement to vertically centred and left-aligned; OnPaint
			// reads TextAlign on every paint.
			this.TextAlign= System.Drawing.ContentAlignment.MiddleLeft;
		}
		#endregion

		private bool readOnly = false;
		/// <summary>
		/// Read by OnPaint, where it gives the circle a SystemColors.Control fill unless the focus
		/// colour takes precedence.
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


		/// <summary>
		/// The setter discards the value and stores false, so the control keeps the size it is
		/// given.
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
		/// Transparent, the default, leaves the circle at EditableColor or the read-only fill while
		/// focused.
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
		
		/// <summary>
		/// Paints the background, the circle fill, the outline with an optional X, and then the
		/// text.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			SolidBrush backgroundBrush = new SolidBrush(this.BackColor);
			SolidBrush foregroundBrush = new SolidBrush(this.ForeColor);
			SolidBrush focusBackgroundBrush = new SolidBrush(focusedColor);
			SolidBrush focusForegroundBrush = new SolidBrush(editableColor);
			SolidBrush roBackgroundBrush = new SolidBrush(SystemColors.Control);

			Pen pen = new Pen(SystemColors.ControlText);
			Pen focusPen = new Pen(focusedRingColor);

			e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

			// margin is the circle's diameter (client height minus 2), placed at y = 1; it also
			// sets where the text starts.
			int margin = this.ClientSize.Height - 2;

			Rectangle drawRect = new Rectangle(new Point(0, 1), new Size(margin, margin));
			// Fill precedence: FocusedColor when focused and not Transparent, then the Control
			// colour when ReadOnly, otherwise EditableColor.
			if (this.Focused && focusedColor != Color.Transparent)
				e.Graphics.FillEllipse(focusBackgroundBrush, drawRect);
			else if (ReadOnly)
				e.Graphics.FillEllipse(roBackgroundBrush, drawRect);
			else
				e.Graphics.FillEllipse(focusForegroundBrush, drawRect);

			// When focused with a ring colour, the outline and the X are drawn in
			// FocusedRingColor; otherwise both use ControlText.
			if (this.Focused && focusedRingColor != Color.Transparent)
			{
				e.Graphics.DrawEllipse(focusPen, drawRect);
				if (this.Checked)
				{
					// p = r·sin 45° puts the X's ends on the circle's diagonals, pulled in by one
					// pixel; e.g. diameter 18 gives r 9, p about 6.36, and a first stroke from
					// about (3.64, 4.64) to (14.36, 15.36).
					float r = margin / 2.0f;
					float p = (float)(r * Math.Sin(Math.PI / 4));

					e.Graphics.DrawLine(focusPen
						, drawRect.X + r - p + 1.0f, drawRect.Y + r - p + 1.0f
						, drawRect.X + r + p - 1.0f, drawRect.Y + r + p - 1.0f);
					e.Graphics.DrawLine(focusPen
						, drawRect.X + r + p - 1.0f, drawRect.Y + r - p + 1.0f
						, drawRect.X + r - p + 1.0f, drawRect.Y + r + p - 1.0f);
				}
			}
			else
			{
				e.Graphics.DrawEllipse(pen, drawRect);
				if (this.Checked)
				{
					float r = margin / 2.0f;
					float p = (float)(r * Math.Sin(Math.PI / 4));

					e.Graphics.DrawLine(pen
						, drawRect.X + r - p + 1.0f, drawRect.Y + r - p + 1.0f
						, drawRect.X + r + p - 1.0f, drawRect.Y + r + p - 1.0f);
					e.Graphics.DrawLine(pen
						, drawRect.X + r + p - 1.0f, drawRect.Y + r - p + 1.0f
						, drawRect.X + r - p + 1.0f, drawRect.Y + r + p - 1.0f);
				}
			}

			Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
			int sy = 0;
			// Text starts 6 pixels right of the circle unless the alignment moves it.
			int sx = margin + 6;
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

			// Right alignment moves the text flush to the right edge only when it fits in the
			// space after the circle; a wider text keeps its start after the circle.
			if (this.TextAlign == ContentAlignment.TopRight
				|| this.TextAlign == ContentAlignment.MiddleRight
				|| this.TextAlign == ContentAlignment.BottomRight)
			{
				if (textSize.Width < this.Width - sx)
					sx = this.Width - textSize.Width;
			}
			// Centres the text within the span from sx to the right edge; e.g. width 100, diameter
			// 18 (sx 24) and a 40-wide text give sx 42.
			if (this.TextAlign == ContentAlignment.TopCenter
				|| this.TextAlign == ContentAlignment.MiddleCenter
				|| this.TextAlign == ContentAlignment.BottomCenter)
			{
				sx = ((this.Width - sx) - textSize.Width) / 2 + sx;
			}

			e.Graphics.DrawString(this.Text, this.Font, foregroundBrush, new PointF(sx, sy));
		}

	}
}
