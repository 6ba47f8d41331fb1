/*
 * Matches thirty-one grammar rules one after another against a source reader. When all of them
 * match, it produces a tuple of their thirty-one values and one extension spanning the whole
 * match. Each rule is applied to the reader returned by the previous one, so the reader is the
 * only state threaded through the sequence. Rule order is fixed by the order of the constructor
 * arguments. The first rule that fails stops the attempt, and the caller gets back the reader it
 * passed in. Inicio and Acepta expose the sequence to code that asks for starting terminals and to
 * visitors that walk the grammar.
 */
namespace Dalveto.Gramatica {
  /// <summary>
  /// The generic arity matches the number of stored rules, and the result type is a single value
  /// tuple whose element k comes from the rule in slot k. The explicit IReglaProductiva Aplica at
  /// the end of the class forwards to the public Aplica, so calls through the interface and calls
  /// on the class behave the same.
  /// </summary>
  public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30)>, IRegla {
    /// <summary>
    /// The first rule has a special role: its Inicio becomes the whole sequence's Inicio, and its
    /// extension supplies the start of the combined extension.
    /// </summary>
    private readonly IReglaProductiva<T0> regla0;
    public IReglaProductiva<T0> Regla0 { get => regla0; }
    /// <summary>
    /// The remaining fields follow the same pattern, one readonly rule per slot. Each is assigned
    /// once in the constructor and never replaced, so a built sequence always applies the same
    /// rules.
    /// </summary>
    private readonly IReglaProductiva<T1> regla1;
    public IReglaProductiva<T1> Regla1 { get => regla1; }
    private readonly IReglaProductiva<T2> regla2;
    public IReglaProductiva<T2> Regla2 { get => regla2; }
    private readonly IReglaProductiva<T3> regla3;
    public IReglaProductiva<T3> Regla3 { get => regla3; }
    private readonly IReglaProductiva<T4> regla4;
    public IReglaProductiva<T4> Regla4 { get => regla4; }
    private readonly IReglaProductiva<T5> regla5;
    public IReglaProductiva<T5> Regla5 { get => regla5; }
    private readonly IReglaProductiva<T6> regla6;
    public IReglaProductiva<T6> Regla6 { get => regla6; }
    private readonly IReglaProductiva<T7> regla7;
    public IReglaProductiva<T7> Regla7 { get => regla7; }
    private readonly IReglaProductiva<T8> regla8;
    public IReglaProductiva<T8> Regla8 { get => regla8; }
    private readonly IReglaProductiva<T9> regla9;
    public IReglaProductiva<T9> Regla9 { get => regla9; }
    private readonly IReglaProductiva<T10> regla10;
    public IReglaProductiva<T10> Regla10 { get => regla10; }
    private readonly IReglaProductiva<T11> regla11;
    public IReglaProductiva<T11> Regla11 { get => regla11; }
    private readonly IReglaProductiva<T12> regla12;
    public IReglaProductiva<T12> Regla12 { get => regla12; }
    private readonly IReglaProductiva<T13> regla13;
    public IReglaProductiva<T13> Regla13 { get => regla13; }
    private readonly IReglaProductiva<T14> regla14;
    public IReglaProductiva<T14> Regla14 { get => regla14; }
    private readonly IReglaProductiva<T15> regla15;
    public IReglaProductiva<T15> Regla15 { get => regla15; }
    private readonly IReglaProductiva<T16> regla16;
    public IReglaProductiva<T16> Regla16 { get => regla16; }
    private readonly IReglaProductiva<T17> regla17;
    public IReglaProductiva<T17> Regla17 { get => regla17; }
    private readonly IReglaProductiva<T18> regla18;
    public IReglaProductiva<T18> Regla18 { get => regla18; }
    private readonly IReglaProductiva<T19> regla19;
    public IReglaProductiva<T19> Regla19 { get => regla19; }
    private readonly IReglaProductiva<T20> regla20;
    public IReglaProductiva<T20> Regla20 { get => regla20; }
    private readonly IReglaProductiva<T21> regla21;
    public IReglaProductiva<T21> Regla21 { get => regla21; }
    private readonly IReglaProductiva<T22> regla22;
    public IReglaProductiva<T22> Regla22 { get => regla22; }
    private readonly IReglaProductiva<T23> regla23;
    public IReglaProductiva<T23> Regla23 { get => regla23; }
    private readonly IReglaProductiva<T24> regla24;
    public IReglaProductiva<T24> Regla24 { get => regla24; }
    private readonly IReglaProductiva<T25> regla25;
    public IReglaProductiva<T25> Regla25 { get => regla25; }
    private readonly IReglaProductiva<T26> regla26;
    public IReglaProductiva<T26> Regla26 { get => regla26; }
    private readonly IReglaProductiva<T27> regla27;
    public IReglaProductiva<T27> Regla27 { get => regla27; }
    private readonly IReglaProductiva<T28> regla28;
    public IReglaProductiva<T28> Regla28 { get => regla28; }
    private readonly IReglaProductiva<T29> regla29;
    public IReglaProductiva<T29> Regla29 { get => regla29; }
    private readonly IReglaProductiva<T30> regla30;
    public IReglaProductiva<T30> Regla30 { get => regla30; }

    /// <summary>
    /// Internal, so sequences are only built from inside this assembly. Arguments are stored as
    /// given with no null checks. A null rule surfaces as an exception when Aplica reaches that
    /// slot, or when Inicio is called if the first slot is null.
    /// </summary>
    internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19, IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21, IReglaProductiva<T22> p_regla22, IReglaProductiva<T23> p_regla23, IReglaProductiva<T24> p_regla24, IReglaProductiva<T25> p_regla25, IReglaProductiva<T26> p_regla26, IReglaProductiva<T27> p_regla27, IReglaProductiva<T28> p_regla28, IReglaProductiva<T29> p_regla29, IReglaProductiva<T30> p_regla30) {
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
    }

    /// <summary>
    /// Only the first rule is asked for its starting terminals. Terminals that later rules could
    /// start with are never consulted, so the result is exactly what regla0 reports on its own.
    /// </summary>
    public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => regla0.Inicio();

    /// <summary>
    /// Threads the reader through the rules in order: each call receives the reader returned by the
    /// one before, which is how consumed input advances. Because p_lector is an in parameter, the
    /// method cannot reassign it, so returning it on failure hands back the caller's starting
    /// point.
    /// </summary>
    public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30), LectorFuente) Aplica(in LectorFuente p_lector) {
      // The extension is captured only from this first call; later calls discard theirs.
      var (encontrado0, extension, encontrado_Regla0, lector1) = regla0.Aplica(p_lector);
      // On failure, every component other than the flag is default and the original reader is
      // returned. This lets the caller try an alternative from the same position. Values already
      // matched by earlier rules are dropped.
      if (!encontrado0) return (encontrado0, default(Extension), default, p_lector);
      // Start of the combined span, taken before any later rule runs.
      var inicio = extension.Inicio;
      // The extensions of rules 1 to 30 are ignored through discards; only the found flag, the
      // value and the advanced reader are kept.
      var (encontrado1, _, encontrado_Regla1, lector2) = regla1.Aplica(lector1);
      if (!encontrado1) return (encontrado1, default(Extension), default, p_lector);
      var (encontrado2, _, encontrado_Regla2, lector3) = regla2.Aplica(lector2);
      if (!encontrado2) return (encontrado2, default(Extension), default, p_lector);
      var (encontrado3, _, encontrado_Regla3, lector4) = regla3.Aplica(lector3);
      if (!encontrado3) return (encontrado3, default(Extension), default, p_lector);
      var (encontrado4, _, encontrado_Regla4, lector5) = regla4.Aplica(lector4);
      if (!encontrado4) return (encontrado4, default(Extension), default, p_lector);
      var (encontrado5, _, encontrado_Regla5, lector6) = regla5.Aplica(lector5);
      if (!encontrado5) return (encontrado5, default(Extension), default, p_lector);
      var (encontrado6, _, encontrado_Regla6, lector7) = regla6.Aplica(lector6);
      if (!encontrado6) return (encontrado6, default(Extension), default, p_lector);
      var (encontrado7, _, encontrado_Regla7, lector8) = regla7.Aplica(lector7);
      if (!encontrado7) return (encontrado7, default(Extension), default, p_lector);
      var (encontrado8, _, encontrado_Regla8, lector9) = regla8.Aplica(lector8);
      if (!encontrado8) return (encontrado8, default(Extension), default, p_lector);
      var (encontrado9, _, encontrado_Regla9, lector10) = regla9.Aplica(lector9);
      if (!encontrado9) return (encontrado9, default(Extension), default, p_lector);
      var (encontrado10, _, encontrado_Regla10, lector11) = regla10.Aplica(lector10);
      if (!encontrado10) return (encontrado10, default(Extension), default, p_lector);
      var (encontrado11, _, encontrado_Regla11, lector12) = regla11.Aplica(lector11);
      if (!encontrado11) return (encontrado11, default(Extension), default, p_lector);
      var (encontrado12, _, encontrado_Regla12, lector13) = regla12.Aplica(lector12);
      if (!encontrado12) return (encontrado12, default(Extension), default, p_lector);
      var (encontrado13, _, encontrado_Regla13, lector14) = regla13.Aplica(lector13);
      if (!encontrado13) return (encontrado13, default(Extension), default, p_lector);
      var (encontrado14, _, encontrado_Regla14, lector15) = regla14.Aplica(lector14);
      if (!encontrado14) return (encontrado14, default(Extension), default, p_lector);
      var (encontrado15, _, encontrado_Regla15, lector16) = regla15.Aplica(lector15);
      if (!encontrado15) return (encontrado15, default(Extension), default, p_lector);
      var (encontrado16, _, encontrado_Regla16, lector17) = regla16.Aplica(lector16);
      if (!encontrado16) return (encontrado16, default(Extension), default, p_lector);
      var (encontrado17, _, encontrado_Regla17, lector18) = regla17.Aplica(lector17);
      if (!encontrado17) return (encontrado17, default(Extension), default, p_lector);
      var (encontrado18, _, encontrado_Regla18, lector19) = regla18.Aplica(lector18);
      if (!encontrado18) return (encontrado18, default(Extension), default, p_lector);
      var (encontrado19, _, encontrado_Regla19, lector20) = regla19.Aplica(lector19);
      if (!encontrado19) return (encontrado19, default(Extension), default, p_lector);
      var (encontrado20, _, encontrado_Regla20, lector21) = regla20.Aplica(lector20);
      if (!encontrado20) return (encontrado20, default(Extension), default, p_lector);
      var (encontrado21, _, encontrado_Regla21, lector22) = regla21.Aplica(lector21);
      if (!encontrado21) return (encontrado21, default(Extension), default, p_lector);
      var (encontrado22, _, encontrado_Regla22, lector23) = regla22.Aplica(lector22);
      if (!encontrado22) return (encontrado22, default(Extension), default, p_lector);
      var (encontrado23, _, encontrado_Regla23, lector24) = regla23.Aplica(lector23);
      if (!encontrado23) return (encontrado23, default(Extension), default, p_lector);
      var (encontrado24, _, encontrado_Regla24, lector25) = regla24.Aplica(lector24);
      if (!encontrado24) return (encontrado24, default(Extension), default, p_lector);
      var (encontrado25, _, encontrado_Regla25, lector26) = regla25.Aplica(lector25);
      if (!encontrado25) return (encontrado25, default(Extension), default, p_lector);
      var (encontrado26, _, encontrado_Regla26, lector27) = regla26.Aplica(lector26);
      if (!encontrado26) return (encontrado26, default(Extension), default, p_lector);
      var (encontrado27, _, encontrado_Regla27, lector28) = regla27.Aplica(lector27);
      if (!encontrado27) return (encontrado27, default(Extension), default, p_lector);
      var (encontrado28, _, encontrado_Regla28, lector29) = regla28.Aplica(lector28);
      if (!encontrado28) return (encontrado28, default(Extension), default, p_lector);
      var (encontrado29, _, encontrado_Regla29, lector30) = regla29.Aplica(lector29);
      if (!encontrado29) return (encontrado29, default(Extension), default, p_lector);
      // Last slot. lector31 is the reader after the full sequence and serves both as the end of
      // the extension and as the returned reader.
      var (encontrado30, _, encontrado_Regla30, lector31) = regla30.Aplica(lector30);
      if (!encontrado30) return (encontrado30, default(Extension), default, p_lector);

      // The span runs from the start of the first rule's match to the position of the final
      // reader. For example, if regla0's extension starts at 12 and lector31.Posicion is 80, the
      // extension is built from 12 and 80. It therefore covers everything between those two
      // points, whatever the individual rules consumed.
      var extensionTotal = new Extension(inicio, lector31.Posicion);
      // Values are gathered in slot order. With thirty-one elements, the language nests the tuple
      // through its rest component, but the elements are still read as Item1 through Item31.
      var valores = (encontrado_Regla0, encontrado_Regla1, encontrado_Regla2, encontrado_Regla3, encontrado_Regla4, encontrado_Regla5, encontrado_Regla6, encontrado_Regla7, encontrado_Regla8, encontrado_Regla9, encontrado_Regla10, encontrado_Regla11, encontrado_Regla12, encontrado_Regla13, encontrado_Regla14, encontrado_Regla15, encontrado_Regla16, encontrado_Regla17, encontrado_Regla18, encontrado_Regla19, encontrado_Regla20, encontrado_Regla21, encontrado_Regla22, encontrado_Regla23, encontrado_Regla24, encontrado_Regla25, encontrado_Regla26, encontrado_Regla27, encontrado_Regla28, encontrado_Regla29, encontrado_Regla30);
      // The advanced reader lets the caller continue parsing right after the sequence.
      return (true, extensionTotal, valores, lector31);
    }

    /// <summary>
    /// Double dispatch: this method hands the visitor this sequence together with p_parametros and
    /// returns whatever Visita returns. Through the Regla properties, the visitor can then reach
    /// every one of the thirty-one rules.
    /// </summary>
    public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
      => p_visitante.Visita(this, p_parametros);
    (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
  }
}
