using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Regla secuencial de hasta 17 reglas productivas.
    /// </summary>
    /// <typeparam name="T0">Tipo de expresión de la primera regla.</typeparam>
    /// <typeparam name="T1">Tipo de expresión de la segunda regla.</typeparam>
    /// <typeparam name="T2">Tipo de expresión de la tercera regla.</typeparam>
    /// <typeparam name="T3">Tipo de expresión de la cuarta regla.</typeparam>
    /// <typeparam name="T4">Tipo de expresión de la quinta regla.</typeparam>
    /// <typeparam name="T5">Tipo de expresión de la sexta regla.</typeparam>
    /// <typeparam name="T6">Tipo de expresión de la séptima regla.</typeparam>
    /// <typeparam name="T7">Tipo de expresión de la octava regla.</typeparam>
    /// <typeparam name="T8">Tipo de expresión de la novena regla.</typeparam>
    /// <typeparam name="T9">Tipo de expresión de la décima regla.</typeparam>
    /// <typeparam name="T10">Tipo de expresión de la undécima regla.</typeparam>
    /// <typeparam name="T11">Tipo de expresión de la duodécima regla.</typeparam>
    /// <typeparam name="T12">Tipo de expresión de la decimotercera regla.</typeparam>
    /// <typeparam name="T13">Tipo de expresión de la decimocuarta regla.</typeparam>
    /// <typeparam name="T14">Tipo de expresión de la decimoquinta regla.</typeparam>
    /// <typeparam name="T15">Tipo de expresión de la decimosexta regla.</typeparam>
    /// <typeparam name="T16">Tipo de expresión de la decimoséptima regla.</typeparam>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16)>, IRegla
    {
        private readonly IReglaProductiva<T0> regla0;
        /// <summary>Primera regla.</summary>
        public IReglaProductiva<T0> Regla0 { get => regla0; }
        private readonly IReglaProductiva<T1> regla1;
        /// <summary>Segunda regla.</summary>
        public IReglaProductiva<T1> Regla1 { get => regla1; }
        private readonly IReglaProductiva<T2> regla2;
        /// <summary>Tercera regla.</summary>
        public IReglaProductiva<T2> Regla2 { get => regla2; }
        private readonly IReglaProductiva<T3> regla3;
        /// <summary>Cuarta regla.</summary>
        public IReglaProductiva<T3> Regla3 { get => regla3; }
        private readonly IReglaProductiva<T4> regla4;
        /// <summary>Quinta regla.</summary>
        public IReglaProductiva<T4> Regla4 { get => regla4; }
        private readonly IReglaProductiva<T5> regla5;
        /// <summary>Sexta regla.</summary>
        public IReglaProductiva<T5> Regla5 { get => regla5; }
        private readonly IReglaProductiva<T6> regla6;
        /// <summary>Séptima regla.</summary>
        public IReglaProductiva<T6> Regla6 { get => regla6; }
        private readonly IReglaProductiva<T7> regla7;
        /// <summary>Octava regla.</summary>
        public IReglaProductiva<T7> Regla7 { get => regla7; }
        private readonly IReglaProductiva<T8> regla8;
        /// <summary>Novena regla.</summary>
        public IReglaProductiva<T8> Regla8 { get => regla8; }
        private readonly IReglaProductiva<T9> regla9;
        /// <summary>Décima regla.</summary>
        public IReglaProductiva<T9> Regla9 { get => regla9; }
        private readonly IReglaProductiva<T10> regla10;
        /// <summary>Undécima regla.</summary>
        public IReglaProductiva<T10> Regla10 { get => regla10; }
        private readonly IReglaProductiva<T11> regla11;
        /// <summary>Duodécima regla.</summary>
        public IReglaProductiva<T11> Regla11 { get => regla11; }
        private readonly IReglaProductiva<T12> regla12;
        /// <summary>Decimotercera regla.</summary>
        public IReglaProductiva<T12> Regla12 { get => regla12; }
        private readonly IReglaProductiva<T13> regla13;
        /// <summary>Decimocuarta regla.</summary>
        public IReglaProductiva<T13> Regla13 { get => regla13; }
        private readonly IReglaProductiva<T14> regla14;
        /// <summary>Decimoquinta regla.</summary>
        public IReglaProductiva<T14> Regla14 { get => regla14; }
        private readonly IReglaProductiva<T15> regla15;
        /// <summary>Decimosexta regla.</summary>
        public IReglaProductiva<T15> Regla15 { get => regla15; }
        private readonly IReglaProductiva<T16> regla16;
        /// <summary>Decimoséptima regla.</summary>
        public IReglaProductiva<T16> Regla16 { get => regla16; }

        /// <summary>
        /// Constructed only from inside the library. The rules are kept in the order given, and
        /// Aplica runs them in that same order. Each one starts from the reader that the one before
        /// it returned.
        /// </summary>
        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16)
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
        }

        /// <summary>
        /// Terminales con los que puede empezar la regla.
        /// </summary>
        /// <returns>Terminales iniciales de la primera regla.</returns>
        public IEnumerable<ITerminal> Inicio()
        {
            // Only the first rule's start terminals are reported. The later rules are not
            // consulted.
            return regla0.Inicio();
        }

        /// <summary>
        /// Aplica las reglas en secuencia a partir del lector.
        /// </summary>
        /// <param name="p_lector">Lector de la fuente.</param>
        /// <returns>Si aplica, la extensión, la expresión y el lector tras la secuencia.</returns>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool aplica, Extension extension, T0 valor0, LectorFuente lector) = regla0.Aplica(in p_lector);
            // Every rule must succeed for the sequence to succeed. At the first failure the nested
            // checks fall through to the shared failure return at the end of the method.
            if (aplica)
            {
                // The start of the whole sequence is taken from the first rule's extension before
                // "extension" is reused by the later rules.
                Posicion inicio = extension.Inicio;
                T1 valor1;
                (aplica, extension, valor1, lector) = regla1.Aplica(in lector);
                if (aplica)
                {
                    T2 valor2;
                    (aplica, extension, valor2, lector) = regla2.Aplica(in lector);
                    if (aplica)
                    {
                        T3 valor3;
                        (aplica, extension, valor3, lector) = regla3.Aplica(in lector);
                        if (aplica)
                        {
                            T4 valor4;
                            (aplica, extension, valor4, lector) = regla4.Aplica(in lector);
                            if (aplica)
                            {
                                T5 valor5;
                                (aplica, extension, valor5, lector) = regla5.Aplica(in lector);
                                if (aplica)
                                {
                                    T6 valor6;
                                    (aplica, extension, valor6, lector) = regla6.Aplica(in lector);
                                    if (aplica)
                                    {
                                        T7 valor7;
                                        (aplica, extension, valor7, lector) = regla7.Aplica(in lector);
                                        if (aplica)
                                        {
                                            T8 valor8;
                                            (aplica, extension, valor8, lector) = regla8.Aplica(in lector);
                                            if (aplica)
                                            {
                                                T9 valor9;
                                                (aplica, extension, valor9, lector) = regla9.Aplica(in lector);
                                                if (aplica)
                                                {
                                                    T10 valor10;
                                                    (aplica, extension, valor10, lector) = regla10.Aplica(in lector);
                                                    if (aplica)
                                                    {
                                                        T11 valor11;
                                                        (aplica, extension, valor11, lector) = regla11.Aplica(in lector);
                                                        if (aplica)
                                                        {
                                                            T12 valor12;
                                                            (aplica, extension, valor12, lector) = regla12.Aplica(in lector);
                                                            if (aplica)
                                                            {
                                                                T13 valor13;
                                                                (aplica, extension, valor13, lector) = regla13.Aplica(in lector);
                                                                if (aplica)
                                                                {
                                                                    T14 valor14;
                                                                    (aplica, extension, valor14, lector) = regla14.Aplica(in lector);
                                                                    if (aplica)
                                                                    {
                                                                        T15 valor15;
                                                                        (aplica, extension, valor15, lector) = regla15.Aplica(in lector);
                                                                        if (aplica)
                                                                        {
                                                                            T16 valor16;
                                                                            (aplica, extension, valor16, lector) = regla16.Aplica(in lector);
                                                                            if (aplica)
                                                                            {
                                                                                // The extension runs from the first rule's start to
                                                                                // the position of the reader after the seventeenth
                                                                                // rule. The values are returned in rule order.
                                                                                return (true, new Extension(inicio, lector.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7, valor8, valor9, valor10, valor11, valor12, valor13, valor14, valor15, valor16), lector);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A failure at any point throws away the values already produced. It returns the
            // caller's reader unchanged, so no input is consumed, along with a default extension
            // and default values.
            return (false, default(Extension), default((T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16)), p_lector);
        }

        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16)>.Aplica(in LectorFuente p_lector)
        {
            // The interface method forwards to the public Aplica, so both routes behave the same.
            return Aplica(in p_lector);
        }

        /// <summary>
        /// Acepta un visitante.
        /// </summary>
        /// <typeparam name="TParametros">Tipo de parámetros del visitante.</typeparam>
        /// <typeparam name="TResultado">Tipo de retorno del método del visitante.</typeparam>
        /// <param name="p_visitante">Visitante a aceptar.</param>
        /// <param name="p_parametros">Parámetros del visitante.</param>
        /// <returns>Resultado de aceptar el visitante.</returns>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            // The visitor gets the seventeen element types as separate type arguments, not the
            // tuple type.
            return p_visitante.Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(this, p_parametros);
        }
    }
}
