using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
    /// <summary>
    /// Regla que repite otra regla indefinidamente pero para la secuencia si se repite más de un número máximo de veces.
    /// </summary>
    /// <typeparam name="T">Tipo de expresión retornada por la regla que se repite.</typeparam>
    public class ReglaRepetidaPeroPocas<T> : IReglaProductiva<IEnumerable<T>>
    {
        /// <summary>Máximo número de veces que la regla se puede repetir.</summary>
        public int Maximo { get; }

        private readonly IReglaProductiva<T> regla;
        /// <summary>Regla que repite.</summary>
        public IReglaProductiva<T> Regla { get => regla; }

        /// <summary>
        /// Constructed only from inside the library. The repetition limit is stored as given, and
        /// the limit check compares the count with it using "&gt;".
        /// </summary>
        internal ReglaRepetidaPeroPocas(IReglaProductiva<T> p_regla, int p_maximo)
        {
            Maximo = p_maximo;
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

            // On the first pass "lector" and "anterior" are equal, so only the second condition
            // lets the loop start. After that, the loop goes on while the last match advanced the
            // reader.
            while (lector.Posicion.Desplazamiento > anterior.Posicion.Desplazamiento || elementos.Count == 0)
            {
                // Once a later attempt fails, this saved reader is the one just after the last
                // successful match. That reader is what gets returned.
                anterior = lector;

                (bool aplica, Extension extensionRegla, T elementoRegla, LectorFuente lectorRegla) = regla.Aplica(in lector);
                if (aplica)
                {
                    // Only the first match sets the start, so the span covers every match.
                    if (elementos.Count == 0)
                        posiciónInicio = extensionRegla.Inicio;
                    lector = lectorRegla;
                    elementos.Add(elementoRegla);

                    // Going over the limit rejects the whole repetition instead of stopping at the
                    // limit. With Maximo 3, a fourth match makes the rule fail. With Maximo 0, any
                    // match at all makes it fail.
                    if (elementos.Count > Maximo)
                    {
                        // On rejection the caller gets back the original reader, so nothing is
                        // consumed.
                        return (false, Extension.Ninguna, Enumerable.Empty<T>(), p_lector);
                    }
                }
                else
                    break;
            }

            // With zero matches this still succeeds. It returns an empty list, an empty extension
            // at the original position, and the original reader.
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
