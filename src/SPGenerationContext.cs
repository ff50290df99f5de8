using System;
using C = Quest.Schema.Common.Interfaces.Base;
using Quest.Shared.Collections;
using System.Collections.Generic;


namespace Quest.Schema.MSSQL.ActionConverter
{

   /// <summary>
   /// Defines printing preferences for <see cref="ActionBehaviour.Exec.Types.Concrete.Procedure"/> and <see cref="Procedures.Types.Concrete.Procedure"/> generation tasks.
   /// </summary>
   public sealed class SPGenerationContext
   {
      /// <summary>
      /// Defaults: default values shown, empty parameters left empty, names printed, declaration
      /// order, numbers in hex.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private bool m_hideParameterDefaultValues = false;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private bool m_fillEmptyParameterByDefault = false;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private bool m_printParameterNames = true;
      /// <summary>
      /// Starts as the shared empty list. The setter maps null back to it, so the getter never
      /// returns null.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private IList<Procedures.BoolValueTypes> m_boolValueTypePriority = NullList<Procedures.BoolValueTypes>.Instance;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private bool m_parameterNameOrdered = false;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Procedures.NumberPrintTypes m_numberPrintType = Procedures.NumberPrintTypes.Hex;

      /// <summary>
      /// True if module/procedure created through special factory contains parameter's name-value pair and parameter is optional and value is Default.
      /// I.e. the same value will be processed by <see cref="Procedures.StoredProcedure.Generate"/>. System procedures usually simply omit parameter at all.
      /// </summary>
      public bool HideParameterDefaultValues
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_hideParameterDefaultValues; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_hideParameterDefaultValues = value; }
      }

      /// <summary>
      /// True if <see cref="Procedures.StoredProcedure.Generate"/> should generate action fulfill parameters with empty value by 'DEFAULT' value.
      /// </summary>
      public bool FillEmptyParameterByDefault
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_fillEmptyParameterByDefault; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_fillEmptyParameterByDefault = value; }
      }

      /// <summary>
      /// True if module/procedure created through special factory should contains parameter names even in ordered parameters scenario.
      /// </summary>
      public bool PrintParameterNames
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_printParameterNames; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_printParameterNames = value; }
      }

      /// <summary>
      /// Defines if <see cref="Procedures.Types.BoolType"/> module/procedure parameter prints <see cref="Procedures.Types.BoolType.NumeralValue"/> or <see cref="Procedures.Types.BoolType.KeywordValue"/> by default.
      /// </summary>
      public IList<Procedures.BoolValueTypes> BoolValuePrintTypePriority
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_boolValueTypePriority; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_boolValueTypePriority = value ?? NullList<Procedures.BoolValueTypes>.Instance; }
      }

      public bool ParameterNameOrdered
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_parameterNameOrdered; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_parameterNameOrdered = value; }
      }

      /// <summary>
      /// Defines print way for numbers.
      /// </summary>
      public Procedures.NumberPrintTypes NumberPrintType
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_numberPrintType; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_numberPrintType = value; }
      }

      /// <summary>
      /// Converts <paramref name="value"/> to <see cref="string"/> using <see cref="NumberPrintType"/>.
      /// </summary>
      public string NumberPrint(int value)
      {
         switch (m_numberPrintType)
         {
            case Procedures.NumberPrintTypes.Dec:
               return value.ToString();
            case Procedures.NumberPrintTypes.Hex:
               // Zero needs its own case: trimming the leading zeros from "00" would leave nothing
               // and give "0x".
               if (value == 0) return "0x0";
               // X2 pads to at least two uppercase hex digits, then leading zeros are trimmed: 10
               // gives "0A" and then "0xA", 255 gives "0xFF". Negative values print in two's
               // complement: -1 gives "0xFFFFFFFF".
               return "0x" + value.ToString("X2").TrimStart(new[] { '0' });

            // Only Dec and Hex are handled. Any other value, including an undefined number cast to
            // the enum, throws ApplicationException.
            default: throw new ApplicationException("Wrong logical branch.");
         }
      }
   }
}
