using System;
using System.Collections.Generic;
using System.Reflection;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.Common.Types;
using Quest.Schema.Common.Types.Interfaces.Types;
using Quest.Schema.Common.Types.WithItemTypes;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Concrete;
using Quest.Shared;
using Q=Quest.Schema.Common.Types.WithItemTypes;
using I=Quest.Schema.Common.Interfaces;
using B=Quest.Schema.Common.Base;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Common
{
   sealed class CommonItemType<TDvsr> : Q.CommonItemType<TDvsr, Concrete.ItemType, I.Types.IMainType, B.NullContext>,
                                        B.ISetter<TDvsr, ActionBehaviourStrategy> 
   {
      private readonly CommonContentCollection<TDvsr, ActionBehaviourStrategy> m_starategies;

      public CommonItemType()
      {
         m_starategies = new CommonContentCollection<TDvsr, ActionBehaviourStrategy>(this, true);
      }

      void B.ISetter<TDvsr, ActionBehaviourStrategy>.SetValue(ActionBehaviourStrategy value)
      {
         m_starategies.Add(value);
      }

      void B.ISetter<TDvsr, ActionBehaviourStrategy>.SetValue(Condition<TDvsr> condition, ActionBehaviourStrategy value)
      {
         m_starategies.Add(condition, value);
      }

      protected override void CustomInitialize(Concrete.ItemType concreteObj, ItemTypeContext<I.Types.IMainType, B.NullContext> context, TDvsr[] divisors)
      {
         base.CustomInitialize(concreteObj, context, divisors);
         concreteObj.SetActionBehaviourStrategy(m_starategies.GetFirstConcreteForDivisor(divisors));
      }
   }
}

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Concrete
{
   #region Procedure

   /// <summary>
   /// Represents Procedure type.
   /// </summary>
   public sealed class Procedure : Quest.Schema.Common.Base.ConcreteObjectBase<Procedures.Types.Base.ProcedureInfo>
   {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private ProcedureBehaviourStrategy m_strategy;

      #region Constructors

      /// <summary>
      /// Creates instance of <see cref="Procedure"></see>.
      /// </summary>      
      public Procedure()
      {
         m_strategy = new ProcedureBehaviourStrategy(ProcedureBehaviourStrategies.Default);
      }      

      #endregion

      internal void SetStrategy(ProcedureBehaviourStrategy strategy)
      {
         m_strategy = strategy ?? new ProcedureBehaviourStrategy(ProcedureBehaviourStrategies.Default);
      }

      public ActionBehaviours BehaviourStrategy(I.Actions.ModelAction action)
      {
         return m_strategy.Invoke(action);
      }
                  
      

   }

   #endregion
}

namespace Quest.Schema.MSSQL.ActionConverter.Procedures
{
   public abstract class ParameterListItem
   {
      public abstract string GetValue(ParameterList list);

      public abstract bool HasValue { get; }

      public abstract Types.Concrete.ISPParameter Parameter { get; }

      public abstract bool IsDefault { get; }

      public abstract object UntypedValue { get; }
   }

   public sealed class ParameterListItem<T> : ParameterListItem
   {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private readonly Types.Concrete.SPParameter<T> m_parameter;
      private readonly T m_value;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private readonly bool m_hasValue;

      public ParameterListItem(Types.Concrete.SPParameter<T> parameter, T value)
         : this(parameter, value, true)
      {
      }

      /// <summary>
      /// Creates the item of a parameter the list was not given: it has the parameter's default value, where the parameter has one.
      /// </summary>
      public ParameterListItem(Types.Concrete.SPParameter<T> parameter)
         : this(parameter, parameter.HasDefaultValue ? parameter.DefaultValue.Value : default(T), parameter.HasDefaultValue)
      {
      }

      private ParameterListItem(Types.Concrete.SPParameter<T> parameter, T value, bool hasValue)
      {
         m_hasValue = hasValue;
         m_parameter = parameter;
         m_value = value;
      }

      public override Types.Concrete.ISPParameter Parameter
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_parameter; }
      }

      public override bool IsDefault
      {
         get { return m_parameter.IsDefaultValue(m_value); }
      }

      public T Value
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_value; }
      }

      public override object UntypedValue
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return Value; }
      }

      public override bool HasValue
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_hasValue; }
      }

      public override string GetValue(ParameterList list)
      {
         return m_parameter.Handling(m_value, list);
      }
   }

   public sealed class ParameterList
   {
      private readonly Types.Concrete.Procedure m_procedure;
      private readonly SortedList<Types.Base.SPParameterInfo, ParameterListItem> m_parameters;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private readonly SPGenerationContext m_context;

      public ParameterList(Types.Concrete.Procedure procedure, SPGenerationContext context)
      {
         if (ReferenceEquals(procedure, null)) throw new ArgumentNullException("procedure");
         if (ReferenceEquals(context, null)) throw new ArgumentNullException("context");
         m_procedure = procedure;
         m_context = context;
         m_parameters = new SortedList<Types.Base.SPParameterInfo, ParameterListItem>(m_procedure.Parameters.Count);
      }

      public Types.Concrete.Procedure Procedure
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_procedure; }
      }

      public SPGenerationContext Context
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_context; }
      }

      public void AddParameter<T>(Types.Base.SPParameterInfo<T> info, T value)
      {
         if (ReferenceEquals(info, null)) throw new ArgumentNullException("info");

         if (!m_procedure.Parameters.ContainsKey(info))
            throw new ArgumentException("Try add unknown parameter", "info");

         m_parameters.Add(info, new ParameterListItem<T>((Types.Concrete.SPParameter<T>)m_procedure.Parameters[info], value));
      }

      public IEnumerable<ParameterListItem> GetOrdered()
      {
         var _ordered = Context.ParameterNameOrdered ? m_procedure.NameOrdered : m_procedure.Ordered;
         foreach (var _parameter in _ordered)
         {
            ParameterListItem _item;
            if (m_parameters.TryGetValue(_parameter.Info, out _item))
               yield return _item;
            else
               yield return m_procedure.Parameters[_parameter.Info].FakeItem;
         }
      }

      public T GetParameter<T>(Procedures.Types.Base.SPParameterInfo<T> info)
      {
         return (T)(m_parameters[info].UntypedValue);
      }

   }

}

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base
{
   /// <summary>
   /// Generic dictionary represents the parent collection of map information for Procedure instances.
   /// </summary>
   public sealed class ProcedureInfoDictionary : Shared.Dictionary.InfoDictionaryBase<short, ProcedureInfo>
   {
       #region Constructors
       /// <summary>
       /// Creates instance of <see cref="ProcedureInfoDictionary"></see>.
       /// </summary>
       /// <param name="name">Name of dictionary.</param>
       public ProcedureInfoDictionary(string name)
           : base(name) {  }
       #endregion
   }

}
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types
{
   class BehaviourTypedSetGenerator<TDvsr> : TypeSetGenerator<TDvsr, TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType>, Common.CommonMainType<TDvsr>, MainType<Concrete.ItemType, I.Types.IMainType>, B.NullContext>,
                                             ISetGeneratorWithItemTypesFiller<TDvsr, I.Types.TypeInfo, ActionBehaviourStrategy>,
                                             B.ISetGeneratorFiller<I.Types.TypeInfo, ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>>,
                                             B.ISetGenerator<TDvsr, I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>>,
                                             ITypeSetGeneratorItemTypeSetter<TDvsr>
                                             where TDvsr : I.Divisor                                            
   {

      public BehaviourTypedSetGenerator()
         : base(B.NullContext.Value) { }

      public BehaviourTypedSetGenerator(int capacity)
         : base(capacity, B.NullContext.Value) { }

      ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy> B.ISetGeneratorFiller<I.Types.TypeInfo, ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>>.GetSetter(I.Types.TypeInfo index)
      {
         return GetCommonObject(index);
      }

      I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy> B.ISetGenerator<TDvsr, I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>>.GetSet(TDvsr divisor)
      {
         TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> _set = GetSet(divisor);
         return new BehaviourTypedSet<TDvsr>(_set);
      }

      IItemTypeCommonContainer<TDvsr> ITypeSetGeneratorItemTypeSetter<TDvsr>.GetMainType(I.Types.TypeInfo info)
      {
         return GetCommonObject(info);
      }
   }

   internal sealed class BehaviourTypedSet<TDvsr> : I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>
   {
      private readonly TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> m_set;

      public BehaviourTypedSet(TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> set)
      {
         if (set == null) throw new ArgumentNullException("set");
         m_set = set;
      }
      
      public ActionBehaviourStrategy GetDefaultObject()
      {
         return null;
      }

      public ActionBehaviourStrategy GetObject(I.Actions.ModelAction index)
      {
         var _dsql = (Quest.Schema.Common.Interfaces.Actions.Contents.DDLActionContent)index.Content;         
         var _type = (Concrete.ItemType)m_set.GetItemType(_dsql.Obj.LastLevelTypeIndex);
         if (ReferenceEquals(_type, null)) return null;
         return new ActionBehaviourStrategy(_type.BehaviourStrategy);
      }

      public bool TryGetObject(I.Actions.ModelAction index, out ActionBehaviourStrategy value)
      {
         var _dsql = (Quest.Schema.Common.Interfaces.Actions.Contents.DDLActionContent)index.Content;
         Concrete.ItemType _type;
         if (m_set.TryGetItemType(_dsql.Obj.LastLevelTypeIndex, out _type))
         {
            value = new ActionBehaviourStrategy(_type.BehaviourStrategy);
            return true;
         }
         value = null;
         return false;

      }

      public bool Contains(I.Actions.ModelAction index)
      {
         ActionBehaviourStrategy _strategy;
         return TryGetObject(index, out _strategy);
      }
   }
}
