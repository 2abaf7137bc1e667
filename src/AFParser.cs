/*
 * Turns RTF text into an HTML string by wrapping an RTF converter in a div styled from settings,
 * which then writes itself into a StringBuilder.
 */
using System.Text;

namespace AutoFormatter
{
	public class AFParser
	{
		private AFSettings settings;
		public AFParser()
		{
			settings=new AFSettings();
		}

		public string GetHTML(string rtf)
		{		
			Div d=GetTextBlock(rtf);
			if(settings.ShowSwitchModes)
			{
				// Space (keyCode 32) advances the first child's sel, wrapping to 0 at selcount;
				// any other key maps to keyCode minus 49, so '1' picks index 0; an in-range index
				// is stored and the child is clicked.
				d.OnKeyDown=@"var k =event.keyCode,i=-1,ch=this.firstChild;if(k==32){i=ch.sel;if(++i==ch.selcount)i=0;}else i = k - 49;if(i>=0 && i<ch.selcount){ch.sel=i;ch.click();}";
			}
			StringBuilder sb = new StringBuilder();
			d.Append(sb);
			return sb.ToString();
		}

		private Div GetTextBlock(string rtf)
		{
			Div d=new Div();
			d.Style.overflow="auto";			
			d.Style.CustomStyleSettings=settings.CustomBlockStyle;
			if(settings.AllowSwitchMode)
			{
				if(settings.AllowedStartAs == BlockMode.Hide)
					d.Style.Display="none";
				else if(settings.AllowedStartAs == BlockMode.Scroll)
					d.Style.Height=(int)settings.DefaultHeight;
			}
			if(settings.Showblock)
				d.Style.BackGround_Color = settings.BackColor;
			d.Children.Add(new RtfConverter(rtf,(int)settings.TabSpaces,(int)settings.TabIndent));
			return d;
		}
	}
}
