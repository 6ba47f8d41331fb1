/*
 * Chains twelve grammar rules into one rule that matches only when all twelve match one after
 * another. Each rule is applied to the reader returned by the one before it, so every rule
 * consumes input from where its predecessor stopped. If any rule fails, the whole sequence fails
 * and returns the reader it was given. On success it yields the twelve produced values, the span
 * from the first rule's start to the final reader position, and the advanced reader. The first
 * rule alone supplies the start terminals, and visitors are dispatched back to this concrete type.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// The produced value is a tuple of seven values followed by a nested tuple holding the last
    /// five, so callers read items 7 to 11 through the inner tuple.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11))>
    {
        /// <summary>
        /// The first rule decides the start terminals and the point where the sequence's extension
        /// begins.
        /// </summary>
        private readonly IReglaProductiva<T0> regla0;

        private readonly IReglaProductiva<T1> regla1;

        private readonly IReglaProductiva<T2> regla2;

        private readonly IReglaProductiva<T3> regla3;

        private readonly IReglaProductiva<T4> regla4;

        private readonly IReglaProductiva<T5> regla5;

        private readonly IReglaProductiva<T6> regla6;

        private readonly IReglaProductiva<T7> regla7;

        private readonly IReglaProductiva<T8> regla8;

        private readonly IReglaProductiva<T9> regla9;

        private readonly IReglaProductiva<T10> regla10;

        private readonly IReglaProductiva<T11> regla11;

        /// <summary>
        /// The read-only accessors expose each rule in order, so code that receives this instance,
        /// such as a visitor, can walk the parts of the sequence.
        /// </summary>
        public IReglaProductiva<T0> Regla0 => regla0;

        public IReglaProductiva<T1> Regla1 => regla1;

        public IReglaProductiva<T2> Regla2 => regla2;

        public IReglaProductiva<T3> Regla3 => regla3;

        public IReglaProductiva<T4> Regla4 => regla4;

        public IReglaProductiva<T5> Regla5 => regla5;

        public IReglaProductiva<T6> Regla6 => regla6;

        public IReglaProductiva<T7> Regla7 => regla7;

        public IReglaProductiva<T8> Regla8 => regla8;

        public IReglaProductiva<T9> Regla9 => regla9;

        public IReglaProductiva<T10> Regla10 => regla10;

        public IReglaProductiva<T11> Regla11 => regla11;

        /// <summary>
        /// Internal, so instances come only from inside the assembly; the tuple assignment stores
        /// each parameter in the field with the same index.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11) => (regla0, regla1, regla2, regla3, regla4, regla5, regla6, regla7, regla8, regla9, regla10, regla11) = (p_regla0, p_regla1, p_regla2, p_regla3, p_regla4, p_regla5, p_regla6, p_regla7, p_regla8, p_regla9, p_regla10, p_regla11);

        /// <summary>
        /// Only the first rule's start terminals are reported, since input must begin with whatever
        /// that rule accepts.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        /// <summary>
        /// Tries the rules in order, threading each returned reader into the next rule, and stops
        /// at the first rule that reports failure.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11)), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            var (valido_0, extension_0, producido_0, lector_0) = regla0.Aplica(in p_lector);

            // On failure the value and extension are defaults and the caller's original reader
            // comes back, so it can try an alternative from the same place.
            if (!valido_0) return (false, default, default, p_lector);

            // The start is taken from the first rule's extension rather than from the incoming
            // reader's position.
            var inicio = extension_0.Inicio;

            // Rule one reads from where rule zero left off; each later step repeats this, using
            // the previous rule's reader.
            var (valido_1, extension_1, producido_1, lector_1) = regla1.Aplica(in lector_0);

            if (!valido_1) return (false, default, default, p_lector);

            var (valido_2, extension_2, producido_2, lector_2) = regla2.Aplica(in lector_1);

            if (!valido_2) return (false, default, default, p_lector);

            var (valido_3, extension_3, producido_3, lector_3) = regla3.Aplica(in lector_2);

            if (!valido_3) return (false, default, default, p_lector);

            var (valido_4, extension_4, producido_4, lector_4) = regla4.Aplica(in lector_3);

            if (!valido_4) return (false, default, default, p_lector);

            var (valido_5, extension_5, producido_5, lector_5) = regla5.Aplica(in lector_4);

            if (!valido_5) return (false, default, default, p_lector);

            var (valido_6, extension_6, producido_6, lector_6) = regla6.Aplica(in lector_5);

            if (!valido_6) return (false, default, default, p_lector);

            var (valido_7, extension_7, producido_7, lector_7) = regla7.Aplica(in lector_6);

            if (!valido_7) return (false, default, default, p_lector);

            var (valido_8, extension_8, producido_8, lector_8) = regla8.Aplica(in lector_7);

            if (!valido_8) return (false, default, default, p_lector);

            var (valido_9, extension_9, producido_9, lector_9) = regla9.Aplica(in lector_8);

            if (!valido_9) return (false, default, default, p_lector);

            var (valido_10, extension_10, producido_10, lector_10) = regla10.Aplica(in lector_9);

            if (!valido_10) return (false, default, default, p_lector);

            var (valido_11, extension_11, producido_11, lector_11) = regla11.Aplica(in lector_10);

            // A failure this late still discards everything the first eleven rules consumed.
            if (!valido_11) return (false, default, default, p_lector);

            // For example, if rule zero's extension starts at 4 and the last reader stands at 20,
            // the extension runs from 4 to 20.
            return (true, new Extension(inicio, lector_11.Posicion), (producido_0, producido_1, producido_2, producido_3, producido_4, producido_5, producido_6, (producido_7, producido_8, producido_9, producido_10, producido_11)), lector_11);
        }

        /// <summary>
        /// Double dispatch: the visitor's overload for this twelve-rule sequence is chosen, and its
        /// result is returned unchanged.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) => p_visitante.Visita(this, p_parametros);
    }
}
