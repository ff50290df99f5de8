/*
 * Registers a fixed list of system stored procedures with a ProcedureSetGenerator. Each procedure
 * gets one block gated on a condition taken from conditions.All. Every block runs the same four
 * steps in the same order: AddCommonObject receives the condition and the matching Proc.Infos
 * entry, then the procedure's Params type runs Fill, FillDefault and FillHandling against the same
 * conditions and generator. The generator is the only state the steps share, and nothing is
 * returned, so the result is whatever the generator has gathered when Fill finishes. Most blocks
 * use More8; sp_refreshsqlmodule uses More9, and sp_addalias and sp_dropalias use Only8To9.
 */
namespace Quest.Schema.MSSQL.ActionConverter
{
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
    using Quest.Schema.MSSQL.Interfaces.Divisors;

    /// <summary>
    /// Holds no fields, so every call to Fill starts from scratch. Calling it twice on the same
    /// generator repeats every registration, and how duplicates are treated is left to the
    /// generator.
    /// </summary>
    internal static class ProcedureDeclarations
    {
        /// <summary>
        /// The shared TDvsr type parameter ties conditions and generator to the same Divisor
        /// subtype, so a condition from conditions.All can go straight into
        /// generator.AddCommonObject without a cast. Neither argument is checked. A null conditions
        /// or a null generator fails inside the first block, before any procedure is handed to the
        /// generator.
        /// </summary>
        public static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ProcedureSetGenerator<TDvsr> generator) where TDvsr : Divisor
        {
            // ['sp_addapprole'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addapprole);

            // Runs only after the generator has been given this procedure's Proc.Infos entry.
            // Params.sp_addapprole is a separate type from Proc.Infos.sp_addapprole. It receives
            // the whole conditions object rather than the More8 chosen above, so any condition it
            // applies is picked inside it, not here.
            Params.sp_addapprole.Fill(conditions, generator);
            // FillDefault sits between Fill and FillHandling in every block. Keeping that position
            // when adding a procedure keeps the generator's input order the same as for its
            // neighbours.
            Params.sp_addapprole.FillDefault(conditions, generator);
            // FillHandling closes each block. The same four-step sequence repeats unchanged for
            // every procedure below, so a new procedure should copy a whole block rather than only
            // its AddCommonObject line.
            Params.sp_addapprole.FillHandling(conditions, generator);

            // ['sp_addlogin'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addlogin);

            Params.sp_addlogin.Fill(conditions, generator);
            Params.sp_addlogin.FillDefault(conditions, generator);
            Params.sp_addlogin.FillHandling(conditions, generator);

            // ['sp_addrole'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addrole);

            Params.sp_addrole.Fill(conditions, generator);
            Params.sp_addrole.FillDefault(conditions, generator);
            Params.sp_addrole.FillHandling(conditions, generator);

            // ['sp_addrolemember'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addrolemember);

            Params.sp_addrolemember.Fill(conditions, generator);
            Params.sp_addrolemember.FillDefault(conditions, generator);
            Params.sp_addrolemember.FillHandling(conditions, generator);

            // ['sp_addtype'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addtype);

            Params.sp_addtype.Fill(conditions, generator);
            Params.sp_addtype.FillDefault(conditions, generator);
            Params.sp_addtype.FillHandling(conditions, generator);

            // ['sp_adduser'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_adduser);

            Params.sp_adduser.Fill(conditions, generator);
            Params.sp_adduser.FillDefault(conditions, generator);
            Params.sp_adduser.FillHandling(conditions, generator);

            // ['sp_bindefault'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_bindefault);

            Params.sp_bindefault.Fill(conditions, generator);
            Params.sp_bindefault.FillDefault(conditions, generator);
            Params.sp_bindefault.FillHandling(conditions, generator);

            // ['sp_bindrule'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_bindrule);

            Params.sp_bindrule.Fill(conditions, generator);
            Params.sp_bindrule.FillDefault(conditions, generator);
            Params.sp_bindrule.FillHandling(conditions, generator);

            // ['sp_change_users_login'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_change_users_login);

            Params.sp_change_users_login.Fill(conditions, generator);
            Params.sp_change_users_login.FillDefault(conditions, generator);
            Params.sp_change_users_login.FillHandling(conditions, generator);

            // ['sp_dropapprole'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_dropapprole);

            Params.sp_dropapprole.Fill(conditions, generator);
            Params.sp_dropapprole.FillDefault(conditions, generator);
            Params.sp_dropapprole.FillHandling(conditions, generator);

            // ['sp_droplogin'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_droplogin);

            Params.sp_droplogin.Fill(conditions, generator);
            Params.sp_droplogin.FillDefault(conditions, generator);
            Params.sp_droplogin.FillHandling(conditions, generator);

            // ['sp_droprole'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_droprole);

            Params.sp_droprole.Fill(conditions, generator);
            Params.sp_droprole.FillDefault(conditions, generator);
            Params.sp_droprole.FillHandling(conditions, generator);

            // ['sp_droprolemember'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_droprolemember);

            Params.sp_droprolemember.Fill(conditions, generator);
            Params.sp_droprolemember.FillDefault(conditions, generator);
            Params.sp_droprolemember.FillHandling(conditions, generator);

            // ['sp_droptype'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_droptype);

            Params.sp_droptype.Fill(conditions, generator);
            Params.sp_droptype.FillDefault(conditions, generator);
            Params.sp_droptype.FillHandling(conditions, generator);

            // ['sp_dropuser'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_dropuser);

            Params.sp_dropuser.Fill(conditions, generator);
            Params.sp_dropuser.FillDefault(conditions, generator);
            Params.sp_dropuser.FillHandling(conditions, generator);

            // ['sp_fulltext_catalog'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_fulltext_catalog);

            // sp_fulltext_catalog and sp_fulltext_table are registered here, while
            // sp_fulltext_column comes much later. The generator therefore receives the full-text
            // procedures apart, and moving blocks changes only that arrival order as far as this
            // method shows.
            Params.sp_fulltext_catalog.Fill(conditions, generator);
            Params.sp_fulltext_catalog.FillDefault(conditions, generator);
            Params.sp_fulltext_catalog.FillHandling(conditions, generator);

            // ['sp_fulltext_table'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_fulltext_table);

            Params.sp_fulltext_table.Fill(conditions, generator);
            Params.sp_fulltext_table.FillDefault(conditions, generator);
            Params.sp_fulltext_table.FillHandling(conditions, generator);

            // ['sp_indexoption'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_indexoption);

            Params.sp_indexoption.Fill(conditions, generator);
            Params.sp_indexoption.FillDefault(conditions, generator);
            Params.sp_indexoption.FillHandling(conditions, generator);

            // ['sp_recompile'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_recompile);

            Params.sp_recompile.Fill(conditions, generator);
            Params.sp_recompile.FillDefault(conditions, generator);
            Params.sp_recompile.FillHandling(conditions, generator);

            // ['sp_refreshsqlmodule'].
            generator.AddCommonObject(conditions.All.More9, Proc.Infos.sp_refreshsqlmodule);

            // The only block whose registration uses More9 instead of More8. Its three Params
            // calls match every other block, so the condition passed to AddCommonObject is the
            // only difference for this procedure.
            Params.sp_refreshsqlmodule.Fill(conditions, generator);
            Params.sp_refreshsqlmodule.FillDefault(conditions, generator);
            Params.sp_refreshsqlmodule.FillHandling(conditions, generator);

            // ['sp_refreshview'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_refreshview);

            Params.sp_refreshview.Fill(conditions, generator);
            Params.sp_refreshview.FillDefault(conditions, generator);
            Params.sp_refreshview.FillHandling(conditions, generator);

            // ['sp_rename'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_rename);

            Params.sp_rename.Fill(conditions, generator);
            Params.sp_rename.FillDefault(conditions, generator);
            Params.sp_rename.FillHandling(conditions, generator);
            
            // ['sp_settriggerorder'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_settriggerorder);

            Params.sp_settriggerorder.Fill(conditions, generator);
            Params.sp_settriggerorder.FillDefault(conditions, generator);
            Params.sp_settriggerorder.FillHandling(conditions, generator);

            // ['sp_tableoption'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_tableoption);

            Params.sp_tableoption.Fill(conditions, generator);
            Params.sp_tableoption.FillDefault(conditions, generator);
            Params.sp_tableoption.FillHandling(conditions, generator);

            // ['sp_unbindefault'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_unbindefault);

            Params.sp_unbindefault.Fill(conditions, generator);
            Params.sp_unbindefault.FillDefault(conditions, generator);
            Params.sp_unbindefault.FillHandling(conditions, generator);

            // ['sp_unbindrule'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_unbindrule);

            Params.sp_unbindrule.Fill(conditions, generator);
            Params.sp_unbindrule.FillDefault(conditions, generator);
            Params.sp_unbindrule.FillHandling(conditions, generator);
            
            // ['sp_grantlogin'],
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_grantlogin);

            // sp_grantlogin and sp_revokelogin return to More8. Their Params calls again get the
            // full conditions object, so the More8 choice applies only to the AddCommonObject
            // registration.
            Params.sp_grantlogin.Fill(conditions, generator);
            Params.sp_grantlogin.FillDefault(conditions, generator);
            Params.sp_grantlogin.FillHandling(conditions, generator);

            // ['sp_revokelogin'],
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_revokelogin);

            Params.sp_revokelogin.Fill(conditions, generator);
            Params.sp_revokelogin.FillDefault(conditions, generator);
            Params.sp_revokelogin.FillHandling(conditions, generator);


            // ['sp_addalias'],
            generator.AddCommonObject(conditions.All.Only8To9, Proc.Infos.sp_addalias);

            // sp_addalias and sp_dropalias, just below, are the only blocks registered under
            // Only8To9. As elsewhere, the Params calls do not receive that condition directly and
            // must pick their own from conditions.
            Params.sp_addalias.Fill(conditions, generator);
            Params.sp_addalias.FillDefault(conditions, generator);
            Params.sp_addalias.FillHandling(conditions, generator);
            
            // ['sp_dropalias'],
            generator.AddCommonObject(conditions.All.Only8To9, Proc.Infos.sp_dropalias);

            // The pairing with sp_addalias holds only through both blocks using the same Only8To9
            // condition. Changing one condition without the other lets the two procedures be gated
            // differently.
            Params.sp_dropalias.Fill(conditions, generator);
            Params.sp_dropalias.FillDefault(conditions, generator);
            Params.sp_dropalias.FillHandling(conditions, generator);

            // ['sp_addextendedproperty'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_addextendedproperty);

            // The add, update and drop extended-property procedures form three consecutive More8
            // blocks. Each has its own Params type, so their parameters are filled separately and
            // a change to one does not carry over to the others.
            Params.sp_addextendedproperty.Fill(conditions, generator);
            Params.sp_addextendedproperty.FillDefault(conditions, generator);
            Params.sp_addextendedproperty.FillHandling(conditions, generator);

            // ['sp_updateextendedproperty'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_updateextendedproperty);

            Params.sp_updateextendedproperty.Fill(conditions, generator);
            Params.sp_updateextendedproperty.FillDefault(conditions, generator);
            Params.sp_updateextendedproperty.FillHandling(conditions, generator);

            // ['sp_dropextendedproperty'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_dropextendedproperty);

            Params.sp_dropextendedproperty.Fill(conditions, generator);
            Params.sp_dropextendedproperty.FillDefault(conditions, generator);
            Params.sp_dropextendedproperty.FillHandling(conditions, generator);

            // ['sp_fulltext_column'],
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_fulltext_column);

            // Registered well after the other full-text procedures but under the same More8
            // condition. Its position affects only when the generator receives it, not which
            // condition gates it.
            Params.sp_fulltext_column.Fill(conditions, generator);
            Params.sp_fulltext_column.FillDefault(conditions, generator);
            Params.sp_fulltext_column.FillHandling(conditions, generator);

            // ['sp_executesql'].
            generator.AddCommonObject(conditions.All.More8, Proc.Infos.sp_executesql);

            // sp_executesql is the last block, and blocks run strictly top to bottom. The order of
            // this method is therefore the order in which the generator receives procedures, and a
            // procedure appended after this block arrives last.
            Params.sp_executesql.Fill(conditions, generator);
            Params.sp_executesql.FillDefault(conditions, generator);
            Params.sp_executesql.FillHandling(conditions, generator);
        }
    }
}
