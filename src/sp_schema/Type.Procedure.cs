using System;
using System.Collections.Generic;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Shared;
using Quest.Shared.Memorizing;

using B = Quest.Schema.Common.Base;
using C = Quest.Schema.Common.Interfaces;
using T = Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
using Quest.Shared.Dictionary;
using Quest.Shared.Collections;


namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete
{


   public sealed class Procedure : B.ConcreteObjectBase<ProcedureInfo>
   {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private IList<Types.Concrete.ISPParameter> m_ordered = NullList<Types.Concrete.ISPParameter>.Instance;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private IList<Types.Concrete.ISPParameter> m_nameOrdered = NullList<Types.Concrete.ISPParameter>.Instance;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private IDictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter> m_parameters = NullDictionary<T.Base.SPParameterInfo, Concrete.ISPParameter>.Instance;

      private readonly ThreadSafeObjectHolder<SearchLevels<string>> m_actionName;

      public Procedure()
      {
         m_actionName = new ThreadSafeObjectHolder<SearchLevels<string>>(
            () => new SearchLevels<string>(5, new SearchLevel<string>(Index.Name, 4456448))
            );
      }


      public IDictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter> Parameters
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_parameters; }
      }

      public IEnumerable<T.Concrete.ISPParameter> Ordered
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_ordered; }
      }

      public IEnumerable<T.Concrete.ISPParameter> NameOrdered
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_nameOrdered; }
      }

      public SearchLevels<string> ActionName
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_actionName.Value; }
      }

      internal void SetParameters(IList<Types.Concrete.ISPParameter> parameters)
      {
         m_ordered = parameters ?? NullList<ISPParameter>.Instance;
         m_nameOrdered = GenerateNameOrdered();
         m_parameters = GenerateParameters();
      }

      public ParameterList GenerateList(global::Quest.Schema.MSSQL.ActionConverter.SPGenerationContext context)
      {
         return new global::Quest.Schema.MSSQL.ActionConverter.Procedures.ParameterList(this, context);
      }

      private IList<ISPParameter> GenerateNameOrdered()
      {
         var _list = new SortedList<string, ISPParameter>(m_ordered.Count, StringComparer.InvariantCultureIgnoreCase);
         foreach (var _p in m_ordered)
            _list.Add(_p.Info.Name, _p);
         return _list.Values;
      }

      private IDictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter> GenerateParameters()
      {
         var _dictionary = new Dictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter>(m_ordered.Count);
         foreach (var _p in m_ordered)
            _dictionary.Add(_p.Info, _p);
         return _dictionary;
      }



   }

}


namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Common
{
   public sealed class CommonProcedure<TDvsr> : B.CommonObjectBase<TDvsr, Procedures.Types.Base.ProcedureInfo, Exec.Types.Concrete.Procedure, B.NullContext>,
                                                B.ISetter<TDvsr, ProcedureBehaviourStrategy>
   {
      private readonly CommonContentCollection<TDvsr, ProcedureBehaviourStrategy> m_strategies;

      public CommonProcedure()
      {
         m_strategies = new CommonContentCollection<TDvsr, ProcedureBehaviourStrategy>(this, true);
      }

      void B.ISetter<TDvsr, ProcedureBehaviourStrategy>.SetValue(ProcedureBehaviourStrategy value)
      {
         m_strategies.Add(value);
      }

      void B.ISetter<TDvsr, ProcedureBehaviourStrategy>.SetValue(C.Declarations.Condition<TDvsr> condition, ProcedureBehaviourStrategy value)
      {
         m_strategies.Add(condition, value);
      }

      protected override void CustomInitialize(Exec.Types.Concrete.Procedure concreteObj, B.NullContext context, TDvsr[] divisors)
      {
         concreteObj.SetStrategy(m_strategies.GetFirstConcreteForDivisor(divisors));
      }

   }

}

namespace Quest.Schema.MSSQL.ActionConverter.Procedures
{
   public static class StoredProcedure
   {
      private const string DefaultKeyword = "DEFAULT";

      public static void GenerateAndSave(Quest.Schema.Common.Interfaces.Actions.ActionOwner owner, ParameterList parameters)
      {
         var _action = Generate(owner, parameters);
         owner.SaveAction(_action);
      }

      public static Quest.Schema.MSSQL.Actions.ActionEdits.ExecActionEdit Generate(Quest.Schema.Common.Interfaces.Actions.ActionOwner owner, ParameterList parameters)
      {
         var _action = (Quest.Schema.MSSQL.Actions.ActionEdits.ExecActionEdit)owner.CreateActionEdit(Interfaces.ScriptActions.Infos.Exec, null);
         bool _isOrdered = parameters.Context.ParameterNameOrdered;
         bool _needAddName = parameters.Context.ParameterNameOrdered || parameters.Context.PrintParameterNames || parameters.Context.HideParameterDefaultValues;
         bool _fillEmpty = parameters.Context.FillEmptyParameterByDefault;
         var _ordered = new List<ParameterListItem>(parameters.GetOrdered());
         // Values without names stand by position: a default before a given value keeps its place.
         int _lastGiven = _needAddName ? -1 : _ordered.FindLastIndex(_i => !_i.IsDefault);
         foreach (var _item in _ordered)
         {
            if (!_item.HasValue) throw new ApplicationException(string.Format("Exec action generation failed. Parameter item {0} has no value and no default", _item.Parameter.Info.Name));
            if (_isOrdered || !_item.IsDefault || _ordered.IndexOf(_item) < _lastGiven)
            {
               string _valueString;
               if (_item.IsDefault)
               {
                  if (_fillEmpty)
                  {
                     _valueString = DefaultKeyword;
                  }
                  else
                  {
                     _valueString = _item.Parameter.DefaultPrintValue;
                  }
               }
               else
               {
                  _valueString = _item.GetValue(parameters);
               }
               string _paramName = _needAddName ? _item.Parameter.Info.Name : null;
               _action.Parameters.AddParameter(_paramName, _valueString, _item.Parameter.Output);
            }
         }

         _action.ModuleName = parameters.Procedure.ActionName;

         return _action;
      }

   }
}
