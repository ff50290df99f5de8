/*
 * Supplies a static default strategy that maps every model action to no behaviours.
 */
using Quest.Schema.Common.Interfaces.Actions;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed
{
	public abstract class BehaviourStrategies : BehaviourCommonStrategies
	{
		/// <summary>
		/// The private constructor stops outside code from creating or subclassing this type.
		/// </summary>
		private BehaviourStrategies()
		{}

		public static ActionBehaviours Default(ModelAction action)
		{
			return ActionBehaviours.None;
		}
	}
}
