/*
 * Combines twenty-seven grammar rules into one rule that matches them one after another and yields
 * their results as a single 27-element tuple. The constructor stores the child rules, and Aplica
 * runs them in order, with each rule reading from the reader the previous one returned. Aplica
 * stops at the first rule that does not apply. On success it returns one span covering the whole
 * sequence, the tuple of child results and the final reader; on failure it returns the reader it
 * was given. Inicio reports the first rule's starting terminals, and Acepta passes the whole
 * sequence to a visitor, which can reach each child through the Regla properties.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Type parameters T0 to T26 are the result types of the child rules in order. Position N in
    /// the output tuple always comes from the rule in field reglaN, so any change to the order of
    /// parameters, fields or steps in Aplica must be made to all of them together.
    /// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26>:
        IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26)>
    {
        #region "Propiedades y constructores"

        /// <summary>
        /// The fields are read-only after construction, so a sequence keeps the same 27 children
        /// for its lifetime. Aplica only reads them, so the same instance can be applied any number
        /// of times.
        /// </summary>
        private readonly IReglaProductiva<T0>   regla0;
        private readonly IReglaProductiva<T1>   regla1;
        private readonly IReglaProductiva<T2>   regla2;
        private readonly IReglaProductiva<T3>   regla3;
        private readonly IReglaProductiva<T4>   regla4;
        private readonly IReglaProductiva<T5>   regla5;
        private readonly IReglaProductiva<T6>   regla6;
        private readonly IReglaProductiva<T7>   regla7;
        private readonly IReglaProductiva<T8>   regla8;
        private readonly IReglaProductiva<T9>   regla9;
        private readonly IReglaProductiva<T10>  regla10;
        private readonly IReglaProductiva<T11>  regla11;
        private readonly IReglaProductiva<T12>  regla12;
        private readonly IReglaProductiva<T13>  regla13;
        private readonly IReglaProductiva<T14>  regla14;
        private readonly IReglaProductiva<T15>  regla15;
        private readonly IReglaProductiva<T16>  regla16;
        private readonly IReglaProductiva<T17>  regla17;
        private readonly IReglaProductiva<T18>  regla18;
        private readonly IReglaProductiva<T19>  regla19;
        private readonly IReglaProductiva<T20>  regla20;
        private readonly IReglaProductiva<T21>  regla21;
        private readonly IReglaProductiva<T22>  regla22;
        private readonly IReglaProductiva<T23>  regla23;
        private readonly IReglaProductiva<T24>  regla24;
        private readonly IReglaProductiva<T25>  regla25;
        private readonly IReglaProductiva<T26>  regla26;

        /// <summary>
        /// These accessors expose each stored child rule to visitors reached through Acepta, which
        /// need them to walk into the sequence. They return the stored instances and offer no way
        /// to replace them.
        /// </summary>
        public IReglaProductiva<T0>  Regla0  => regla0;
        public IReglaProductiva<T1>  Regla1  => regla1;
        public IReglaProductiva<T2>  Regla2  => regla2;
        public IReglaProductiva<T3>  Regla3  => regla3;
        public IReglaProductiva<T4>  Regla4  => regla4;
        public IReglaProductiva<T5>  Regla5  => regla5;
        public IReglaProductiva<T6>  Regla6  => regla6;
        public IReglaProductiva<T7>  Regla7  => regla7;
        public IReglaProductiva<T8>  Regla8  => regla8;
        public IReglaProductiva<T9>  Regla9  => regla9;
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
        public IReglaProductiva<T23> Regla23 => regla23;
        public IReglaProductiva<T24> Regla24 => regla24;
        public IReglaProductiva<T25> Regla25 => regla25;
        public IReglaProductiva<T26> Regla26 => regla26;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can build a sequence.
        /// Arguments are stored as given with no null checks here; a null rule only shows up when
        /// Inicio or Aplica calls into it.
        /// </summary>
        internal SecuenciaProductivas(
            IReglaProductiva<T0>    p_regla0,
            IReglaProductiva<T1>    p_regla1,
            IReglaProductiva<T2>    p_regla2,
            IReglaProductiva<T3>    p_regla3,
            IReglaProductiva<T4>    p_regla4,
            IReglaProductiva<T5>    p_regla5,
            IReglaProductiva<T6>    p_regla6,
            IReglaProductiva<T7>    p_regla7,
            IReglaProductiva<T8>    p_regla8,
            IReglaProductiva<T9>    p_regla9,
            IReglaProductiva<T10>   p_regla10,
            IReglaProductiva<T11>   p_regla11,
            IReglaProductiva<T12>   p_regla12,
            IReglaProductiva<T13>   p_regla13,
            IReglaProductiva<T14>   p_regla14,
            IReglaProductiva<T15>   p_regla15,
            IReglaProductiva<T16>   p_regla16,
            IReglaProductiva<T17>   p_regla17,
            IReglaProductiva<T18>   p_regla18,
            IReglaProductiva<T19>   p_regla19,
            IReglaProductiva<T20>   p_regla20,
            IReglaProductiva<T21>   p_regla21,
            IReglaProductiva<T22>   p_regla22,
            IReglaProductiva<T23>   p_regla23,
            IReglaProductiva<T24>   p_regla24,
            IReglaProductiva<T25>   p_regla25,
            IReglaProductiva<T26>   p_regla26
        )
        {
            // Each field takes the parameter with the same index. Since every field has its own
            // type parameter, a mismatched pairing fails to compile.
            regla0   = p_regla0;
            regla1   = p_regla1;
            regla2   = p_regla2;
            regla3   = p_regla3;
            regla4   = p_regla4;
            regla5   = p_regla5;
            regla6   = p_regla6;
            regla7   = p_regla7;
            regla8   = p_regla8;
            regla9   = p_regla9;
            regla10  = p_regla10;
            regla11  = p_regla11;
            regla12  = p_regla12;
            regla13  = p_regla13;
            regla14  = p_regla14;
            regla15  = p_regla15;
            regla16  = p_regla16;
            regla17  = p_regla17;
            regla18  = p_regla18;
            regla19  = p_regla19;
            regla20  = p_regla20;
            regla21  = p_regla21;
            regla22  = p_regla22;
            regla23  = p_regla23;
            regla24  = p_regla24;
            regla25  = p_regla25;
            regla26  = p_regla26;
        }

        #endregion

        #region "Inicio"

        /// <summary>
        /// The starting terminals of the whole sequence are taken from regla0 alone; rules 1 to 26
        /// are not consulted.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => 
            regla0.Inicio();

        #endregion

        #region "Aplica"

        /// <summary>
        /// Returns four parts: whether the sequence matched, the span it covered, the 27 child
        /// results and the reader to continue from. The reader arrives as an in parameter, so this
        /// method cannot reassign the caller's variable, and progress is passed back only through
        /// the returned reader.
        /// </summary>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26), LectorFuente) Aplica( in LectorFuente p_lector)
        {
            // The first rule reads straight from the caller's reader, and its span start becomes
            // the start of the whole sequence.
            var(aplica0,    extension0,     nodo0,     lector0)    = regla0.Aplica( in p_lector );
            // Failure results carry a default span and a default tuple, so callers must check the
            // bool before using either of them.
            if (!aplica0)   return (false, default,  default, p_lector);
            // The start is taken only after regla0 has succeeded, because extension0 is default
            // when it fails.
            var posInicio = extension0.Inicio;

            // Each rule reads from the reader returned by the previous one. Reordering these
            // steps, or passing the wrong reader, changes what each rule sees.
            var (aplica1,   extension1,     nodo1,     lector1)    = regla1.Aplica( in lector0 );
            // Every failure returns p_lector, not the latest reader. For example, if rules 0 to 4
            // match and regla5 fails, the input read by rules 0 to 4 and their results are
            // dropped, and the caller resumes at the position it started from, where it can try
            // something else.
            if (!aplica1)   return (false, default,  default, p_lector);

            var (aplica2,   extension2,     nodo2,     lector2)    = regla2.Aplica( in lector1 );
            if (!aplica2)   return (false, default,  default, p_lector);

            var (aplica3,   extension3,     nodo3,     lector3)    = regla3.Aplica( in lector2 );
            if (!aplica3)   return (false, default,  default, p_lector);

            var (aplica4,   extension4,     nodo4,     lector4)    = regla4.Aplica( in lector3 );
            if (!aplica4)   return (false, default,  default, p_lector);

            var (aplica5,   extension5,     nodo5,     lector5)    = regla5.Aplica( in lector4 );
            if (!aplica5)   return (false, default,  default, p_lector);

            var (aplica6,   extension6,     nodo6,     lector6)    = regla6.Aplica( in lector5 );
            if (!aplica6)   return (false, default,  default, p_lector);

            var (aplica7,   extension7,     nodo7,     lector7)    = regla7.Aplica( in lector6 );
            if (!aplica7)   return (false, default,  default, p_lector);

            var (aplica8,   extension8,     nodo8,     lector8)    = regla8.Aplica( in lector7 );
            if (!aplica8)   return (false, default,  default, p_lector);

            var (aplica9,  extension9,    nodo9,    lector9)   = regla9.Aplica( in lector8 );
            if (!aplica9)  return (false, default,  default, p_lector);

            // From here the same pattern repeats through regla26. Each step depends on the one
            // before, so a rule is applied only after all earlier ones have matched.
            var (aplica10,  extension10,    nodo10,    lector10)   = regla10.Aplica( in lector9 );
            if (!aplica10)  return (false, default,  default, p_lector);

            var (aplica11,  extension11,    nodo11,    lector11)   = regla11.Aplica( in lector10 );
            if (!aplica11)  return (false, default,  default, p_lector);

            var (aplica12,  extension12,    nodo12,    lector12)   = regla12.Aplica( in lector11 );
            if (!aplica12)  return (false, default,  default, p_lector);

            var (aplica13,  extension13,    nodo13,    lector13)   = regla13.Aplica( in lector12 );
            if (!aplica13)  return (false, default,  default, p_lector);

            var (aplica14,  extension14,    nodo14,    lector14)   = regla14.Aplica( in lector13 );
            if (!aplica14)  return (false, default,  default, p_lector);

            var (aplica15,  extension15,    nodo15,    lector15)   = regla15.Aplica( in lector14 );
            if (!aplica15)  return (false, default,  default, p_lector);

            var (aplica16,  extension16,    nodo16,    lector16)   = regla16.Aplica( in lector15 );
            if (!aplica16)  return (false, default,  default, p_lector);

            var (aplica17,  extension17,    nodo17,    lector17)   = regla17.Aplica( in lector16 );
            if (!aplica17)  return (false, default,  default, p_lector);

            var (aplica18,  extension18,    nodo18,    lector18)   = regla18.Aplica( in lector17 );
            if (!aplica18)  return (false, default,  default, p_lector);

            var (aplica19,  extension19,    nodo19,    lector19)   = regla19.Aplica( in lector18 );
            if (!aplica19)  return (false, default,  default, p_lector);

            var (aplica20,  extension20,    nodo20,    lector20)   = regla20.Aplica( in lector19 );
            if (!aplica20)  return (false, default,  default, p_lector);

            var (aplica21,  extension21,    nodo21,    lector21)   = regla21.Aplica( in lector20 );
            if (!aplica21)  return (false, default,  default, p_lector);

            var (aplica22,  extension22,    nodo22,    lector22)   = regla22.Aplica( in lector21 );
            if (!aplica22)  return (false, default,  default, p_lector);

            var (aplica23,  extension23,    nodo23,    lector23)   = regla23.Aplica( in lector22 );
            if (!aplica23)  return (false, default,  default, p_lector);

            var (aplica24,  extension24,    nodo24,    lector24)   = regla24.Aplica( in lector23 );
            if (!aplica24)  return (false, default,  default, p_lector);

            var (aplica25,  extension25,    nodo25,    lector25)   = regla25.Aplica( in lector24 );
            if (!aplica25)  return (false, default,  default, p_lector);

            var (aplica26,  extension26,    nodo26,    lector26)   = regla26.Aplica( in lector25 );
            // The last rule fails the same way as the others. Only once all 27 rules have applied
            // is lector26 the reader handed on.
            if (!aplica26)  return (false, default,  default, p_lector);

            // The span runs from the first match's start to the final reader's position. It is not
            // the last rule's own span end, so anything regla26 read after its match is included.
            // For example, a first match at 10 and a final reader at 42 give a span of 10 to 42.
            // Only the first rule's span is used; extension1 to extension26 are read and ignored.
            return (true, new Extension( posInicio, lector26.Posicion), (nodo0, nodo1, nodo2, nodo3, nodo4, nodo5, nodo6, nodo7, nodo8, nodo9, nodo10, nodo11, nodo12, nodo13, nodo14, nodo15, nodo16, nodo17, nodo18, nodo19, nodo20, nodo21, nodo22, nodo23, nodo24, nodo25, nodo26), lector26 );
        }

        #endregion

        #region "Acepta"

        /// <summary>
        /// Hands this sequence and the caller's parameters to the visitor and returns its result
        /// unchanged. The sequence does no work of its own here, so what a visit does is decided
        /// entirely by the visitor's Visita.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>( IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros )
        {
            return p_visitante.Visita( this, p_parametros );
        }

        #endregion
    }
}
