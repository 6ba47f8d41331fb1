namespace Dalveto.Gramatica
{
    /// <summary>
    /// Composición de una secuencia de reglas
    /// </summary>
    public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)>, IRegla
    {

        #region Métodos

        /// <summary>
        /// Aplica una regla productiva a la secuencia
        /// donde cada regla tiene un valor de la regla productiva 0
        /// donde cada regla tiene un valor de la regla productiva 1
        /// donde cada regla tiene un valor de la regla productiva 2
        /// donde cada regla tiene un valor de la regla productiva 3
        /// donde cada regla tiene un valor de la regla productiva 4
        /// donde cada regla tiene un valor de la regla productiva 5
        /// donde cada regla tiene un valor de la regla productiva 6
        /// donde cada regla tiene un valor de la regla productiva 7
        /// donde cada regla tiene un valor de la regla productiva 8
        /// donde cada regla tiene un valor de la regla productiva 9
        /// donde cada regla tiene un valor de la regla productiva 10
        /// donde cada regla tiene un valor de la regla productiva 11
        /// donde cada regla tiene un valor de la regla productiva 12
        /// donde cada regla tiene un valor de la regla productiva 13
        /// </summary>
        /// <param name="p_lector"></param>
        /// <returns></returns>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            // The sub-rules are chained by reader: each one receives the reader returned by the
            // previous one. Passing p_lector again to a later rule would make it match from the
            // start of the sequence.
            var (v_ok0, v_extension0, v_valor0, v_lector0) = regla0.Aplica(in p_lector);
            // Every failure returns the caller's original p_lector, not the partly advanced
            // reader. On a failed match the sequence consumes nothing, so an enclosing rule can
            // try another option from the same point.
            if (!v_ok0) { return (false, default(Extension), default, p_lector); }
            // The start of the span is taken from regla0's own extension, not from p_lector. If
            // regla0 skips something before its match, the skipped part stays outside the reported
            // span.
            Posicion v_inicio = v_extension0.Inicio;
            var (v_ok1, v_extension1, v_valor1, v_lector1) = regla1.Aplica(in v_lector0);
            if (!v_ok1) { return (false, default(Extension), default, p_lector); }
            var (v_ok2, v_extension2, v_valor2, v_lector2) = regla2.Aplica(in v_lector1);
            if (!v_ok2) { return (false, default(Extension), default, p_lector); }
            var (v_ok3, v_extension3, v_valor3, v_lector3) = regla3.Aplica(in v_lector2);
            if (!v_ok3) { return (false, default(Extension), default, p_lector); }
            var (v_ok4, v_extension4, v_valor4, v_lector4) = regla4.Aplica(in v_lector3);
            if (!v_ok4) { return (false, default(Extension), default, p_lector); }
            var (v_ok5, v_extension5, v_valor5, v_lector5) = regla5.Aplica(in v_lector4);
            if (!v_ok5) { return (false, default(Extension), default, p_lector); }
            var (v_ok6, v_extension6, v_valor6, v_lector6) = regla6.Aplica(in v_lector5);
            if (!v_ok6) { return (false, default(Extension), default, p_lector); }
            var (v_ok7, v_extension7, v_valor7, v_lector7) = regla7.Aplica(in v_lector6);
            if (!v_ok7) { return (false, default(Extension), default, p_lector); }
            var (v_ok8, v_extension8, v_valor8, v_lector8) = regla8.Aplica(in v_lector7);
            if (!v_ok8) { return (false, default(Extension), default, p_lector); }
            var (v_ok9, v_extension9, v_valor9, v_lector9) = regla9.Aplica(in v_lector8);
            if (!v_ok9) { return (false, default(Extension), default, p_lector); }
            var (v_ok10, v_extension10, v_valor10, v_lector10) = regla10.Aplica(in v_lector9);
            if (!v_ok10) { return (false, default(Extension), default, p_lector); }
            var (v_ok11, v_extension11, v_valor11, v_lector11) = regla11.Aplica(in v_lector10);
            if (!v_ok11) { return (false, default(Extension), default, p_lector); }
            var (v_ok12, v_extension12, v_valor12, v_lector12) = regla12.Aplica(in v_lector11);
            if (!v_ok12) { return (false, default(Extension), default, p_lector); }
            var (v_ok13, v_extension13, v_valor13, v_lector13) = regla13.Aplica(in v_lector12);
            // The per-step extensions are never used for the result; only each ok flag and reader
            // matter.
            if (!v_ok13) { return (false, default(Extension), default, p_lector); }
            // The span runs from the start of regla0 to the position of the final reader. For
            // example, if regla0 starts at 10 and regla13 leaves the reader at 42, the result
            // covers 10 to 42. The values come back in the same order as the rules.
            return (true, new Extension(v_inicio, v_lector13.Posicion), (v_valor0, v_valor1, v_valor2, v_valor3, v_valor4, v_valor5, v_valor6, v_valor7, v_valor8, v_valor9, v_valor10, v_valor11, v_valor12, v_valor13), v_lector13);
        }
        #endregion
    }
}
