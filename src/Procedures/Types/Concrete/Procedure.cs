/*
 * A stored procedure as built for one divisor. It holds its parameters in declared order, the same
 * parameters sorted by name, a lookup from parameter info to parameter, and the search name of the
 * action that executes it. Until SetParameters runs, all three collections are the empty null
 * instances, so a ParameterList built from it refuses every parameter. GenerateList starts a
 * ParameterList for one call.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Shared.Memorizing;
using Quest.Shared.Collections;

using B = Quest.Schema.Common.Base;
using T = Quest.Schema.MSSQL.ActionConverter.Procedures.Types;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete
{


   public sealed class Procedure : B.ConcreteObjectBase<ProcedureInfo>
   {
      /// <summary>
      /// These start as the shared empty instances, so reads before SetParameters see no parameters
      /// rather than null.
      /// </summary>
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

      /// <summary>
      /// StoredProcedure.Generate uses this as the ModuleName of the exec action.
      /// </summary>
      public SearchLevels<string> ActionName
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_actionName.Value; }
      }

      internal void SetParameters(IList<Types.Concrete.ISPParameter> parameters)
      {
         // A null list becomes empty, and both derived collections are rebuilt from it, so all
         // three always describe the same parameters.
         m_ordered = parameters ?? NullList<ISPParameter>.Instance;
         m_nameOrdered = GenerateNameOrdered();
         m_parameters = GenerateParameters();
      }

      public ParameterList GenerateList(SPGenerationContext context)
      {
         return new ParameterList(this, context);
      }

      private IList<ISPParameter> GenerateNameOrdered()
      {
         // Names compare case-insensitively in the invariant culture. Two parameters such as @Name
         // and @name therefore collide, and SortedList.Add throws ArgumentException.
         var _list = new SortedList<string, ISPParameter>(m_ordered.Count, StringComparer.InvariantCultureIgnoreCase);
         foreach (var _p in m_ordered)
            _list.Add(_p.Info.Name, _p);
         // SortedList.Values is already in key order, so it serves directly as the name-ordered
         // list.
         return _list.Values;
      }

      private IDictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter> GenerateParameters()
      {
         var _dictionary = new Dictionary<T.Base.SPParameterInfo, T.Concrete.ISPParameter>(m_ordered.Count);
         // Dictionary.Add throws ArgumentException if the same parameter info is listed twice.
         foreach (var _p in m_ordered)
            _dictionary.Add(_p.Info, _p);
         return _dictionary;
      }



   }

}
