using System;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Regla productiva de un terminal con un token asociado que se transforma a un tipo final.
    /// </summary>
    /// <typeparam name="T">Tipo de token retornado.</typeparam>
    /// <typeparam name="TTransformado">Tipo del token final.</typeparam>
    public class ReglaTokenizadaTransformada<T, TTransformado> : ReglaTokenizada<T>, IReglaProductiva<TTransformado>
    {
        /// <summary>Función de transformación.</summary>
        public Func<T, TTransformado> FunciónTransformación { get; }

        /// <summary>
        /// The base rule keeps the terminal and the token function. This class only adds the
        /// conversion that is applied on success.
        /// </summary>
        internal ReglaTokenizadaTransformada(ITerminal p_terminalInicial, Func<T, TTransformado> p_funciónTransformación, Func<LectorFuente, (bool, Extension, T)> p_función) : base(p_terminalInicial, p_función)
        {
            FunciónTransformación = p_funciónTransformación;
        }

        (bool, Extension, TTransformado, LectorFuente) IReglaProductiva<TTransformado>.Aplica(in LectorFuente p_lector)
        {
            (bool aplica, Extension extension, T token, LectorFuente lector) = ((IReglaProductiva<T>)this).Aplica(in p_lector);
            // The conversion function runs only when the token matched. It is never called with a
            // default token.
            if (aplica)
                return (true, extension, FunciónTransformación(token), lector);

            // On failure the caller gets back its own reader, so nothing is consumed, and the
            // result value is the default of the converted type.
            return (false, extension, default(TTransformado), p_lector);
        }

        /// <summary>
        /// Acepta un visitante.
        /// </summary>
        /// <typeparam name="TParametros">Tipo de parámetros del visitante.</typeparam>
        /// <typeparam name="TResultado">Tipo de retorno del método del visitante.</typeparam>
        /// <param name="p_visitante">Visitante a aceptar.</param>
        /// <param name="p_parametros">Parámetros del visitante.</param>
        /// <returns>Resultado de aceptar el visitante.</returns>
        public new TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            // "new" hides the inherited Acepta, so a visitor sees the converted type here. A call
            // made through a reference typed as the base rule still reaches the base version.
            return p_visitante.Visita<TTransformado>(this, p_parametros);
        }
    }
}
