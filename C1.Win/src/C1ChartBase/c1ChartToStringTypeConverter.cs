/*
 * Converts an object to text by reflecting over its public properties and joining the writable
 * ones as name=value pairs; derived converters can override the string hooks.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Reflection;

namespace C1.Win.C1ChartBase
{
	public abstract class c1ChartToStringTypeConverter:TypeConverter
	{
		/// <summary>
		/// Internal, so only types in this assembly can derive from this converter.
		/// </summary>
		internal c1ChartToStringTypeConverter(){}
		
		protected virtual object ObjFromString(object o, string str)
		{
			if(o!=null)
			{
				PropertyInfo[] props=o.GetType().GetProperties();
				foreach(string s1 in str.Split(new char[]{','}) )
				{
					foreach(string s2 in s1.Split(new char[]{'='}))
					{
					}
				}
			}
			return o;
		}
		protected virtual string[] GetSortOrder()
		{
			return null;
		}
		protected virtual IComparer GetIComparer()
		{
			return null;
		}
		protected virtual string StringFromObj(object o)
		{			
			PropertyInfo[] props = o.GetType().GetProperties();
			string propStr="";
			IComparer comparer = GetIComparer();
			string[] ordered = GetSortOrder();

			foreach(PropertyInfo  p in props)
			{
				// Read-only properties are skipped, so a writable Width of 5 beside a read-only
				// Count yields just "Width=5".
				if(p.CanWrite)
				{
					if(propStr.Length!=0)
						propStr+=",";
					propStr+=p.Name+"="+p.GetValue(o,null).ToString();
				}
			}
			return propStr;
		}
	}
}
