/*
 * Matches thirty grammar rules one after another against a source reader and, if every one
 * accepts, yields their thirty values as one nested tuple together with the span they cover. The
 * rules are fixed when the object is built and exposed read-only, so visitors reached through
 * Acepta can inspect each part. Aplica passes the reader left by each rule into the next, takes
 * the span start from the first rule and the span end from the reader after the last, and on the
 * first rejection reports failure with the caller's own reader. Inicio answers from the first rule
 * alone.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// The produced value nests seven items per level with a further tuple in eighth place, ending
    /// with a pair. To reach a part, follow Item8 once per full group. T10 is the fourth item of
    /// the second group, so it is result.Item8.Item4. T29 is the second item of the final pair, so
    /// it is result.Item8.Item8.Item8.Item8.Item2.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17,
        T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
        (T7, T8, T9, T10, T11, T12, T13,
        (T14, T15, T16, T17, T18, T19, T20,
        (T21, T22, T23, T24, T25, T26, T27,
        (T28, T29)))))>, IRegla
    {
        /// <summary>
        /// Each ReglaN getter returns the rule given in position N of the constructor. There are no
        /// setters, so visitors can read the parts but cannot replace them.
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
        public IReglaProductiva<T29> Regla29 { get => regla29; }

        /// <summary>
        /// All thirty fields are readonly and are assigned only in the constructor. The list of
        /// parts therefore stays the same across every call to Aplica on one instance.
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

        private readonly IReglaProductiva<T29> regla29;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can build a sequence.
        /// Parameters are positional: p_reglaN becomes part N and is tried Nth in Aplica. No
        /// argument is checked. A null rule is stored as given and fails only when Aplica or Inicio
        /// reaches it.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1,
            IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4,
            IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7,
            IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10,
            IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13,
            IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16,
            IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19,
            IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21, IReglaProductiva<T22> p_regla22,
            IReglaProductiva<T23> p_regla23, IReglaProductiva<T24> p_regla24, IReglaProductiva<T25> p_regla25,
            IReglaProductiva<T26> p_regla26, IReglaProductiva<T27> p_regla27, IReglaProductiva<T28> p_regla28,
            IReglaProductiva<T29> p_regla29)
        {
            // The order of these assignments has no effect, but the index pairing does. If two
            // neighbouring type parameters are the same type, for example T3 and T4, then swapping
            // regla3 and regla4 here still compiles. It would silently change which rule runs
            // first and which tuple slot gets which value.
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
            this.regla21 = p_regla21;
            this.regla22 = p_regla22;
            this.regla23 = p_regla23;
            this.regla24 = p_regla24;
            this.regla25 = p_regla25;
            this.regla26 = p_regla26;
            this.regla27 = p_regla27;
            this.regla28 = p_regla28;
            this.regla29 = p_regla29;
        }

        /// <summary>
        /// The set of starting terminals comes from part 0 alone. None of the other twenty-nine
        /// rules is consulted, so the result reflects only what the first part reports.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => this.regla0.Inicio();

        /// <summary>
        /// Each call reruns every rule from scratch, and nothing is cached between calls. The
        /// returned tuple holds the success flag, the matched span, the nested values and the
        /// reader for the caller to continue from. Rules run strictly from 0 to 29, and each one
        /// receives the reader produced by the rule before it. Because of this ordering, a part can
        /// only match text that follows everything matched by the earlier parts.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29))))), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            // This deconstruction declares aceptado, extension and siguienteLector once. Every
            // later step reassigns those same three variables while declaring a fresh valorN, so
            // only the values build up. The extension is overwritten at each step.
            var (aceptado, extension, valor0, siguienteLector) = this.regla0.Aplica(p_lector);
            // On failure the caller's original p_lector is returned rather than siguienteLector.
            // This means a partial match never advances the reader, and the caller can try another
            // alternative from the same point.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            // The start of the span is captured here, from the first rule only, because extension
            // is overwritten by every later step. If this moved below the next call, the span
            // would begin at the second part instead of the first.
            var inicio = extension.Inicio;
            (aceptado, extension, var valor1, siguienteLector) = this.regla1.Aplica(siguienteLector);
            // If part 0 has already consumed, say, five characters and part 1 rejects, then valor0
            // is discarded along with those five characters, because the caller gets p_lector back
            // unchanged. The same holds at every later check, whatever the number of parts already
            // matched.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor2, siguienteLector) = this.regla2.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor3, siguienteLector) = this.regla3.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor4, siguienteLector) = this.regla4.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor5, siguienteLector) = this.regla5.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor6, siguienteLector) = this.regla6.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor7, siguienteLector) = this.regla7.Aplica(siguienteLector);
            // valor7 is the first value of the second nesting level. A failure here still throws
            // away all seven values already read in the first level.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor8, siguienteLector) = this.regla8.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor9, siguienteLector) = this.regla9.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor10, siguienteLector) = this.regla10.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor11, siguienteLector) = this.regla11.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor12, siguienteLector) = this.regla12.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor13, siguienteLector) = this.regla13.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor14, siguienteLector) = this.regla14.Aplica(siguienteLector);
            // Part 14 opens the third nesting level. Reaching this check means parts 0 through 13
            // have all matched in order.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor15, siguienteLector) = this.regla15.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor16, siguienteLector) = this.regla16.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor17, siguienteLector) = this.regla17.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor18, siguienteLector) = this.regla18.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor19, siguienteLector) = this.regla19.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor20, siguienteLector) = this.regla20.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor21, siguienteLector) = this.regla21.Aplica(siguienteLector);
            // Part 21 opens the fourth nesting level. The failure result is the same all-default
            // tuple used at every other step, whatever the depth of the failure.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor22, siguienteLector) = this.regla22.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor23, siguienteLector) = this.regla23.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor24, siguienteLector) = this.regla24.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor25, siguienteLector) = this.regla25.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor26, siguienteLector) = this.regla26.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor27, siguienteLector) = this.regla27.Aplica(siguienteLector);
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor28, siguienteLector) = this.regla28.Aplica(siguienteLector);
            // Part 28 is the first member of the innermost pair. Only parts 28 and 29 remain after
            // this check.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);
            (aceptado, extension, var valor29, siguienteLector) = this.regla29.Aplica(siguienteLector);
            // This is the last check. Past this point all thirty parts have matched, and
            // siguienteLector sits right after part 29.
            if (!aceptado)
                return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, (T7, T8, T9, T10, T11, T12, T13, (T14, T15, T16, T17, T18, T19, T20, (T21, T22, T23, T24, T25, T26, T27, (T28, T29)))))), p_lector);

            // The span end is read from the final reader's Posicion, not from the extension the
            // last rule reported. The start is the inicio captured after part 0. For example, if
            // part 0's extension starts at 10 and the reader ends at 42, the span is Extension(10,
            // 42). The values are regrouped in exactly the nesting declared for the result type,
            // so each valorN lands in its TN slot.
            return (true, new Extension(inicio, siguienteLector.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6, (valor7, valor8, valor9, valor10, valor11, valor12, valor13, (valor14,
            valor15, valor16, valor17, valor18, valor19, valor20, (valor21, valor22, valor23, valor24, valor25, valor26, valor27, (valor28, valor29))))), siguienteLector);
        }

        /// <summary>
        /// This is double dispatch. Passing this selects the visitor's overload for this
        /// thirty-part sequence, and from there the visitor can read Regla0 through Regla29.
        /// Whatever the visitor returns is handed straight back to the caller.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }
}
