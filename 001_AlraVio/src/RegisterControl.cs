/*
 * Shows one hardware register as a scrollable, owner-drawn panel and lets the user edit its bit
 * fields. DisplayRegister reads the register through the read callback and splits the value into
 * fields with ValueToBits. OnPaint then draws a title with the whole value, rows of eight
 * bit-number cells with the fields beneath, and a table of bit descriptions. OnPaint also stores
 * each field's value rectangle in unscrolled coordinates, and the mouse handlers shift those
 * rectangles by scrollYOffset to hit-test. A committed edit is packed back with BitsToValue,
 * written through the write callback, read back and split again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using throughput_t = System.UInt32;

namespace AlraVio
{
    /// <summary>
    /// Returns the current register contents for a register index. DisplayRegister calls it on load
    /// and CheckForFinishEditingValue calls it again after each write, so the screen shows what the
    /// register holds.
    /// </summary>
    public delegate throughput_t ReadRegisterCB(int regIndex);
    /// <summary>
    /// Stores a packed register value at a register index. It is called when an edit is committed
    /// and when a one-bit field is toggled.
    /// </summary>
    public delegate void WriteRegisterCB(int regIndex, throughput_t value);

    /// <summary>
    /// Holds at most one register at a time in currentRegister. All drawing and hit-testing is
    /// against that register's BitInfo list, in list order.
    /// </summary>
    public class RegisterControl : UserControl
    {
        /// <summary>
        /// Off-screen image that each paint draws into before copying it to the screen in one call.
        /// It is sized to the client area minus the scrollbar strip.
        /// </summary>
        private Bitmap memBitmap;
        public VScrollBar scrollBar;
        /// <summary>
        /// Width in pixels reserved at the right edge for the scrollbar. The bitmap width and the
        /// layout width in OnPaint both subtract it.
        /// </summary>
        private int SCROLLBAR_WIDTH;

        Font bitNumberFont;
        Font bitValueFont;
        Font bitNameFont;
        Font bitDescFont;
        Font bitFormatHintFont;
        SolidBrush brushText;
        SolidBrush brushDescBackground;
        SolidBrush brushFullBackground;
        SolidBrush valueFormatHintBrush;
        /// <summary>
        /// Logical height of everything drawn in the last paint. It stays 0 until the first paint,
        /// and OnPaint uses that 0 to skip the scroll transform.
        /// </summary>
        int totalHeight;
        /// <summary>
        /// Vertical shift (zero or negative) from logical drawing coordinates to client
        /// coordinates. Adding it to a stored ValueRectangle gives the rectangle on screen.
        /// </summary>
        int scrollYOffset;
        Font largeFont;
        Font mediumFont;
        Color frameColor;
        Pen framePen;
        SolidBrush valueNormalBackground;
        SolidBrush valueSelectedBackground;
        Color titleBackgroundColor;
        SolidBrush titleBackgroundBrush;
        SolidBrush bitNumberBackgroundBrush;
        Color mouseHoverColor;

        WriteRegisterCB _WriteRegister;
        /// <summary>
        /// Must be set before any edit is committed or any one-bit field is toggled, because both
        /// paths invoke it directly.
        /// </summary>
        public WriteRegisterCB WriteRegisterCallback { get { return _WriteRegister; } set { _WriteRegister = value; } }
        ReadRegisterCB _ReadRegister;
        /// <summary>
        /// Must be set before DisplayRegister loads a register with a valid index, because
        /// DisplayRegister invokes it directly.
        /// </summary>
        public ReadRegisterCB ReadRegisterCallback { get { return _ReadRegister; } set { _ReadRegister = value; } }

        #region private members

        /// <summary>
        /// Register being shown. While it is null, painting and the mouse handlers do nothing.
        /// </summary>
        Register currentRegister = null;
        /// <summary>
        /// Editor created over a field's value cell on click. It is removed and disposed when the
        /// edit is committed.
        /// </summary>
        TextBox textBox = null;
        /// <summary>
        /// Field being edited, or null. MouseMove ignores hovering while it is set, and
        /// CheckForFinishEditingValue uses it to decide whether there is anything to commit.
        /// </summary>
        BitInfo bitInfoEditing = null;

        #endregion

        /// <summary>
        /// Sets up the brushes, fonts and scrollbar. The scrollbar's Maximum of 100 only holds
        /// until the first paint sets it to the content height. The scrollbar is placed only when
        /// CreateMemoryBitmap runs during paint.
        /// </summary>
        public RegisterControl()
        {
            // Suppresses background erasing and asks for double buffering, so the full-surface
            // bitmap copy in OnPaint does not flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            brushText = new SolidBrush(ForeColor);

            frameColor = System.Drawing.SystemColors.InactiveBorder;
            framePen = new Pen(frameColor, 2);

            titleBackgroundColor = System.Drawing.SystemColors.Control;
            titleBackgroundBrush = new SolidBrush(titleBackgroundColor);

            brushFullBackground = new SolidBrush(System.Drawing.SystemColors.Window);

            brushDescBackground = new SolidBrush(System.Drawing.SystemColors.Info);

            bitNumberBackgroundBrush = new SolidBrush(System.Drawing.SystemColors.ControlDark);

            valueNormalBackground = new SolidBrush(System.Drawing.SystemColors.Window);

            valueSelectedBackground = new SolidBrush(System.Drawing.SystemColors.ActiveBorder);

            valueFormatHintBrush = new SolidBrush(System.Drawing.SystemColors.ActiveBorder);

            largeFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular);
            mediumFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Italic);

            bitNameFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular);
            bitDescFont = new Font("Microsoft Sans Serif", 6.5f, FontStyle.Regular);
            bitNumberFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular);
            bitValueFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular);
            bitFormatHintFont = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular);

            SCROLLBAR_WIDTH = 14;

            scrollBar = new VScrollBar();
            scrollBar.Value = 0;
            scrollBar.Minimum = 0;
            scrollBar.Maximum = 100;
            scrollBar.ValueChanged += new EventHandler(scrollBar_ValueChanged);
            this.Controls.Add(scrollBar);

            totalHeight = 0;

            mouseHoverColor = System.Drawing.Color.FromArgb(173, 245, 173);
        }

        /// <summary>
        /// Commits any open edit before repainting. Otherwise the text box would stay where it was
        /// while the cells under it scroll away.
        /// </summary>
        void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            CheckForFinishEditingValue();

            Invalidate();
        }

        /// <summary>
        /// Builds a span-character string of 0s and 1s, most significant field bit first. Bits
        /// above the span never reach the test mask and are ignored. For example, val 0x15 with
        /// span 4 gives "0101".
        /// </summary>
        private string HexToBinaryAscii(throughput_t val, int span)
        {
            StringBuilder str=new StringBuilder();
            // Subtraction binds tighter than shift, so this is 1 << (span - 1). It is the top bit
            // of the field, for example 8 for span 4.
            throughput_t mask = (throughput_t)1 << span - 1;
            for (int i = 0; i < span; i++)
            {
                if ((val & mask) == mask)
                    str.Append('1');
                else
                    str.Append('0');
                // Shifts the value up rather than shifting the mask down, so each lower bit moves
                // into the fixed mask position in turn.
                val = val << 1;
            }

            return str.ToString();
        }

        /// <summary>
        /// Pads hex and decimal output to ceil(span/4) digits. For example, span 5 gives width 2,
        /// so 3 becomes "03h" or "03d". The b, d or h suffix is left off when the text is going
        /// into the editor.
        /// </summary>
        private string FormatValue(throughput_t value, int span, eBitFormat bitFormat, bool omitTypeCharacter)
        {
            int formatWidth = span / 4;
            if (span % 4 != 0)
                formatWidth++;
            switch (bitFormat)
            {
                case eBitFormat.eBinary:
                    return HexToBinaryAscii(value, span) + (omitTypeCharacter ? "" : "b");
                case eBitFormat.eDec:
                    return value.ToString("D" + formatWidth.ToString()) + (omitTypeCharacter ? "" : "d");
                default:
                    return value.ToString("X" + formatWidth.ToString()) + (omitTypeCharacter ? "" : "h");
            }
        }

        /// <summary>
        /// Reads the string from its last character upward as bit 0, bit 1 and so on. Any character
        /// other than '0' or '1' makes it return false. An empty string returns true with value 0.
        /// </summary>
        private bool BinaryAsciiToHex(string str,out throughput_t value)
        {
            value = 0;
            int i = 0;
            for (int s = str.Length - 1; s >= 0; s--)
            {
                switch(str[s])
                {
                    case '0':
                        i++;
                        break;
                    case '1':
                        value|= (throughput_t)(1 << i);
                        i++;
                        break;
                    default:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Converts editor text in the field's chosen format. On bad input it shows a message box
        /// and returns the value passed in as current, so the field is left unchanged.
        /// </summary>
        private throughput_t ParseFormat(string str, int span,eBitFormat bitFormat, throughput_t current)
        {
            switch (bitFormat)
            {
                case eBitFormat.eBinary:
                    throughput_t binaryvalue;
                    if (!BinaryAsciiToHex(str, out binaryvalue))
                    {
                        MessageBox.Show("'" + str + "' is an Invalid Binary Number");
                        return current;
                    }
                    return binaryvalue;
                case eBitFormat.eDec:
                    throughput_t decvalue;
                    if (!throughput_t.TryParse(str, out decvalue))
                    {
                        MessageBox.Show("'" + str + "' is an Invalid Decimal Number");
                        return current;
                    }
                    return decvalue;
                case eBitFormat.eHex:
                    throughput_t hexvalue;
                    if (!throughput_t.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out hexvalue))
                    {
                        MessageBox.Show("'" + str + "' is an Invalid Hex Number");
                        return current;
                    }
                    return hexvalue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Splits the register value into its fields, starting at the register's top bit and
        /// walking down. Fields are taken in list order, so the first BitInfo is the most
        /// significant. For example, an 8-bit value 0xA5 with spans 3 then 5 gives 5 (101) and 5
        /// (00101).
        /// </summary>
        public static void ValueToBits(Register currentRegister)
        {
            throughput_t value = currentRegister.Value;
            // Top bit of a 32-bit register. Only BitLength 8 and 16 change it, so any other length
            // is treated as 32 bits.
            throughput_t mask = 1u << 31;
            if (currentRegister.BitLength == 8)
            {
                mask = 1 << 7;
            }
            if (currentRegister.BitLength == 16)
            {
                mask = 1 << 15;
            }

            foreach (BitInfo bitInfo in currentRegister.BitInfo)
            {
                // Each field's own value is rebuilt from its top bit down, in step with the
                // register mask.
                throughput_t bitMask = (throughput_t)1 << (bitInfo.Span - 1);
                bitInfo.Value = 0;

                for (int n = 0; n < bitInfo.Span; n++)
                {
                    if ((value & mask) == mask)
                    {
                        bitInfo.Value |= bitMask;
                    }
                    bitMask >>= 1;
                    mask >>= 1;
                }
            }
        }
        
        /// <summary>
        /// Inverse of ValueToBits: packs each field's low Span bits back into the register from the
        /// top bit down, in list order. Register bits not covered by any field end up 0. Any field
        /// bits above Span are dropped.
        /// </summary>
        public static void BitsToValue(Register currentRegister)
        {
            throughput_t value = 0;
            throughput_t mask = 1u << 31;
            if (currentRegister.BitLength == 8)
            {
                mask = 1 << 7;
            }
            if (currentRegister.BitLength == 16)
            {
                mask = 1 << 15;
            }

            foreach (BitInfo bitInfo in currentRegister.BitInfo)
            {
                throughput_t bitMask = (throughput_t)1 << (bitInfo.Span - 1);

                for (int n = 0; n < bitInfo.Span; n++)
                {
                    if ((bitInfo.Value & bitMask) == bitMask)
                    {
                        value |= mask;
                    }
                    bitMask >>= 1;
                    mask >>= 1;
                }
            }

            currentRegister.Value = value;
        }

        /// <summary>
        /// Lays out the whole register on the memory bitmap in logical coordinates, shifted by the
        /// scroll transform. As it goes, it records ValueRectangle for the register and for every
        /// field, so the mouse handlers depend on a paint having run. At the end it sets the
        /// scrollbar range from the drawn height.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (currentRegister == null)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int margin = 10;
            // Example: at the default width of 650, fullWidth is 650-15-14-10 = 611 and each of
            // the eight bit columns is 611/8 = 76 pixels.
            int fullWidth = this.Width - 15 - SCROLLBAR_WIDTH - margin;
            int bitWidth = fullWidth / 8;

            int bitNumberHeight = 15;
            int bitDescHeight = 150;
            int bitNameHeight = 45;
            int bitValueHeight = 30;

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            System.Drawing.Point location = new System.Drawing.Point();

            // The memory bitmap is reused across paints while the size is unchanged, so the
            // full-area fill below clears the previous frame.
            Graphics g = Graphics.FromImage(CreateMemoryBitmap());

            RectangleF frect = new RectangleF(0, 0, Width, Height);
            g.FillRectangle(brushFullBackground, frect);

            // On the first paint the content height is unknown, so no scroll shift is applied.
            // scrollYOffset then keeps whatever value it had before.
            if (totalHeight != 0)
            {
                g.TranslateTransform(0, -scrollBar.Value);
                scrollYOffset = -scrollBar.Value;
            }

            Rectangle r = new Rectangle(margin + 5, 10, fullWidth, 80);
            int left = r.X;
            int right = r.Right;
            int frameBottom = r.Bottom;
            g.FillRectangle(titleBackgroundBrush, r);
            g.DrawRectangle(framePen, r);

            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            location.Y = 45;
            string str = currentRegister.Description;
            location.X = margin + 25;
            SizeF size = g.MeasureString(str, largeFont);
            frect = new RectangleF(location.X, location.Y, size.Width, size.Height);
            g.DrawString(str, largeFont, brushText, frect, sf);

            str = "Value: ";
            location.X = fullWidth - fullWidth / 4;
            size = g.MeasureString(str, largeFont);
            frect = new RectangleF(location.X, location.Y, size.Width, size.Height);
            g.DrawString(str, largeFont, brushText, frect, sf);

            // Header labels count down from the top bit. loops is the number of eight-bit rows: 4,
            // 2 or 1 for 32, 16 or 8 bits. The value is masked and padded to that width.
            int bitpos = currentRegister.BitLength - 1;
            int loops = 4;
            string formatSpecifier = "X8";
            throughput_t currentValue = currentRegister.Value;
            if (currentRegister.BitLength == 8)
            {
                loops = 1;
                formatSpecifier = "X2";
                currentValue &= 0xFF;
            }
            if (currentRegister.BitLength == 16)
            {
                loops = 2;
                formatSpecifier = "X4";
                currentValue &= 0xFFFF;
            }
            str = currentValue.ToString(formatSpecifier) + "h";
            location.X += (int)size.Width+1;
            size = g.MeasureString(str, largeFont);
            frect = new RectangleF(location.X, location.Y, size.Width, size.Height);
            g.DrawString(str, largeFont, brushText, frect, sf);
            // The rectangle is in logical coordinates. CheckForFinishEditingValue shifts it by the
            // scroll offset to repaint the value text.
            currentRegister.ValueRectangle = frect;

            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment=StringAlignment.Center;
            int top = frameBottom;
            int bitIndex = 0;

            // bitIndex is not reset between rows, so each row continues from the field where the
            // previous row stopped.
            BitInfo[] bits=currentRegister.BitInfo.ToArray();

            for (int headerLineNumber = 0; headerLineNumber < loops; headerLineNumber++)
            {
                int resetBit = 0;
                int right1 = 0;
                // draw a line of the header strip
                for (int n = 0; n < 8; n++)
                {
                    r = new Rectangle(left + n * bitWidth, top, bitWidth, bitNumberHeight);
                    resetBit += r.Width;
                    // Integer division can leave a few pixels over. The eighth cell absorbs them
                    // so the row ends at fullWidth; at 611 wide that is 611-608 = 3 extra pixels.
                    if (n == 7)
                        r.Width += fullWidth - resetBit;
                    g.FillRectangle(bitNumberBackgroundBrush, r);
                    g.DrawRectangle(framePen, r);

                    g.DrawString(bitpos.ToString(), bitNumberFont, brushText, r, sf);

                    right1 = r.Bottom;
                    bitpos--;
                }
                top = right1;

                int bitPos = 0;
                resetBit = 0;
                // Fields are consumed until eight bit columns are filled. This assumes the fields,
                // in order, exactly fill each eight-bit row of the register.
                for (; bitPos < 8; bitIndex++)
                {
                    r = new Rectangle(left + bitPos * bitWidth, top, (bitWidth * bits[bitIndex].Span), bitNameHeight + bitValueHeight);
                    resetBit += (bitWidth * bits[bitIndex].Span);

                    // Once the running width comes within 60 pixels of fullWidth, the field's
                    // outline is replaced by one spanning the whole row. That lines its right edge
                    // up with the padded header. At 611 wide this happens for the field ending at
                    // column 8 (608+60 > 611) but not at column 7 (532+60).
                    if (resetBit + 60 > fullWidth)
                        r = new Rectangle(left, top, fullWidth, bitNameHeight + bitValueHeight);

                    g.DrawRectangle(framePen, r);
                    Rectangle rName = new Rectangle(left + bitPos * bitWidth, top, (bitWidth * bits[bitIndex].Span), bitNameHeight);
                    rName.Inflate(-5, -5);
                    g.DrawString(bits[bitIndex].Name, bitNameFont, brushText, rName, sf);

                    Rectangle rValue = new Rectangle(left + bitPos * bitWidth, top + bitNameHeight, (bitWidth * bits[bitIndex].Span), bitValueHeight);
                    right1 = rValue.Bottom;
                    rValue.Inflate(-5, -5);

                    SolidBrush bitValueBackground;
                    if (bits[bitIndex].Highlight || bits[bitIndex].Editing)
                    {
                        bitValueBackground = valueSelectedBackground;

                        // The format tag sits 12 pixels above the inset value box, inside the name
                        // area. This is why every invalidation of a value cell extends 20 pixels
                        // upward.
                        r = new Rectangle(rValue.X, rValue.Y - 12, 25, 12);
                        g.FillRectangle(valueFormatHintBrush, r);
                        string hint = "Hex";
                        if(bits[bitIndex].bitFormat==eBitFormat.eBinary)
                            hint="Bin";
                        if(bits[bitIndex].bitFormat==eBitFormat.eDec)
                            hint="Dec";
                        sf.LineAlignment = StringAlignment.Near;
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(hint, bitFormatHintFont, brushText, r, sf);
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Alignment = StringAlignment.Center;

                        g.DrawRectangle(new Pen(System.Drawing.SystemColors.ActiveBorder), rValue);
                    }
                    else
                        bitValueBackground = valueNormalBackground;
                    // Stores the inset value box in logical coordinates for hit-testing by the
                    // mouse and click handlers.
                    bits[bitIndex].ValueRectangle = rValue;
                    g.FillRectangle(bitValueBackground, rValue);

                    g.DrawString(FormatValue(bits[bitIndex].Value, bits[bitIndex].Span, bits[bitIndex].bitFormat, false), bitValueFont, brushText, rValue, sf);

                    bitPos += bits[bitIndex].Span;
                }
                top = right1;
            }

            if (currentRegister.BitDescriptions.Count != 0)
            {
                // The five columns take 2, 1, 3, 1 and 6 thirteenths of the row, which is the full
                // width apart from rounding.
                int col1Width = fullWidth * 2 / 13;
                int col2Width = fullWidth * 1 / 13;
                int col3Width = fullWidth * 3 / 13;
                int col4Width = fullWidth * 1 / 13;
                int col5Width = fullWidth * 6 / 13;

                int desclabelheight = 50;
                // Leaves a 50-pixel gap between the bit rows and the description table header.
                top += desclabelheight;

                int col = left;
                r = new Rectangle(col, top, col1Width, desclabelheight);
                col += col1Width;
                g.FillRectangle(titleBackgroundBrush, r);
                g.DrawRectangle(framePen, r);

                g.DrawString("Index", mediumFont, brushText, r, sf);

                r = new Rectangle(col, top, col2Width, desclabelheight);
                col += col2Width;
                g.FillRectangle(titleBackgroundBrush, r);
                g.DrawRectangle(framePen, r);
                g.DrawString("Type", mediumFont, brushText, r, sf);

                r = new Rectangle(col, top, col3Width, desclabelheight);
                col += col3Width;
                g.FillRectangle(titleBackgroundBrush, r);
                g.DrawRectangle(framePen, r);
                g.DrawString("Name", mediumFont, brushText, r, sf);

                r = new Rectangle(col, top, col4Width, desclabelheight);
                col += col4Width;
                g.FillRectangle(titleBackgroundBrush, r);
                g.DrawRectangle(framePen, r);
                g.DrawString("Reset", mediumFont, brushText, r, sf);

                r = new Rectangle(col, top, col5Width, desclabelheight);
                col += col5Width;
                g.FillRectangle(titleBackgroundBrush, r);
                g.DrawRectangle(framePen, r);
                g.DrawString("Description", mediumFont, brushText, r, sf);

                r = new Rectangle(col, top, col5Width, desclabelheight);
                top += desclabelheight;

                foreach (BitDescription bd in currentRegister.BitDescriptions)
                {
                    string desc=string.Empty;
                    // Joins the description lines with newlines and indents each by two spaces.
                    foreach(string line in bd.Description)
                    {
                        if (desc.Length > 0)
                            desc += Environment.NewLine;

                        desc += "  " + line;
                    }
                    Rectangle rr = new Rectangle(col, top, col5Width, bitDescHeight);
                    // Only the width matters here: the text is wrapped at the description column
                    // width to find how tall it will be.
                    size = g.MeasureString(desc, bitDescFont, rr.Width);

                    // Each row is sized to its own wrapped text plus 50 pixels of padding, so the
                    // rows of the table can differ in height.
                    bitDescHeight = (int)size.Height + 50;

                    col = left;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment=StringAlignment.Center;
                    r = new Rectangle(col, top, col1Width, bitDescHeight);
                    col += col1Width;
                    g.FillRectangle(brushDescBackground, r);
                    g.DrawRectangle(framePen, r);
                    g.DrawString(bd.Index, bitNameFont, brushText, r, sf);

                    r = new Rectangle(col, top, col2Width, bitDescHeight);
                    col += col2Width;
                    g.FillRectangle(brushDescBackground, r);
                    g.DrawRectangle(framePen, r);
                    g.DrawString(bd.Type, bitNameFont, brushText, r, sf);

                    r = new Rectangle(col, top, col3Width, bitDescHeight);
                    col += col3Width;
                    g.FillRectangle(brushDescBackground, r);
                    g.DrawRectangle(framePen, r);
                    g.DrawString(bd.Name, bitNameFont, brushText, r, sf);

                    r = new Rectangle(col, top, col4Width, bitDescHeight);
                    col += col4Width;
                    g.FillRectangle(brushDescBackground, r);
                    g.DrawRectangle(framePen, r);
                    g.DrawString(bd.ResetValue, bitNameFont, brushText, r, sf);

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Near;
                    r = new Rectangle(col, top, col5Width, bitDescHeight);
                    col += col5Width;
                    g.FillRectangle(brushDescBackground, r);
                    g.DrawRectangle(framePen, r);
                    g.DrawString(desc, bitDescFont, brushText, r, sf);

                    top += bitDescHeight;
                }
            }
            sf.Dispose();

            // top is a logical coordinate, so this is the full content height whatever the scroll
            // position. For example, 1200 gives LargeChange 120 and SmallChange 60.
            totalHeight = top;
            scrollBar.Maximum = totalHeight;
            scrollBar.LargeChange = scrollBar.Maximum / 10;
            scrollBar.SmallChange = scrollBar.Maximum / 20;

            // Draws at the origin with no transform; the scroll shift was applied only to the
            // bitmap's own Graphics.
            e.Graphics.DrawImage(memBitmap, 0, 0);
        }

        /// <summary>
        /// Rebuilds the bitmap only when the control's size no longer matches. On that occasion it
        /// also docks the scrollbar along the right edge at full height.
        /// </summary>
        private Bitmap CreateMemoryBitmap()
        {
            if (memBitmap == null || memBitmap.Width != Width - SCROLLBAR_WIDTH || memBitmap.Height != Height)
            {
                memBitmap = new Bitmap(Width-SCROLLBAR_WIDTH, Height);
                scrollBar.Left = Width - SCROLLBAR_WIDTH;
                scrollBar.Top = 0;
                scrollBar.Width = SCROLLBAR_WIDTH;
                scrollBar.Height = Height;
            }

            return memBitmap;
        }

        /// <summary>
        /// Hover highlighting is frozen while an editor is open. A cell is invalidated only when
        /// its highlight state changes, with the area extended 20 pixels up to cover the format
        /// tag.
        /// </summary>
        private void UserControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (currentRegister == null || bitInfoEditing != null)
                return;

            foreach (BitInfo bitInfo in currentRegister.BitInfo)
            {
                Rectangle rf = bitInfo.ValueRectangle;
                // Stored rectangles are logical. Adding the negative scroll offset moves them to
                // where they appear on screen.
                rf.Offset(0, scrollYOffset);
                if (rf.Contains(e.Location))
                {
                    Rectangle invalidateRect = new Rectangle(rf.X, rf.Y - 20, rf.Width,rf.Height+20);
                    if (!bitInfo.Highlight)
                        Invalidate(invalidateRect);

                    bitInfo.Highlight = true;
                }
                else
                {
                    Rectangle invalidateRect = new Rectangle(rf.X, rf.Y - 20, rf.Width,rf.Height+20);
                    if (bitInfo.Highlight)
                        Invalidate(invalidateRect);

                    bitInfo.Highlight = false;
                }
            }
        }

        /// <summary>
        /// Loads a register and refreshes it from the read callback, unless its converted index is
        /// negative; then the value shows as all ones. Fields narrower than 8 bits are switched to
        /// binary display. Highlight and editing flags are cleared.
        /// </summary>
        public void DisplayRegister(Register reg)
        {
            currentRegister = reg;
            if (ConvertRegIndex.Convert(reg.RegIndex) > -1)
                currentRegister.Value = _ReadRegister(ConvertRegIndex.Convert(currentRegister.RegIndex));
            else
                currentRegister.Value = 0xffffffff;
            ValueToBits(currentRegister);
            foreach (BitInfo bitInfo in reg.BitInfo)
            {
                bitInfo.Highlight = false;
                bitInfo.Editing = false;
                if (bitInfo.Span < 8)
                    bitInfo.bitFormat = eBitFormat.eBinary;
            }

            // Scrolling back to the top also fires ValueChanged when the position actually
            // changes, which repaints.
            scrollBar.Value = 0;
            Invalidate();
        }
        
        /// <summary>
        /// Commits the open edit. It parses the text, packs the fields, writes the value and reads
        /// it back, so the screen shows the register's real contents. The text is read before the
        /// box is removed, and the box is only removed after the value has been written.
        /// </summary>
        private void CheckForFinishEditingValue()
        {
            if (bitInfoEditing != null)
            {
                string val=textBox.Text;
                bitInfoEditing.Editing = false;
                Rectangle rf = bitInfoEditing.ValueRectangle;
                rf.Offset(0, scrollYOffset);
                Rectangle invalidateRect = new Rectangle(rf.X, rf.Y - 20, rf.Width, rf.Height+20);
                Invalidate(invalidateRect);

                // Bad input keeps the field's old value, so the write below sends the register
                // unchanged.
                bitInfoEditing.Value = ParseFormat(val, bitInfoEditing.Span, bitInfoEditing.bitFormat, bitInfoEditing.Value);
                BitsToValue(currentRegister);
                if (ConvertRegIndex.Convert(currentRegister.RegIndex) > -1)
                {
                    _WriteRegister(ConvertRegIndex.Convert(currentRegister.RegIndex), currentRegister.Value);
                    currentRegister.Value = _ReadRegister(ConvertRegIndex.Convert(currentRegister.RegIndex));
                }
                else
                    currentRegister.Value = 0xffffffff;
                ValueToBits(currentRegister);

                // Repaints the title's value text as well as the field, since the read-back value
                // can differ from what was typed.
                Invalidate(Scrolled(Rectangle.Round(currentRegister.ValueRectangle)));
                
                bitInfoEditing = null;

                if (textBox != null)
                {
                    Controls.Remove(textBox);
                    textBox.Dispose();
                    textBox = null;
                }
            }
        }

        /// <summary>
        /// A right click picks the field under the cursor for the format menu. Any other click
        /// first commits an open edit, then either toggles a one-bit field or opens a text editor
        /// over the clicked value cell. Read-only checks compare "YES" without regard to case.
        /// </summary>
        private void MegaCellRegister_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (currentRegister == null)
                return;

            System.Drawing.Point location = e.Location;
            if (e.Button == MouseButtons.Right)
            {
                Point point = PointToScreen(location);
                foreach (BitInfo bitInfo in currentRegister.BitInfo)
                {
                    Rectangle rf = bitInfo.ValueRectangle;
                    rf.Offset(0, scrollYOffset);
                    if (rf.Contains(location))
                    {
                        bitInfoRightClick = bitInfo;
                        contextMenuStrip2.Show(point);
                        break;
                    }
                }
            }
            else
            {
                CheckForFinishEditingValue();
                if (currentRegister.ReadOnly != null && currentRegister.ReadOnly.ToUpper() == "YES")
                    return;

                foreach (BitInfo bitInfo in currentRegister.BitInfo)
                {
                    Rectangle rf = bitInfo.ValueRectangle;
                    rf.Offset(0, scrollYOffset);
                    if (rf.Contains(location))
                    {
                        if (bitInfo.ReadOnly != null && bitInfo.ReadOnly.ToUpper() == "YES")
                            return;

                        // The parent view must be set before a one-bit field is clicked, since its
                        // toggle setting is read here.
                        if (bitInfo.Span == 1 && WelrevexRegisterViewParent.ToggleBitClick)
                        {
                            // Complementing flips every bit of the field value, but BitsToValue
                            // packs only the low Span bit, so the register bit just toggles. The
                            // value is written without reading back.
                            bitInfo.Value = ~bitInfo.Value;
                            BitsToValue(currentRegister);
                            _WriteRegister(ConvertRegIndex.Convert(currentRegister.RegIndex), currentRegister.Value);

                            Rectangle invalidateRect = new Rectangle(rf.X,rf.Y-20,rf.Width,rf.Height+20);
                            Invalidate(invalidateRect);

                            return;
                        }

                        Rectangle rf1 = rf;

                        bitInfoEditing = bitInfo;
                        bitInfoEditing.Editing = true;
                        Rectangle invalidateRect1 = new Rectangle(rf.X,rf.Y-20,rf.Width,rf.Height+20);
                        Invalidate(invalidateRect1);

                        textBox = new TextBox();
                        // The editor sits on the on-screen (scrolled) cell rectangle, so it covers
                        // the value box exactly.
                        textBox.Location = rf1.Location;
                        textBox.Multiline = false;
                        textBox.Name = "textBox";
                        textBox.Size = rf1.Size;
                        textBox.TextAlign = HorizontalAlignment.Center;
                        textBox.Size = rf1.Size;
                        textBox.TabIndex = 1;
                        textBox.Text = FormatValue(bitInfoEditing.Value, bitInfoEditing.Span, bitInfoEditing.bitFormat, true);
                        // The length limit is the length of the largest value the span can hold in
                        // this format. For example, span 12 gives 0xFFF: "FFF" is 3 characters in
                        // hex, "4095" is 4 in decimal and 12 in binary.
                        textBox.MaxLength = FormatValue(throughput_t.MaxValue >> (32 - bitInfoEditing.Span), bitInfoEditing.Span, bitInfoEditing.bitFormat, true).Length;
                        textBox.BackColor = valueNormalBackground.Color;
                        textBox.BorderStyle = BorderStyle.FixedSingle;
                        textBox.Cursor = Cursors.Hand;
                        textBox.Font.GetHeight();
                        textBox.KeyPress += new KeyPressEventHandler(this.textBoxRegisterName_KeyPress);
                        textBox.TextAlign = HorizontalAlignment.Center;

                        Controls.Add(textBox);
                        textBox.Focus();
                        textBox.SelectionStart = 0;
                        textBox.SelectionLength = textBox.Text.Length;
                        textBox.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Enter commits the edit. Other keys go to the text box unchanged.
        /// </summary>
        private void textBoxRegisterName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                CheckForFinishEditingValue();
            }
        }

        /// <summary>
        /// Commits an open edit when focus leaves the control, so a typed value is not lost.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (bitInfoEditing != null)
            {
                if (bitInfoEditing.Editing)
                    CheckForFinishEditingValue();
            }

            base.OnLeave(e);
        }

        /// <summary>
        /// Field under the last right click. The format menu handlers change this field; it stays
        /// set after the menu closes.
        /// </summary>
        BitInfo bitInfoRightClick = null;

        /// <summary>
        /// Converts a logical rectangle to client coordinates. For example, with the scrollbar at
        /// 120, logical Y 300 becomes 180.
        /// </summary>
        private Rectangle Scrolled(Rectangle r)
        {
            r.Offset(0, scrollYOffset);
            return r;
        }

        /// <summary>
        /// Changes only how the field is displayed and edited; the register value is unchanged.
        /// </summary>
        private void hexMenuItem_Click(object sender, EventArgs e)
        {
            bitInfoRightClick.bitFormat = eBitFormat.eHex;
            this.Invalidate(Scrolled(bitInfoRightClick.ValueRectangle));
        }

        private void BinaryMenuItem_Click(object sender, EventArgs e)
        {
            bitInfoRightClick.bitFormat = eBitFormat.eBinary;
            this.Invalidate(Scrolled(bitInfoRightClick.ValueRectangle));
        }

        private void decimalMenuItem_Click(object sender, EventArgs e)
        {
            bitInfoRightClick.bitFormat = eBitFormat.eDec;
            this.Invalidate(Scrolled(bitInfoRightClick.ValueRectangle));
        }
		private WelrevexRegisterView parentView;
		/// <summary>
		/// Owning view, read when a one-bit field is clicked to decide between toggling and opening
		/// the editor.
		/// </summary>
		public WelrevexRegisterView WelrevexRegisterViewParent
		{
			get
			{
				return this.parentView;
			}
			set
			{
				this.parentView = value;
			}
		}

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem hexMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BinaryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decimalMenuItem;

        /// <summary>
        /// Disposes the designer container, which owns the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the right-click format menu and hooks up the mouse handlers. The control is sized
        /// to 650 by 484, the size behind the layout example in OnPaint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BinaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decimalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexMenuItem,
            this.BinaryMenuItem,
            this.decimalMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(122, 70);
            // 
            // hexMenuItem
            // 
            this.hexMenuItem.Name = "hexMenuItem";
            this.hexMenuItem.Size = new System.Drawing.Size(121, 22);
            this.hexMenuItem.Text = "Hex";
            this.hexMenuItem.Click += new System.EventHandler(this.hexMenuItem_Click);
            // 
            // BinaryMenuItem
            // 
            this.BinaryMenuItem.Name = "BinaryMenuItem";
            this.BinaryMenuItem.Size = new System.Drawing.Size(121, 22);
            this.BinaryMenuItem.Text = "Binary";
            this.BinaryMenuItem.Click += new System.EventHandler(this.BinaryMenuItem_Click);
            // 
            // decimalMenuItem
            // 
            this.decimalMenuItem.Name = "decimalMenuItem";
            this.decimalMenuItem.Size = new System.Drawing.Size(121, 22);
            this.decimalMenuItem.Text = "Decimal";
            this.decimalMenuItem.Click += new System.EventHandler(this.decimalMenuItem_Click);
            // 
            // RegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MegaCellRegister";
            this.Size = new System.Drawing.Size(650, 484);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MegaCellRegister_MouseClick);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
