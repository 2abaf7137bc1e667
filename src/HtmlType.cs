/*
 * Maps RTF formatting control words to HTML tags. Each HtmlType tracks whether its tag is open and
 * with which numeric parameter. CheckChanged takes one control word at a time: it closes the tag
 * on the closing word, and on a matching word it opens the tag, first closing one that is open
 * with a different parameter. Subclasses add the tag's value through Addvalue, such as a colour or
 * a font-family style.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace AutoFormatter
{
	public abstract class HtmlType
	{
		readonly string tag;
		readonly string closingtag;
		readonly string kw;
		int kwnumberindex;
		protected string kwclose;
		protected HtmlType(string htmltag,string rtfkw):this(htmltag,rtfkw,null){}
		public bool IsOpen=false;
		protected int value=0;
		protected HtmlType(string htmltag,string rtfkw,string rtfkwclose)
		{
			tag=htmltag;
			kw=rtfkw;
			// The parameter digits start right after the keyword, so for cf5 they start at index
			// 2.
			kwnumberindex=kw.Length;
			kwclose=rtfkwclose;
			if(kwclose==null)
				kwclose=kw+"0";
			int c=tag.IndexOf(' ');
			// The closing tag is the tag name before the first space, so "FONT Color" closes as
			// </FONT>.
			closingtag=c==-1?tag:tag.Substring(0,c);
		}
		public void Close(StringBuilder sb)
		{
			if(IsOpen)
			{
				sb.Append("</").Append(closingtag).Append(">");
				IsOpen=false;
				value=0;
			}
		}
		public bool CheckChanged(ref string kw,StringBuilder sb)
		{
			if(kw==kwclose)
				Close(sb);
			else if(kw.StartsWith(this.kw))
			{
				int v;
				if(kw.Length==this.kw.Length)
					v=-1;
				else if(char.IsNumber(kw[kwnumberindex]))
					v=int.Parse(kw.Substring(this.kw.Length));
				else return false;

				// Repeating the same word while the tag is open writes nothing; cf2 while cf1 is
				// open writes </FONT> and then <FONT Color=...>.
				if(!IsOpen || v!=value)
				{
					Close(sb);
					value=v;
					sb.Append("<");
					sb.Append(tag);
					Addvalue(sb);
					sb.Append(">");
					IsOpen=true;
				}
			}
			else return false;
			return true;								
		}
		protected virtual void Addvalue(StringBuilder sb)
		{			
		}
		public static List<HtmlType> GetHtmlTypes(StringBuilder sb)
		{
			List<HtmlType> L=new List<HtmlType>();
			L.Add(new Bold());
			L.Add(new Italic());
			L.Add(new Underline());
			return L;
		}
	}
	public class Bold:HtmlType
	{
		public Bold():base("b",@"b"){}
	}
	public class Italic:HtmlType
	{
		public Italic():base("i",@"i"){}
	}
	public class Underline:HtmlType
	{
		public Underline():base("u",@"ul","ulnone"){}
	}

	public abstract class AssignType:HtmlType
	{
		string name;
		protected abstract void Append(StringBuilder sb);
		public AssignType(string name,string openrtf):base(name,openrtf)
		{
			this.name=name;
		}
		protected override void Addvalue(StringBuilder sb)
		{
			sb.Append("=");
			Append(sb);
		}
	}

	public class FontColor:AssignType
	{
		readonly string[] cols;
		public FontColor(List<Color> Schema):base("FONT Color","cf")
		{		
			cols=new string[Schema.Count];		
			for(int i=0;i<Schema.Count;i++)
			{
				cols[i]=html.ColToHex(Schema[i]); 
			}		
		}
		protected override void Append(StringBuilder sb)
		{	
			if(cols==null) throw new Exception("Colour schema could not be found");
			// cf1 selects the first schema colour, because cf0 is the closing word.
			sb.Append(cols[value-1]);
		}
	}

	public class FontType:HtmlType
	{
		readonly int Language;
		List<FontInfo> info=new List<FontInfo>();
		public struct FontInfo
		{
			public string FontFamily;
		}
		public FontType(int Language):base("SPAN","f")
		{
			this.Language=Language;
			// With no closing word, a font tag closes only when another f word replaces it or
			// Close is called; a bare f gives -1, which Addvalue rejects.
			kwclose=null;
		}

		public void AddInfo(FontInfo fi)
		{
			info.Add(fi);
		}

		protected override void Addvalue(StringBuilder sb)
		{
			if(!(value>=0 && value<info.Count))
				throw new Exception("Invalid font information!");
			FontInfo fi=info[value];
			sb.Append(" style='font-family:");
			AppendFontFamily(sb,fi.FontFamily);
			sb.Append("'");
		}

		private static void AppendFontFamily(StringBuilder sb,string family)
		{
			if(family==null) return;
			foreach(char ch in family)
			{
				if(char.IsLetterOrDigit(ch) || ch==' ' || ch=='-' || ch=='_')
					sb.Append(ch);
				else
					sb.Append('\\').Append(((int)ch).ToString("x")).Append(' ');
			}
		}
	}
}
