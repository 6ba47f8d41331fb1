/*
 * Matches twenty-two sub-rules one after another, in constructor order, as a single rule. Aplica
 * feeds each sub-rule the reader left by the previous one and collects their values into one
 * 22-element tuple. The first failure aborts the whole sequence and hands back the caller's
 * original reader. Inicio reports only the first sub-rule's starting terminals, and Acepta routes
 * a visitor to its overload for this sequence type.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// The return tuple keeps each captured value at the same index as the sub-rule that produced
    /// it, so T5 is always the value from regla5.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21>
        : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21)>, IRegla{
        /// <summary>
        /// Set once by the constructor and never reassigned. The numeric suffix is the order in
        /// which Aplica tries the rules.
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

        /// <summary>
        /// Read-only access to each sub-rule, for example for visitors that walk the grammar
        /// without running it.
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

        /// <summary>
        /// Arguments are stored as given, with no validation. The parameter order fixes the
        /// matching order, so swapping two arguments changes what input the sequence accepts.
        /// </summary>
        internal SecuenciaProductivas( IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19, IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21 ) {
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
        }

        /// <summary>
        /// The terminals that can start the sequence are taken from regla0 alone. No later sub-rule
        /// contributes to this set.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21), LectorFuente) Aplica( in LectorFuente p_lector ) {
            // The failure result is built before any matching and carries the caller's unchanged
            // reader. Every early return therefore rewinds to where the sequence began, whatever
            // intermediate rules consumed. For example, if regla0 through regla4 succeed and
            // regla5 fails, c0 to c4 are discarded and the caller sees its original position.
            var fallo = (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21)), p_lector);

            var e0 = regla0.Aplica( in p_lector );
            if ( !e0.Item1 ) return fallo;
            // The start of the combined extension comes only from the first sub-rule's extension.
            // The extensions returned by every later rule are ignored; only their readers and
            // values are kept.
            var inicio = e0.Item2.Inicio;
            var c0 = e0.Item3;
            // From here on, the local lector carries the reading position. Each step passes it in
            // and then replaces it with the reader the sub-rule returns. p_lector itself is never
            // reassigned, which is what lets fallo rewind.
            var lector = e0.Item4;

            // Each following block repeats the same pattern: check Item1, keep the value in Item3,
            // and advance to the reader in Item4.
            var e1 = regla1.Aplica( in lector );
            if ( !e1.Item1 ) return fallo;
            var c1 = e1.Item3;
            lector = e1.Item4;

            var e2 = regla2.Aplica( in lector );
            if ( !e2.Item1 ) return fallo;
            var c2 = e2.Item3;
            lector = e2.Item4;

            var e3 = regla3.Aplica( in lector );
            if ( !e3.Item1 ) return fallo;
            var c3 = e3.Item3;
            lector = e3.Item4;

            var e4 = regla4.Aplica( in lector );
            if ( !e4.Item1 ) return fallo;
            var c4 = e4.Item3;
            lector = e4.Item4;

            var e5 = regla5.Aplica( in lector );
            if ( !e5.Item1 ) return fallo;
            var c5 = e5.Item3;
            lector = e5.Item4;

            var e6 = regla6.Aplica( in lector );
            if ( !e6.Item1 ) return fallo;
            var c6 = e6.Item3;
            lector = e6.Item4;

            var e7 = regla7.Aplica( in lector );
            if ( !e7.Item1 ) return fallo;
            var c7 = e7.Item3;
            lector = e7.Item4;

            var e8 = regla8.Aplica( in lector );
            if ( !e8.Item1 ) return fallo;
            var c8 = e8.Item3;
            lector = e8.Item4;

            var e9 = regla9.Aplica( in lector );
            if ( !e9.Item1 ) return fallo;
            var c9 = e9.Item3;
            lector = e9.Item4;

            // Order matters here: regla10 only ever sees input after everything regla0 through
            // regla9 consumed. Reordering these blocks relative to the fields would misalign
            // values and tuple slots.
            var e10 = regla10.Aplica( in lector );
            if ( !e10.Item1 ) return fallo;
            var c10 = e10.Item3;
            lector = e10.Item4;

            var e11 = regla11.Aplica( in lector );
            if ( !e11.Item1 ) return fallo;
            var c11 = e11.Item3;
            lector = e11.Item4;

            var e12 = regla12.Aplica( in lector );
            if ( !e12.Item1 ) return fallo;
            var c12 = e12.Item3;
            lector = e12.Item4;

            var e13 = regla13.Aplica( in lector );
            if ( !e13.Item1 ) return fallo;
            var c13 = e13.Item3;
            lector = e13.Item4;

            var e14 = regla14.Aplica( in lector );
            if ( !e14.Item1 ) return fallo;
            var c14 = e14.Item3;
            lector = e14.Item4;

            // A failure this deep still returns fallo. No partial tuple is exposed, even though
            // fifteen sub-rules already produced values.
            var e15 = regla15.Aplica( in lector );
            if ( !e15.Item1 ) return fallo;
            var c15 = e15.Item3;
            lector = e15.Item4;

            var e16 = regla16.Aplica( in lector );
            if ( !e16.Item1 ) return fallo;
            var c16 = e16.Item3;
            lector = e16.Item4;

            var e17 = regla17.Aplica( in lector );
            if ( !e17.Item1 ) return fallo;
            var c17 = e17.Item3;
            lector = e17.Item4;

            var e18 = regla18.Aplica( in lector );
            if ( !e18.Item1 ) return fallo;
            var c18 = e18.Item3;
            lector = e18.Item4;

            var e19 = regla19.Aplica( in lector );
            if ( !e19.Item1 ) return fallo;
            var c19 = e19.Item3;
            lector = e19.Item4;

            // regla20 and regla21 follow the same flow; only the last reader matters for the final
            // end position.
            var e20 = regla20.Aplica( in lector );
            if ( !e20.Item1 ) return fallo;
            var c20 = e20.Item3;
            lector = e20.Item4;

            // The last sub-rule's reader becomes both the end of the extension and the reader
            // returned to the caller.
            var e21 = regla21.Aplica( in lector );
            if ( !e21.Item1 ) return fallo;
            var c21 = e21.Item3;
            lector = e21.Item4;

            // The extension spans from regla0's start to the position after regla21. If the final
            // sub-rules consume nothing, the end equals the position reached after the last rule
            // that did consume input.
            return (true, new Extension( inicio, lector.Posicion ), (c0, c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11, c12, c13, c14, c15, c16, c17, c18, c19, c20, c21), lector);
        }

        /// <summary>
        /// Double dispatch: passing this lets the visitor pick the Visita overload for this
        /// sequence type. The visitor's result and parameters flow through unchanged.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>( IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros )
            => p_visitante.Visita( this, p_parametros );

        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21)>.Aplica( in LectorFuente p_lector ) => Aplica( in p_lector );
    }
}
