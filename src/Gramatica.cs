using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
  /// <summary>
  /// Texto adhiere a <see cref="ITerminal"/>
  /// e <see cref="IReglaProductiva{T}"/> para incluir un texto.
  /// </summary>
  public class Texto : ITerminal, IReglaProductiva<string>
  {
    /// <summary>
    /// Describe el tipo de la unidad lexica.
    /// </summary>
    public string Nombre
    {
      get => "texto";
    }

    /// <summary>
    /// Retorna sí mismo como el único inicio válido.
    /// </summary>
    public IEnumerable<ITerminal> Inicio()
    {
      // The rule is its own only start terminal, so a wrapping rule's look-ahead runs this full
      // match.
      yield return this;
    }

    /// <summary>
    /// Implementa la regla de producción.
    /// </summary>
    /// <param name="p_lector">Flujo de datos</param>
    /// <returns>
    /// Verdadero cuando el inicio del flujo corresponde a un texto entre comillas. El lector de entrada
    /// vendrá posicionado al final del texto, y proveerá el valor reconocido.
    /// </returns>
    public (bool aceptado, Extension extension, string valor, LectorFuente lector) Aplica(in LectorFuente p_lector)
    {
      // Leading spaces are skipped, and the start position is taken after them, so the extent
      // covers only the quoted text.
      LectorFuente v_lector = Regla.SaltaEspacios(p_lector);
      Posicion v_inicio = v_lector.Posicion;
      if (v_lector.Ojea(0) != '"')
        return (false, default, default, p_lector);
      // Consumes the opening quote; it is not part of the value.
      v_lector.Lee();

      var v_texto = new System.Text.StringBuilder();
      // No escape handling: the first quote after the opening one ends the text.
      while (v_lector.Ojea(0) != '\0' && v_lector.Ojea(0) != '"')
        v_texto.Append(v_lector.Lee());

      // Reaching the end of input before a closing quote is a failure, and the original reader is
      // returned, so nothing is consumed.
      if (v_lector.Ojea(0) != '"')
        return (false, default, default, p_lector);
      // Consumes the closing quote so the returned reader and the extent end just past it. For
      // "ab" the value is ab and the extent spans four characters.
      v_lector.Lee();
      var v_extension = new Extension(v_inicio, v_lector.Posicion);
      return (true, v_extension, v_texto.ToString(), v_lector);
    }

    /// <summary>
    /// Terminal view of the same rule: only whether it matches, with the value and the moved reader
    /// dropped.
    /// </summary>
    bool ITerminal.Aplica(in LectorFuente p_lector)
    {
      return Aplica(p_lector).aceptado;
    }

    /// <summary>
    /// Acepta un visitante, para conocer el tipo resultante de la producción.
    /// </summary>
    public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
    {
      return p_visitante.Visita<string>(this, p_parametros);
    }
  }

  /// <summary>
  /// Intenta adhiere a <see cref="IReglaProductiva{T}"/> para permitir, si falla, continuar con 
  /// otras reglas en vez de detener el proceso de producción.
  /// </summary>
  /// <typeparam name="T">Resultado que arroja la regla.</typeparam>
  public class Intenta<T>: IReglaProductiva<T>
  {
    private readonly IReglaProductiva<T> regla;
    private readonly string mensaje;

    /// <summary>
    /// Constructor de la clase.
    /// </summary>
    /// <param name="p_regla"><see cref="IReglaProductiva{T}"/> interna.</param>
    /// <param name="p_mensaje">Mensaje de error a proveer sí no logra producir.</param>
    public Intenta(IReglaProductiva<T> p_regla, string p_mensaje)
    {
      this.regla = p_regla;
      this.mensaje = p_mensaje;
    }

    /// <summary>
    /// Retorna los inicios válidos de la regla interna.
    /// </summary>
    public IEnumerable<ITerminal> Inicio() => regla.Inicio();

    /// <summary>
    /// Crea la primera tríada que resulte de aplicar reglas para generar una unidad lexica.
    /// </summary>
    /// <param name="p_lector">Flujo de cogido.</param>
    /// <returns>
    /// Retorna la tríada que describe si se logró producir.
    /// </returns>
    /// <exception cref="ErrorSintacticoException">
    /// Arroja un error cuando una regla responde con error, incluyendo el
    /// mensaje que se haya definido en el constructor.
    /// </exception>
    public (bool aceptado, Extension extension, T valor, LectorFuente lector) Aplica(in LectorFuente p_lector)
    {
      LectorFuente v_lector = p_lector;
      try
      {
        // Peek first: each start terminal is tried on a copy of the reader, so the inner rule only
        // runs when some start matches here. If none match, the result is a plain failure with an
        // empty extent and the reader untouched, so an alternative rule can still try.
        if (Inicio().Any(p_inicio => p_inicio.Aplica(v_lector)))
        {
          var (v_producto, v_extension, v_valor, lector) = this.regla.Aplica(p_lector);
          if (v_producto)
            return (v_producto, v_extension, v_valor, lector);
        }
        else
        {
          return (false, new Extension(p_lector.Posicion, p_lector.Posicion), default, p_lector);
        }
      }
      catch (ErrorSintacticoException p_error)
      {
        // A deeper syntax error is wrapped, not passed on, so the outer message is added while the
        // inner error stays attached. The position is taken from the original reader after
        // skipping spaces, which points at the start of this rule rather than where the inner rule
        // stopped.
        v_lector = Regla.SaltaEspacios(p_lector);
        throw new ErrorSintacticoException(
          p_error, v_lector.Posicion, v_lector.Posicion, mensaje);
      }

      // Reached when a start matched but the inner rule did not produce. Since the input began as
      // this rule expects, that becomes a syntax error with the set message, not a quiet failure.
      v_lector = Regla.SaltaEspacios(p_lector);
      throw new ErrorSintacticoException(
        null, v_lector.Posicion, v_lector.Posicion, mensaje);

    }

    /// <summary>
    /// Acepta un visitante, para conocer el tipo resultante de la producción.
    /// </summary>
    public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
    {
      return p_visitante.Visita<T>(this, p_parametros);
    }
  }

  /// <summary>
  /// Todo adhiere a <see cref="ITerminal"/> e <see cref="IReglaProductiva{T}"/> 
  /// para incluir todos los caractéres hasta que se encuentre uno de los que se 
  /// describe en la regla improductiva.
  /// </summary>
  public class Todo : ITerminal, IReglaProductiva<string>
  {
    private readonly IReglaImproductiva improductiva;

    /// <summary>
    /// Regla externa utilizada para determinar el fin del todo, puede utilizar sentencias
    /// negadas, dependiente de la necesidad y todo lo que abarque el algoritmo de reglas.
    /// </summary>
    public IReglaImproductiva Improductiva { get => improductiva; } 

    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="p_improductiva">
    /// Regla improductiva central para el acaparamiento del texto.
    /// Esta regla es utilizada para determinar el fin del todo.
    /// </param>
    public Todo(IReglaImproductiva p_improductiva)
    {
      improductiva = p_improductiva;
    }

    /// <summary>
    /// Describe el tipo de la unidad lexica.
    /// </summary>
    public string Nombre
    {
      get => "todo";
    }

    /// <summary>
    /// Retorna sí mismo como el único inicio válido.
    /// </summary>
    public IEnumerable<ITerminal> Inicio()
    {
      yield return this;
    }

    /// <summary>
    /// Implementa la regla de producción.
    /// </summary>
    /// <param name="p_lector">Flujo de datos</param>
    /// <returns>
    /// Verdadero cuando el inicio del flujo corresponde a un texto. El lector de entrada
    /// vendrá posicionado al final del texto, y proveerá el valor reconocido.
    /// </returns>
    public (bool aceptado, Extension extension, string valor, LectorFuente lector) Aplica(in LectorFuente p_lector)
    {
      LectorFuente v_lector = p_lector;
      Posicion v_inicio = v_lector.Posicion;

      // Procesa en cada loop la regla improductiva y el texto.
      var v_texto = new System.Text.StringBuilder();
      // The stop rule is checked before any character is taken, so input that opens with the stop
      // text yields nothing. The stop text itself is never consumed; the reader ends just before
      // it.
      var (v_producto, v_extension, v_fin) = improductiva.Aplica(v_lector);
      // Stops at end of input too, so text with no stop text still produces everything that was
      // read.
      while (v_lector.Ojea(0) != '\0' && !v_producto)
      {
        v_texto.Append(v_lector.Lee());
        (v_producto, v_extension, v_fin) = improductiva.Aplica(v_lector);
      }

      // Empty text counts as failure and gives back the original reader, so this rule never
      // succeeds without consuming input.
      if (v_texto.Length == 0)
        return (false, default, default, p_lector);

      return (true, new Extension(v_inicio, v_lector.Posicion), v_texto.ToString(), v_lector);
    }

    bool ITerminal.Aplica(in LectorFuente p_lector)
    {
      return Aplica(p_lector).aceptado;
    }

    /// <summary>
    /// Acepta un visitante, para conocer el tipo resultante de la producción.
    /// </summary>
    public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
    {
      return p_visitante.Visita<string>(this, p_parametros);
    }
  }


  /// <summary>
  /// Una función que filtra un lector de fuente, saltando caractéres que sean irrelevantes
  /// según el contexto, tal vez, saltando espacios.
  /// </summary>
  /// <param name="p_lector">Lector de entrada.</param>
  /// <returns>Lector de salida.</returns>
  public delegate LectorFuente Filtro(in LectorFuente p_lector);
}
