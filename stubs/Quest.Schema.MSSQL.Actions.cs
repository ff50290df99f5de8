// Stand-in for the maker's library Quest.Schema.MSSQL.Actions (no registry serves it): the SQL Server
// action edits the converter makes and reads (EXEC, bind, ALTER AUTHORIZATION, SET session option),
// and the pre-initialization service the host runs for a target.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Actions.Contents;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption;
using Quest.Schema.MSSQL.Interfaces.Enums;
using Quest.Shared.Decorators.Values;

namespace Quest.Schema.MSSQL.Actions
{
	/// <summary>Keeps the actions registered for a platform; the host runs them for its target before converting.</summary>
	public sealed class PreInitializationService
	{
		private readonly List<Action<Divisor>> m_actions = new List<Action<Divisor>>();

		public void Register(IEnumerable<Action<Divisor>> actions)
		{
			lock (m_actions)
				m_actions.AddRange(actions);
		}

		public void Run(Divisor divisor)
		{
			Action<Divisor>[] actions;
			lock (m_actions)
				actions = m_actions.ToArray();
			foreach (var action in actions)
				action(divisor);
		}
	}
}

namespace Quest.Schema.MSSQL.Actions.ActionEdits
{
	public sealed class ExecParameter
	{
		private readonly string m_name;
		private readonly string m_value;
		private readonly bool m_output;

		internal ExecParameter(string name, string value, bool output)
		{
			m_name = name;
			m_value = value;
			m_output = output;
		}

		/// <summary>The parameter's name, or null where the value stands alone.</summary>
		public string Name
		{
			[DebuggerStepThrough]
			get { return m_name; }
		}

		public string Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}

		public bool Output
		{
			[DebuggerStepThrough]
			get { return m_output; }
		}
	}

	public sealed class ExecParameterList : IEnumerable<ExecParameter>
	{
		private readonly List<ExecParameter> m_parameters = new List<ExecParameter>();

		public void AddParameter(string name, string value, bool output)
		{
			m_parameters.Add(new ExecParameter(name, value, output));
		}

		public IEnumerator<ExecParameter> GetEnumerator()
		{
			return m_parameters.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>An EXEC of a module with its parameters, in order.</summary>
	public sealed class ExecActionEdit : ActionOwner
	{
		private readonly ExecParameterList m_parameters = new ExecParameterList();
		private SearchLevels<string> m_moduleName;

		internal ExecActionEdit()
		{
		}

		public ExecParameterList Parameters
		{
			[DebuggerStepThrough]
			get { return m_parameters; }
		}

		public SearchLevels<string> ModuleName
		{
			[DebuggerStepThrough]
			get { return m_moduleName; }
			[DebuggerStepThrough]
			set { m_moduleName = value; }
		}
	}

	/// <summary>A bind (or unbind) of a default or rule to a column or a type.</summary>
	public sealed class BindActionEdit : ActionOwner
	{
		private SearchLevels<string> m_object;
		private SearchLevels<string> m_bindObject;
		private BindTypes m_bindType;
		private bool m_futureOnly;

		internal BindActionEdit()
		{
		}

		/// <summary>The column or type bound to.</summary>
		public SearchLevels<string> Object
		{
			[DebuggerStepThrough]
			get { return m_object; }
			[DebuggerStepThrough]
			set { m_object = value; }
		}

		/// <summary>The default or rule bound.</summary>
		public SearchLevels<string> BindObject
		{
			[DebuggerStepThrough]
			get { return m_bindObject; }
			[DebuggerStepThrough]
			set { m_bindObject = value; }
		}

		public BindTypes BindType
		{
			[DebuggerStepThrough]
			get { return m_bindType; }
			[DebuggerStepThrough]
			set { m_bindType = value; }
		}

		public bool FutureOnly
		{
			[DebuggerStepThrough]
			get { return m_futureOnly; }
			[DebuggerStepThrough]
			set { m_futureOnly = value; }
		}

		public override int TypeIndex
		{
			get { return m_object == null ? 0 : m_object.LastLevelTypeIndex; }
		}
	}

	/// <summary>An ALTER AUTHORIZATION of an object to a principal.</summary>
	public sealed class AlterAuthorizationActionEdit : DDLActionEdit<DDLActionContent>
	{
		private SearchLevels<string> m_principal;

		internal AlterAuthorizationActionEdit()
		{
		}

		public SearchLevels<string> Principal
		{
			[DebuggerStepThrough]
			get { return m_principal; }
		}

		public void SetPrincipal(SearchLevels<string> principal)
		{
			m_principal = principal;
		}
	}

	/// <summary>A SET of session options to a value.</summary>
	public sealed class SetSessionOptionActionEdit : ActionOwner
	{
		private readonly List<SessionOptionInfo> m_options = new List<SessionOptionInfo>();
		private object m_value;

		internal SetSessionOptionActionEdit()
		{
		}

		public IList<SessionOptionInfo> Options
		{
			get { return m_options.AsReadOnly(); }
		}

		/// <summary>The <see cref="ValueDecorator{T}"/> of the value set.</summary>
		public object Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}

		public void AddOption<T>(SessionOptionInfo<T> option)
		{
			m_options.Add(option);
		}

		public void SetValue<T>(ValueDecorator<T> value)
		{
			m_value = value;
		}
	}
}
