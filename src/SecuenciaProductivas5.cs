/*
 * Matches five productive rules in a row, each one reading from the reader the previous rule
 * returned, and combines their five results into a single tuple together with the span they cover.
 * If any rule fails, the whole sequence fails and returns the reader it was given, so nothing
 * earlier rules consumed is kept.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    public class SecuenciaProductivas<T0, T1, T2, T3, T4> : IReglaProductiva<(T0, T1, T2, T3, T4)>, IRegla
    {
        /// <summary>
        /// The constructor assigns these once, and their order fixes the order in which they are
        /// matched.
        /// </summary>
        private readonly IReglaProductiva<T0> regla0;
        private readonly IReglaProductiva<T1> regla1;
        private readonly IReglaProductiva<T2> regla2;
        private readonly IReglaProductiva<T3> regla3;
        private readonly IReglaProductiva<T4> regla4;

        public IReglaProductiva<T0> Regla0 => regla0;
        public IReglaProductiva<T1> Regla1 => regla1;
        public IReglaProductiva<T2> Regla2 => regla2;
        public IReglaProductiva<T3> Regla3 => regla3;
        public IReglaProductiva<T4> Regla4 => regla4;

        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1,
                                       IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4)
        {
            regla0 = p_regla0;
            regla1 = p_regla1;
            regla2 = p_regla2;
            regla3 = p_regla3;
            regla4 = p_regla4;
        }

        public IEnumerable<ITerminal> Inicio()
        {
            // The possible starting terminals come from the first rule alone.
            return regla0.Inicio();
        }

        public (bool, Extension, (T0, T1, T2, T3, T4), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            var (aplica_0, ext_0, result_0, lector_0) = regla0.Aplica(p_lector);

            if (!aplica_0)
                return (false, default(Extension), default, p_lector);

            // The span's start comes from the first rule's extension, and its end comes from the
            // final reader position.
            var ini = ext_0.Inicio;
            var (aplica_1, ext_1, result_1, lector_1) = regla1.Aplica(lector_0);

            // Failure returns p_lector, not lector_0, which discards what earlier rules read.
            if (!aplica_1)
                return (false, default(Extension), default, p_lector);

            var (aplica_2, ext_2, result_2, lector_2) = regla2.Aplica(lector_1);

            if (!aplica_2)
                return (false, default(Extension), default, p_lector);

            var (aplica_3, ext_3, result_3, lector_3) = regla3.Aplica(lector_2);

            if (!aplica_3)
                return (false, default(Extension), default, p_lector);

            var (aplica_4, ext_4, result_4, lector_4) = regla4.Aplica(lector_3);

            if (!aplica_4)
                return (false, default(Extension), default, p_lector);

            // For example, if rule 0 starts at 3 and the reader stands at 10 after rule 4, the
            // extension is (3, 10).
            return (true, new Extension(ini, lector_4.Posicion), (result_0, result_1, result_2, result_3, result_4), lector_4);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            // Double dispatch lets the visitor pick its overload for this five-rule sequence type.
            return p_visitante.Visita(this, p_parametros);
        }

        (bool, Extension, (T0, T1, T2, T3, T4), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4)>.Aplica(in LectorFuente p_lector) => Aplica(p_lector);
    }
}
