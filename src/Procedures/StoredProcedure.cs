/*
 * Turns a filled ParameterList into an Exec action created through the owner; GenerateAndSave also
 * saves it to that owner. With ParameterNameOrdered, every parameter is printed by name. With only
 * name printing or hidden defaults, only non-default parameters are printed, by name. Otherwise
 * values go by position, and defaults after the last given value are dropped.
 */
using System;
using System.Collections.Generic;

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
            // Every item is checked, including those that would be left out, so any item without a
            // value fails the whole action.
            if (!_item.HasValue) throw new ApplicationException(string.Format("Exec action generation failed. Parameter item {0} has no value and no default", _item.Parameter.Info.Name));
            if (_isOrdered || !_item.IsDefault || _ordered.IndexOf(_item) < _lastGiven)
            {
               string _valueString;
               if (_item.IsDefault)
               {
                  // FillEmptyParameterByDefault prints the keyword DEFAULT, which lets the server
                  // use the procedure's own default, instead of the declared print value.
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

         // ProcedureBehaviourSet later finds the procedure's behaviour by the last level of this
         // module name.
         _action.ModuleName = parameters.Procedure.ActionName;

         return _action;
      }

   }
}
