namespace Dalveto.Gramatica
{
    /// <summary>
	/// Captura una secuencia específica de reglas Productivas.
	/// </summary>
    public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17)>, IRegla
    {
		/// <summary>
		/// Set once in the constructor and never replaced, so the sequence is fixed for the life of
		/// the object.
		/// </summary>
		private readonly IReglaProductiva<T0> regla0;

		private readonly IReglaProductiva<T1> regla1;

		private readonly IReglaProductiva<T2> regla2;

		private readonly IReglaProductiva<T3> regla3;

		private readonly IReglaProductiva<T4> regla4;

		private readonly IReglaProductiva<T5> regla5;

		private readonly IReglaProductiva<T6> regla6;

		private readonly IReglaProductiva<T7> regla7;

		private readonly IReglaProductiva<T8> regla8;

		private readonly IReglaProductiva<T9> regla9;

		private readonly IReglaProductiva<T10> regla10;

		private readonly IReglaProductiva<T11> regla11;

		private readonly IReglaProductiva<T12> regla12;

		private readonly IReglaProductiva<T13> regla13;

		private readonly IReglaProductiva<T14> regla14;

		private readonly IReglaProductiva<T15> regla15;

		private readonly IReglaProductiva<T16> regla16;

		private readonly IReglaProductiva<T17> regla17;

		/// <summary>
		/// Primer regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T0> Regla0
		{
			get => regla0;
		}

		/// <summary>
		/// Segunda regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T1> Regla1
		{
			get => regla1;
		}

		/// <summary>
		/// Tercer regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T2> Regla2
		{
			get => regla2;
		}

		/// <summary>
		/// Cuarta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T3> Regla3
		{
			get => regla3;
		}

		/// <summary>
		/// Quinta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T4> Regla4
		{
			get => regla4;
		}

		/// <summary>
		/// Sexta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T5> Regla5
		{
			get => regla5;
		}

		/// <summary>
		/// Septima regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T6> Regla6
		{
			get => regla6;
		}

		/// <summary>
		/// Octava regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T7> Regla7
		{
			get => regla7;
		}

		/// <summary>
		/// Novena regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T8> Regla8
		{
			get => regla8;
		}

		/// <summary>
		/// Decimo regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T9> Regla9
		{
			get => regla9;
		}

		/// <summary>
		/// Undecimo regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T10> Regla10
		{
			get => regla10;
		}

		/// <summary>
		/// Duodecimo regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T11> Regla11
		{
			get => regla11;
		}

		/// <summary>
		/// En realidad es la decimotercer regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T12> Regla12
		{
			get => regla12;
		}

		/// <summary>
		/// En realidad es la decimocuarta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T13> Regla13
		{
			get => regla13;
		}

		/// <summary>
		/// En realidad es la decimoquinta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T14> Regla14
		{
			get => regla14;
		}

		/// <summary>
		/// En realidad es la decimosexta regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T15> Regla15
		{
			get => regla15;
		}

		/// <summary>
		/// En realidad es la decimoseptima regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T16> Regla16
		{
			get => regla16;
		}

		/// <summary>
		/// En realidad es la decimoctava regla de la secuencia.
		/// </summary>
		public IReglaProductiva<T17> Regla17
		{
			get => regla17;
		}

		/// <summary>
		/// The order of the arguments is the order in which the rules are matched and the order of
		/// the values in the result tuple. The references are stored as given, with no null checks,
		/// so a null rule only fails when Aplica or Inicio reaches it.
		/// </summary>
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17)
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
			regla17 = p_regla17;
		}

		/// <summary>
		/// Only the first rule decides which terminals can begin the sequence; the other seventeen
		/// are not consulted.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => regla0.Inicio();

		/// <summary>
		/// Applies the eighteen rules strictly in order, each reading from the reader the previous
		/// one returned. The first rule that fails stops the sequence; later rules are never tried,
		/// and no values from the rules already matched are kept.
		/// </summary>
		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Every result here is taken from a rule applied to the caller's unchanged reader. On
			// failure, p_lector itself is returned, so the caller can try an alternative from the
			// same position.
			var (aplica0, extension0, valor0, lector0) = regla0.Aplica(in p_lector);
			if (!aplica0)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			// The span starts where the first rule's own extension starts, not at the position of
			// the incoming reader. Whatever the first rule reports as its start is used as the
			// start of the whole sequence.
			var minimoPosicion = extension0.Inicio;
			var (aplica1, extension1, valor1, lector1) = regla1.Aplica(in lector0);
			if (!aplica1)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica2, extension2, valor2, lector2) = regla2.Aplica(in lector1);
			if (!aplica2)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica3, extension3, valor3, lector3) = regla3.Aplica(in lector2);
			if (!aplica3)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica4, extension4, valor4, lector4) = regla4.Aplica(in lector3);
			if (!aplica4)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica5, extension5, valor5, lector5) = regla5.Aplica(in lector4);
			if (!aplica5)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica6, extension6, valor6, lector6) = regla6.Aplica(in lector5);
			if (!aplica6)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica7, extension7, valor7, lector7) = regla7.Aplica(in lector6);
			if (!aplica7)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica8, extension8, valor8, lector8) = regla8.Aplica(in lector7);
			if (!aplica8)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica9, extension9, valor9, lector9) = regla9.Aplica(in lector8);
			if (!aplica9)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica10, extension10, valor10, lector10) = regla10.Aplica(in lector9);
			if (!aplica10)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica11, extension11, valor11, lector11) = regla11.Aplica(in lector10);
			if (!aplica11)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica12, extension12, valor12, lector12) = regla12.Aplica(in lector11);
			if (!aplica12)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica13, extension13, valor13, lector13) = regla13.Aplica(in lector12);
			if (!aplica13)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica14, extension14, valor14, lector14) = regla14.Aplica(in lector13);
			if (!aplica14)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica15, extension15, valor15, lector15) = regla15.Aplica(in lector14);
			if (!aplica15)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica16, extension16, valor16, lector16) = regla16.Aplica(in lector15);
			if (!aplica16)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			var (aplica17, extension17, valor17, lector17) = regla17.Aplica(in lector16);
			if (!aplica17)
				return (false, default, default, p_lector); // Se retorna el lector sin modificar
			// The span runs from the first rule's start to the position of the final reader, so it
			// covers everything the eighteen rules consumed together. For example, if the first
			// rule's extension starts at 10 and the last reader stands at 42, the result is
			// Extension(10, 42). The values are returned in the same order as the rules, so valor0
			// comes first and valor17 last.
			return (true, new Extension(minimoPosicion, lector17.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7, valor8, valor9, valor10, valor11, valor12, valor13, valor14, valor15, valor16, valor17), lector17);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// Hands this node to the visitor with its full generic type. This lets the visitor
			// read Regla0 to Regla17 without a cast.
			return p_visitante.Visita(this, p_parametros);
		}

        (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
	}
}
