/*
 * A value set of action behaviour strategies keyed by model action whose Contains answers true for
 * every action.
 */
using Quest.Schema.Common.Base.Static;
using Quest.Schema.Common.Interfaces.Actions;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    public sealed class BehaviourStaticSet : ValueStaticSet<ModelAction,ActionBehaviourStrategy>
    {
        public override bool Contains(ModelAction index)
        {
            return true;
        }

    }
}
