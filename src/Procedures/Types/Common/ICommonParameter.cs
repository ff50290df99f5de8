/*
 * Setter interfaces through which procedure declarations add parameters, value handling and
 * default values. Each has an unconditional form and a form bound to a divisor condition, and the
 * generic methods tie the value or handling type to the T of the parameter info.
 */
using System;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common
{
    public interface ICommonParameter<TDvsr> : ICommonObjectBase<TDvsr, SPParameterInfo, ISPParameter, NullContext>
    {
    }

    public interface ICommonParameterSetter<TDvsr>
    {
        void Add<T>(SPParameterInfo<T> info);

        void Add<T>(Condition<TDvsr> condition, SPParameterInfo<T> info);
    }

    public interface IParameterValueHandlingSetter<TDvsr>
    {
        /// <summary>
        /// The handling function has the same shape as the call in ParameterListItem.GetValue: the
        /// value plus the whole ParameterList, returning the printed text.
        /// </summary>
        void SetValue<T>(SPParameterInfo<T> info, Func<T, ParameterList, string> value);

        void SetValue<T>(Condition<TDvsr> condition, SPParameterInfo<T> info, Func<T, ParameterList, string> value);
    }

    public interface IParameterDefaultValueSetter<TDvsr>
    {
        void SetValue<T>(SPParameterInfo<T> info, T value, string printValue);

        void SetValue<T>(Condition<TDvsr> condition, SPParameterInfo<T> info, T value, string printValue);
    }
}
