namespace mivanor.jalrevo.configurator.engines.UICtrl
{
    using System.Drawing;
    using System.Drawing.Imaging;

    /// <summary>
    /// A brush that holds a single fill color.
    /// </summary>
    public class MyBrushSpecial : Brush
    {
        /// <summary>
        /// Gets or sets the <see cref="T:System.Drawing.Color"></see> that the <see cref="T:mivanor.jalrevo.configurator.engines.UICtrl.MyBrushSpecial"></see> fills with.
        /// </summary>
        /// <returns>
        /// A structure that represents the color of the <see cref="T:mivanor.jalrevo.configurator.engines.UICtrl.MyBrushSpecial"></see>. The default value is <see cref="F:System.Drawing.Color.Empty"></see>.
        /// </returns>
        public Color Color { get => color; set => this.color = value; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:mivanor.jalrevo.configurator.engines.UICtrl.MyBrushSpecial"></see> class with the specified <see cref="T:System.Drawing.Color"></see> structure.
        /// </summary>
        /// <param name="color"> The <see cref="T:System.Drawing.Color"></see> structure that represents the color of the brush. </param>
        public MyBrushSpecial(Color color)
        {
            this.color = color;
        }

        /// <summary>
        /// Only sets the immutable flag; no member shown here reads it.
        /// </summary>
        internal MyBrushSpecial(Color color, bool immutable)
          : this(color)
        {
            this.immutable = immutable;
        }

        /// <summary>
        /// Creates an exact copy of this <see cref="T:mivanor.jalrevo.configurator.engines.UICtrl.MyBrushSpecial"></see>.
        /// </summary>
        /// <returns>
        /// The object this method creates, cast as an object.
        /// </returns>
        public override object Clone()
        {
            // The copy is built through the public constructor, so immutable is left false in it.
            return new MyBrushSpecial(this.color);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Drawing.Brush"></see> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The brush holds no resources of its own beyond what the base class manages, so
            // disposal is passed straight to it.
            base.Dispose(disposing);
        }

        private void InternalSetColor(Color value)
        {
            this.color = value;
        }
        private bool immutable;
        /// <summary>
        /// Stays Color.Empty only until a constructor runs, since every constructor assigns a
        /// color.
        /// </summary>
        private Color color = Color.Empty;
    }
}
