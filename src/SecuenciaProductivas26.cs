/*
 * Matches twenty-six productive rules one after another as a single rule and yields a 26-element
 * tuple of their tokens. Aplica passes the LectorFuente returned by each rule into the next, from
 * regla0 to regla25. At the first failure it returns failure along with the reader it was given,
 * so the caller can retry from the same place. On success it reports the span from where the first
 * rule's match began to the reader position after the last rule. Inicio takes the start terminals
 * from the first rule only, and Acepta hands the whole sequence to a visitor typed with all
 * twenty-six token types.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// The produced value is a C# value tuple with twenty-six elements, and the order of its
    /// elements matches the order of the type parameters. The language nests elements past the
    /// seventh into a rest tuple behind the scenes, but callers can still use Item1 through Item26.
    /// </summary>
    public class SecuenciaProductivas<
        T0, T1, T2, T3, T4, T5, T6, T7, T8, T9,
        T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, 
        T20, T21, T22, T23, T24, T25
    > : IReglaProductiva<(
               T0,T1,T2,T3,T4,T5,T6,
               T7,T8,T9,T10,T11,T12,T13,
               T14,T15,T16,T17,T18,T19,T20,
               T21,T22,T23,T24,T25
        )>, IRegla
    {
        /// <summary>
        /// Each field holds the rule for one position, and its suffix is that position in the
        /// sequence. These fields are assigned only in the constructor, and Aplica runs them in
        /// ascending order.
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

        /// <summary>
        /// These read-only accessors expose the component rules without allowing replacement, for
        /// example to a visitor that receives this sequence through Acepta.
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

        /// <summary>
        /// Because the constructor is internal, only code in the same assembly can build a
        /// sequence. Arguments are stored as given and none is checked here, so a null rule would
        /// surface only when Inicio or Aplica calls it.
        /// </summary>
        internal SecuenciaProductivas( IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19, IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21, IReglaProductiva<T22> p_regla22, IReglaProductiva<T23> p_regla23, IReglaProductiva<T24> p_regla24, IReglaProductiva<T25> p_regla25 )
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
        }

        /// <summary>
        /// Only regla0 is consulted, so the start set is exactly the one the first rule reports.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();
        /// <summary>
        /// The reader is passed with in, so this method never replaces the caller's variable.
        /// Progress is carried only through the local resto, which each step reassigns.
        /// </summary>
        public (bool, Extension, (T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12,T13,T14,T15,T16,T17,T18,T19,T20,T21,T22,T23,T24,T25), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension rango, T0 token0, LectorFuente resto) = regla0.Aplica(p_lector);
            // If the first rule fails, nothing has been consumed and the result echoes the
            // original reader with default span and tokens.
            if (!exito)
                return (false, default, default, p_lector);

            // The start is captured here because every later step overwrites rango. The returned
            // span therefore begins at the first rule's match, not at the reader's original
            // position.
            Posicion inicio = rango.Inicio;

            (exito, rango, T1 token1, resto) = regla1.Aplica(resto);
            // Every later failure also returns p_lector rather than resto, so any partial progress
            // is discarded. For example, if rules 0 to 4 succeed and regla5 fails, the caller gets
            // back its own reader, as if nothing had been read.
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T2 token2, resto) = regla2.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T3 token3, resto) = regla3.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T4 token4, resto) = regla4.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T5 token5, resto) = regla5.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T6 token6, resto) = regla6.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T7 token7, resto) = regla7.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T8 token8, resto) = regla8.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T9 token9, resto) = regla9.Aplica(resto);
            // Tokens from steps already matched are local variables, and an early return drops
            // them along with the tuple, which comes back as default.
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T10 token10, resto) = regla10.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T11 token11, resto) = regla11.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T12 token12, resto) = regla12.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T13 token13, resto) = regla13.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T14 token14, resto) = regla14.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T15 token15, resto) = regla15.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T16 token16, resto) = regla16.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T17 token17, resto) = regla17.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T18 token18, resto) = regla18.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T19 token19, resto) = regla19.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T20 token20, resto) = regla20.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T21 token21, resto) = regla21.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T22 token22, resto) = regla22.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T23 token23, resto) = regla23.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T24 token24, resto) = regla24.Aplica(resto);
            if (!exito)
                return (false, default, default, p_lector);

            (exito, rango, T25 token25, resto) = regla25.Aplica(resto);
            // The last rule uses the same check, so success requires all twenty-six rules to match
            // in order.
            if (!exito)
                return (false, default, default, p_lector);

            // The end of the span comes from resto.Posicion after regla25, not from regla25's own
            // range. For instance, if the first match starts at position 3 and the final reader
            // sits at 40, the span runs from 3 to 40. The same resto is returned, so the caller
            // continues from there.
            return (
                true,
                new Extension(inicio, resto.Posicion),
                (token0, token1, token2, token3, token4, token5, token6, token7, token8, token9, token10, token11, token12, token13, token14, token15, token16, token17, token18, token19, token20, token21, token22, token23, token24, token25),
                resto
            );
        }

        /// <summary>
        /// This is double dispatch: the visitor's generic Visita is called with this sequence and
        /// all twenty-six type arguments, so the visitor sees the concrete token types and its
        /// result is returned unchanged.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>( IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros ) => p_visitante.Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25>( this, p_parametros );
    }
}
