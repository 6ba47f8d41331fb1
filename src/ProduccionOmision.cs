/*
 * Turns a value-less rule into a productive one that manufactures a T each time the rule matches.
 * ProduccionOmisionSinExtension calls a parameterless function, while ProduccionOmision passes the
 * matched extension to its function. Both delegate Inicio to the wrapped rule, and both return
 * default(T) with the original reader on failure.
 */
using System;
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    public class ProduccionOmisionSinExtension<T>
        : IReglaProductiva<T>
    {
        private readonly IReglaImproductiva improductiva;
        /// <summary>
        /// Invoked afresh on each successful match, so every match gets whatever the function
        /// returns at that moment rather than a cached value.
        /// </summary>
        private readonly Func<T> func;

        public ProduccionOmisionSinExtension(IReglaImproductiva p_improductiva, Func<T> p_func)
        {
            improductiva = p_improductiva;
            func = p_func;
        }

        public IEnumerable<ITerminal> Inicio() => improductiva.Inicio();

        public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, LectorFuente lector) = improductiva.Aplica(p_lector);
            // func is not called when the rule fails, so its side effects happen only on a match.
            if (exito)
                return (true, extension, func(), lector);
            else
                return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    public class ProduccionOmision<T>
        : IReglaProductiva<T>
    {
        private readonly IReglaImproductiva improductiva;
        private readonly Func<Extension, T> func;

        public ProduccionOmision(IReglaImproductiva p_improductiva, Func<Extension, T> p_func)
        {
            improductiva = p_improductiva;
            func = p_func;
        }

        public IEnumerable<ITerminal> Inicio() => improductiva.Inicio();

        public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, LectorFuente lector) = improductiva.Aplica(p_lector);
            // The extension handed to func is the same one returned in the tuple.
            if (exito)
                return (true, extension, func(extension), lector);
            else
                return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }
}
