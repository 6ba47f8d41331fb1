/*
 * Matches 21 grammar rules one after another and, if all of them succeed, returns their 21 results
 * as one tuple. Aplica passes the reader each rule returns to the next rule, so each rule starts
 * where the one before it stopped. The first failure ends the run and hands back the reader
 * exactly as it was given. On success, the reported span runs from the start of the first rule's
 * match to the position of the last reader. Inicio delegates to the first rule, and Acepta passes
 * the whole sequence to a visitor, which can reach each part through the Regla properties.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Implements IReglaProductiva over a tuple type, so a whole sequence can itself be given as
    /// one element of another sequence or rule.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8,
                                      T9, T10, T11, T12, T13, T14, T15, T16, T17, T18,
                                      T19, T20>
        : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20)>
    {
        /// <summary>
        /// The 21 rules in match order. The number in each name is both the rule's position in the
        /// sequence and the position of its result in the output tuple. They are set once by the
        /// constructor and never replaced.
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

        /// <summary>
        /// Read-only access to each rule, in the same order as the fields. No member lets a rule be
        /// swapped after construction.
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

        /// <summary>
        /// Internal, so sequences can only be built from inside this assembly. Rules are stored as
        /// given, with no null check. A null rule is only noticed when Inicio or Aplica reaches it,
        /// and for Aplica that happens only if every earlier rule succeeded.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1,
                                      IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3,
                                      IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5,
                                      IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7,
                                      IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9,
                                      IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11,
                                      IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13,
                                      IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15,
                                      IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17,
                                      IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19,
                                      IReglaProductiva<T20> p_regla20)
        {
            this.regla0 = p_regla0;
            this.regla1 = p_regla1;
            this.regla2 = p_regla2;
            this.regla3 = p_regla3;
            this.regla4 = p_regla4;
            this.regla5 = p_regla5;
            this.regla6 = p_regla6;
            this.regla7 = p_regla7;
            this.regla8 = p_regla8;
            this.regla9 = p_regla9;
            this.regla10 = p_regla10;
            this.regla11 = p_regla11;
            this.regla12 = p_regla12;
            this.regla13 = p_regla13;
            this.regla14 = p_regla14;
            this.regla15 = p_regla15;
            this.regla16 = p_regla16;
            this.regla17 = p_regla17;
            this.regla18 = p_regla18;
            this.regla19 = p_regla19;
            this.regla20 = p_regla20;
        }

        /// <summary>
        /// Reports only the first rule's starting terminals; the other twenty rules are not
        /// consulted here.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => this.regla0.Inicio();

        /// <summary>
        /// Returns four things: a success flag, the matched span, the tuple of all 21 results, and
        /// the reader to continue from.
        /// </summary>
        public (bool exito, Extension extension,


              (T0 resultado0, T1 resultado1, T2 resultado2, T3 resultado3, T4 resultado4, T5 resultado5, T6 resultado6, T7 resultado7, T8 resultado8, T9 resultado9, T10 resultado10, T11 resultado11, T12 resultado12, T13 resultado13, T14 resultado14, T15 resultado15, T16 resultado16, T17 resultado17, T18 resultado18, T19 resultado19, T20 resultado20) resultado, LectorFuente lector)

                                     Aplica(in LectorFuente p_lector)
        {
            // The first rule reads from the caller's reader. Each later rule gets the reader the
            // previous one returned, which is what makes the rules consume consecutive input.
            var (exito0, extension0, resultado0, lector0) = regla0.Aplica(in p_lector);
            // On failure the returned reader is the untouched p_lector rather than lector0, so the
            // caller continues as if nothing was consumed. The same holds for every later failure
            // in this method.
            if (!exito0) return (false, default(Extension), default,
                                 p_lector);
            // Only the start of the first match is kept, read before any other rule runs. The end
            // of the whole span comes later from lector20's position, so the extensions of the
            // other rules are never combined.
            var inicio0 = extension0.Inicio;

            var (exito1, extension1, resultado1, lector1) = regla1.Aplica(in lector0);
            if (!exito1) return (false, default(Extension), default,
                                 p_lector);

            var (exito2, extension2, resultado2, lector2) = regla2.Aplica(in lector1);
            if (!exito2) return (false, default(Extension), default,
                                 p_lector);



            // The pattern repeats unchanged: rule k reads from the reader rule k-1 returned, and
            // any failure discards results 0 through k-1 along with their readers. For instance,
            // if rule 3 fails after rules 0 to 2 consumed input, the caller still gets p_lector
            // back together with a default tuple and a default Extension.
            var (exito3, extension3, resultado3, lector3) = regla3.Aplica(in lector2);
            if (!exito3) return (false, default(Extension), default,
                                 p_lector);

            var (exito4, extension4, resultado4, lector4) = regla4.Aplica(in lector3);
            if (!exito4) return (false, default(Extension), default,
                                 p_lector);

            var (exito5, extension5, resultado5, lector5) = regla5.Aplica(in lector4);
            if (!exito5) return (false, default(Extension), default,
                                 p_lector);

            var (exito6, extension6, resultado6, lector6) = regla6.Aplica(in lector5);
            if (!exito6) return (false, default(Extension), default,
                                 p_lector);

            var (exito7, extension7, resultado7, lector7) = regla7.Aplica(in lector6);
            if (!exito7) return (false, default(Extension), default,
                                 p_lector);

            var (exito8, extension8, resultado8, lector8) = regla8.Aplica(in lector7);
            if (!exito8) return (false, default(Extension), default,
                                 p_lector);

            var (exito9, extension9, resultado9, lector9) = regla9.Aplica(in lector8);
            if (!exito9) return (false, default(Extension), default,
                                 p_lector);

            var (exito10, extension10, resultado10, lector10) = regla10.Aplica(in lector9);
            if (!exito10) return (false, default(Extension), default,
                                 p_lector);

            var (exito11, extension11, resultado11, lector11) = regla11.Aplica(in lector10);
            if (!exito11) return (false, default(Extension), default,
                                 p_lector);

            var (exito12, extension12, resultado12, lector12) = regla12.Aplica(in lector11);
            if (!exito12) return (false, default(Extension), default,
                                 p_lector);



            // Partial results are never returned. A failure this far in, after thirteen successful
            // rules, yields the same false, default, default, p_lector answer as a failure of the
            // very first rule.
            var (exito13, extension13, resultado13, lector13) = regla13.Aplica(in lector12);
            if (!exito13) return (false, default(Extension), default,
                                 p_lector);

            var (exito14, extension14, resultado14, lector14) = regla14.Aplica(in lector13);
            if (!exito14) return (false, default(Extension), default,
                                 p_lector);

            var (exito15, extension15, resultado15, lector15) = regla15.Aplica(in lector14);
            if (!exito15) return (false, default(Extension), default,
                                 p_lector);

            var (exito16, extension16, resultado16, lector16) = regla16.Aplica(in lector15);
            if (!exito16) return (false, default(Extension), default,
                                 p_lector);

            var (exito17, extension17, resultado17, lector17) = regla17.Aplica(in lector16);
            if (!exito17) return (false, default(Extension), default,
                                 p_lector);

            var (exito18, extension18, resultado18, lector18) = regla18.Aplica(in lector17);
            if (!exito18) return (false, default(Extension), default,
                                 p_lector);

            var (exito19, extension19, resultado19, lector19) = regla19.Aplica(in lector18);
            if (!exito19) return (false, default(Extension), default,
                                 p_lector);

            // The last rule. Its reader supplies both the end position of the span and the reader
            // handed back to the caller.
            var (exito20, extension20, resultado20, lector20) = regla20.Aplica(in lector19);
            if (!exito20) return (false, default(Extension), default,
                                 p_lector);

            // Worked case: if the first rule's extension starts at 5 and the last rule leaves the
            // reader at Posicion 42, the result span is Extension(5, 42). Results are packed in
            // rule order, so resultado0 from regla0 is element 0 and resultado20 is element 20.
            return (true, new Extension(inicio0, lector20.Posicion),
                           (resultado0, resultado1, resultado2, resultado3, resultado4, resultado5,
                            resultado6, resultado7, resultado8, resultado9, resultado10, resultado11,
                            resultado12, resultado13, resultado14, resultado15, resultado16, resultado17,
                            resultado18, resultado19, resultado20),

                           lector20);
        }

        /// <summary>
        /// Double dispatch: the visitor's Visita is called with this sequence as argument, and the
        /// visitor's parameters and result pass straight through unchanged.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            return p_visitante.Visita(this, p_parametros);
        }

        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20), LectorFuente)
            IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
    }
}
