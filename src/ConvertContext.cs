/*
 * Holds what is needed to convert one action under one set of conversion conditions, a version
 * interval paired with engine editions. The constructor uses that divisor to look up a selector of
 * saving strategies, a pool of procedure objects and a script generator, and stores them in
 * read-only fields. Converter strategies take this context and call GenerateProcedureParameterList
 * to start a stored-procedure call, or GenerateScript to script an action edit.
 */
using System.Diagnostics;
using Quest.Schema.MSSQL.ActionConverter.Converter;
using Quest.Schema.MSSQL.ActionConverter.Declarations;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.Common.Interfaces.Scripter;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Scripter;
using Quest.Schema.MSSQL.Interfaces;

namespace Quest.Schema.MSSQL.ActionConverter
{
	/// <summary>Имеем ввиду: Конвертация объекта действия, используется для поиска процедуры конвертации.</summary>
	internal sealed class ConvertContext
	{
		#region Fields

		/// <summary>
		/// The key for all other state: the selector, procedure pool and script generator are each
		/// derived from this value in the constructor.
		/// </summary>
		private readonly TwoPartDivisor<IntervalDivisor<System.Version>,ArrayDivisor<ServerEngineEditions>> m_divisor;

		private readonly ProcedureSet m_procedurePool;

		private readonly SetSelector<ActionInfo, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>> m_selector;

		private readonly ConvertingContext m_userContext;

		private readonly ScriptGenerator m_scriptGenerator;

		#endregion

		#region Properties

		/// <summary>Пул процедурных объектов для заданных условий конвертации.</summary>
		public ProcedureSet ProcedurePool
		{
			[DebuggerStepThrough]
			get { return m_procedurePool; }
		}

		/// <summary>Условия конвертации.</summary>
		public TwoPartDivisor<IntervalDivisor<System.Version>,ArrayDivisor<ServerEngineEditions>> Divisor
		{
			[DebuggerStepThrough]
			get { return m_divisor; }
		}

		/// <summary>Реестр объектов-конвертеров действий.</summary>
		public SetSelector<ActionInfo, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>> Selector
		{
			[DebuggerStepThrough]
			get { return m_selector; }
		}

		/// <summary>Пользовательский контекст конвертации.</summary>
		public ConvertingContext UserContext
		{
			[DebuggerStepThrough]
			get { return m_userContext; }
		}
		#endregion

		#region Constructors

		/// <summary>Конструктор для контексов действий. Для каждого действия формируется свой контекст. </summary>
		public ConvertContext(TwoPartDivisor<IntervalDivisor<System.Version>,ArrayDivisor<ServerEngineEditions>> divisor, ConvertingContext context)
		{
			// Checked first because every later lookup in the constructor takes the divisor as its
			// key.
			if( ReferenceEquals( divisor, null ) )
				throw new System.ArgumentNullException( "divisor" );

			m_divisor = divisor;
			m_selector = Declarations.Selectors.GetSelector( divisor );
			m_procedurePool = ProcedureGenerators.Generator.Value.GetSet( divisor );
			// A null user context becomes ConvertingContext.Empty, so
			// GenerateProcedureParameterList can read SPContext without a null check.
			m_userContext = context ?? ConvertingContext.Empty;

			// Automatic delimiters are turned off here, so scripts returned by GenerateScript are
			// produced without them.
			m_scriptGenerator = ScriptGeneratorFactory.Create( divisor, new ScripterOptions { AutoDelimiters = false }, null );
		}

		#endregion

		#region Methods

		/// <summary>Возвращает новый объект списка параметров процедуры.</summary>
		public ParameterList GenerateProcedureParameterList(ProcedureInfo procedureInfo)
		{
			// Finds the procedure object for this divisor in the pool, then builds a list bound to
			// the user's stored-procedure context; callers fill it with AddParameter before
			// saving.
			return ProcedurePool.GetObject( procedureInfo ).GenerateList( m_userContext.SPContext );
		}

		/// <summary>
		/// Delegates to the generator built in the constructor, so the script follows the same
		/// divisor as the procedures.
		/// </summary>
		public string GenerateScript( IActionEdit actionEdit )
		{
			return m_scriptGenerator.GenerateScript( actionEdit );
		}

		#endregion
	}
}
