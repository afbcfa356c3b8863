/*
 * Edits a single numeric or text value drawn inside a host control. The editor keeps the text,
 * cursor position and blink state itself, while the host supplies drawing, key input and a timer.
 * The host calls OnPaint from its paint handler, passes key-down messages to ProcessCmdKey
 * (digits, hex letters, arrows, backspace, return) and character input to OnKeyPress (String type
 * only), and repaints whenever invalidateHost fires. StartEditing saves a copy of the text and
 * starts the shared timer, whose ticks drive timer_Tick. EndEditing normalizes numeric text
 * through Value, stops the timer and raises TextChanged only if the text changed. ValueType
 * decides how text converts to and from an int.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace Component
{
    public class HelperLineEditor
    {
        #region enums

        public enum eValueType
        {
            Decimal,
            Hex,
            Binary,
            Character,
            String
        }

        private enum sBlinkState
        {
            eOff,
            eOn
        }

        public enum eExtendedKey
        {
            eKey_Up,
            eKey_Down,
            eKey_Left,
            eKey_Right,
            eKey_BackSpace,
            eKey_Character,
            eKey_Return
        }

        public enum eTimerSpeed
        {
            eFast,
            eSlow
        }

        #endregion

        string text = "";
        /// <summary>
        /// Insertion index into text. The key handlers keep it between 0 and text.Length.
        /// </summary>
        int cursorCharacterPosition;
        /// <summary>
        /// Blink period in milliseconds, applied to the external timer each time editing starts.
        /// </summary>
        int CURSORBLINKRATE = 500;
        Color highlightColor = Color.FromArgb(0x33, 0x99, 0xff);
        List<CharacterAttribute> characterAttributesList = new List<CharacterAttribute>();
        Rectangle clientRectangle;
        RectangleF textRectangle;
        /// <summary>
        /// Shared with the host. StartEditing starts it and EndEditing stops it, so it must be set
        /// before either is called.
        /// </summary>
        Timer externalTimer;
        bool keyboardEditMode;
        /// <summary>
        /// Raised after every key, blink toggle and start or end of editing; the host repaints in
        /// response.
        /// </summary>
        public EventHandler invalidateHost;
        /// <summary>
        /// Raised only when Return ends editing, never on focus loss.
        /// </summary>
        public EventHandler editingDone;
        sBlinkState cursorBlink_OnState;
        SelectedRange selectedRange = new SelectedRange();
        public Color textColor;
        private object parent;
        /// <summary>
        /// Copy of text saved by StartEditing. EndEditing compares against it to decide whether
        /// TextChanged fires.
        /// </summary>
        private string beginningString;

        #region Properties

        private bool readOnly;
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

        private HorizontalAlignment textAlign;
        public HorizontalAlignment TextAlign
        {
            get
            {
                return textAlign;
            }
            set
            {
                textAlign = value;
            }
        }

        private eValueType valueType;
        public eValueType ValueType
        {
            get
            {
                return valueType;
            }
            set
            {
                valueType = value;
            }
        }

        public Timer ExternalTimer
        {
            set
            {
                externalTimer = value;
            }
        }

        public Rectangle ClientRectangle
        {
            get
            {
                return clientRectangle;
            }
            set
            {
                clientRectangle = value;
            }
        }

        public int Value
        {
            get
            {
                // Empty text is replaced by "0" in place, so reading Value can also change Text.
                if (String.IsNullOrEmpty(text))
                {
                    text = "0";
                }
                int v = StringToValue(text);
                return v;
            }
            set
            {
                // Formatted according to the current ValueType; the String and Character types
                // produce an empty string.
                text = ValueToString(value);
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public bool KeyboardEditMode
        {
            get
            {
                return keyboardEditMode;
            }
        }

        #endregion

        public void KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyboardEditMode)
            {
                // modification of text is done by the keypress event
            }
        }

        public void StartEditing()
        {
            // A read-only editor never enters edit mode, so the timer never starts and the cursor
            // is never drawn.
            if (ReadOnly)
                return;
            beginningString = text;

            keyboardEditMode = true;
            // The cursor starts after the last character and in its visible state, so it shows at
            // once.
            cursorCharacterPosition = text.Length;
            cursorBlink_OnState = sBlinkState.eOn;
            externalTimer.Interval = CURSORBLINKRATE;
            externalTimer.Start();
            InvalidateHost();
        }

        public void EndEditing()
        {
            // Numeric text goes through Value and back to normalize it. For example, Hex "00ff"
            // parses to 255 and becomes "FF", and empty text becomes "0".
            if (ValueType != eValueType.String && ValueType != eValueType.Character)
            {
                text = ValueToString(Value);
            }

            keyboardEditMode = false;
            externalTimer.Stop();
            cursorBlink_OnState = sBlinkState.eOff;
            InvalidateHost();
            // The comparison happens after normalization, so edits that normalize back to the
            // starting text raise no TextChanged.
            if (beginningString != text)
            {
                OnTextChanged();
            }
        }

        public HelperLineEditor(RectangleF textRectangle, Timer externalTimer, object parent)
        {
            this.parent = parent;
            this.textRectangle = textRectangle;
            this.externalTimer = externalTimer;
            cursorBlink_OnState = sBlinkState.eOn;
            Thousands = false;
            ReadOnly = false;
            TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Unlike the other constructor, this one does not set TextAlign, so it keeps the enum
        /// default, Left.
        /// </summary>
        public HelperLineEditor(RectangleF textRectangle, Timer externalTimer, int value, object parent)
        {
            this.parent = parent;
            Value = value;
            this.textRectangle = textRectangle;
            this.externalTimer = externalTimer;
            cursorBlink_OnState = sBlinkState.eOn;
            Thousands = false;
            ReadOnly = false;
        }

        /// <summary>
        /// Writes the low span bits of val, most significant bit first.
        /// </summary>
        private string HexToBinaryAscii(uint val, int span)
        {
            StringBuilder sb = new StringBuilder();

            // Subtraction binds tighter than the shift, so the mask is 1 << (span - 1); for span 8
            // that is 0x80.
            uint mask = (uint)(1) << span - 1;
            for (int i = 0; i < span; i++)
            {
                if ((val & mask) == mask)
                {
                    sb.Append('1');
                }
                else
                {
                    sb.Append('0');
                }
                // Each shift brings the next bit under the mask, and the byte cast keeps only 8
                // bits, matching the span ValueToString passes. For example, val 0xA5 gives
                // "10100101".
                val = (byte)(val << 1);
            }
            return sb.ToString();
        }

        private bool thousands;
        public bool Thousands
        {
            get { return thousands; }
            set { thousands = value; }
        }

        public string ValueToString(int val)
        {
            string o = String.Empty;

            switch (ValueType)
            {
                case eValueType.Decimal:
                    {
                        o = val.ToString();
                        if (Thousands)
                        {
                            // "N" adds group separators and, by default, two decimal places in the
                            // current culture. The last three characters (separator and two
                            // digits) are then cut off, so 1234 becomes "1,234" under an English
                            // culture.
                            o = val.ToString("N");
                            o = o.Substring(0, o.Length - 3);
                        }
                        else
                        {
                        }
                    }
                    break;
                case eValueType.Hex:
                    o = val.ToString("X");
                    break;
                case eValueType.Binary:
                    // Binary always shows exactly 8 digits, so higher bits are not displayed;
                    // 0x1FF shows as "11111111".
                    o = HexToBinaryAscii((uint)val, 8);
                    break;
            }
            return o;
        }

        /// <summary>
        /// Reads from the rightmost character, which becomes bit 0, so "101" yields 5. Any other
        /// character returns false, leaving the bits read so far in value.
        /// </summary>
        private bool BinaryAsciiToHex(string str, out uint value)
        {
            value = (uint)0;

            int count = 0;

            for (int i = str.Length - 1; i >= 0; i--)
            {
                switch (str[i])
                {
                    case '0':
                        count++;
                        continue;
                    case '1':
                        value |= (uint)((uint)1 << count);
                        count++;
                        break;
                    default:
                        return false;
                }
            }

            return true;
        }

        public int StringToValue(string str)
        {
            int v = -1;

            switch (ValueType)
            {
                case eValueType.Decimal:
                    {
                        StringBuilder sb = new StringBuilder();
                        // Dropping '.' and ',' lets text shown with thousands separators parse
                        // back; "1,234" becomes 1234.
                        foreach (char c in str)
                        {
                            if (c == '.' || c == ',')
                            {
                                continue;
                            }
                            sb.Append(c);
                        }
                        // On failure TryParse sets v to 0, so the -1 starting value remains only
                        // for the String and Character types.
                        if (!int.TryParse(sb.ToString(), out v))
                        {
                            // failed
                        }
                    }
                    break;

                case eValueType.Hex:
                    {
                        // HexNumber takes bare digits without a "0x" prefix. "FF" gives 255, and
                        // values above 7FFFFFFF come out negative through the int, e.g. "FFFFFFFF"
                        // gives -1.
                        if (!int.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out v))
                        {
                            // failed
                        }
                    }
                    break;
                case eValueType.Binary:
                    {
                        uint uv;
                        // The return value is ignored, so an invalid string yields the bits read
                        // before the bad character.
                        BinaryAsciiToHex(str, out uv);
                        v = (int)uv;
                    }
                    break;
            }

            return v;
        }

        #region Rendering code

        /// <summary>
        /// Finds the centre of the client rectangle and then applies TextAlign. Because x uses
        /// (Width + 4) / 2, centred text sits 2 pixels right of the exact middle.
        /// </summary>
        private Rectangle CalculateTextRectangle(Graphics graphics, Font font, string str)
        {
            // start
            float x = clientRectangle.Left + (clientRectangle.Width + 4) / 2.0f;
            float y = clientRectangle.Top + clientRectangle.Height / 2.0f;

            Rectangle textRect = Rectangle.Empty;
            SizeF sRectText = SizeF.Empty;
            if (!String.IsNullOrEmpty(str))
            {
                sRectText = graphics.MeasureString(str, font);
                float textRectHalfWidth = (float)(sRectText.Width / 2.0f);
                float textRectHalfHeight = (float)(sRectText.Height / 2.0f);
                textRect = new Rectangle(
                    (int)(x - textRectHalfWidth),
                    (int)(y - textRectHalfHeight),
                    (int)sRectText.Width,
                    (int)sRectText.Height);

                switch (TextAlign)
                {
                    // Centre keeps the rectangle computed above.
                    case HorizontalAlignment.Center:
                        {
                        }
                        break;
                    case HorizontalAlignment.Left:
                        {
                            // Left alignment places the text 5 pixels in from the client's left
                            // edge.
                            textRect = new Rectangle(
                                clientRectangle.Left + (2 + 3),
                                (int)(y - textRectHalfHeight),
                                (int)sRectText.Width,
                                (int)sRectText.Height);
                        }
                        break;
                    case HorizontalAlignment.Right:
                        {
                            // Right alignment ends the text 2 pixels inside the client's right
                            // edge.
                            textRect = new Rectangle(
                                clientRectangle.Right - (int)(sRectText.Width) - 2,
                                (int)(y - textRectHalfHeight),
                                (int)sRectText.Width,
                                (int)sRectText.Height);
                        }
                        break;
                }

                // Applied after alignment, so every case gets the same extra 2 pixels on each
                // side.
                textRect.Inflate(2, 0);
            }
            else
            {
                // no char
                x = clientRectangle.Left + clientRectangle.Width / 2.0f;
                y = clientRectangle.Top + clientRectangle.Height / 2.0f;

                sRectText = graphics.MeasureString("8", font);
                float textRectHalfWidth = (float)(sRectText.Width / 2.0f);
                float textRectHalfHeight = (float)(sRectText.Height / 2.0f);
                textRect = new Rectangle(
                    (int)(x),
                    (int)(y - textRectHalfHeight),
                    2,
                    (int)sRectText.Height);

                textRect.Inflate(2, 0);
            }

            return textRect;
        }

        private RectangleF CalculateCursorPoint(Graphics graphics, Font font, int characterPosition)
        {
            #region Backwardscompatible
            // Clamps a cursor position that is past the end, which happens if text was replaced
            // through Text or Value while the cursor was further right.
            if (characterPosition > text.Length)
            {
                characterPosition = text.Length;
            }
            #endregion

            PointF point;
            SizeF sizer;
            float height;
            RectangleF rect;

            if (characterPosition != 0)
            {
                string sub = text.Substring(0, characterPosition);
                sizer = graphics.MeasureString(sub, font);
            }
            else
            {
                // At position 0 the width is forced to 3, so the -3 offset below puts the cursor
                // on the rectangle's left edge; the height still comes from a measured character.
                sizer = graphics.MeasureString("8", font);
                sizer.Width = 3;
            }

            point = new PointF(
                textRectangle.Left + sizer.Width - 3,          // cursor position
                textRectangle.Top);

            height = sizer.Height;

            // Left and right are equal, so the result is a zero-width vertical line that OnPaint
            // draws from top to bottom.
            rect = RectangleF.FromLTRB(point.X, point.Y, point.X, point.Y + height);
            return rect;
        }

        /// <summary>
        /// Rebuilds characterAttributesList with the bounds of each character, measured in chunks
        /// of at most 20 characters.
        /// </summary>
        public void Update(Graphics graphics, Font font)
        {
            characterAttributesList.Clear();

            List<string> ll = new List<string>();

            string str = null;

            str = string.Copy(text);

            // Chunks of 20 keep each call within the 32-range limit GDI+ sets for
            // SetMeasurableCharacterRanges. A 45-character text gives chunks of 20, 20 and 5.
            while (str.Length > 0)
            {
                int length = 20;
                if (!(str.Length >= 20))
                    length = str.Length;
                string otherstr = str.Substring(0, length);
                str = str.Remove(0, length);
                ll.Add(otherstr);
            }

            foreach (string str2 in ll)
            {
                // render chars
                List<CharacterRange> characterRange = new List<CharacterRange>();
                for (int i = 0; i < str2.Length; i++)
                {
                    CharacterRange cr = new CharacterRange(i, 1);
                    characterRange.Add(cr);
                }

                StringFormat a = new StringFormat();

                a.Alignment = StringAlignment.Near;
                a.LineAlignment = StringAlignment.Near;

                a.SetMeasurableCharacterRanges(characterRange.ToArray());

                // Every chunk is laid out from the same textRectangle origin, so positions in
                // later chunks start again at its left edge.
                Region[] regions = graphics.MeasureCharacterRanges(str2, font, textRectangle, a);

                for (int j = 0; j < str2.Length; j++)
                {
                    str = str2.Substring(j, 1);

                    RectangleF rect = regions[j].GetBounds(graphics);
                    CharacterAttribute ca = new CharacterAttribute();
                    ca.rect = rect;
                    ca.value = str;
                    characterAttributesList.Add(ca);
                }
            }
        }

        #endregion

        #region paint/update

        /// <summary>
        /// textRectangle is recomputed from the current text first, because Update and the cursor
        /// position both read it.
        /// </summary>
        internal void OnPaint(Graphics graphics, Font font)
        {
            //Sync
            textRectangle = CalculateTextRectangle(graphics, font, text);

            // update
            Update(graphics, font);

            // write text
            using (SolidBrush sb = new SolidBrush(textColor))
            {
                graphics.DrawString(text, font, sb, textRectangle);
            }

            // draw cursor
            if (KeyboardEditMode)
            {
                if (cursorBlink_OnState == sBlinkState.eOn)
                {
                    using (Pen p = new Pen(Color.Black))
                    {
                        RectangleF rect = CalculateCursorPoint(graphics, font, cursorCharacterPosition);
                        graphics.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Bottom);
                    }
                }
            }
        }
        #endregion

        public void timer_Tick(object sender, EventArgs e)
        {
            if (!KeyboardEditMode)
            {
                // do nothing
            }
            else
            {
                // Flips on every tick, so with the 500 ms interval the cursor is visible half of
                // each second.
                if (cursorBlink_OnState == sBlinkState.eOn)
                    cursorBlink_OnState = sBlinkState.eOff;
                else
                    cursorBlink_OnState = sBlinkState.eOn;

                InvalidateHost();
            }
        }

        #region Handle keypress/extended key

        internal bool ExtendedKeyPressed(eExtendedKey extendedKey)
        {
            return ExtendedKeyPressed(extendedKey, 0);
        }

        /// <summary>
        /// Returns whether the key was used. A read-only editor uses none. Up and Down fall to the
        /// default case and return false.
        /// </summary>
        internal bool ExtendedKeyPressed(eExtendedKey extendedKey, int character)
        {
            bool keyHandled;

            #region ReadOnly
            if (ReadOnly)
                return false;
            #endregion

            keyHandled = true;
            switch (extendedKey)
            {
                case eExtendedKey.eKey_Left:
                    cursorCharacterPosition--;
                    if (cursorCharacterPosition < 0) cursorCharacterPosition = 0;
                    break;
                case eExtendedKey.eKey_Right:
                    cursorCharacterPosition++;
                    if (cursorCharacterPosition > text.Length) cursorCharacterPosition = text.Length;
                    break;
                case eExtendedKey.eKey_BackSpace:
                    {
                        // At position 0 there is nothing to the left of the cursor to delete.
                        if (cursorCharacterPosition == 0)
                        {
                            break;
                        }
                        int a = cursorCharacterPosition - 1;
                        text = text.Remove(a, 1);
                        cursorCharacterPosition--;
                        if (cursorCharacterPosition < 0) cursorCharacterPosition = 0;
                    }
                    break;
                case eExtendedKey.eKey_Character:
                    keyHandled = ProcessInputCharacters((char)character);
                    break;
                case eExtendedKey.eKey_Return:
                    // Return normalizes the text and closes editing before editingDone fires, so
                    // handlers see the final text.
                    EndEditing();
                    OnEditingDone();
                    break;
                default:
                    keyHandled = false;
                    break;
            }

            // The host repaints after every key, whether it was used or not.
            InvalidateHost();
            return keyHandled;
        }

        /// <summary>
        /// Inserts the character at the cursor only if it is valid for the ValueType, and returns
        /// false otherwise. String always returns false, because its characters arrive through
        /// OnKeyPress.
        /// </summary>
        private bool ProcessInputCharacters(char character)
        {
            bool keyHandled = false;
            switch (ValueType)
            {
                case eValueType.Binary:
                    if (character == '0' || character == '1')
                        keyHandled = true;
                    break;
                case eValueType.Hex:
                    // Lower-case hex digits are stored as upper case.
                    character = char.ToUpper(character);
                    if (character >= '0' && character <= '9')
                        keyHandled = true;
                    if (character >= 'A' && character <= 'F')
                        keyHandled = true;
                    break;
                case eValueType.Decimal:
                    // ProcessCmdKey passes virtual key codes 188 and 190 as characters, and as
                    // chars these are '¼' and '¾'. They are mapped here to ',' and '.'.
                    if (character == '¼' || character == '¾')
                    {
                        switch (character)
                        {
                            case '¼':
                                character = ',';
                                break;
                            case '¾':
                                character = '.';
                                break;
                        }
                        keyHandled = true;
                    }
                    else
                    {
                        character = char.ToUpper(character);
                        if (character >= '0' && character <= '9')
                            keyHandled = true;
                    }
                    break;
                case eValueType.String:
                    keyHandled = false;
                    break;
            }

            if (keyHandled)
            {
                text = text.Insert(cursorCharacterPosition, character.ToString());
                cursorCharacterPosition++;
            }

            return keyHandled;
        }

        public void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Numeric types get their characters through ProcessCmdKey instead; only String text
            // is inserted here.
            if (ValueType != eValueType.String)
                return;

            text = text.Insert(cursorCharacterPosition, e.KeyChar.ToString());
            cursorCharacterPosition++;
        }

        #endregion

        #region Events

        internal void OnEditingDone()
        {
            if (editingDone != null)
            {
                EventArgs e = new EventArgs();
                editingDone(this, e);
            }
        }

        internal void InvalidateHost()
        {
            if (invalidateHost != null)
            {
                EventArgs e = new EventArgs();
                invalidateHost(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Always parses as plain decimal whatever the ValueType, and returns -1 when the text does
        /// not parse.
        /// </summary>
        internal int ToValue()
        {
            int i;
            if (int.TryParse(text, out i))
            {
                return i;
            }
            else
            {
                // failed format
                return -1;
            }
        }

        /// <summary>
        /// Handles only key-down messages (0x100, WM_KEYDOWN) and maps Windows virtual key codes to
        /// editor keys. Everything else returns false so the host processes it as usual.
        /// </summary>
        internal bool ProcessCmdKey(Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100)
            {
                // 39, 37, 38 and 40 are the Right, Left, Up and Down arrow keys; 8 is Backspace
                // and 13 is Return.
                if (msg.WParam.ToInt32() == 39)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Right);
                }
                if (msg.WParam.ToInt32() == 37)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Left);
                }
                if (msg.WParam.ToInt32() == 38)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Up);
                }
                if (msg.WParam.ToInt32() == 40)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Down);
                }
                if (msg.WParam.ToInt32() == 8)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_BackSpace);
                }
                if (msg.WParam.ToInt32() == 13)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Return);
                }
                // Number-pad codes 96 to 105 shift down to the character codes 48 to 57; for
                // example 100 (number pad 4) becomes 52, which is '4'.
                if (msg.WParam.ToInt32() >= 96 && msg.WParam.ToInt32() <= 105)
                {
                    // translate number pad of my keyboard to regular keys
                    return ExtendedKeyPressed(eExtendedKey.eKey_Character, msg.WParam.ToInt32() - 96 + 48);
                }
                if (msg.WParam.ToInt32() >= 48 && msg.WParam.ToInt32() <= 57)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Character, msg.WParam.ToInt32());
                }
                // 188 and 190 are the comma and period keys. They pass through unchanged and
                // ProcessInputCharacters translates them.
                if (msg.WParam.ToInt32() == 188 || msg.WParam.ToInt32() == 190)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Character, msg.WParam.ToInt32());
                }
                // 65 to 70 are the A to F keys, whose codes equal the upper-case characters 'A' to
                // 'F'; Decimal and Binary modes reject them.
                if (msg.WParam.ToInt32() >= 65 && msg.WParam.ToInt32() <= 70)
                {
                    return ExtendedKeyPressed(eExtendedKey.eKey_Character, msg.WParam.ToInt32());
                }
            }
            return false;
        }

        /// <summary>
        /// Losing focus ends editing and can raise TextChanged, but it never raises editingDone.
        /// </summary>
        internal void LostedFocus()
        {
            if (keyboardEditMode)
            {
                EndEditing();
            }
        }

        private class SelectedRange
        {
            public int begin;
            public int end;
        }

        private class CharacterAttribute
        {
            public RectangleF rect;
            public string value;
        }

        private EventHandler textChanged;
        public EventHandler TextChanged
        {
            get
            {
                return textChanged;
            }
            set
            {
                textChanged = value;
            }
        }

        /// <summary>
        /// Fired only from EndEditing.
        /// </summary>
        private void OnTextChanged()
        {
            if (TextChanged != null)
            {
                TextChanged(this, EventArgs.Empty);
            }
        }

    }
}
