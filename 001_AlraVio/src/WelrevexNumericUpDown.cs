/*
 * Provides a self-drawn spin box control that holds one number and shows it as decimal integer,
 * hex, 8-bit binary or float text. The number changes through the plus and minus buttons, the
 * mouse wheel, the keys translated to Up and Down, or typed input. ValueClass stores the number,
 * its bounds and step, and formats and parses its text. LineEditor keeps the shown text, cursor
 * and blink state, draws them, and applies the keys that ProcessCmdKey translates. A press on a
 * button steps once and starts the single shared Timer, whose ticks repeat the step slowly and
 * then fast until mouse up; a press on the value area enters edit mode, where the same Timer
 * blinks the cursor, and Return or loss of focus parses the text back into ValueClass and raises
 * ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Globalization;
using System.ComponentModel;
namespace AlraVio
{
    /// <summary>
    /// The designer toolbox shows the stock NumericUpDown image for this control; the class itself
    /// derives from plain Control and paints all of its parts in OnPaint.
    /// </summary>
    [ToolboxBitmap(typeof(NumericUpDown))]
    public class WelrevexNumericUpDown : Control
    {
        /// <summary>
        /// Bare child controls that give accessibility clients two children to move between; each
        /// reports through WelrevexAccessibleObject. The base constructor that takes a parent makes
        /// each one a child of the given control.
        /// </summary>
        public class ChildControl : Control
        {
            public ChildControl(Control parent, string text)
                :base(parent, text)
            {
            }
            protected override AccessibleObject CreateAccessibilityInstance()
            {
                return new WelrevexAccessibleObject(this);
            }
        }
        /// <summary>
        /// Filled with exactly two ChildControl instances by the constructor;
        /// WelrevexCheckBoxAccessibleObject hands out their accessibility objects by index, and its
        /// fixed child count of 2 matches this length.
        /// </summary>
        public ChildControl[] ChildrenControls = new ChildControl[2];
        #region ValueClass
        /// <summary>
        /// Holds the number as two parallel sets of value, step, minimum and maximum, one int and
        /// one float. ValueType decides which set arithmetic, clamping and text use: Float uses the
        /// float set, while Integer, Hex and Binary all share the int set, so switching among those
        /// three shows the same integer in another base.
        /// </summary>
        class ValueClass
        {
            int intVal;
            public int intInc { get; set; }
            public int intMinimum { get; set; }
            public int intMaximum { get; set; }
            bool thousands;
            float floatVal;
            public float floatInc { get; set; }
            public float floatMinimum { get; set; }
            public float floatMaximum { get; set; }
            public int floatDecimalPlaces { get; set; }
            public bool EnforceMultiple { get; set; }
            string valueAsString;
            /// <summary>
            /// The getter formats the current number and never returns the stored text. The setter
            /// only records the text and marks it dirty; ToValueInt, ToValueFloat, IncValue and
            /// DecValue parse it on their next call, so pending text is applied before any step is
            /// added.
            /// </summary>
            public string ValueAsString
            {
                get
                {
                    return ToString();
                }
                set
                {
                    valueAsString = value;
                    valueNeedsToBeUpdatedFromString = true;
                }
            }
            /// <summary>
            /// True between a ValueAsString assignment and the next lazy parse; only ToValueInt and
            /// ToValueFloat clear it.
            /// </summary>
            private bool valueNeedsToBeUpdatedFromString = false;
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
            public bool Thousands
            {
                get
                {
                    return thousands;
                }
                set
                {
                    thousands = value;
                }
            }
            /// <summary>
            /// Defaults are an int range of 0 to 5 with step 1 and a float range of 0 to 5 with
            /// step 0.5, shown with three decimals. The control's constructor later overwrites only
            /// the int range and step.
            /// </summary>
            public ValueClass()
            {
                intVal = 0;
                intInc = 1;
                intMinimum = (int)0;
                intMaximum = (int)5;
                thousands = false;
                floatVal = 0.0f;
                floatInc = 0.5f;
                floatMinimum = 0.0f;
                floatMaximum = 5.0f;
                floatDecimalPlaces = 3;
                EnforceMultiple = false;
            }

            /// <summary>
            /// Only Float is clamped by the float set; every other ValueType, Character and String
            /// included, clamps intVal.
            /// </summary>
            private void EnforceValueBounds()
            {
                if (valueType == eValueType.Float)
                {
                    EnforceValueBounds_float();
                }
                else
                {
                    EnforceValueBounds_int();
                }
            }
            /// <summary>
            /// Clamps first, then, when EnforceMultiple is set, snaps to the nearest multiple of
            /// floatInc. Example with floatInc 0.5: floatVal 1.3 gives 1.3 / 0.5 = 2.6, rounded to
            /// 3, stored as 1.5. Math.Round sends halves to the even neighbour, so 1.25 gives 2.5,
            /// rounded to 2, stored as 1.0.
            /// </summary>
            private void EnforceValueBounds_float()
            {
                if (floatVal > floatMaximum)
                {
                    floatVal = floatMaximum;
                }
                if (floatVal < floatMinimum)
                {
                    floatVal = floatMinimum;
                }
                if (EnforceMultiple)
                {
                    float val = floatVal / floatInc;
                    int newVal = (int)Math.Round(val);
                    floatVal = newVal * floatInc;
                }
            }
            /// <summary>
            /// Clamps intVal to the int bounds; if intMinimum is above intMaximum, the minimum
            /// check runs last and wins.
            /// </summary>
            private void EnforceValueBounds_int()
            {
                if (intVal > intMaximum)
                {
                    intVal = intMaximum;
                }
                if (intVal < intMinimum)
                {
                    intVal = intMinimum;
                }
            }
            /// <summary>
            /// Builds the text for the current type. For Float it assembles a custom format with
            /// floatDecimalPlaces zeros after the point: 3 places gives {0:0.000}, so 2.5 prints as
            /// 2.500, and 0 places gives {0:0} with no point. string.Format uses the current
            /// culture, so the decimal separator follows it. Character and String match no case
            /// here, so str keeps its initial value.
            /// </summary>
            public override string ToString()
            {
                string str = string.Empty;
                switch (valueType)
                {
                    case eValueType.Float:
                        {
                            StringBuilder mask = new StringBuilder();
                            mask.Append("{0:0");
                            for (int i = 0; i < floatDecimalPlaces; i++)
                            {
                                if (i==0) mask.Append(".");
                                mask.Append("0");
                            }
                            mask.Append("}");
                            str = string.Format(mask.ToString(), floatVal);
                            break;
                        }
                    case eValueType.Integer:
                        {
                            str = intVal.ToString();
                            // The N format adds group separators and the culture's default
                            // decimals; cutting the last three characters removes a separator plus
                            // two digits. In a culture such as en-US, 12345 becomes 12,345.00 and
                            // then 12,345.
                            if (thousands)
                            {
                                str = intVal.ToString("N");
                                str = str.Substring(0, str.Length - 3);
                            }
                            else
                            {
                            }
                            break;
                        }
                    case eValueType.Hex:
                        {
                            // X formats the 32-bit pattern, so a negative value shows in two's
                            // complement: -1 prints as FFFFFFFF.
                            Int32 val = (Int32)intVal;
                            str = val.ToString("X");
                            break;
                        }
                    case eValueType.Binary:
                        {
                            // Shows only the low 8 bits: 5 prints as 00000101 and 256 prints as
                            // 00000000.
                            str = HexToBinaryAscii((uint)intVal, 8);
                            break;
                        }
                }
                return str;
            }
            /// <summary>
            /// Emits span characters, most significant first. The mask stays fixed at bit span-1
            /// while val shifts left under it, so each bit passes the mask once and bits at or
            /// above span never reach it. Example: val 5, span 8, mask 0x80: the bits
            /// 0,0,0,0,0,1,0,1 pass in turn and give 00000101.
            /// </summary>
            string HexToBinaryAscii(uint val, int span)
            {
                StringBuilder builder = new StringBuilder();
                UInt32 bitMask = (UInt32)1 << (span - 1);
                for (int bit = 0; bit < span; bit++)
                {
                    if ((val & bitMask) == bitMask)
                    {
                        builder.Append('1');
                    }
                    else
                    {
                        builder.Append('0');
                    }
                    val <<= 1;
                }
                return builder.ToString();
            }
            /// <summary>
            /// Parses text into the value for the current type, then clamps. A failed TryParse
            /// leaves its out value at 0, so unparsable text becomes 0 before clamping, and the
            /// clamp lifts it to the minimum when 0 is below the range. Character and String parse
            /// nothing and only clamp.
            /// </summary>
            public void ToValue(string str)
            {
                float floatOut = -1.0f;
                Int32 intOut;
                StringBuilder integerBuilder;
                switch (ValueType)
                {
                    case eValueType.Float:
                        {
                            if (!float.TryParse(str, out floatOut))
                            {
                            }
                            floatVal = floatOut;
                            break;
                        }
                    case eValueType.Integer:
                        {
                            // Dots and commas are dropped before parsing, so a grouped 12,345
                            // parses as 12345, and a typed 1.5 likewise parses as 15.
                            integerBuilder = new StringBuilder();
                            foreach (char c in str)
                            {
                                switch (c)
                                {
                                    case '.':
                                    case ',':
                                        {
                                            continue;
                                        }
                                    default:
                                        {
                                            integerBuilder.Append(c);
                                            break;
                                        }
                                }
                                
                            }
                            if (!Int32.TryParse(integerBuilder.ToString(), out intOut))
                            {
                            }
                            intVal = intOut;
                            break;
                        }
                    case eValueType.Hex:
                        {
                            // HexNumber takes bare hex digits without a 0x prefix or a sign;
                            // FFFFFFFF parses to -1 as an Int32.
                            if (!Int32.TryParse(str, NumberStyles.HexNumber, null, out intOut))
                            {
                            }
                            intVal = intOut;
                            break;
                        }
                    case eValueType.Binary:
                        {
                            // The success flag is not checked, so on a character other than 0 or 1
                            // the value holds only the bits read to its right: 10x1 yields 1.
                            UInt32 valueOut;
                            BinaryAsciiToHex(str, out valueOut);
                            intVal = (Int32)valueOut;
                            break;
                        }
                }
                EnforceValueBounds();
            }
            /// <summary>
            /// Reads from the last character, which is bit 0, towards the first; each 0 or 1
            /// advances the bit index. Example: 101 sets bits 0 and 2, value 5. Returns false at
            /// the first other character and keeps the bits gathered so far.
            /// </summary>
            bool BinaryAsciiToHex(string str, out UInt32 value)
            {
                value = 0x0;
                int iBit = 0;
                for (int i=str.Length-1; i>=0; i--)
                {
                    switch(str[i])
                    {
                        case '0' :
                            {
                                iBit++;
                                break;
                            }
                        case '1' :
                            {
                                value |= ((UInt32)1 << iBit);
                                iBit++;
                                break;
                            }
                        default :
                            {
                                return false;
                            }
                    }
                }
                return true;
            }
            /// <summary>
            /// Applies any pending text, steps by the type's increment, then clamps. Example in
            /// Integer mode with maximum 100 and step 5: 99 becomes 104, which is clamped to 100.
            /// </summary>
            public void IncValue()
            {
                if (valueType == eValueType.Float)
                {
                    ToValueFloat();
                    floatVal += floatInc;
                    EnforceValueBounds();
                }
                else
                {
                    ToValueInt();
                    intVal += intInc;
                    EnforceValueBounds();
                }
            }
            
            /// <summary>
            /// Mirror of IncValue; stepping below the minimum clamps to it, so from 2 with step 5
            /// and minimum 0 the result is 0.
            /// </summary>
            public void DecValue()
            {
                if (valueType == eValueType.Float)
                {
                    ToValueFloat();
                    floatVal -= floatInc;
                    EnforceValueBounds();
                }
                else
                {
                    ToValueInt();
                    intVal -= intInc;
                    EnforceValueBounds();
                }
            }
            #region Get and Set data
            /// <summary>
            /// Parses pending ValueAsString text once and clears the flag; ToValue clamps as part
            /// of that parse.
            /// </summary>
            internal int ToValueInt()
            {
                if (valueNeedsToBeUpdatedFromString)
                {
                    ToValue(valueAsString);
                    valueNeedsToBeUpdatedFromString = false;
                }
                return intVal;
            }
            internal float ToValueFloat()
            {
                if (valueNeedsToBeUpdatedFromString)
                {
                    ToValue(valueAsString);
                    valueNeedsToBeUpdatedFromString = false;
                }
                return floatVal;
            }
            /// <summary>
            /// Both overloads store without clamping; bounds apply only when ToValue, IncValue or
            /// DecValue run next.
            /// </summary>
            internal void SetValue(int value)
            {
                intVal = value;
            }
            internal void SetValue(float value)
            {
                floatVal = value;
            }
            #endregion
        }
        #endregion
        #region LineEditor
        /// <summary>
        /// Edits and draws the value text. It holds the text, the cursor position and the blink
        /// state, blinks using the host's Timer, and reaches the host through the invalidateHost
        /// and editingDone events and through parent for stepping and colours. Typed edits stay
        /// here until EndEditing parses them into valueClass.
        /// </summary>
        class LineEditor
        {
            /// <summary>
            /// One measured character: its bounds as laid out by Update and the character as a
            /// one-letter string.
            /// </summary>
            class CharacterAttribute
            {
                public RectangleF rect;
                public string value;
            }
            class SelectedRange
            {
                public int begin;
                public int end;
            }
            /// <summary>
            /// Insertion index from 0 to stringValue.Length; 0 is before the first character.
            /// </summary>
            int cursorCharacterPosition;
            Rectangle clientRectangle;
            /// <summary>
            /// Where the text is drawn; each OnPaint recomputes it, so the constructor's value only
            /// matters before the first paint.
            /// </summary>
            RectangleF textRectangle;
            /// <summary>
            /// Shown text. Outside edit mode the host overwrites it with the formatted value on
            /// each paint and after each step; in edit mode it holds the typed text until that text
            /// is parsed.
            /// </summary>
            public string stringValue;
            Timer externalTimer;
            public bool keyboardEditMode;
            public EventHandler invalidateHost;
            public EventHandler editingDone;
            enum sBlinkState {eOff=0, eOn=1};
            sBlinkState cursorBlink_OnState;
            WelrevexNumericUpDown parent;
            /// <summary>
            /// Blink interval in milliseconds. StartEditing sets it on the shared Timer, replacing
            /// any auto-repeat interval set there.
            /// </summary>
            int CURSORBLINKRATE = 500;
            Color highlightColor = Color.FromArgb(0x33, 0x99, 0xFF);
            
            SelectedRange selectedRange = new SelectedRange();
            List<CharacterAttribute> characterAttributesList = new List<CharacterAttribute>();
            /// <summary>
            /// Assigned by the host right after construction; EndEditing and ProcessInputCharacters
            /// need it set.
            /// </summary>
            public ValueClass valueClass;
            public Timer ExternalTimer
            {
                set { externalTimer = value; }
            }
            public Rectangle ClientRectangle
            {
                get { return clientRectangle; }
                set { clientRectangle = value; }
            }
            public bool KeyboardEditMode
            {
                get { return keyboardEditMode; }
            }
            /// <summary>
            /// Puts the cursor after the last character, makes it visible and restarts the shared
            /// Timer at the blink rate. stringValue and the Timer must already be set; the host
            /// copies the formatted value in just before calling this.
            /// </summary>
            public void StartEditing()
            {
                keyboardEditMode = true;
                cursorCharacterPosition = stringValue.Length;
                cursorBlink_OnState = sBlinkState.eOn;
                externalTimer.Interval = CURSORBLINKRATE;
                externalTimer.Start();
                InvalidateHost();
            }
            /// <summary>
            /// Parses the text into valueClass, where it is clamped, stops the Timer and hides the
            /// cursor. It does not raise editingDone; callers call OnEditingDone after it.
            /// </summary>
            public void EndEditing()
            {
                valueClass.ToValue(stringValue);
                keyboardEditMode = false;
                externalTimer.Stop();
                cursorBlink_OnState = sBlinkState.eOff;
                InvalidateHost();
            }
            /// <summary>
            /// valueClass is not set here; the host assigns it right after construction.
            /// </summary>
            public LineEditor(RectangleF textRectangle, Timer externalTimer, string stringValue, WelrevexNumericUpDown parent)
            {
                this.parent = parent;
                this.stringValue = stringValue;
                this.textRectangle = textRectangle;
                this.externalTimer = externalTimer;
                cursorBlink_OnState = sBlinkState.eOn;
            }

            #region Get input events

            /// <summary>
            /// The host forwards mouse and key events here while in edit mode; typed keys reach the
            /// editor through ExtendedKeyPressed, called from the host's ProcessCmdKey.
            /// </summary>
            internal void OnMouseMove(MouseEventArgs e)
            {
            }

            internal void OnMouseDown(MouseEventArgs mevent)
            {
            }

            internal void OnMouseUp(MouseEventArgs mevent)
            {
            }

            internal void OnKeyDown(KeyEventArgs e)
            {
               
            }


            internal void OnKeyUp(KeyEventArgs e)
            {
            }

            internal void OnKeyPress(KeyPressEventArgs e)
            {
            }
            #endregion

            #region Calculate Size
            /// <summary>
            /// Centres the measured text on the host's whole client area, button strip included,
            /// and widens it by 2 pixels on each side. Example: client 100 by 20, text 30 by 14:
            /// the centre is (52, 10), the rectangle is (37, 3, 30, 14), inflated to (35, 3, 34,
            /// 14). Empty text gives a 2-pixel rectangle at the centre, the height of one digit,
            /// inflated to 6 wide, so the cursor still has a place.
            /// </summary>
            Rectangle CalculateTextRectangle(Graphics graphics, Font font, string str)
            {
                float centerX = parent.ClientRectangle.Left + (parent.ClientRectangle.Width + 4) / 2f;
                float centerY = (parent.ClientRectangle.Top + (parent.ClientRectangle.Height / 2f));
                Rectangle r = Rectangle.Empty;
                SizeF strSize = SizeF.Empty;
                if (!string.IsNullOrEmpty(str))
                {
                    strSize = graphics.MeasureString(str, font);
                    float halfWidth = (strSize.Width / 2);
                    float halfHeight = (strSize.Height / 2);
                    r = new Rectangle((int)(centerX - halfWidth), (int)(centerY - halfHeight), (int)strSize.Width, (int)strSize.Height);
                    r.Inflate(2, 0);
                }
                else
                {
                    centerX = (parent.ClientRectangle.Left + parent.ClientRectangle.Width / 2f);
                    centerY = (parent.ClientRectangle.Top + (parent.ClientRectangle.Height / 2f));
                    strSize = graphics.MeasureString("8", font);
                    float halfWidth = (strSize.Width / 2);
                    float halfHeight = (strSize.Height / 2);
                    r = new Rectangle((int)(centerX), (int)(centerY - halfHeight), 2, (int)strSize.Height);
                    r.Inflate(2, 0);
                }
                return r;
            }
            /// <summary>
            /// Returns a zero-width rectangle, a vertical line, at the cursor. Its x is the text
            /// rectangle's left edge plus the measured width of the text before the cursor, minus
            /// 3; at position 0 that width is set to 3, so x is the left edge. Example: left edge
            /// 35 and a prefix measuring 15 wide give x = 47. Positions past the end are clamped to
            /// the end.
            /// </summary>
            RectangleF CalculateCursorPoint(Graphics graphics, Font font, int characterPosition)
            {
                 PointF _startPoint;
                float _stringHeight;
                if (characterPosition > stringValue.Length)
                {
                    characterPosition = stringValue.Length;
                }
                SizeF _characterSize;
                if (characterPosition != 0)
                {
                    string reducedString = stringValue.Substring(0, characterPosition);
                    _characterSize = graphics.MeasureString(reducedString, font);
                }
                else
                {
                    _characterSize = graphics.MeasureString("8", font);
                    _characterSize.Width = 3;
                }
                _startPoint = new PointF(textRectangle.Left + _characterSize.Width - 3, textRectangle.Top);
                _stringHeight = _characterSize.Height;
                RectangleF rect = RectangleF.FromLTRB(_startPoint.X, _startPoint.Y, _startPoint.X, _startPoint.Y + _stringHeight);
                return rect;
            }
            /// <summary>
            /// Measures every character's bounds in one call and stores them in
            /// characterAttributesList. GDI+ accepts at most 32 measurable ranges per StringFormat,
            /// so this needs the text to stay at 32 characters or fewer.
            /// </summary>
            public void Update(Graphics graphics, Font font)
            {
                List<CharacterRange> characterRangeList = new List<CharacterRange>();
                for (int stringCharacterIndex = 0; stringCharacterIndex < stringValue.Length; stringCharacterIndex++)
                {
                    CharacterRange curCharacterRange = new CharacterRange(stringCharacterIndex, 1);
                    characterRangeList.Add(curCharacterRange);
                }
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.SetMeasurableCharacterRanges(characterRangeList.ToArray());
                Region[] regionsArray = graphics.MeasureCharacterRanges(stringValue, font, textRectangle, stringFormat);
                stringFormat.Dispose();
                characterAttributesList.Clear();
                for (int i = 0; i < stringValue.Length; i++)
                {
                    string c = stringValue.Substring(i, 1);
                    RectangleF r = regionsArray[i].GetBounds(graphics);
                    CharacterAttribute attr = new CharacterAttribute();
                    attr.rect = r;
                    attr.value = c;
                    characterAttributesList.Add(attr);
                }
            }
            #endregion
            #region Paint Code
            /// <summary>
            /// Recomputes the text rectangle and character bounds from the current text and font,
            /// draws the text in the host's ForeColor, then, while editing and in the on phase of
            /// the blink, draws the cursor line on top.
            /// </summary>
            internal void OnPaint(PaintEventArgs pevent, Font font)
            {
                Graphics graphics = pevent.Graphics;
                SizeF stringSize = graphics.MeasureString(stringValue, font);
                textRectangle = CalculateTextRectangle(graphics, font, stringValue);
                Update(graphics, font);
                using (Pen pen = new Pen(Color.Red))
                {
                    bool bFirst = false;
                    foreach (CharacterAttribute attr in characterAttributesList)
                    {
                        Color clr = Color.Green;
                        if (bFirst)
                        {
                            bFirst = false;
                        }
                        else
                        {
                            bFirst = true;
                            clr = Color.Blue;
                        }
                        using (SolidBrush br = new SolidBrush(highlightColor))
                        {
                            RectangleF rF = attr.rect;
                        }
                    }
                }
                
                using (SolidBrush stringBrush = new SolidBrush(parent.ForeColor))
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;
                    graphics.DrawString(stringValue, font, stringBrush, textRectangle);
                    format.Dispose();
                }
                if (keyboardEditMode)
                {
                    if (cursorBlink_OnState == sBlinkState.eOn)
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            RectangleF pt = CalculateCursorPoint(graphics, font, cursorCharacterPosition);
                            graphics.DrawLine(pen, pt.Left, pt.Top, pt.Right, pt.Bottom);
                        }
                    }
                }
            }
            #endregion
            /// <summary>
            /// Shares the Timer with the host's own tick handler: this one acts only in edit mode
            /// and the host's only outside it, so each tick either flips the blink or steps the
            /// value. Each flip asks the host to repaint.
            /// </summary>
            public void timer_Tick(object sender, EventArgs e)
            {
                if (!KeyboardEditMode)
                {
                    return;
                }
                
                if (cursorBlink_OnState == sBlinkState.eOn)
                    cursorBlink_OnState = sBlinkState.eOff;
                else
                    cursorBlink_OnState = sBlinkState.eOn;
                InvalidateHost();
            }
            internal bool ExtendedKeyPressed(eExtendedKey extendedKey)
            {
                return ExtendedKeyPressed(extendedKey, 0);
            }
            /// <summary>
            /// Applies one translated key and returns whether it was used; ProcessCmdKey passes
            /// this back, so false lets the base class handle the key. The host calls it whether or
            /// not edit mode is on, and outside edit mode any text change made here is replaced by
            /// the formatted value on the next paint. Every call ends with a repaint request to the
            /// host.
            /// </summary>
            internal bool ExtendedKeyPressed(eExtendedKey extendedKey, int character)
            {
                bool retVal = true;
                // The value may have been set shorter since the cursor was placed.
                cursorCharacterPosition = Math.Min(cursorCharacterPosition, stringValue.Length);
                
                switch (extendedKey)
                {
                    case eExtendedKey.eKey_Up :
                        {
                            // Steps the stored value, and the parent replaces the text with the
                            // formatted result, so unsaved typed text is discarded.
                            parent.ValueIncrement();
                            break;
                        }
                    case eExtendedKey.eKey_Down:
                        {
                            parent.ValueDecrement();
                            break;
                        }
                    // Left and Right move the cursor by one, kept between 0 and the text length.
                    case eExtendedKey.eKey_Left:
                        {
                            cursorCharacterPosition--;
                            if (cursorCharacterPosition < 0)
                                cursorCharacterPosition = 0;
                            break;
                        }
                    case eExtendedKey.eKey_Right:
                        {
                            cursorCharacterPosition++;
                            if (cursorCharacterPosition > stringValue.Length)
                                cursorCharacterPosition = stringValue.Length;
                            break;
                        }
                    case eExtendedKey.eKey_BackSpace:
                        {
                            // At position 0 there is nothing to delete on the left. Example: text
                            // 123 with the cursor at 3 removes index 2, giving 12 with the cursor
                            // at 2.
                            if (cursorCharacterPosition == 0)
                            {
                                break;
                            }
                            int removeLocation = cursorCharacterPosition - 1;
                            stringValue = stringValue.Remove(removeLocation, 1);
                            cursorCharacterPosition--;
                            if (cursorCharacterPosition < 0)
                                cursorCharacterPosition = 0;

                            break;
                        }
                    case eExtendedKey.eKey_Character:
                        {
                            retVal = ProcessInputCharacters((char)character);
                            break;
                        }
                    // Commits: EndEditing parses and clamps the text, then editingDone lets the
                    // host parse again, raise ValueChanged and repaint.
                    case eExtendedKey.eKey_Return:
                        {
                            EndEditing();
                            OnEditingDone();
                        }
                        break;
                    default:
                        {
                            retVal = false;
                            break;
                        }
                }
                InvalidateHost();
                return retVal;
            }
            /// <summary>
            /// Filters one character by ValueType; if it is accepted, it is inserted at the cursor
            /// and the cursor moves past it. bError is true when the character is accepted, and
            /// that is what the method returns. Character and String accept nothing.
            /// </summary>
            private bool ProcessInputCharacters(char character)
            {
                bool bError = false;
                switch (valueClass.ValueType)
                {
                    case eValueType.Float:
                        {
                            // ProcessCmdKey passes the key codes 0xBE (190) and 0x6E (which as a
                            // char equals n) through unchanged; both become a decimal point here.
                            // A comma is not accepted in Float mode.
                            if (character == 190 || character=='n')
                            {
                                character = '.';
                                bError = true;
                            }
                            if (character == '-')
                            {
                                bError = true;
                            }
                            else if (character >= '0' && character <= '9')
                                bError = true;
                            break;
                        }
                    case eValueType.Binary:
                        {
                            if (character == '0' || character == '1')
                                bError = true;
                            break;
                        }
                    case eValueType.Hex:
                        {
                            // Lower-case letters are raised first, so a to f are accepted as A to
                            // F.
                            character = char.ToUpper(character);
                            if (character >= '0' && character <= '9')
                                bError = true;
                            if (character >= 'A' && character <= 'F')
                                bError = true;
                            break;
                        }
                    case eValueType.Integer:
                        {
                            // The raw codes 188 and 190, which are 0xBC and 0xBE from
                            // ProcessCmdKey, become a comma and a dot; ValueClass.ToValue later
                            // drops both before parsing. A minus sign is accepted at any cursor
                            // position.
                            if (character == 188 || character == 190)
                            {
                                if (character == 188)
                                    character = ',';
                                else
                                    character = '.';
                                bError = true;
                            }
                            else
                            {
                                if (character == '-')
                                {
                                    bError = true;
                                }
                                else
                                {
                                    character = char.ToUpper(character);
                                    if (character >= '0' && character <= '9')
                                        bError = true;
                                }
                            }
                            break;
                        }
                }
                if (bError)
                {
                    stringValue = stringValue.Insert(cursorCharacterPosition, character.ToString());
                    cursorCharacterPosition++;
                    
                }
                return bError;
            }
            #region Event handlers
            /// <summary>
            /// Raises editingDone if the host subscribed; the host's handler commits the value and
            /// raises ValueChanged.
            /// </summary>
            internal void OnEditingDone()
            {
                if (editingDone != null)
                {
                    EventArgs args = new EventArgs();
                    editingDone(this, args);
                }
            }
            /// <summary>
            /// Raises invalidateHost; the host answers by calling Invalidate.
            /// </summary>
            internal void InvalidateHost()
            {
                if (invalidateHost != null)
                {
                    EventArgs args = new EventArgs();
                    invalidateHost(this, args);
                }
            }
            #endregion
            /// <summary>
            /// Reads the text as a plain int with the default number styles, so group separators or
            /// hex digits make it fail; on failure it returns -1.
            /// </summary>
            internal int ToValue()
            {
                int retVal;
                if (int.TryParse(stringValue, out retVal))
                {
                    return retVal;
                }
                else
                    return -1;
            }
        }
        #endregion
        /// <summary>
        /// Only Float mode snaps to multiples; the int clamp ignores this flag.
        /// </summary>
        public bool EnforceMultiple
        {
            get
            {
                return valueClass.EnforceMultiple;
            }
            set
            {
                valueClass.EnforceMultiple = value;
            }
        }
        #region Constructors
        /// <summary>
        /// Order matters here. The Timer gets the host's tick handler before the editor's, and the
        /// editor is built from the formatted value, wired to both events and given valueClass
        /// before the constructor returns. Only the int range and step are set here; the float
        /// range keeps ValueClass's 0 to 5 in steps of 0.5.
        /// </summary>
        public WelrevexNumericUpDown()
        {
            // With UserPaint the control draws itself in OnPaint, and OptimizedDoubleBuffer
            // renders each paint to an off-screen buffer first.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            ChildrenControls[0] = new ChildControl(this, "child0");
            ChildrenControls[1] = new ChildControl(this, "child1");
            Minimum = 0;
            Maximum = 100;
            Increment = 1;
            slowTimerCount = 0;
            currentTimerSpeed = eTimerSpeed.eSlow;
            timer.Tick += new EventHandler(timer_Tick);
            Font = new Font("Arial", 8, FontStyle.Regular);
            lineEditor = new LineEditor(Rectangle.Empty, timer, valueClass.ToString(), this);
            lineEditor.invalidateHost += new EventHandler(InvalidateRequest);
            lineEditor.editingDone += new EventHandler(LineEditor_EditingDone);
            lineEditor.valueClass = valueClass;
            timer.Tick += lineEditor.timer_Tick;
        }
        /// <summary>
        /// Accessibility clients see this control through WelrevexCheckBoxAccessibleObject, which
        /// exposes the two ChildControls.
        /// </summary>
        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new WelrevexCheckBoxAccessibleObject(this);
        }
        /// <summary>
        /// Runs after EndEditing has already parsed the text; parsing the same text again yields
        /// the same clamped value. ValueChanged is raised on every commit, even when the number did
        /// not change.
        /// </summary>
        void LineEditor_EditingDone(object sender, EventArgs e)
        {
            valueClass.ToValue(lineEditor.stringValue);
            OnValueChanged();
            Invalidate();
        }
        #endregion
        void InvalidateRequest(object sender, EventArgs e)
        {
            Invalidate();
        }
        #region Mouse Events
        /// <summary>
        /// Auto-repeat while a button is held. Each tick steps once for a held plus or minus; in
        /// slow mode it also counts ticks and, after numberOfSlowTimerBeforeFast of them, restarts
        /// the Timer at the fast interval. Example: after a press, ticks come every 250 ms, and the
        /// fifth, at about 1250 ms, switches them to every 50 ms. In edit mode it returns at once,
        /// because the ticks then blink the cursor.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
                return;

            if (plusPressed)
            {
                valueClass.IncValue();
                lineEditor.stringValue = valueClass.ToString();
                OnValueChanged();
                Invalidate();
            }
            if (minusPressed)
            {
                valueClass.DecValue();
                lineEditor.stringValue = valueClass.ToString();
                OnValueChanged();
                Invalidate();
            }
            if (currentTimerSpeed == eTimerSpeed.eSlow)
            {
                slowTimerCount++;
                if (slowTimerCount >= numberOfSlowTimerBeforeFast)
                {
                    currentTimerSpeed = eTimerSpeed.eFast;
                    StartTimer(currentTimerSpeed);
                }
            }
        }
        /// <summary>
        /// Sets the shared Timer's interval for the given speed, in milliseconds, and starts it;
        /// the editor's StartEditing changes the same interval for blinking.
        /// </summary>
        private void StartTimer(eTimerSpeed speed)
        {
            int interval=0;
            switch (speed)
            {
                case eTimerSpeed.eSlow:
                    {
                        interval = timerSlow;
                        break;
                    }
                case eTimerSpeed.eFast:
                    {
                        interval = timerFast;
                        break;
                    }
            }
            timer.Interval = interval;
            timer.Start();
        }
        [Category("Action")]
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raised after every step and commit, including steps that the clamp leaves at the same
        /// number, such as pressing plus at the maximum.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                EventArgs args = new EventArgs();
                ValueChanged(this, args);
            }
        }
        /// <summary>
        /// Subscribes to the parent's Resize once, guarded by parentEvent, and keeps the parent so
        /// Dispose can unsubscribe. It requires Parent to be set when layout first starts.
        /// </summary>
        protected override void InitLayout()
        {
            if (!parentEvent)
            {
                Parent.Resize += new EventHandler(Parent_Resize);
                subscribedParent = Parent;
                parentEvent = true;
            }
            base.InitLayout();
        }


        /// <summary>
        /// Repaints whenever the parent is resized.
        /// </summary>
        void Parent_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && subscribedParent != null)
                subscribedParent.Resize -= new EventHandler(Parent_Resize);
            base.Dispose(disposing);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
        /// <summary>
        /// Outside edit mode, releasing the mouse ends auto-repeat: the press flags clear, the tick
        /// count and speed reset so the next press starts slow again, and the Timer stops. In edit
        /// mode the Timer keeps running for the cursor blink.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnMouseUp(mevent);
                base.OnMouseUp(mevent);
            }
            else
            {
                pressed = false;
                plusPressed = false;
                minusPressed = false;
                slowTimerCount = 0;
                currentTimerSpeed = eTimerSpeed.eSlow;
                timer.Stop();
                Invalidate();
                base.OnMouseUp(mevent);
            }
        }
        /// <summary>
        /// A press inside the value area focuses the control, so a later loss of focus commits; it
        /// then copies the formatted value into the editor and enters edit mode, and the edit-mode
        /// branch below handles the same press. While editing, presses on the buttons do not step.
        /// Outside edit mode a press on a button steps once at once and starts the Timer for
        /// repeats. valueRect and the button rectangles do not overlap, and all of them are empty
        /// until the first paint.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (valueRect.Contains(mevent.Location))
            {
                Focus();
                lineEditor.stringValue = valueClass.ToString();
                lineEditor.StartEditing();
            }
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnMouseDown(mevent);
                base.OnMouseDown(mevent);
            }
            else
            {
                pressed = true;
                if (plusRect.Contains(mevent.Location))
                {
                    plusPressed = true;
                    ValueIncrement();
                    StartTimer(currentTimerSpeed); Invalidate();
                }
                if (minusRect.Contains(mevent.Location))
                {
                    minusPressed = true;
                    ValueDecrement();
                    StartTimer(currentTimerSpeed); Invalidate();
                }
                base.OnMouseDown(mevent);
            }
        }
        /// <summary>
        /// Steps down, raises ValueChanged, then refreshes the editor text. It does not repaint, so
        /// callers invalidate afterwards.
        /// </summary>
        public void ValueDecrement()
        {
            valueClass.DecValue();
            OnValueChanged();
            lineEditor.stringValue = valueClass.ToString();
        }
        public void ValueIncrement()
        {
            valueClass.IncValue();
            OnValueChanged();
            lineEditor.stringValue = valueClass.ToString();
        }
        /// <summary>
        /// Steps once per wheel event whatever the size of Delta; a Delta of 0 steps down. Each
        /// event is also written to the console.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Console.WriteLine("OnMouseWheel " + e.Delta.ToString());
            if (e.Delta > 0)
            {
                valueClass.IncValue();
                lineEditor.stringValue = valueClass.ToString();
                OnValueChanged();
                Invalidate();
            }
            else
            {
                valueClass.DecValue();
                lineEditor.stringValue = valueClass.ToString();
                OnValueChanged();
                Invalidate();
            }
            base.OnMouseWheel(e);
        }
        /// <summary>
        /// Tracks which button is under the pointer for the hover colour. Inside a button it
        /// repaints on every move; leaving a button repaints once as its flag clears.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnMouseMove(e);
                base.OnMouseMove(e);
            }
            else
            {
                if (plusRect.Contains(e.Location))
                {
                    plusHover = true; Invalidate();
                }
                else
                {
                    if (plusHover)
                    {
                        plusHover = false;  Invalidate();
                    }
                }
                if (minusRect.Contains(e.Location))
                {
                    minusHover = true;  Invalidate();
                }
                else
                {
                    if (minusHover)
                    {
                        minusHover = false; Invalidate();
                    }
                }
                base.OnMouseMove(e);
            }
        }
        /// <summary>
        /// Losing focus while editing commits the text the same way Return does.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.EndEditing();
                lineEditor.OnEditingDone();
            }
            base.OnLostFocus(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            base.OnMouseEnter(e);
            
        }
        /// <summary>
        /// Clears both button hover flags, so no button stays highlighted after the pointer leaves
        /// the control.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            if (minusHover)
            {
                minusHover = false; Invalidate();
            }
            if (plusHover)
            {
                plusHover = false; Invalidate();
            }
            base.OnMouseLeave(e);
            
        }
        /// <summary>
        /// While editing, key events are also passed to the editor; the base handler runs in both
        /// modes.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnKeyDown(e);
            }
            base.OnKeyDown(e);
        }
        protected override void OnNotifyMessage(Message m)
        {
            base.OnNotifyMessage(m);
            
        }
        protected override void DefWndProc(ref Message m)
        {
            base.DefWndProc(ref m);
            
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnKeyUp(e);
            }
            base.OnKeyUp(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (lineEditor.KeyboardEditMode == true)
            {
                lineEditor.OnKeyPress(e);
            }
            base.OnKeyPress(e);
        }
        /// <summary>
        /// Keys that ProcessCmdKey translates for LineEditor; eKey_Character carries its character
        /// as a separate argument.
        /// </summary>
        enum eExtendedKey { eKey_Up, eKey_Down, eKey_Left, eKey_Right, eKey_BackSpace, eKey_Character, eKey_Return}
        /// <summary>
        /// Translates messages with Msg 0x0100 by their WParam key code and returns the editor's
        /// result, so a key the editor uses goes no further; everything else falls through to the
        /// base class. Each such message is also written to the console in hex.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x0100)
            {
                Console.WriteLine(msg.WParam.ToString("X") + "  " + msg.LParam.ToString("X"));
                // The codes mapped to Up and Down arrive here whether or not edit mode is on, so
                // they step the value whenever the control has focus.
                if (msg.WParam.ToInt32() == 0x27)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Right);
                }
                if (msg.WParam.ToInt32() == 0x25)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Left);
                }
                if (msg.WParam.ToInt32() == 0x26)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Up);
                }
                if (msg.WParam.ToInt32() == 0x28)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Down);
                }
                if (msg.WParam.ToInt32() == 0x08)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_BackSpace);
                }
                if (msg.WParam.ToInt32() == 0x0D)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Return);
                }
                // Both of these codes produce a minus sign.
                if (msg.WParam.ToInt32() == 0xBD || msg.WParam.ToInt32() == 0x6D)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character, '-');
                }
                // Codes 0x60 to 0x69 map to the characters 0 to 9 by offset: 0x65 gives 0x65 -
                // 0x60 + '0', which is '5'. Codes 0x30 to 0x39 and 0x41 to 0x46 already equal 0 to
                // 9 and A to F as chars, so they pass unchanged.
                if (msg.WParam.ToInt32() >= 0x60 && msg.WParam.ToInt32() <= 0x69)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character,(char)(msg.WParam.ToInt32() - 0x60 + '0'));
                }
                if (msg.WParam.ToInt32() >= 0x30 && msg.WParam.ToInt32() <= 0x39)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character,(char)(msg.WParam.ToInt32()));
                }
                // These codes pass through as raw numbers: 0xBC is 188, 0xBE is 190 and 0x6E
                // equals n, which are the values ProcessInputCharacters turns into a comma or a
                // point.
                if (msg.WParam.ToInt32() == 0xbc || msg.WParam.ToInt32() == 0xbe
                    ||msg.WParam.ToInt32() == 0x6E)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character,(char)(msg.WParam.ToInt32()));
                }
                if (msg.WParam.ToInt32() >= 0x41 && msg.WParam.ToInt32() <= 0x46)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character,(char)(msg.WParam.ToInt32()));
                }
                if (msg.WParam.ToInt32() >= 0x61 && msg.WParam.ToInt32() <= 0x66)
                {
                    return lineEditor.ExtendedKeyPressed(eExtendedKey.eKey_Character, (char)(msg.WParam.ToInt32()));
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region Get and Set data
        
        /// <summary>
        /// Reads the int set whatever ValueType is, applying pending text first. The setter stores
        /// without clamping, replaces any typed text with the formatted value and repaints, but
        /// does not raise ValueChanged.
        /// </summary>
        public int Value
        {
            get
            {
                return valueClass.ToValueInt();
            }
            set
            {
                valueClass.SetValue(value);
                lineEditor.stringValue = valueClass.ToString();
                Invalidate();
            }
        }
        /// <summary>
        /// Reads the float set, applying pending text first. The setter neither clamps nor raises
        /// ValueChanged; the editor text catches up on the repaint, because OnPaint copies the
        /// formatted value in when the control is not in edit mode.
        /// </summary>
        public float ValueFloat
        {
            get
            {
                return valueClass.ToValueFloat();
            }
            set
            {
                valueClass.SetValue(value);
                Invalidate();
            }
        }
        /// <summary>
        /// The int step and bounds, used by Integer, Hex and Binary modes, write straight into
        /// valueClass. The current value is not re-clamped, so new bounds take effect at the next
        /// step or commit.
        /// </summary>
        public int Increment
        {
            get
            {
                return valueClass.intInc;
            }
            set
            {
                valueClass.intInc = value;
            }
        }
        public int Minimum
        {
            get
            {
                return valueClass.intMinimum;
            }
            set
            {
                valueClass.intMinimum = value;
            }
        }
        public int Maximum
        {
            get
            {
                return valueClass.intMaximum;
            }
            set
            {
                valueClass.intMaximum = value;
            }
        }
        /// <summary>
        /// The float step and bounds are used only in Float mode; like the int ones, they neither
        /// re-clamp nor repaint.
        /// </summary>
        public float IncrementFloat
        {
            get
            {
                return valueClass.floatInc;
            }
            set
            {
                valueClass.floatInc = value;
            }
        }
        public float MinimumFloat
        {
            get
            {
                return valueClass.floatMinimum;
            }
            set
            {
                valueClass.floatMinimum = value;
            }
        }
        public float MaximumFloat
        {
            get
            {
                return valueClass.floatMaximum;
            }
            set
            {
                valueClass.floatMaximum = value;
            }
        }
        /// <summary>
        /// Only Integer text uses grouping; Hex, Binary and Float ignore this setting.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public bool Thousands
        {
            get
            {
                return valueClass.Thousands;
            }
            set
            {
                valueClass.Thousands = value;
                Invalidate();
            }
        }
        /// <summary>
        /// ValueClass formats, parses and filters keys for Integer, Hex, Binary and Float;
        /// Character and String match none of its cases.
        /// </summary>
        public enum eValueType { Integer, Hex, Binary, Character, String, Float };
        /// <summary>
        /// Changing the type converts nothing: Float reads floatVal and the other types read
        /// intVal, so a switch from Float to Integer shows whatever int value was stored before.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(eValueType.Integer)]
        [Category("Appearance")]
        public eValueType ValueType
        {
            get
            {
                return valueClass.ValueType;
            }
            set
            {
                valueClass.ValueType = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Used only when formatting Float text; only the display is rounded, not the stored float.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public int DecimalPlaces
        {
            get
            {
                return valueClass.floatDecimalPlaces;
            }
            set
            {
                valueClass.floatDecimalPlaces = value;
                Invalidate();
            }
        }
        #endregion
        /// <summary>
        /// Timer intervals are in milliseconds: 250 while slow and 50 once fast, which starts after
        /// 5 slow ticks.
        /// </summary>
        enum eTimerSpeed { eFast, eSlow }
        const int timerSlow = 250;
        const int timerFast = 50;
        const int numberOfSlowTimerBeforeFast = 5; //5
        private bool hover = false;
        private bool pressed = false;
        /// <summary>
        /// Set by a press on the matching button and cleared on mouse up; the Timer's tick steps
        /// while one is set, and OnPaint uses them for the pressed colour.
        /// </summary>
        private bool plusPressed = false;
        private bool minusPressed = false;
        private bool plusHover = false;
        private bool minusHover = false;
        const int MAX_HEIGHT = 20;
        /// <summary>
        /// OnSizeChanged keeps the height at least MIN_HEIGHT pixels.
        /// </summary>
        const int MIN_HEIGHT = 20;
        /// <summary>
        /// One Timer serves both auto-repeat and the cursor blink; LineEditor keeps a reference to
        /// it.
        /// </summary>
        private Timer timer = new Timer();
        float oldValue = -1;
        ValueClass valueClass = new ValueClass();
        /// <summary>
        /// Hit rectangles recomputed in every OnPaint; they are Rectangle.Empty before the first
        /// paint, so clicks before it hit nothing.
        /// </summary>
        Rectangle valueRect;
        Rectangle plusRect;
        Rectangle minusRect;
        Rectangle valueStringRect;
        /// <summary>
        /// Slow ticks counted since the press; reset on mouse up.
        /// </summary>
        int slowTimerCount;
        eTimerSpeed currentTimerSpeed;
        /// <summary>
        /// Guards the single Resize subscription made in InitLayout; subscribedParent is the
        /// control Dispose unsubscribes from.
        /// </summary>
        bool parentEvent = false;
        Control subscribedParent;
        LineEditor lineEditor;
        #region Paint Code
        /// <summary>
        /// Rotates pt about mid by degrees with the standard rotation formula, truncating each
        /// product to int before combining them. With y pointing down on screen, a positive angle
        /// turns clockwise. Example: pt (10, 0), mid (0, 0), 90 degrees: cos is about 6e-17 and sin
        /// is 1, so X = 0 - 0 = 0 and Y = 0 + 10 = 10, giving (0, 10).
        /// </summary>
        private Point RotatePoint(Point pt, Point mid, double degrees)
        {
            Point rPoint = Point.Empty;
            rPoint.X = (int)((pt.X - mid.X) * (Math.Cos(degrees * (Math.PI / 180))))
                      - (int)((pt.Y - mid.Y) * (Math.Sin(degrees * (Math.PI / 180))));
            rPoint.Y = (int)((pt.Y - mid.Y) * (Math.Cos(degrees * (Math.PI / 180))))
                      + (int)((pt.X - mid.X) * (Math.Sin(degrees * (Math.PI / 180))));
            rPoint.X += mid.X;
            rPoint.Y += mid.Y;
            return rPoint;
        }
        /// <summary>
        /// Computes exactly the same rotation of pt about mid as RotatePoint, with the same
        /// per-term truncation.
        /// </summary>
        private Point TranslatePoint(Point pt, Point mid, double degrees)
        {
            Point rPoint = Point.Empty;
            rPoint.X = (int)((pt.X - mid.X) * (Math.Cos(degrees * (Math.PI / 180))))
                      - (int)((pt.Y - mid.Y) * (Math.Sin(degrees * (Math.PI / 180))));
            rPoint.Y = (int)((pt.Y - mid.Y) * (Math.Cos(degrees * (Math.PI / 180))))
                      + (int)((pt.X - mid.X) * (Math.Sin(degrees * (Math.PI / 180))));
            rPoint.X += mid.X;
            rPoint.Y += mid.Y;
            return rPoint;
        }
        /// <summary>
        /// Returns a new Matrix that the caller must dispose. Multiply prepends by default, so the
        /// combined transform first translates a point by (x, y) and then rotates it about the
        /// origin.
        /// </summary>
        private Matrix BuildMatrix(float degrees, float x, float y)
        {
            Matrix matrix = new Matrix();
            Matrix trans = new Matrix();
            trans.Translate(x, y);
            matrix.Rotate(degrees);
            matrix.Multiply(trans);
            return matrix;
        }
        /// <summary>
        /// Paints the whole control and recomputes its layout. The background is cleared to the
        /// parent's colour, then the value area, both buttons, their borders and the glyphs are
        /// drawn, and the editor draws the text and cursor last, on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Color dark = Color.FromArgb(0xFD, 0xFD, 0xFD);
            Color light = Color.FromArgb(0xDA, 0xDA, 0xDA);
            Color edgeGradient1 = Color.FromArgb(0xF0, 0xF0, 0xF0);
            Color edgeGradient2 = Color.FromArgb(0xF6, 0xF6, 0xF6);
            Color plusSelect1 = Color.FromArgb(0x98, 0xF3, 0xEC);
            Color plusSelect2 = Color.FromArgb(0x1d, 0xd3, 0xd2);
            Color plusSelect3 = Color.FromArgb(0xd8, 0xf3, 0xf1);
            Color plusSelect4 = Color.FromArgb(0xa0, 0xe0, 0xdc);
            Color plusBorder1 = Color.FromArgb(0xce, 0xce, 0xce);
            Color border2 = Color.FromArgb(0x1d, 0xd3, 0xd2);
            Color arrowColor = Color.Black;
            Color shadow = Color.Gray;
            
            Color dark2 = dark;
            Color light2 = light;
            Color txtClr = ForeColor;
            Color border = plusBorder1;
            Color border3 = Color.Black;
            Color focusedClr = Color.FromArgb(0x00, 0xB0, 0xB0);
            Color indicatorClr = Color.FromArgb(182, 182, 182);
            Color indicator2 = indicatorClr;
            Color plusRectColor = Color.FromArgb(0xf0, 0xf0, 0xf0);
            Color minusRectColor = Color.FromArgb(0xf0, 0xf0, 0xf0);

            if (Focused)
            {
                
            }
            if (hover)
            {
                
            }
            // For each button, pressed takes priority over hover; with neither, the button keeps
            // its default light grey.
            if (plusPressed)
            {
                plusRectColor = plusSelect1;
            }
            else if (plusHover)
            {
                plusRectColor = plusSelect3;
            }
            if (minusPressed)
            {
                minusRectColor = plusSelect1;
            }
            else if (minusHover)
            {
                minusRectColor = plusSelect3;
            }
            #region Paint states
            // A disabled control draws grey text and swaps the value-area gradient for the two
            // lighter tones F0 and F6.
            if (!Enabled)
            {
                txtClr = shadow;
                dark2 = edgeGradient1;
                light2 = edgeGradient2;
            }
            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Color parentColor = Color.White;
            if (Parent != null)
            {
                // Alpha is forced to 255 so a transparent parent colour still clears to an opaque
                // colour.
                parentColor = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            graphics.Clear(parentColor);
            int cornerRadius = 5;
            string str = valueClass.ToString();
            SizeF strSize = graphics.MeasureString(str, this.Font);
            int width = (int)(strSize.Width + 10) + 12;
            #region Paint Rectanlges
            // Layout: a 12-pixel strip on the right holds plus over minus, split at half the
            // height. Example: a client area of 80 by 20 gives rect (0, 0, 80, 19), valueRect (0,
            // 0, 68, 19), plusRect 68 to 80 by 0 to 9 and minusRect 68 to 80 by 9 to 19.
            Rectangle rect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height-1);
            valueRect = new Rectangle(0,0, ClientRectangle.Width-12, ClientRectangle.Height-1);
            plusRect = Rectangle.FromLTRB(rect.Right - 12, rect.Top, rect.Right, rect.Bottom / 2);
            minusRect = Rectangle.FromLTRB(rect.Right - 12, rect.Bottom / 2, rect.Right, rect.Bottom);
            // The editor receives the value area's bounds, although it centres its text on the
            // whole client area.
            lineEditor.ClientRectangle = valueRect;
            // Value area outline: arcs of diameter cornerRadius round the two left corners, and
            // the right side stays straight where it meets the buttons.
            GraphicsPath rectPath = new GraphicsPath();
            rectPath.StartFigure();
            rectPath.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            rectPath.AddLine(valueRect.Right, valueRect.Top, valueRect.Right, valueRect.Bottom);
            rectPath.AddArc(valueRect.Left, valueRect.Bottom - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            rectPath.CloseFigure();

            // Plus button outline with its top-right corner rounded; the minus outline below
            // rounds the bottom-right corner, so together they finish the control's right side.
            GraphicsPath plusPath = new GraphicsPath();
            plusPath.StartFigure();
            plusPath.AddLine(plusRect.Left, plusRect.Bottom, plusRect.Left, valueRect.Top);
            plusPath.AddArc(plusRect.Right - (cornerRadius + 1), plusRect.Top, cornerRadius, cornerRadius, 270f, 90f);
            plusPath.AddLine(plusRect.Right - 1, plusRect.Bottom, plusRect.Left, plusRect.Bottom);
            plusPath.CloseFigure();

            GraphicsPath minusPath = new GraphicsPath();
            minusPath.StartFigure();
            minusPath.AddLine(minusRect.Left, minusRect.Top, minusRect.Right - 1, minusRect.Top);
            minusPath.AddArc(minusRect.Right - (cornerRadius + 1), minusRect.Bottom - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            minusPath.AddLine(minusRect.Left, minusRect.Bottom, minusRect.Left, minusRect.Top);
            minusPath.CloseFigure();

            Rectangle insideRect = new Rectangle(15, 0, ClientRectangle.Width - 16, ClientRectangle.Height);
            // A 90-degree LinearGradientBrush runs from its first colour at the top of the client
            // area to the second at the bottom.
            using (LinearGradientBrush br = new LinearGradientBrush(ClientRectangle, light2, dark2, 90))
            {
                graphics.FillPath(br, rectPath);
            }
            using (SolidBrush br = new SolidBrush(plusRectColor))
            {
                graphics.FillPath(br, plusPath);
            }
            using (SolidBrush br = new SolidBrush(minusRectColor))
            {
                graphics.FillPath(br, minusPath);
            }
            // Borders are drawn after all fills so that no fill covers them.
            using (Pen pen = new Pen(border, 1))
            {
                graphics.DrawPath(pen, rectPath);
                graphics.DrawPath(pen, plusPath);
                graphics.DrawPath(pen, minusPath);
            }
            rectPath.Dispose(); plusPath.Dispose(); minusPath.Dispose();
#endregion
            StringFormat strFormat;

            #region Paint string
            using (SolidBrush strBrush = new SolidBrush(txtClr))
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Dispose();
            }
            valueStringRect = Rectangle.FromLTRB(rect.Left, rect.Top, plusRect.Left, minusRect.Bottom);
            // Separator lines: one vertical line on the buttons' left edge and one horizontal line
            // between plus and minus.
            using (Pen pen = new Pen(border))
            {
                graphics.DrawLine(pen, plusRect.Left, plusRect.Top, minusRect.Left, minusRect.Bottom - 1);
                graphics.DrawLine(pen, minusRect.Left, minusRect.Top, minusRect.Right, minusRect.Top);
            }
            #endregion
            // Anti-aliasing is switched off so the one-pixel glyph lines below fall on whole
            // pixels.
            graphics.SmoothingMode = SmoothingMode.None;

            #region Paint Up/Down Arrows
            // Draws a 4-pixel cross in the plus button and a 4-pixel dash in the minus button,
            // each centred on its rectangle moved 1 pixel left. Example: plusRect 68 to 80 by 0 to
            // 9 gives the centre (73, 4.5).
            using (Pen pen = new Pen(Color.Black))
            {
                int halfLineLength = 2;
                RectangleF tempR;
                tempR = RectangleF.FromLTRB(plusRect.Left, plusRect.Top, plusRect.Right, plusRect.Bottom);
                tempR.Offset(-1, 0);
                float xPaintPos = tempR.Left + tempR.Width / 2;
                float yPaintPos = tempR.Top + tempR.Height / 2;
                graphics.DrawLine(pen, xPaintPos, yPaintPos - halfLineLength, xPaintPos, yPaintPos + halfLineLength);
                graphics.DrawLine(pen, xPaintPos - halfLineLength, yPaintPos, xPaintPos + halfLineLength, yPaintPos);


                tempR = RectangleF.FromLTRB(minusRect.Left, minusRect.Top, minusRect.Right, minusRect.Bottom);
                tempR.Offset(-1, 0);
                xPaintPos = tempR.Left + tempR.Width / 2;
                yPaintPos = tempR.Top + tempR.Height / 2;
                graphics.DrawLine(pen, xPaintPos - halfLineLength, yPaintPos, xPaintPos + halfLineLength, yPaintPos);
            }
            #endregion

            // Outside edit mode the editor shows the current formatted value on each paint; in
            // edit mode the typed text is left as it is.
            if (lineEditor.KeyboardEditMode == false)
            {
                lineEditor.stringValue = valueClass.ToString();
            }
#endregion
            lineEditor.OnPaint(pevent, Font);
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WelrevexNumericUpDown_KeyDown);
            this.ResumeLayout(false);
            

        }

        private void WelrevexNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Heights below MIN_HEIGHT are raised to it. Setting Size again raises a new size change,
        /// which passes because the height is then exactly MIN_HEIGHT. Example: a height of 15
        /// becomes 20 and the width is kept.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (Size.Height < MIN_HEIGHT)
                Size = new Size(Size.Width, MIN_HEIGHT);
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Accessibility view of the whole control: read-only, with two children taken from
        /// ChildrenControls. Down or Next goes to the second child, Up or Previous to the first,
        /// and any other direction gives null. ctrl is null if the owner is not a
        /// WelrevexNumericUpDown; CreateAccessibilityInstance passes the control itself.
        /// </summary>
        class WelrevexCheckBoxAccessibleObject : Control.ControlAccessibleObject
        {
            WelrevexNumericUpDown ctrl;
            public WelrevexCheckBoxAccessibleObject(Control ownerControl)
                : base(ownerControl)
            {
                ctrl = ownerControl as WelrevexNumericUpDown;
            }
            public override string Name
            {
                get
                {
                    // AccessibleName takes priority; when it is null, the control's Text is used
                    // as the name.
                    string name = ctrl.AccessibleName;
                    if(name !=null)
                        return name;
                    return ctrl.Text;
                }
                set
                {
                    base.Name = value;
                }
            }
            public override AccessibleStates State
            {
                get
                {
                    return AccessibleStates.ReadOnly;
                }
            }
            public override int GetChildCount()
            {
                return 2;
            }
            public override AccessibleObject GetChild(int index)
            {
                // Indexes outside ChildrenControls return null rather than throwing.
                if (index < 0 || index >= ctrl.ChildrenControls.Length)
                    return null;
                // Returns the child's own accessibility object, which ChildControl's
                // CreateAccessibilityInstance builds.
                return ctrl.ChildrenControls[index].AccessibilityObject;
            }
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Next:
                        return GetChild(1);
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Previous:
                        return GetChild(0);
                    default:
                        return null;
                }
            }
            public override string Description
            {
                get
                {
                    return "WelrevexNumericUpDown(Spinner)";
                }
            }
        }
        /// <summary>
        /// Accessibility view of one ChildControl: read-only, with no children, named by
        /// AccessibleName or else by its Text, which the host's constructor sets to child0 or
        /// child1.
        /// </summary>
        class WelrevexAccessibleObject : Control.ControlAccessibleObject
        {
            Control ctrl;
            public WelrevexAccessibleObject(Control ownerControl)
                : base(ownerControl)
            {
                ctrl = ownerControl;
            }
            public override string Name
            {
                get
                {
                    string name = ctrl.AccessibleName;
                    if (name != null)
                        return name;
                    return ctrl.Text;
                }
                set
                {
                    base.Name = value;
                }
            }
            public override AccessibleStates State
            {
                get
                {
                    return AccessibleStates.ReadOnly;
                }
            }
            public override int GetChildCount()
            {
                return 0;
            }
            public override string Description
            {
                get
                {
                    return "WelrevexNumericUpDown(Child)";
                }
            }
        }
    }
}
