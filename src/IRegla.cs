using System.Collections.Generic;

namespace Dalveto.Gramatica
{
  /// <summary>
  /// Establece la un constructo de gramática que adhiere al patrón Compositor.
  /// </summary>
  public interface IRegla
  {
    /// <summary>
    /// Provee una lista de los terminales que pueden significar un inicio válido para esta regla.
    /// En algunos casos, se retorna una lista vertiginosa, infinita... pero, cuando se implemente el
    /// lectura del flujo, el algoritmo debería manejar este aspecto.
    /// </summary>
    IEnumerable<ITerminal> Inicio();

    /// <summary>
    /// Acepta un visitante, para conocer el tipo resultante de la producción.
    /// </summary>
    /// <typeparam name="TParametros">Tipo de parámetro contextual utilizado durante la producción.</typeparam>
    /// <typeparam name="TResultado">Tipo del resultado de la producción.</typeparam>
    /// <param name="p_visitante">Visitante aceptado.</param>
    /// <param name="p_parametros">Parámetros a pasar en cada paso.
    /// </param>
    TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros);
  }

  /// <summary>
  /// Establece la un constructo de gramática que adhiere al patrón Compositor
  /// que produce un valor de tipo T.
  /// </summary>
  public interface IReglaProductiva<T>: IRegla
  {
    /// <summary>
    /// Aplica una regla de gramática al lector proporcionado y retorna la tríada que la describe.
    /// </summary>
    /// <param name="p_lector">Lector de la fuente.</param>
    (bool aceptado, Extension extension, T valor, LectorFuente lector) Aplica(in LectorFuente p_lector);
  }

  /// <summary>
  /// Interface para las reglas improductivas.
  /// </summary>
  public interface IReglaImproductiva : IRegla
  {
    /// <summary>
    /// Aplica la regla contra el lector proporcionado, si produce, retorna
    /// verdadero y la extensión de la producción.
    /// </summary>
    /// <param name="p_lector">Lector de la fuente.</param>
    (bool producto, Extension extension, LectorFuente lector) Aplica(in LectorFuente p_lector);
  }

  /// <summary>
  /// Un terminal es una regla gramatical improductiva, que reconoce si el inicio 
  /// del flujo es de su tipo, antes de continuar.
  /// </summary>
  public interface ITerminal : IRegla
  {
    /// <summary>
    /// Describe el tipo de regla terminal.
    /// </summary>
    string Nombre { get; }

    /// <summary>
    /// Aplica la regla contra el lector proporcionado, si produce, retorna
    /// verdadero y la extensión de la producción.
    /// </summary>
    /// <param name="p_lector">Lector de la fuente.</param>
    bool Aplica(in LectorFuente p_lector);
  }
}
