/*
 * Writes a tree of appendable nodes out as HTML attributes. A node's attributes are its public
 * CanAppend-typed fields, found by reflection and cached per runtime type, followed by those added
 * explicitly. AppendAttributes writes each one and recurses into its value, using depth to switch
 * from quoted name="value" pairs at the top level to CSS-style name:value; pairs inside a quoted
 * value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace AutoFormatter
{
	abstract class CanAppend
	{
		static Dictionary<Type,List<ReflectionAttribute>> defaultAttributes=new Dictionary<Type,List<ReflectionAttribute>>();

		class ReflectionAttribute:HTMLAttribute
		{
			FieldInfo fi;
			CanAppend curobject;
			/// <summary>
			/// Field names become attribute names with underscores turned to hyphens, so
			/// BackGround_Color is written as BackGround-Color.
			/// </summary>
			public ReflectionAttribute(FieldInfo fi):base(fi.Name.Replace('_','-'))
			{
				this.fi=fi;
			}

			public CanAppend CurrentObject
			{
				get{return curobject;} 
				// The instances are cached and shared per type, so Value is re-read from the field
				// each time the attribute is bound to an object.
				set
				{
					curobject=value;
					Value=fi.GetValue(value) as CanAppend;
				}
			}
		}

		public readonly AttributeCollection Attributes;
		protected bool SearchAttributes;
		public CanAppend()
		{
			// This virtual call runs before any derived constructor body, so an override must not
			// rely on derived fields.
			SearchAttributes=GetShouldSearchAttributes();
			Attributes=new AttributeCollection(this);
		}

		public virtual StringBuilder Append(StringBuilder sb)
		{
			AppendAttributes(sb);
			return sb;			
		}				
		public virtual bool ShouldAppend
		{
			get{return true;}
		}

		protected virtual IEnumerable<HTMLAttribute> GetAppendableAttributes()
		{
			if(SearchAttributes)
			{
				// Reflected fields are written before explicitly added attributes.
				foreach(HTMLAttribute a in GetAppendableAttributes(this))
					yield return a;
			}
			foreach(HTMLAttribute a in Attributes)
				yield return a;
		}

		protected virtual bool GetShouldSearchAttributes()
		{
			return true;

		}
		protected static IEnumerable<HTMLAttribute> GetAppendableAttributes(CanAppend c)
		{
			Type T=c.GetType();
			List<ReflectionAttribute> L; 
			if(!defaultAttributes.TryGetValue(T,out L))
			{				
				L=new List<ReflectionAttribute>();
				// GetFields returns only public fields, so private CanAppend fields are never
				// written.
				FieldInfo[] fields=T.GetFields();
				for(int i=0;i<fields.Length;i++)
				{
					FieldInfo fi=fields[i];
					if(typeof(CanAppend).IsAssignableFrom(fi.FieldType))						
					{
						L.Add(new ReflectionAttribute(fi));						
					}						
				}
				defaultAttributes[T]=L;
			}
			foreach(ReflectionAttribute ra in L)
			{
				ra.CurrentObject=c;
				yield return ra;
			}
			yield break;
		}

		protected void AppendAttributes(StringBuilder sb)
		{
			foreach(HTMLAttribute a in GetAppendableAttributes())
			{
				// A null value, or one whose ShouldAppend is false, leaves no output, not even the
				// attribute name.
				if(a.Value==null || !a.Value.ShouldAppend) continue;
				bool hasquotes=a.Value.NeedQuotes && depth==0;
				// Only the outermost level quotes its values, with double quotes; a nested level is
				// CSS, written name:value;.
				a.Value.depth=(hasquotes?depth+1:depth);
				sb.Append(' ').Append(a.Name).Append(depth==0?"=":":");
				if(hasquotes) sb.Append('"');
				a.Value.Append(sb);
				if(hasquotes) sb.Append('"');
				if(depth > 0) sb.Append(';');
			}

			AppendCustomAttributes(sb);
		}



		protected virtual void AppendCustomAttributes(StringBuilder sb)
		{
		}
		int depth; //so that if an attribute have quotes, inner attributes don't need quotes.

		/// <summary>
		/// when set, the dom will user 'NeedQuotes' to see if attribute value needs quotes
		/// </summary>
		protected virtual bool NeedQuotes
		{
			get{return false;}
		}

		public void AddAttribute<T>(string Name,T value)
		{
			CanAppend c = value is CanAppend ? value as CanAppend : (Element<T>)value;
			this.Attributes.Add(new HTMLAttribute(Name,c));
		}
	}
	class HTMLAttribute
	{
		public readonly string Name;
		public CanAppend Value;
		internal AttributeCollection col;
		public HTMLAttribute(string Name)
		{
			this.Name=Name;
		}
		public HTMLAttribute(string Name,CanAppend Value):this(Name)
		{			
			this.Value=Value;
		}
	}
}
