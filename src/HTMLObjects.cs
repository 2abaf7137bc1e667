/*
 * Models HTML elements that serialise themselves into a StringBuilder. HtmlNode writes an opening
 * tag with attributes, then each child in order, then a closing tag; subclasses only supply the
 * tag name, and InputElement and Comment override the output shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AutoFormatter {
    abstract class HtmlNode : CanAppend {

        #region HTML Events
        public TextElement OnClick;
        public TextElement OnDblClick;
        public TextElement OnKeyDown;
        #endregion

        public readonly string Tag;
        protected abstract string getTag();

        public readonly Style Style = new Style();

        public readonly List<CanAppend> Children = new List<CanAppend>();

        /// <summary>
        /// getTag is called from the base constructor, before any subclass constructor body runs,
        /// so overrides here return only constants.
        /// </summary>
        public HtmlNode() {
            Tag = getTag();
        }

        /// <summary>
        /// A node with children is emitted even when the base rule alone would skip it.
        /// </summary>
        public override bool ShouldAppend {
            get {
                return base.ShouldAppend || Children.Count > 0;
            }
        }

        /// <summary>
        /// The string becomes a child through TextElement's implicit conversion.
        /// </summary>
        public void AddText(string text) {
            Children.Add((TextElement)text);
        }


        public override StringBuilder Append(StringBuilder sb) {
            Open(sb);
            foreach (CanAppend c in Children)
                c.Append(sb);
            Close(sb);
            return sb;
        }
        protected void Open(StringBuilder sb) {
            sb.Append('<').Append(Tag);
            AppendAttributes(sb);
            sb.Append('>');
        }

        protected void Close(StringBuilder sb) {
            sb.Append("</").Append(Tag).Append('>');
        }
    }

    class Div : HtmlNode {
        protected override string getTag() {
            return "DIV";
        }
    }

    class Span : HtmlNode {
        protected override string getTag() {
            return "SPAN";
        }
    }

    class InputElement : HtmlNode {

        public TextElement Type,Value;

        protected override string getTag() {
            return "Input";
        }

        /// <summary>
        /// Only the opening tag is written; children and the closing tag are never emitted.
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            Open(sb);
            return sb;
        }
    }

    class Anchor : HtmlNode {
        public TextElement href;
        protected override string getTag() {
            return "a";
        }
    }

    class Comment : TextElement {
        public Comment() { }
        public Comment(string text) : base(text) { }
        /// <summary>
        /// Output shape: text "x" becomes "&lt;!-- x--&gt;".
        /// </summary>
        public override StringBuilder Append(StringBuilder sb) {
            return sb.Append("<!-- ").Append(Value).Append("-->");
        }
    }



}
