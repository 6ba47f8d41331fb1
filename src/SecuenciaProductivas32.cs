/*
 * Matches thirty-two grammar rules one after another as a single rule and collects their
 * thirty-two values into one tuple. Aplica runs the rules in field order. Each rule reads from the
 * reader that the previous rule returned, so the input flows left to right through the chain. If
 * any rule fails, the whole sequence fails and hands back the reader the caller supplied, as if
 * nothing had been read. On success it returns the combined extent, from where the first rule's
 * match begins to where the last reader stopped. Inicio takes its answer from the first rule only,
 * and Acepta hands the instance to a visitor.
 */
namespace Dalveto.Gramatica {
    using System.Collections.Generic;

    /// <summary>
    /// Each type parameter Tn is the value that rule n produces, and position n in the result tuple
    /// holds that value. The class serves both as a value-producing rule over the whole tuple and
    /// as a plain IRegla. There is no shared mutable state, so one instance can be applied
    /// repeatedly with different readers.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31)>, IRegla {
        /// <summary>
        /// The rules are held in the order they must match; the numeric suffix is the position in
        /// both the sequence and the result tuple. They are readonly and assigned once in the
        /// constructor, so the sequence cannot be rearranged after it is built.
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
        private readonly IReglaProductiva<T30> regla30;
        private readonly IReglaProductiva<T31> regla31;

        /// <summary>
        /// These are getter-only views of the stored rules with no setters. Code that receives this
        /// instance, such as a visitor through Acepta, can inspect each step but cannot replace it.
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
        public IReglaProductiva<T30> Regla30 { get => regla30; }
        public IReglaProductiva<T31> Regla31 { get => regla31; }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly can build a sequence.
        /// Arguments are stored purely by position: p_reglaN becomes ReglaN and runs Nth, so
        /// swapping two arguments of the same type changes the match order without a compile error.
        /// No argument is checked here.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19, IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21, IReglaProductiva<T22> p_regla22, IReglaProductiva<T23> p_regla23, IReglaProductiva<T24> p_regla24, IReglaProductiva<T25> p_regla25, IReglaProductiva<T26> p_regla26, IReglaProductiva<T27> p_regla27, IReglaProductiva<T28> p_regla28, IReglaProductiva<T29> p_regla29, IReglaProductiva<T30> p_regla30, IReglaProductiva<T31> p_regla31) {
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
            regla29 = p_regla29;
            regla30 = p_regla30;
            regla31 = p_regla31;
        }

        /// <summary>
        /// Only Regla0 is consulted for the starting terminals. Regla1 through Regla31 contribute
        /// nothing to this set.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => Regla0.Inicio();

        /// <summary>
        /// The result is built step by step: a success flag, the matched extent, the tuple of all
        /// thirty-two values, and the reader positioned after the match. The caller's reader is
        /// taken by in and is never advanced here. Progress lives only in the readers that the
        /// rules return.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31), LectorFuente) Aplica(in LectorFuente p_lector) {
            // The first rule reads straight from the caller's reader. Its extension is kept only
            // long enough to record where the sequence starts.
            var (aplicada, extension, valor0, fuenteActual) = regla0.Aplica(in p_lector);
            // A failure at the first step returns the caller's own reader together with a default
            // extent and a default tuple, so a caller must check the flag before using the other
            // fields.
            if (!aplicada)
                return (false, default, default, p_lector);

            // The start is captured now because the extension variable is overwritten by every
            // later rule. Without this line the final extent could only be built from the last
            // rule's data.
            Posicion inicio = extension.Inicio;

            (aplicada, extension, var valor1, fuenteActual) = regla1.Aplica(fuenteActual);
            // Each failure check returns p_lector, not fuenteActual, so a partial match consumes
            // nothing from the caller's view. For example, if rules 0 through 4 match and rule 5
            // fails, valor0 to valor4 are dropped and the caller gets back the reader it passed
            // in. That lets it try another alternative from the same spot.
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor2, fuenteActual) = regla2.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor3, fuenteActual) = regla3.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor4, fuenteActual) = regla4.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor5, fuenteActual) = regla5.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor6, fuenteActual) = regla6.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor7, fuenteActual) = regla7.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor8, fuenteActual) = regla8.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor9, fuenteActual) = regla9.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor10, fuenteActual) = regla10.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor11, fuenteActual) = regla11.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor12, fuenteActual) = regla12.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor13, fuenteActual) = regla13.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor14, fuenteActual) = regla14.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor15, fuenteActual) = regla15.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor16, fuenteActual) = regla16.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor17, fuenteActual) = regla17.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor18, fuenteActual) = regla18.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor19, fuenteActual) = regla19.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor20, fuenteActual) = regla20.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor21, fuenteActual) = regla21.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor22, fuenteActual) = regla22.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor23, fuenteActual) = regla23.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor24, fuenteActual) = regla24.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor25, fuenteActual) = regla25.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor26, fuenteActual) = regla26.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor27, fuenteActual) = regla27.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor28, fuenteActual) = regla28.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor29, fuenteActual) = regla29.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor30, fuenteActual) = regla30.Aplica(fuenteActual);
            if (!aplicada)
                return (false, default, default, p_lector);
            (aplicada, extension, var valor31, fuenteActual) = regla31.Aplica(fuenteActual);
            // This is the last chance to fail. Once past it, all thirty-two values exist, and
            // fuenteActual is the reader Regla31 returned.
            if (!aplicada)
                return (false, default, default, p_lector);

            // The extent runs from the start of rule 0's match to the final reader's position, not
            // to the end of Regla31's own extent. For example, if rule 0's match starts at
            // position P and the reader returned by Regla31 sits at Q, the result spans P to Q.
            // The tuple has more than seven elements, so C# stores it as nested value tuples, but
            // the element names Item1 to Item32 still index it directly. The returned reader is
            // the one to continue parsing from.
            return (true, new Extension(inicio, fuenteActual.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7, valor8, valor9, valor10, valor11, valor12, valor13, valor14, valor15, valor16, valor17, valor18, valor19, valor20, valor21, valor22, valor23, valor24, valor25, valor26, valor27, valor28, valor29, valor30, valor31), fuenteActual);
        }

        /// <summary>
        /// The instance passes itself to the visitor, so the visitor sees the concrete sequence
        /// type and can walk Regla0 through Regla31. The visitor's result is returned unchanged.
        /// The explicit interface member that follows only forwards to the public Aplica, so calls
        /// through the interface and calls on the class take the same path.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) => p_visitante.Visita(this, p_parametros);
        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
    }
}
