/*
 * Parses a fixed sequence of sixteen sub-rules in order and yields all their values as one
 * 16-element tuple. Aplica threads the reader returned by each rule into the next. The first
 * failure abandons the whole match and hands back the reader the caller passed in. On success, the
 * reported extension spans from where the first rule's match began to the position reached after
 * the sixteenth. Inicio and Acepta let the sequence take part in start-terminal queries and
 * visitor traversals like any other rule.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// The generic parameter at each position fixes both the rule type accepted there and the tuple
    /// slot it fills, so rule order and result order always match.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>
    : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15)>
    {
        /// <summary>
        /// The rules are assigned once in the constructor and never replaced, so a sequence's
        /// structure is fixed after creation.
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
        private readonly IReglaProductiva<T12> regla12;
        private readonly IReglaProductiva<T13> regla13;
        private readonly IReglaProductiva<T14> regla14;
        private readonly IReglaProductiva<T15> regla15;

        /// <summary>
        /// Read-only accessors expose each sub-rule so visitors can walk into the sequence without
        /// changing it.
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
        public IReglaProductiva<T12> Regla12 => regla12;
        public IReglaProductiva<T13> Regla13 => regla13;
        public IReglaProductiva<T14> Regla14 => regla14;
        public IReglaProductiva<T15> Regla15 => regla15;

        /// <summary>
        /// Being internal, only code in the same assembly can build a sequence; the arguments are
        /// stored as given, with no null checks.
        /// </summary>
        internal SecuenciaProductivas(
            IReglaProductiva<T0> p_regla0,
            IReglaProductiva<T1> p_regla1,
            IReglaProductiva<T2> p_regla2,
            IReglaProductiva<T3> p_regla3,
            IReglaProductiva<T4> p_regla4,
            IReglaProductiva<T5> p_regla5,
            IReglaProductiva<T6> p_regla6,
            IReglaProductiva<T7> p_regla7,
            IReglaProductiva<T8> p_regla8,
            IReglaProductiva<T9> p_regla9,
            IReglaProductiva<T10> p_regla10,
            IReglaProductiva<T11> p_regla11,
            IReglaProductiva<T12> p_regla12,
            IReglaProductiva<T13> p_regla13,
            IReglaProductiva<T14> p_regla14,
            IReglaProductiva<T15> p_regla15
        )
        {
            regla0 = p_regla0;
            regla1 = p_regla1;
            regla2 = p_regla2;
            regla3 = p_regla3;
            regla4 = p_regla4;
            regla5 = p_regla5;
            regla6 = p_regla6;
            regla7 = p_regla7;
            regla8 = p_regla8;
            regla9 = p_regla9;
            regla10 = p_regla10;
            regla11 = p_regla11;
            regla12 = p_regla12;
            regla13 = p_regla13;
            regla14 = p_regla14;
            regla15 = p_regla15;
        }

        /// <summary>
        /// Takes the start terminals from the first rule alone, since only regla0 reads at the
        /// sequence's starting position.
        /// </summary>
        public IEnumerable<ITerminal> Inicio()
        => regla0.Inicio();

        /// <summary>
        /// Applies each rule to the reader left by the one before it; the returned tuple is
        /// (success, matched span, values, reader after the match).
        /// </summary>
        public (bool, Extension, (T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15), LectorFuente) 
        Aplica(in LectorFuente p_lector)
        {
            // The first rule reads from the caller's reader; later rules read from the local
            // lector that each step overwrites.
            var (exito, extension, t0, lector) = regla0.Aplica(p_lector);
            if (!exito)
                return (false, default, default, p_lector);
            // Only the first rule's start is kept, because each later call overwrites extension
            // with that rule's own narrower span.
            var inicio = extension.Inicio;
            (exito, extension, var t1, lector) = regla1.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t2, lector) = regla2.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t3, lector) = regla3.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t4, lector) = regla4.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t5, lector) = regla5.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t6, lector) = regla6.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t7, lector) = regla7.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t8, lector) = regla8.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t9, lector) = regla9.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t10, lector) = regla10.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t11, lector) = regla11.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t12, lector) = regla12.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t13, lector) = regla13.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t14, lector) = regla14.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            (exito, extension, var t15, lector) = regla15.Aplica(lector);
            if (!exito)
                return (false, default, default, p_lector);
            // The span runs from the saved start to the final reader position; if regla0 matched
            // from position 10 and the reader ends at 42, the result is Extension(10, 42).
            return (true, new Extension(inicio, lector.Posicion), (t0,t1,t2,t3,t4,t5,t6,t7,t8,t9,t10,t11,t12,t13,t14,t15), lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            // Double dispatch: passing this lets the visitor select the overload for this 16-rule
            // sequence type.
            return p_visitante.Visita(this, p_parametros);
        }
    }
}
