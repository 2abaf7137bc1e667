/*
 * Checks AFParser's HTML body for RTF input: tags from fonts and colours, tab indents, group
 * scoping, \plain, character decoding, skipped groups and unknown fonts.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoFormatter.Tests {
    public class RtfConverterTests {
        /// <summary>
        /// Cuts off the DIV wrapper: the body starts after the first '"&gt;' and ends before the
        /// closing &lt;/DIV&gt;.
        /// </summary>
        static string Body(string rtf) {
            string html = new AFParser().GetHTML(rtf);
            int start = html.IndexOf("\">") + 2;
            Assert.EndsWith("</DIV>", html);
            return html.Substring(start, html.Length - start - "</DIV>".Length);
        }

        [Fact]
        public void ConvertsTheSampleDocument() {
            Assert.Equal("<SPAN style='font-family:Times New Roman'>Paste your <FONT Color=#0000ff>RTF</FONT> text here.<br><b>Bold </b>"
                + "<i>Italic <u></i>Underline<br><FONT Color=#800080></u></SPAN><SPAN style='font-family:Microsoft Sans Serif'>MS Sans Serif </FONT><FONT Color=#00ff00></SPAN>"
                + "<SPAN style='font-family:Comic Sans MS'>Comic<br></FONT><br></SPAN><SPAN style='font-family:Microsoft Sans Serif'></SPAN>",
                Body(new AFSettings().LastRTF));
        }

        [Fact]
        public void AKeywordOpensAClosedTagAndARepeatWritesNothing() {
            Assert.Equal("<SPAN style='font-family:Consolas'>int x;<br></SPAN>",
                Body("{\\rtf1\\ansi{\\fonttbl{\\f0 Consolas;}}\\f0 int x;\\par}"));
            // The repeated \f1 and \b write no new tag, and the space before the second \f1 is
            // text inside the bold.
            Assert.Equal("<SPAN style='font-family:B'><b>x y</b></SPAN>",
                Body("{\\rtf1{\\fonttbl{\\f0 A;}{\\f1 B;}}\\f1\\b x \\f1\\b y}"));
        }

        [Fact]
        public void TabsIndentALineAndSpaceTextWithinIt() {
            // Leading tabs become an empty span with a 20pt margin per tab here. A later tab gives
            // four &nbsp;, and a space after a space becomes &nbsp;.
            Assert.Equal("<SPAN Style=\" Margin-Left:20pt;\"></SPAN>if (a &lt; b)<br>"
                + "<SPAN Style=\" Margin-Left:40pt;\"></SPAN>x &nbsp;= &nbsp;1;&nbsp;&nbsp;&nbsp;&nbsp;// one<br>",
                Body("{\\rtf1\\ansi{\\fonttbl{\\f0 Courier New;}}\\tab if (a < b)\\par\\tab\\tab x  =  1;\\tab // one\\par}"));
        }

        [Fact]
        public void GroupEndsRestoreFormattingAndPlainClosesIt() {
            // The group end gives the font back B, reopens bold and closes underline; \plain then
            // closes both.
            Assert.Equal("<SPAN style='font-family:B'><b>x</SPAN><SPAN style='font-family:A'></b><u>y<b></u></SPAN>"
                + "<SPAN style='font-family:B'>z</b></SPAN>w",
                Body("{\\rtf1{\\fonttbl{\\f0 A;}{\\f1 B;}}\\f1\\b x{\\f0\\b0\\ul y}z\\plain w}"));
            // Tags still open when the text runs out are closed.
            Assert.Equal("<b>x</b>", Body("{\\rtf1 \\b x"));
        }

        [Fact]
        public void DecodesCharacters() {
            Assert.Equal("é € 가x &amp;&quot;{}\\&nbsp;",
                Body("{\\rtf1 \\'e9 \\u8364? \\uc2\\u-21504\\'b0\\'a1x &\"\\{\\}\\\\\\~}"));
            Assert.Equal("й", Body("{\\rtf1\\ansi\\ansicpg1251 \\'e9}"));
        }

        [Fact]
        public void SkipsGroupsThatAreNotText() {
            // Starred, stylesheet, info and pict groups and the {\*\falt} inside font A add no
            // text; \cf1 is the first colour after the auto entry.
            Assert.Equal("<FONT Color=#ff0000><SPAN style='font-family:A'>text</FONT></SPAN>",
                Body("{\\rtf1{\\fonttbl{\\f0 Z;}{\\f1 A{\\*\\falt X};}}{\\colortbl;\\red255\\green0\\blue0;}{\\stylesheet{\\s0 Normal;}}"
                    + "{\\info{\\title T}}{\\*\\generator G;}{\\pict\\pngblip 89504e}\\cf1\\f1 text}"));
        }

        [Fact]
        public void AnUnknownFontThrows() {
            Exception e = Assert.Throws<Exception>(() => new AFParser().GetHTML("{\\rtf1{\\fonttbl{\\f0 A;}}\\f1 x}"));
            Assert.Equal("Invalid font information!", e.Message);
        }
    }
}
