using System.Diagnostics;

using Quest.Schema.Common.Actions.Declarations.ActionConverter;

namespace Quest.Schema.MSSQL.ActionConverter
{
	public sealed class ConvertingContext
	{
		#region Constructors/Destructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ConvertingContext"/> class.
		/// </summary>
		public ConvertingContext()
			: this(new SPGenerationContext())
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ConvertingContext"/> class.
		/// </summary>
		public ConvertingContext(SPGenerationContext spContext)
		{
			// Stored as given, so passing null makes SPContext return null.
			m_spContext = spContext;
		}
		#endregion
		#region Properties
		/// <summary>
		/// A single shared instance, so any state its SPGenerationContext holds is seen by every
		/// user of Empty.
		/// </summary>
		public static readonly ConvertingContext Empty = new ConvertingContext();
		public SPGenerationContext SPContext
		{
			[DebuggerStepThrough]
			get
			{
				return m_spContext;
			}
		}
		#endregion
		#region Data
		private readonly SPGenerationContext m_spContext;
		#endregion
	}
}
