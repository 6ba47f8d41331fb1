using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Regla que repite otra regla indefinidamente.
    /// </summary>
    /// <typeparam name="T">Tipo de expresión retornada por la regla que se repite.</typeparam>
    public class ReglaRepetida<T> : IReglaProductiva<IEnumerable<T>>
    {
        private readonly IReglaProductiva<T> regla;
        /// <summary>Regla que repite.</summary>
        public IReglaProductiva<T> Regla { get => regla; }

        /// <summary>
        /// Constructed only from inside the library. The repetition has no upper limit.
        /// </summary>
        internal ReglaRepetida(IReglaProductiva<T> p_regla)
        {
            regla = p_regla;
        }

        /// <summary>
        /// The start terminals are those of the repeated rule, even though zero repetitions also
        /// succeed.
        /// </summary>
        IEnumerable<ITerminal> IRegla.Inicio()
        {
            return regla.Inicio();
        }

        (bool, Extension, IEnumerable<T>, LectorFuente) IReglaProductiva<IEnumerable<T>>.Aplica(in LectorFuente p_lector)
        {
            // The input reader is never advanced in place. "lector" moves forward on each match,
            // and "anterior" keeps the reader from before the latest attempt.
            LectorFuente lector = p_lector;
            LectorFuente anterior = p_lector;
            List<T> elementos = new List<T>();
            Posicion posiciónInicio = p_lector.Posicion;

            // On the first pass both readers are equal, so only the second condition lets the loop
            // start. After that, the loop goes on while the last match advanced the reader.
            while (lector.Posicion.Desplazamiento > anterior.Posicion.Desplazamiento || elementos.Count == 0)
            {
                anterior = lector;

                (bool aplica, Extension extensionRegla, T elementoRegla, LectorFuente lectorRegla) = regla.Aplica(in lector);
                if (aplica)
                {
                    // Only the first match sets the start, so the span covers every match.
                    if (elementos.Count == 0)
                        posiciónInicio = extensionRegla.Inicio;
                    lector = lectorRegla;
                    elementos.Add(elementoRegla);
                }
                else
                    break;
            }

            // The rule always succeeds, even with zero matches. The reader returned is the one
            // after the last successful match, and a failed final attempt consumes nothing.
            return (true, new Extension(posiciónInicio, anterior.Posicion), elementos, anterior);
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
            return p_visitante.Visita<T>(this, p_parametros);
        }
    }
}
