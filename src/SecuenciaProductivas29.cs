/*
 * Matches a fixed sequence of 29 productive grammar rules, one after another, and yields their 29
 * results as a single tuple along with the span of source they cover. Aplica threads a
 * LectorFuente through the rules: each rule starts where the previous one stopped, and the first
 * failure aborts the whole sequence, handing back the reader the caller passed in. Inicio reports
 * the starting terminals by asking the first rule alone. Acepta hands the sequence to a visitor
 * through a Visita overload that carries all 29 type arguments. The rules are fixed at
 * construction and read through properties, and the explicit interface member routes interface
 * calls to the public Aplica.
 */
using System.Collections.Generic;
using Dalveto;

namespace Dalveto.Gramatica {
    /// <summary>
    /// Type parameter Tk is the value type produced by the k-th sub-rule, so the result tuple keeps
    /// positional order: T0 comes from regla0 and T28 from regla28. Implementing IReglaProductiva
    /// of that tuple lets a whole sequence be passed wherever a rule of that result type is
    /// expected.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9,
                                                T10, T11, T12, T13, T14, T15, T16, T17,
                                                T18, T19, T20, T21, T22, T23, T24, T25,
                                                T26, T27, T28>
        : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                            T7, T8, T9, T10, T11, T12, T13,
                            T14, T15, T16, T17, T18, T19, T20,
                            T21, T22, T23, T24, T25, T26, T27,
                            T28)>, IRegla {
        /// <summary>
        /// The sub-rules in the order they must match. They are readonly, so each is fixed after
        /// construction and Aplica never replaces them.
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
        private readonly IReglaProductiva<T16> regla16;
        private readonly IReglaProductiva<T17> regla17;
        private readonly IReglaProductiva<T18> regla18;
        private readonly IReglaProductiva<T19> regla19;
        private readonly IReglaProductiva<T20> regla20;
        private readonly IReglaProductiva<T21> regla21;
        private readonly IReglaProductiva<T22> regla22;
        private readonly IReglaProductiva<T23> regla23;
        private readonly IReglaProductiva<T24> regla24;
        private readonly IReglaProductiva<T25> regla25;
        private readonly IReglaProductiva<T26> regla26;
        private readonly IReglaProductiva<T27> regla27;
        private readonly IReglaProductiva<T28> regla28;
        /// <summary>
        /// These return the stored rule instances as they are, so code reached through Acepta, such
        /// as a visitor, can inspect each position of the sequence.
        /// </summary>
        public IReglaProductiva<T0> Regla0 { get => regla0; }
        public IReglaProductiva<T1> Regla1 { get => regla1; }
        public IReglaProductiva<T2> Regla2 { get => regla2; }
        public IReglaProductiva<T3> Regla3 { get => regla3; }
        public IReglaProductiva<T4> Regla4 { get => regla4; }
        public IReglaProductiva<T5> Regla5 { get => regla5; }
        public IReglaProductiva<T6> Regla6 { get => regla6; }
        public IReglaProductiva<T7> Regla7 { get => regla7; }
        public IReglaProductiva<T8> Regla8 { get => regla8; }
        public IReglaProductiva<T9> Regla9 { get => regla9; }
        public IReglaProductiva<T10> Regla10 { get => regla10; }
        public IReglaProductiva<T11> Regla11 { get => regla11; }
        public IReglaProductiva<T12> Regla12 { get => regla12; }
        public IReglaProductiva<T13> Regla13 { get => regla13; }
        public IReglaProductiva<T14> Regla14 { get => regla14; }
        public IReglaProductiva<T15> Regla15 { get => regla15; }
        public IReglaProductiva<T16> Regla16 { get => regla16; }
        public IReglaProductiva<T17> Regla17 { get => regla17; }
        public IReglaProductiva<T18> Regla18 { get => regla18; }
        public IReglaProductiva<T19> Regla19 { get => regla19; }
        public IReglaProductiva<T20> Regla20 { get => regla20; }
        public IReglaProductiva<T21> Regla21 { get => regla21; }
        public IReglaProductiva<T22> Regla22 { get => regla22; }
        public IReglaProductiva<T23> Regla23 { get => regla23; }
        public IReglaProductiva<T24> Regla24 { get => regla24; }
        public IReglaProductiva<T25> Regla25 { get => regla25; }
        public IReglaProductiva<T26> Regla26 { get => regla26; }
        public IReglaProductiva<T27> Regla27 { get => regla27; }
        public IReglaProductiva<T28> Regla28 { get => regla28; }
        /// <summary>
        /// Internal, so instances are built only inside this assembly. Argument order fixes match
        /// order: p_regla0 is tried first and p_regla28 last. No argument is checked for null; a
        /// null rule surfaces only later, when Inicio, Aplica or Acepta's visitor uses it.
        /// </summary>
        internal
             SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1,
                                  IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3,
                                  IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5,
                                  IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7,
                                  IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9,
                                  IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11,
                                  IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13,
                                  IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15,
                                  IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17,
                                  IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19,
                                  IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21,
                                  IReglaProductiva<T22> p_regla22, IReglaProductiva<T23> p_regla23,
                                  IReglaProductiva<T24> p_regla24, IReglaProductiva<T25> p_regla25,
                                  IReglaProductiva<T26> p_regla26, IReglaProductiva<T27> p_regla27,
                                  IReglaProductiva<T28> p_regla28
            ) {
                // Plain assignments in argument order; no rule is invoked here, so building the
                // sequence reads no input.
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
                regla16 = p_regla16;
                regla17 = p_regla17;
                regla18 = p_regla18;
                regla19 = p_regla19;
                regla20 = p_regla20;
                regla21 = p_regla21;
                regla22 = p_regla22;
                regla23 = p_regla23;
                regla24 = p_regla24;
                regla25 = p_regla25;
                regla26 = p_regla26;
                regla27 = p_regla27;
                regla28 = p_regla28;
        }
        /// <summary>
        /// The starting terminals come from regla0 alone. None of regla1 to regla28 is consulted,
        /// so the set is exactly what the first rule reports, with no union or filtering added
        /// here.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();
        /// <summary>
        /// Tries the 29 rules strictly in order on a chain of readers, and returns a success flag,
        /// the covered span, the tuple of values and the reader positioned after the last match.
        /// The result is all or nothing: either every rule matched and all 29 values are present,
        /// or the caller gets false, an empty Extension, a default tuple and its own reader back.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, 
                                  T7, T8, T9, T10, T11, T12, T13, 
                                  T14, T15, T16, T17, T18, T19, T20,
                                  T21, T22, T23, T24, T25, T26, T27, 
                                  T28), LectorFuente)
               Aplica(in LectorFuente p_lector) {
                // The first rule reads from the caller's reader. Because the parameter is passed
                // by in, this method cannot reassign it, so the original position stays available
                // for every failure return below.
                var (exito, extension, c0, lector_0) = regla0.Aplica(in p_lector);
                // Returning p_lector rather than a partly advanced reader lets the caller try
                // another alternative from the same position, as if this sequence had never run.
                if(!exito) return (false, new Extension(), default, p_lector);
                // The start of the combined span is taken once, from the first rule's extension.
                // extension is overwritten by every later rule, so this must be read here,
                // before the next assignment, or the span would start at the last rule instead.
                var inicio = extension.Inicio;
                (exito, extension, var c1, var lector_1) = regla1.Aplica(in lector_0);
                // From here on each rule reads from the reader left by the previous one, so
                // lector_k feeds rule k+1. Example: if regla5 fails, the values c0 to c4 and
                // lector_4 are dropped, and the caller gets p_lector, not lector_4.
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c2, var lector_2) = regla2.Aplica(in lector_1);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c3, var lector_3) = regla3.Aplica(in lector_2);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c4, var lector_4) = regla4.Aplica(in lector_3);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c5, var lector_5) = regla5.Aplica(in lector_4);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c6, var lector_6) = regla6.Aplica(in lector_5);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c7, var lector_7) = regla7.Aplica(in lector_6);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c8, var lector_8) = regla8.Aplica(in lector_7);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c9, var lector_9) = regla9.Aplica(in lector_8);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c10, var lector_10) = regla10.Aplica(in lector_9);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c11, var lector_11) = regla11.Aplica(in lector_10);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c12, var lector_12) = regla12.Aplica(in lector_11);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c13, var lector_13) = regla13.Aplica(in lector_12);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c14, var lector_14) = regla14.Aplica(in lector_13);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c15, var lector_15) = regla15.Aplica(in lector_14);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c16, var lector_16) = regla16.Aplica(in lector_15);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c17, var lector_17) = regla17.Aplica(in lector_16);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c18, var lector_18) = regla18.Aplica(in lector_17);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c19, var lector_19) = regla19.Aplica(in lector_18);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c20, var lector_20) = regla20.Aplica(in lector_19);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c21, var lector_21) = regla21.Aplica(in lector_20);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c22, var lector_22) = regla22.Aplica(in lector_21);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c23, var lector_23) = regla23.Aplica(in lector_22);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c24, var lector_24) = regla24.Aplica(in lector_23);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c25, var lector_25) = regla25.Aplica(in lector_24);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c26, var lector_26) = regla26.Aplica(in lector_25);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c27, var lector_27) = regla27.Aplica(in lector_26);
                if(!exito) return (false, new Extension(), default, p_lector);
                (exito, extension, var c28, var lector_28) = regla28.Aplica(in lector_27);
                // The same check guards the last rule: even after 28 successes, a failure here
                // discards every value and rewinds to p_lector.
                if(!exito) return (false, new Extension(), default, p_lector);
                // The span runs from inicio, the first rule's start, to the position of the final
                // reader; the extension reported by regla28 is not used. Example: if regla0's
                // match starts at position A and lector_28 stands at position B, the result is
                // Extension(A, B). lector_28 is returned so the caller continues right after the
                // sequence.
                return (true, new Extension(inicio, lector_28.Posicion), 
                        (c0, c1, c2, c3, c4, c5, c6, 
                            c7, c8, c9, c10, c11, c12, c13, 
                            c14, c15, c16, c17, c18, c19, c20,
                            c21, c22, c23, c24, c25, c26, c27,
                            c28), lector_28);
               }
        /// <summary>
        /// Double dispatch: the visitor's Visita overload is selected by the 29 type arguments and
        /// receives this sequence, whose Regla0 to Regla28 properties it can read. Whatever Visita
        /// returns is passed back unchanged, and p_parametros is forwarded as is.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) 
            => p_visitante.Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9,
                                  T10, T11, T12, T13, T14, T15, T16, T17,
                                  T18, T19, T20, T21, T22, T23, T24, T25,
                                  T26, T27, T28>(this, p_parametros);
        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6,
                            T7, T8, T9, T10, T11, T12, T13,
                            T14, T15, T16, T17, T18, T19, T20,
                            T21, T22, T23, T24, T25, T26, T27,
                             T28), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                                                                      T7, T8, T9, T10, T11, T12, T13,
                                                                      T14, T15, T16, T17, T18, T19, T20,
                                                                      T21, T22, T23, T24, T25, T26, T27,
                                                                       T28)>.Aplica(in LectorFuente p_lector) => this.Aplica(in p_lector);
    }
}
