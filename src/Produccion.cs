/*
 * Adapts a productive rule whose value is a tuple of 12 to 15 elements into a rule of type U. The
 * match's extension and every tuple element, in order, are passed to a caller-supplied function.
 * The four classes differ only in arity. Each stores the inner rule and the function and delegates
 * Inicio to the inner rule. On Aplica, each deconstructs the tuple and calls the function once per
 * successful match. Fifteen elements plus the extension make sixteen arguments, the most a
 * System.Func delegate accepts. On failure, Aplica returns the inner rule's extension rather than
 * default, alongside default(U) and the unconsumed p_lector.
 */
using System;
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>
        : IReglaProductiva<U>
    {
        /// <summary>
        /// Inner rule whose tuple value is split into the function's arguments.
        /// </summary>
        private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11)> productiva;
        /// <summary>
        /// Builds the U value from the extension and the twelve elements. It runs only after the
        /// inner rule succeeds, so it never sees the defaults of a failed match.
        /// </summary>
        private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, U> func;

        /// <summary>
        /// Neither argument is checked here, so a missing rule or function would surface only when
        /// Aplica or Inicio runs.
        /// </summary>
        public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11)> p_productiva,
                          Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, U> p_func)
        {
            productiva = p_productiva;
            func = p_func;
        }
        public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

        public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11) lista, LectorFuente lector) = productiva.Aplica(p_lector);
            // Example: if the inner rule yields (a, b, ..., l), func is called as func(extension,
            // a, b, ..., l). Its return value becomes the result, while the extension and reader
            // pass through unchanged.
            if (exito)
            {
                (T0 primero, T1 segundo, T2 tercero, T3 cuarto, T4 quinto, T5 sexto, T6 septimo, T7 octavo, T8 noveno, T9 decimo, T10 undecimo, T11 duodecimo) = lista;
                // func runs once per successful Aplica, and any exception it throws propagates out
                // of Aplica with no reader restored.
                return (true, extension, func(extension, primero, segundo, tercero, cuarto, quinto, sexto, septimo, octavo, noveno, decimo, undecimo, duodecimo), lector);
            }
            else
                return (false, extension, default, p_lector);
        }

        /// <summary>
        /// Visitor entry point; dispatches on this twelve-element class.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    /// <summary>
    /// Thirteen-element form with the same flow, where tredecimo is passed last.
    /// </summary>
    public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>
        : IReglaProductiva<U>
    {
        private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12)> productiva;
        private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, U> func;

        public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                                            T7, T8, T9, T10, T11, T12)> p_productiva,
                          Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, U> p_func)
        {
            productiva = p_productiva;
            func = p_func;
        }
        public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

        public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito,
             Extension extension,
             (T0, T1, T2, T3, T4, T5, T6,
              T7, T8, T9, T10, T11, T12) productivas,
             LectorFuente lector) = productiva.Aplica(p_lector);
            // The extension passed to func is the inner rule's extension, unmodified.
            if (exito)
            {
                (T0 primero, T1 segundo, T2 tercero, T3 cuarto, T4 quinto, T5 sexto, T6 septimo,
                 T7 octavo, T8 noveno, T9 decimo, T10 undecimo, T11 duodecimo, T12 tredecimo) = productivas;

                return (true, extension, func(extension, primero, segundo, tercero, cuarto, quinto, sexto, septimo, octavo, noveno, decimo, undecimo, duodecimo, tredecimo), lector);
            }
            else
                return (false, extension, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    /// <summary>
    /// Fourteen-element form, in which func receives fifteen arguments, counting the leading
    /// Extension.
    /// </summary>
    public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>
        : IReglaProductiva<U>
    {
        private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)> productiva;
        private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, U> func;

        public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                                            T7, T8, T9, T10, T11, T12, T13)> p_productiva,
                          Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, U> p_func)
        {
            productiva = p_productiva;
            func = p_func;
        }
        public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

        public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito,
             Extension extension,
             (T0, T1, T2, T3, T4, T5, T6,
              T7, T8, T9, T10, T11, T12, T13) productivas,
             LectorFuente lector) = productiva.Aplica(p_lector);

            // Element order in the tuple is the argument order, so T0 always lands right after the
            // extension.
            if (exito)
            {
                (T0 primero, T1 segundo, T2 tercero, T3 cuarto, T4 quinto, T5 sexto, T6 septimo,
                 T7 octavo, T8 noveno, T9 decimo, T10 undecimo, T11 duodecimo, T12 tredecimo, T13 catorceavo) = productivas;

                return (true, extension, func(extension,
                                             primero, segundo, tercero, cuarto, quinto, sexto, septimo,
                                             octavo, noveno, decimo, undecimo, duodecimo, tredecimo, catorceavo), lector);
            }
            else
                return (false, extension, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    /// <summary>
    /// Fifteen-element form, in which func takes sixteen parameters, the upper limit of the Func
    /// family.
    /// </summary>
    public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
        : IReglaProductiva<U>
    {
        private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                                                T7, T8, T9, T10, T11, T12, T13, T14)> productiva;
        private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, U> func;

        public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6,
                                            T7, T8, T9, T10, T11, T12, T13, T14)> p_productiva,
                          Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, U> p_func)
        {
            productiva = p_productiva;
            func = p_func;
        }
        public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

        public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito,
             Extension extension,
             (T0, T1, T2, T3, T4, T5, T6,
              T7, T8, T9, T10, T11, T12, T13, T14) productivas,
             LectorFuente lector) = productiva.Aplica(p_lector);

            // On success, the same extension is returned and also passed to func, so the value and
            // the match always describe the same span.
            if (exito)
            {
                (T0 primero, T1 segundo, T2 tercero, T3 cuarto, T4 quinto, T5 sexto, T6 septimo,
                 T7 octavo, T8 noveno, T9 decimo, T10 undecimo, T11 duodecimo, T12 tredecimo, T13 catorceavo, T14 quinceavo) = productivas;

                return (true, extension, func(extension,
                                             primero, segundo, tercero, cuarto, quinto, sexto,
                                             septimo, octavo, noveno, decimo, undecimo, duodecimo, tredecimo, catorceavo, quinceavo), lector);
            }
            else
                return (false, extension, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }
}
