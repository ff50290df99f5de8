/*
 * Collects a stored procedure's parameters, each optionally tied to a condition over TDvsr
 * divisors, and builds the concrete Procedure from them. Parameters must be added first through
 * ICommonParameterSetter. The value-handling, default-value and bool setters then look up that
 * parameter by its info and cast it to the matching ISetter. When the base class initializes the
 * concrete object, CustomInitialize turns the collection into concrete parameters for the given
 * context and divisors.
 */
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common
{
    public sealed class CommonProcedure<TDvsr>
        : CommonObjectBase<TDvsr, ProcedureInfo, Procedure, NullContext>,
        ICommonParameterSetter<TDvsr>,
        IParameterValueHandlingSetter<TDvsr>,
        IParameterDefaultValueSetter<TDvsr>,
        ISubObjectSetter<TDvsr, SPParameterInfo, bool>
    {
        private readonly CommonObjectCollection<SPParameterInfo, ICommonParameter<TDvsr>, TDvsr, ISPParameter, NullContext> m_parameters;

        public CommonProcedure()
        {
            m_parameters = new CommonObjectCollection<SPParameterInfo, ICommonParameter<TDvsr>, TDvsr, ISPParameter, NullContext>();
        }

        /// <summary>
        /// The overload without a condition passes the Condition member inherited from the base
        /// class to the conditional overload.
        /// </summary>
        void ICommonParameterSetter<TDvsr>.Add<T>(SPParameterInfo<T> info)
        {
            ((ICommonParameterSetter<TDvsr>)this).Add(Condition, info);
        }

        void ICommonParameterSetter<TDvsr>.Add<T>(Condition<TDvsr> condition, SPParameterInfo<T> info)
        {
            var param = new CommonParameter<TDvsr, T>();
            // The parameter is initialized before it is stored, so the collection only holds
            // parameters already bound to their condition and info.
            param.Initialize(condition, info);

            m_parameters.Add(param);
        }

        /// <summary>
        /// The stored parameter must implement the setter for this exact T; otherwise the explicit
        /// cast throws InvalidCastException.
        /// </summary>
        void IParameterValueHandlingSetter<TDvsr>.SetValue<T>(SPParameterInfo<T> info, System.Func<T, ParameterList, string> value)
        {
            ((ISetter<TDvsr, System.Func<T, ParameterList, string>>)m_parameters[info]).SetValue(value);
        }

        void IParameterValueHandlingSetter<TDvsr>.SetValue<T>(Condition<TDvsr> condition, SPParameterInfo<T> info, System.Func<T, ParameterList, string> value)
        {
            ((ISetter<TDvsr, System.Func<T, ParameterList, string>>)m_parameters[info]).SetValue(condition, value);
        }

        /// <summary>
        /// The value and its printed form are wrapped together in one DefaultValue&lt;T&gt;.
        /// </summary>
        void IParameterDefaultValueSetter<TDvsr>.SetValue<T>(SPParameterInfo<T> info, T value, string printValue)
        {
            ((ISetter<TDvsr, DefaultValue<T>>)m_parameters[info]).SetValue(new DefaultValue<T>(value, printValue));
        }

        void IParameterDefaultValueSetter<TDvsr>.SetValue<T>(Condition<TDvsr> condition, SPParameterInfo<T> info, T value, string printValue)
        {
            ((ISetter<TDvsr, DefaultValue<T>>)m_parameters[info]).SetValue(condition, new DefaultValue<T>(value, printValue));
        }

        void ISubObjectSetter<TDvsr, SPParameterInfo, bool>.SetValue(SPParameterInfo index, bool value)
        {
            ((ISetter<TDvsr, bool>)m_parameters[index]).SetValue(value);
        }

        void ISubObjectSetter<TDvsr, SPParameterInfo, bool>.SetValue(Condition<TDvsr> condition, SPParameterInfo index, bool value)
        {
            ((ISetter<TDvsr, bool>)m_parameters[index]).SetValue(condition, value);
        }

        protected override void CustomInitialize(Procedure concreteObj, NullContext context, params TDvsr[] divisors)
        {
            // The same context and divisors given to the procedure are passed on to every
            // parameter.
            concreteObj.SetParameters(m_parameters.GetConcreteObjects(context, divisors));
        }
    }
}
