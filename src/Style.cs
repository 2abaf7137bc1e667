/*
 * Holds inline style properties as typed appendable values, each field an Element or Border whose
 * Append writes its CSS value text. The typed wrappers carry implicit conversions, so plain ints,
 * strings and colours can be assigned directly to fields. Style, TextElement and Border report
 * NeedQuotes as true, unlike the plain number and colour elements. Style then appends any
 * free-form CustomStyleSettings after the attributes produced by the base class.
 */
using System.Text;

namespace AutoFormatter {

    class Style : CanAppend {

        public PointValue Font_Size;
        public Element<FontWeight> Font_Weight;
        public TextElement Font_Family;

        public Border Border,Border_Bottom, Border_Left, Border_Right;

        public PointValue Margin_Left;
        public PointValue Margin_Right;
        public PointValue Margin_Top;
        public PointValue Margin_Bottom;

        public TextElement Display;
        public TextElement Cursor;

        public ColorElement BackGround_Color;

        public TextElement overflow;

        public PointValue Height;
        public PointValue Width;

        public string CustomStyleSettings;
        
        protected override bool NeedQuotes {
            get { return true; }
        }
       
        /// <summary>
        /// Base attributes come first; custom text is added verbatim, and null, empty or
        /// whitespace-only settings add nothing.
        /// </summary>
        protected override void AppendCustomAttributes(StringBuilder sb) {
            base.AppendCustomAttributes(sb);
            if (CustomStyleSettings != null && CustomStyleSettings.Trim().Length > 0) {
                sb.Append(CustomStyleSettings);
            }
        }
    
    }

    
    class Element<T> : CanAppend {
        public T Value;

        public Element() { }
        public Element(T Value) {
            this.Value = Value;
        }

        /// <summary>
        /// Lets a raw T be assigned where an Element&lt;T&gt; is expected.
        /// </summary>
        public static implicit operator Element<T>(T value) {
            Element<T> e = new Element<T>();
            e.Value = value;
            return e;
        }
        /// <summary>
        /// Uses the object overload of StringBuilder.Append, so the value's ToString is written and
        /// a null value writes nothing.
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            return sb.Append(Value);
        }
    }

    class TextElement : Element<string> {
        public TextElement() {}
        public TextElement(string Value)
            : base(Value) { }

        /// <summary>
        /// Needed separately because the inherited conversion yields an Element&lt;string&gt;, not
        /// a TextElement.
        /// </summary>
        public static implicit operator TextElement(string value) {
            TextElement e = new TextElement();
            e.Value = value;
            return e;
        }
        protected override bool NeedQuotes {
            get { return true; }
        }
    }

    class PointValue : Element<int> {
        /// <summary>
        /// Adds the unit after the number, so 12 is written as "12pt".
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            return base.Append(sb).Append("pt");
        }

        public static implicit operator PointValue(int value) {
            PointValue e = new PointValue();
            e.Value = value;
            return e;
        }
    }

    class ColorElement : Element<System.Drawing.Color> {
        /// <summary>
        /// Written as hex or "transparent" through html.ColToHex.
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            return sb.Append(html.ColToHex(Value));
        }

        public static implicit operator ColorElement(System.Drawing.Color c) {
            ColorElement e = new ColorElement();
            e.Value = c;
            return e;
        }
    }

    class Border : CanAppend {
        public BorderStyles Style = BorderStyles.solid;
        public int Width = 1;
        public System.Drawing.Color Color = System.Drawing.Color.Black;
        /// <summary>
        /// Writes width, colour and style; the defaults give "1px #000000 solid", since Black's
        /// ARGB masked to RGB is 0.
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            return sb.Append(html.DecToPX(Width))
                .Append(' ')
                .Append(html.ColToHex(Color))
                .Append(' ')
                .Append(html.GetBorderStyleString(Style));
        } 
        protected override bool NeedQuotes {
            get { return true; }
        }

    }
}
