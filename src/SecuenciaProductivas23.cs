/*
 * Matches a fixed sequence of 23 sub-rules against the input, each one typed by its own capture
 * type, and yields all their captures as one tuple. Aplica threads a LectorFuente through the
 * rules in order, so each rule starts reading where the previous one stopped. It succeeds only if
 * every rule succeeds, and the reader it hands back is the one left by the last rule. The 23 rule
 * references are fixed at construction and only read afterwards. Acepta lets a visitor walk the
 * grammar, and Inicio reports the terminals the sequence can start with.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica {
    /// <summary>
    /// Concatenation of 23 productive rules whose combined capture is a 23-element value tuple,
    /// with element i coming from rule i.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22>
             : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22)>, IRegla {
        /// <summary>
        /// Sub-rules in matching order: regla0 runs first and regla22 last, and the index of each
        /// field is also the position of its capture in the result tuple.
        /// </summary>
        private readonly IReglaProductiva<T0>  regla0;
        private readonly IReglaProductiva<T1>  regla1;
        private readonly IReglaProductiva<T2>  regla2;
        private readonly IReglaProductiva<T3>  regla3;
        private readonly IReglaProductiva<T4>  regla4;
        private readonly IReglaProductiva<T5>  regla5;
        private readonly IReglaProductiva<T6>  regla6;
        private readonly IReglaProductiva<T7>  regla7;
        private readonly IReglaProductiva<T8>  regla8;
        private readonly IReglaProductiva<T9>  regla9;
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

        /// <summary>
        /// Read-only access to each sub-rule, for example so a visitor reached through Acepta can
        /// descend into the children.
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
        public IReglaProductiva<T16> Regla16 => regla16;
        public IReglaProductiva<T17> Regla17 => regla17;
        public IReglaProductiva<T18> Regla18 => regla18;
        public IReglaProductiva<T19> Regla19 => regla19;
        public IReglaProductiva<T20> Regla20 => regla20;
        public IReglaProductiva<T21> Regla21 => regla21;
        public IReglaProductiva<T22> Regla22 => regla22;


        /// <summary>
        /// Stores the 23 rules as given, with no checks or copying, so the same rule instance may
        /// appear in several slots. A null rule is only noticed when Inicio or Aplica calls a
        /// method on it and gets a NullReferenceException.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0,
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
                                  IReglaProductiva<T15> p_regla15,
                                  IReglaProductiva<T16> p_regla16,
                                  IReglaProductiva<T17> p_regla17,
                                  IReglaProductiva<T18> p_regla18,
                                  IReglaProductiva<T19> p_regla19,
                                  IReglaProductiva<T20> p_regla20,
                                  IReglaProductiva<T21> p_regla21,
                                  IReglaProductiva<T22> p_regla22) {
            regla0  = p_regla0;
            regla1  = p_regla1;
            regla2  = p_regla2;
            regla3  = p_regla3;
            regla4  = p_regla4;
            regla5  = p_regla5;
            regla6  = p_regla6;
            regla7  = p_regla7;
            regla8  = p_regla8;
            regla9  = p_regla9;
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
        }

        /// <summary>
        /// The starting terminals are taken from regla0 alone, and none of the later rules are
        /// consulted.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        /// <summary>
        /// Returns a tuple of success flag, covered span, captures and the reader positioned after
        /// the match. On failure it returns the caller's original reader and default values for
        /// span and captures, so a failed sequence consumes no input even when several rules had
        /// already matched.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22), LectorFuente) Aplica(in LectorFuente p_lector) {

            // The first rule reads from the caller's reader, and its result reader lector0 becomes
            // the input of rule 1.
            var (exito0, extension0, captura0, lector0) = regla0.Aplica(in p_lector);
            if (!exito0) return (false, default, default, p_lector);

            // The combined span starts where the first rule reports its own match starting, not at
            // p_lector.Posicion, so any difference between the two is carried into the result.
            var inicioGlobal = extension0.Inicio;

            // Every step has the same shape: rule i reads from lector(i-1), and any failure stops
            // the chain at once, returning p_lector rather than lector(i-1). For example, if rule
            // 5 fails, the captures from rules 0 to 4 are dropped and the caller sees the input
            // unchanged.
            var (exito1, extension1, captura1, lector1) = regla1.Aplica(in lector0);
            if (!exito1) return (false, default, default, p_lector);

            // The per-rule spans extension1 to extension22 are not combined here, and only
            // captures and readers are carried forward from these steps.
            var (exito2, extension2, captura2, lector2) = regla2.Aplica(in lector1);
            if (!exito2) return (false, default, default, p_lector);

            var (exito3, extension3, captura3, lector3) = regla3.Aplica(in lector2);
            if (!exito3) return (false, default, default, p_lector);

            var (exito4, extension4, captura4, lector4) = regla4.Aplica(in lector3);
            if (!exito4) return (false, default, default, p_lector);

            var (exito5, extension5, captura5, lector5) = regla5.Aplica(in lector4);
            if (!exito5) return (false, default, default, p_lector);

            var (exito6, extension6, captura6, lector6) = regla6.Aplica(in lector5);
            if (!exito6) return (false, default, default, p_lector);

            var (exito7, extension7, captura7, lector7) = regla7.Aplica(in lector6);
            if (!exito7) return (false, default, default, p_lector);

            var (exito8, extension8, captura8, lector8) = regla8.Aplica(in lector7);
            if (!exito8) return (false, default, default, p_lector);

            var (exito9, extension9, captura9, lector9) = regla9.Aplica(in lector8);
            if (!exito9) return (false, default, default, p_lector);

            var (exito10, extension10, captura10, lector10) = regla10.Aplica(in lector9);
            if (!exito10) return (false, default, default, p_lector);

            var (exito11, extension11, captura11, lector11) = regla11.Aplica(in lector10);
            if (!exito11) return (false, default, default, p_lector);

            var (exito12, extension12, captura12, lector12) = regla12.Aplica(in lector11);
            if (!exito12) return (false, default, default, p_lector);

            var (exito13, extension13, captura13, lector13) = regla13.Aplica(in lector12);
            if (!exito13) return (false, default, default, p_lector);

            var (exito14, extension14, captura14, lector14) = regla14.Aplica(in lector13);
            if (!exito14) return (false, default, default, p_lector);

            var (exito15, extension15, captura15, lector15) = regla15.Aplica(in lector14);
            if (!exito15) return (false, default, default, p_lector);

            var (exito16, extension16, captura16, lector16) = regla16.Aplica(in lector15);
            if (!exito16) return (false, default, default, p_lector);

            var (exito17, extension17, captura17, lector17) = regla17.Aplica(in lector16);
            if (!exito17) return (false, default, default, p_lector);

            var (exito18, extension18, captura18, lector18) = regla18.Aplica(in lector17);
            if (!exito18) return (false, default, default, p_lector);

            var (exito19, extension19, captura19, lector19) = regla19.Aplica(in lector18);
            if (!exito19) return (false, default, default, p_lector);

            // The chain continues in the same strict order, so a rule that consumes nothing passes
            // its input reader unchanged to the next rule.
            var (exito20, extension20, captura20, lector20) = regla20.Aplica(in lector19);
            if (!exito20) return (false, default, default, p_lector);

            var (exito21, extension21, captura21, lector21) = regla21.Aplica(in lector20);
            if (!exito21) return (false, default, default, p_lector);

            // Last rule, and its result reader lector22 marks where the whole sequence ends.
            var (exito22, extension22, captura22, lector22) = regla22.Aplica(in lector21);
            if (!exito22) return (false, default, default, p_lector);


            // The span runs from the first rule's start to the final reader's position. For
            // example, if regla0's match starts at 10 and lector22.Posicion is 42, the result
            // covers 10 to 42. Captures keep rule order, and lector22 is returned so the caller
            // continues after the sequence.
            return (true, new Extension(inicioGlobal, lector22.Posicion), (captura0, captura1, captura2, captura3, captura4, captura5, captura6, captura7, captura8, captura9, captura10, captura11, captura12, captura13, captura14, captura15, captura16, captura17, captura18, captura19, captura20, captura21, captura22), lector22);
        }

        /// <summary>
        /// Double dispatch: this sequence passes itself and the caller's parameters to the
        /// visitor's Visita and returns whatever the visitor produces, without changing or storing
        /// it.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
            return p_visitante.Visita(this, p_parametros);
        }
    }
}
