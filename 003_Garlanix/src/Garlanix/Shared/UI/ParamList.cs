/*
 * Holds named string parameters for toolbar buttons and commands. Param is one name/value pair,
 * ParamList is an ordered list of them, and Command is a name together with its list.
 */
using System;
using System.Collections;

namespace Garlanix.Shared.UI
{
	/// <summary>
	/// Summary description for CParamList.
	/// </summary>
	internal class ParamList
	{
		private ArrayList m_List = new ArrayList();
		
		internal void Add(Param param)
		{
			m_List.Add(param);
		}

		internal int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// Returns null instead of throwing for an index past the end; a negative index throws
		/// inside the try and also yields null.
		/// </summary>
		internal Param this[int index]
		{
			get
			{
				Param param = null;
				try
				{
					if(index < m_List.Count)
					{
						param = (Param)m_List[index];
					}
				}
				catch{}
				return param;
			}
		}

     	/// <summary>
     	/// Replaces the value of the first param with this name, or appends a new one. For example,
     	/// on [a=1], setting a to 2 gives [a=2], and setting b to 1 gives [a=1, b=1].
     	/// </summary>
     	internal void SetNamedParam(string name, string val)
		{
            for(int i = 0; i < Count; i++)
			{
				if(this[i].Name == name)
				{
					this[i].Value = val;
					return;
				}
			}
			this.Add(new Param(name, val));
		}
	}

	internal class Command
	{
		private string     m_Name;
		/// <summary>
		/// Starts as an empty list, so Params is null only if null is passed to the two-argument
		/// constructor or the setter.
		/// </summary>
		private ParamList  m_Params = new ParamList(); 

		public Command()
		{
		}

		public Command(string name, ParamList _params)
		{
			m_Name   = name;
			m_Params = _params;
		}

		public Command(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public ParamList Params
		{
			get
			{
				return m_Params;
			}
			set
			{
				m_Params = value;
			}
		}

	}

	internal class Param
	{
		private string m_Name;
		private string m_Value;

		public Param(string name, string _value)
		{
			m_Name  = name;
			m_Value = _value;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public string Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
	}
}
