/*
 * Maps an exec action to the behaviour strategy of the procedure it executes. The last level of
 * the action's module name is looked up in the procedure info dictionary, and the concrete
 * procedure this set holds for that info supplies its BehaviourStrategy method as the delegate.
 * GetObject and Contains both go through TryGetObject. So an action that is not an ExecActionEdit,
 * or that names a procedure unknown to the dictionary or to this set, gives null or false.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types
{
    using Quest.Schema.Common.Base;
    using Quest.Schema.Common.Interfaces.Actions;
    using Quest.Schema.Common.Interfaces.Base;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
    using Quest.Schema.MSSQL.Actions.ActionEdits;

    /// <summary>
    /// Has the same signature as ActionBehaviourStrategy but is a distinct delegate type, so
    /// converting between them needs a new delegate or a method group.
    /// </summary>
    public delegate ActionBehaviours ProcedureBehaviourStrategy(ModelAction action);

    /// <summary>
    /// The Exec procedures of a target; an exec action finds the behaviour of its procedure by its module name.
    /// </summary>
    public sealed class ProcedureBehaviourSet : Set<ProcedureInfo, Concrete.Procedure>, ISet<ModelAction, ActionBehaviourStrategy>
    {
        /// <summary>
        /// There is no fallback strategy; a miss returns null, and callers must handle that.
        /// </summary>
        ActionBehaviourStrategy ISet<ModelAction, ActionBehaviourStrategy>.GetDefaultObject()
        {
            return null;
        }

        ActionBehaviourStrategy ISet<ModelAction, ActionBehaviourStrategy>.GetObject(ModelAction index)
        {
            ActionBehaviourStrategy value;
            ((ISet<ModelAction, ActionBehaviourStrategy>)this).TryGetObject(index, out value);
            return value;
        }

        bool ISet<ModelAction, ActionBehaviourStrategy>.TryGetObject(ModelAction index, out ActionBehaviourStrategy value)
        {
            var exec = index as ExecActionEdit;
            ProcedureInfo info;
            Concrete.Procedure procedure;
            // Only the Index of the last level of the module name is used. Two module names that
            // end in the same level therefore find the same procedure.
            if (exec != null && Proc.Infos.Dictionary.TryGetInfo(exec.ModuleName.LastLevel.Index, out info) && TryGetObject(info, out procedure))
            {
                // The method group becomes the delegate, so the strategy runs with whatever
                // strategy the procedure holds at the moment of invocation.
                value = procedure.BehaviourStrategy;
                return true;
            }
            value = null;
            return false;
        }

        bool ISet<ModelAction, ActionBehaviourStrategy>.Contains(ModelAction index)
        {
            ActionBehaviourStrategy value;
            return ((ISet<ModelAction, ActionBehaviourStrategy>)this).TryGetObject(index, out value);
        }
    }
}
