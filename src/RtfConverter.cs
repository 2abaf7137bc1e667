using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace AutoFormatter
{
	/// <summary>
	/// Converts RTF text to HTML. The constructor reads the font and colour tables; Append offers
	/// each control word of the text to the HtmlTypes and writes the text itself.
	/// </summary>
	class RtfConverter:CanAppend
	{
		enum Token { Open, Close, Word, Symbol, Text, End }

		static readonly string[] skippedGroups={"fonttbl","colortbl","stylesheet","info","pict"};

		readonly string rtf;
		readonly int tabSpaces;
		readonly int tabIndent;
		int language;
		Encoding encoding=Encoding.GetEncoding(1252);
		readonly List<FontType.FontInfo> fonts=new List<FontType.FontInfo>();
		readonly List<Color> colors=new List<Color>();

		int pos;
		string word;
		int param;
		bool hasParam;
		char ch;

		List<HtmlType> types;
		// The last keyword each type took, null while it has none.
		string[] keywords;
		// Tabs that open the line and wait for its first text; last is '\n' until the line has text.
		int tabs;
		char last;

		static RtfConverter()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		public RtfConverter(string rtf,int tabSpaces,int tabIndent)
		{
			this.rtf=rtf;
			this.tabSpaces=tabSpaces;
			this.tabIndent=tabIndent;
			ReadTables();
		}

		public override StringBuilder Append(StringBuilder sb)
		{
			types=HtmlType.GetHtmlTypes(sb);
			types.Add(new FontColor(colors));
			FontType font=new FontType(language);
			foreach(FontType.FontInfo fi in fonts)
				font.AddInfo(fi);
			types.Add(font);
			keywords=new string[types.Count];
			Stack<string[]> groups=new Stack<string[]>();
			int uc=1,skip=0;
			pos=0;
			tabs=0;
			last='\n';
			for(Token t=Next();t!=Token.End;t=Next())
			{
				switch(t)
				{
					case Token.Open:
						if(IsSkippedGroup())
							SkipGroup();
						else
							groups.Push((string[])keywords.Clone());
						break;
					case Token.Close:
						if(groups.Count>0)
							EndGroup(groups.Pop(),sb);
						break;
					case Token.Text:
						if(skip>0)
							skip--;
						else
							AppendText(sb);
						break;
					case Token.Word:
						switch(word)
						{
							case "par":
							case "line":
								sb.Append("<br>");
								tabs=0;
								last='\n';
								break;
							case "tab":
								if(last=='\n')
									tabs++;
								else
									for(int i=0;i<tabSpaces;i++)
										sb.Append("&nbsp;");
								break;
							case "plain":
								CloseAll(sb);
								break;
							case "uc":
								uc=param;
								break;
							case "u":
								ch=(char)(param<0?param+65536:param);
								AppendText(sb);
								skip=uc;
								break;
							default:
								Offer(hasParam?word+param:word,sb);
								break;
						}
						break;
				}
			}
			CloseAll(sb);
			return sb;
		}

		void Offer(string kw,StringBuilder sb)
		{
			for(int i=0;i<types.Count;i++)
			{
				if(types[i].CheckChanged(ref kw,sb))
				{
					keywords[i]=kw;
					return;
				}
			}
		}

		/// <summary>
		/// Each type whose keyword changed inside the group gets back the keyword it had before the
		/// group, or is closed when it had none.
		/// </summary>
		void EndGroup(string[] before,StringBuilder sb)
		{
			for(int i=0;i<types.Count;i++)
			{
				string kw=before[i];
				if(kw==keywords[i]) continue;
				if(kw==null)
					types[i].Close(sb);
				else
					types[i].CheckChanged(ref kw,sb);
			}
			keywords=before;
		}

		void CloseAll(StringBuilder sb)
		{
			for(int i=0;i<types.Count;i++)
			{
				types[i].Close(sb);
				keywords[i]=null;
			}
		}

		void AppendText(StringBuilder sb)
		{
			if(tabs>0)
			{
				Span indent=new Span();
				indent.Style.Margin_Left=tabs*tabIndent;
				indent.Append(sb);
				tabs=0;
			}
			switch(ch)
			{
				case '&': sb.Append("&amp;"); break;
				case '<': sb.Append("&lt;"); break;
				case '>': sb.Append("&gt;"); break;
				case '"': sb.Append("&quot;"); break;
				case '\u00a0': sb.Append("&nbsp;"); break;
				// A space that opens the line or follows another keeps its width.
				case ' ': sb.Append(last=='\n' || last==' '?"&nbsp;":" "); break;
				default: sb.Append(ch); break;
			}
			last=ch;
		}

		/// <summary>
		/// Reads \deflang, \ansicpg and the font and colour tables, wherever they stand.
		/// </summary>
		void ReadTables()
		{
			for(Token t=Next();t!=Token.End;t=Next())
			{
				if(t!=Token.Word) continue;
				if(word=="deflang")
					language=param;
				else if(word=="ansicpg")
					encoding=Encoding.GetEncoding(param);
				else if(word=="fonttbl")
					ReadFonts();
				else if(word=="colortbl")
					ReadColors();
			}
		}

		/// <summary>
		/// Each entry's text up to ';' is a font name; groups nested in an entry are skipped.
		/// </summary>
		void ReadFonts()
		{
			StringBuilder name=new StringBuilder();
			int depth=1;
			for(Token t=Next();t!=Token.End;t=Next())
			{
				if(t==Token.Open && ++depth>2)
				{
					SkipGroup();
					depth--;
				}
				else if(t==Token.Close && --depth==0)
					return;
				else if(t==Token.Text && ch==';')
				{
					FontType.FontInfo fi=new FontType.FontInfo();
					fi.FontFamily=name.ToString();
					fonts.Add(fi);
					name.Clear();
				}
				else if(t==Token.Text)
					name.Append(ch);
			}
		}

		/// <summary>
		/// The first entry, the auto colour, is left out, since FontColor maps \cfN to entry N-1.
		/// </summary>
		void ReadColors()
		{
			int red=0,green=0,blue=0;
			bool auto=true;
			for(Token t=Next();t!=Token.End && t!=Token.Close;t=Next())
			{
				if(t==Token.Word && word=="red")
					red=param;
				else if(t==Token.Word && word=="green")
					green=param;
				else if(t==Token.Word && word=="blue")
					blue=param;
				else if(t==Token.Text && ch==';')
				{
					if(!auto)
						colors.Add(Color.FromArgb(red,green,blue));
					auto=false;
					red=green=blue=0;
				}
			}
		}

		bool IsSkippedGroup()
		{
			int start=pos;
			Token t=Next();
			pos=start;
			return (t==Token.Symbol && ch=='*') || (t==Token.Word && Array.IndexOf(skippedGroups,word)>=0);
		}

		void SkipGroup()
		{
			for(int depth=1;depth>0;)
			{
				Token t=Next();
				if(t==Token.End)
					return;
				if(t==Token.Open)
					depth++;
				else if(t==Token.Close)
					depth--;
			}
		}

		Token Next()
		{
			while(pos<rtf.Length)
			{
				char c=rtf[pos++];
				if(c=='{')
					return Token.Open;
				if(c=='}')
					return Token.Close;
				if(c=='\\')
					return ReadControl();
				if(c!='\r' && c!='\n')
				{
					ch=c;
					return Token.Text;
				}
			}
			return Token.End;
		}

		/// <summary>
		/// Reads what follows a backslash. \{, \}, \\, \~ and \'hh are text; one space after a
		/// control word is its delimiter.
		/// </summary>
		Token ReadControl()
		{
			int start=pos;
			while(pos<rtf.Length && char.IsAsciiLetter(rtf[pos]))
				pos++;
			if(pos==start)
			{
				if(pos==rtf.Length)
					return Token.End;
				ch=rtf[pos++];
				if(ch=='\'')
				{
					ch=encoding.GetString(new byte[]{Convert.ToByte(rtf.Substring(pos,2),16)})[0];
					pos+=2;
					return Token.Text;
				}
				if(ch=='~')
					ch='\u00a0';
				return ch=='{' || ch=='}' || ch=='\\' || ch=='\u00a0'?Token.Text:Token.Symbol;
			}
			word=rtf.Substring(start,pos-start);
			int number=pos;
			if(pos<rtf.Length && rtf[pos]=='-')
				pos++;
			int digits=pos;
			while(pos<rtf.Length && char.IsAsciiDigit(rtf[pos]))
				pos++;
			if(pos==digits)
				pos=number;
			hasParam=pos>number;
			param=hasParam?int.Parse(rtf.Substring(number,pos-number)):0;
			if(pos<rtf.Length && rtf[pos]==' ')
				pos++;
			return Token.Word;
		}
	}
}
