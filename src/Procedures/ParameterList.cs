/*
 * Holds the arguments given for one call of a concrete procedure and yields one item per declared
 * parameter in call order. ParameterList stores typed ParameterListItem values keyed by parameter
 * info. GetOrdered walks the procedure's parameters by position or by name, fills each gap with
 * that parameter's FakeItem, and hands the items to StoredProcedure for printing. Each item
 * renders its value through its parameter's Handling function, which also receives the whole list.
 */
using System;
using System.Collections.Generic;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures
{
   /// <summary>
   /// The non-generic base lets one list hold items whose values have different types.
   /// </summary>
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

      /// <summary>
      /// For a given value, HasValue is always true, even when the value equals the parameter's
      /// default.
      /// </summary>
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

      /// <summary>
      /// Both public constructors end here. With no default, the value is default(T) and HasValue
      /// is false, which StoredProcedure.Generate rejects.
      /// </summary>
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

      /// <summary>
      /// This compares the stored value with the parameter's default, so a given value equal to the
      /// default still counts as a default and may be left out when printed.
      /// </summary>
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

      /// <summary>
      /// The value is printed by the parameter's Handling function. The list is passed along so the
      /// handling can read other parts of the call.
      /// </summary>
      public override string GetValue(ParameterList list)
      {
         return m_parameter.Handling(m_value, list);
      }
   }

   public sealed class ParameterList
   {
      private readonly Types.Concrete.Procedure m_procedure;
      /// <summary>
      /// Keyed by parameter info in a SortedList. Adding the same info twice makes SortedList.Add
      /// throw ArgumentException.
      /// </summary>
      private readonly SortedList<Types.Base.SPParameterInfo, ParameterListItem> m_parameters;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private readonly SPGenerationContext m_context;

      public ParameterList(Types.Concrete.Procedure procedure, SPGenerationContext context)
      {
         if (ReferenceEquals(procedure, null)) throw new ArgumentNullException("procedure");
         if (ReferenceEquals(context, null)) throw new ArgumentNullException("context");
         m_procedure = procedure;
         m_context = context;
         // Capacity is the procedure's parameter count, the most that can be added, because
         // unknown parameters are refused.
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

         // Only parameters of this procedure can be added; the check uses the dictionary that
         // Procedure.SetParameters builds.
         if (!m_procedure.Parameters.ContainsKey(info))
            throw new ArgumentException("Try add unknown parameter", "info");

         // The cast holds only if the procedure's parameter for this info was built as
         // SPParameter<T> with the same T as the info.
         m_parameters.Add(info, new ParameterListItem<T>((Types.Concrete.SPParameter<T>)m_procedure.Parameters[info], value));
      }

      public IEnumerable<ParameterListItem> GetOrdered()
      {
         // When ParameterNameOrdered is set, parameters are yielded in name order; otherwise they
         // come in declared order.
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
         // Throws KeyNotFoundException for a parameter that was not added, because FakeItems are
         // not consulted here. It also throws InvalidCastException if T differs from the stored
         // value's type.
         return (T)(m_parameters[info].UntypedValue);
      }

   }

}
