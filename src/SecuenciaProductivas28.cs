/*
 * Matches twenty-eight productive rules one after another against a source reader and, when every
 * one succeeds, returns all twenty-eight results as one tuple together with the span they cover.
 * Each rule starts reading where the previous one stopped, so the reader value is threaded through
 * the whole chain. The first rule that fails ends the attempt, and the reader the caller passed in
 * is handed back as it was. The terminals that may begin the sequence come from the first rule
 * alone, and visitors reach this node through Acepta.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica {
	/// <summary>
	/// Type parameter Tn is the result type of the n-th child rule, so the combined result is a
	/// 28-element tuple in the same order as the rules. Visitors receive this instance itself and
	/// can read the child rules through Regla0 to Regla27.
	/// </summary>
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27)>, IRegla {
		/// <summary>
		/// The child rules in matching order: regla0 runs first and regla27 last. They are
		/// readonly, so the sequence built by the constructor cannot change afterwards.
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
		private readonly IReglaProductiva<T18> regla18;
		private readonly IReglaProductiva<T19> regla19;
		private readonly IReglaProductiva<T20> regla20;
		private readonly IReglaProductiva<T21> regla21;
		private readonly IReglaProductiva<T22> regla22;
		private readonly IReglaProductiva<T23> regla23;
		private readonly IReglaProductiva<T24> regla24;
		private readonly IReglaProductiva<T25> regla25;
		private readonly IReglaProductiva<T26> regla26;
		private readonly IReglaProductiva<T27> regla27;

		/// <summary>
		/// Each property returns the same rule instance that was passed to the constructor for that
		/// position.
		/// </summary>
		public IReglaProductiva<T0> Regla0 => regla0;
		public IReglaProductiva<T1> Regla1 => regla1;
		public IReglaProductiva<T2> Regla2 => regla2;
		public IReglaProductiva<T3> Regla3 => regla3;
		public IReglaProductiva<T4> Regla4 => regla4;
		public IReglaProductiva<T5> Regla5 => regla5;
		public IReglaProductiva<T6> Regla6 => regla6;
		public IReglaProductiva<T7> Regla7 => regla7;
		public IReglaProductiva<T8> Regla8 => regla8;
		public IReglaProductiva<T9> Regla9 => regla9;
		public IReglaProductiva<T10> Regla10 => regla10;
		public IReglaProductiva<T11> Regla11 => regla11;
		public IReglaProductiva<T12> Regla12 => regla12;
		public IReglaProductiva<T13> Regla13 => regla13;
		public IReglaProductiva<T14> Regla14 => regla14;
		public IReglaProductiva<T15> Regla15 => regla15;
		public IReglaProductiva<T16> Regla16 => regla16;
		public IReglaProductiva<T17> Regla17 => regla17;
		public IReglaProductiva<T18> Regla18 => regla18;
		public IReglaProductiva<T19> Regla19 => regla19;
		public IReglaProductiva<T20> Regla20 => regla20;
		public IReglaProductiva<T21> Regla21 => regla21;
		public IReglaProductiva<T22> Regla22 => regla22;
		public IReglaProductiva<T23> Regla23 => regla23;
		public IReglaProductiva<T24> Regla24 => regla24;
		public IReglaProductiva<T25> Regla25 => regla25;
		public IReglaProductiva<T26> Regla26 => regla26;
		public IReglaProductiva<T27> Regla27 => regla27;

		/// <summary>
		/// Internal, so only code in the same assembly can build a sequence. Parameter p_reglaN
		/// becomes step N of the match, so the order of the arguments is the order in which input
		/// is consumed.
		/// </summary>
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0,
				IReglaProductiva<T1> p_regla1,
				IReglaProductiva<T2> p_regla2,
				IReglaProductiva<T3> p_regla3,
				IReglaProductiva<T4> p_regla4,
				IReglaProductiva<T5> p_regla5,
				IReglaProductiva<T6> p_regla6,
				IReglaProductiva<T7> p_regla7,
				IReglaProductiva<T8> p_regla8,
				IReglaProductiva<T9> p_regla9,
				IReglaProductiva<T10> p_regla10,
				IReglaProductiva<T11> p_regla11,
				IReglaProductiva<T12> p_regla12,
				IReglaProductiva<T13> p_regla13,
				IReglaProductiva<T14> p_regla14,
				IReglaProductiva<T15> p_regla15,
				IReglaProductiva<T16> p_regla16,
				IReglaProductiva<T17> p_regla17,
				IReglaProductiva<T18> p_regla18,
				IReglaProductiva<T19> p_regla19,
				IReglaProductiva<T20> p_regla20,
				IReglaProductiva<T21> p_regla21,
				IReglaProductiva<T22> p_regla22,
				IReglaProductiva<T23> p_regla23,
				IReglaProductiva<T24> p_regla24,
				IReglaProductiva<T25> p_regla25,
				IReglaProductiva<T26> p_regla26,
				IReglaProductiva<T27> p_regla27) {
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
		}

		/// <summary>
		/// The start set is delegated entirely to the first rule, since any match of the sequence
		/// begins with a match of regla0.
		/// </summary>
		public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

		/// <summary>
		/// Returns a four-part result: Hay tells whether the whole sequence matched, the Extension
		/// spans from the first rule's start to the final reader position, Resultado holds the 28
		/// child results, and LectorResultado is the reader positioned just after the last match.
		/// On failure only Hay and the returned reader carry meaning.
		/// </summary>
		public (bool Hay, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27) Resultado, LectorFuente LectorResultado) Aplica(in LectorFuente p_lector) {
			// Only the first rule reads from the caller's reader; every later rule reads from the
			// reader its predecessor returned.
			var (hay0, extension0, resultado0, lector0) = regla0.Aplica(in p_lector);
			if (!hay0)
				return (false, default, default, p_lector);
			// The span of the whole sequence starts where the first rule's match started. The
			// extensions of the later rules are only bound by the deconstruction and play no part
			// in the result.
			var inicio = extension0.Inicio;
			// Passing lector0 here, not p_lector, is what makes the rules consecutive; with the
			// original reader regla1 would re-read the input that regla0 already matched.
			var (hay1, extension1, resultado1, lector1) = regla1.Aplica(lector0);
			if (!hay1)
				return (false, default, default, p_lector);
			var (hay2, extension2, resultado2, lector2) = regla2.Aplica(lector1);
			if (!hay2)
				return (false, default, default, p_lector);
			var (hay3, extension3, resultado3, lector3) = regla3.Aplica(lector2);
			if (!hay3)
				return (false, default, default, p_lector);
			var (hay4, extension4, resultado4, lector4) = regla4.Aplica(lector3);
			if (!hay4)
				return (false, default, default, p_lector);
			var (hay5, extension5, resultado5, lector5) = regla5.Aplica(lector4);
			if (!hay5)
				return (false, default, default, p_lector);
			var (hay6, extension6, resultado6, lector6) = regla6.Aplica(lector5);
			if (!hay6)
				return (false, default, default, p_lector);
			var (hay7, extension7, resultado7, lector7) = regla7.Aplica(lector6);
			if (!hay7)
				return (false, default, default, p_lector);
			var (hay8, extension8, resultado8, lector8) = regla8.Aplica(lector7);
			if (!hay8)
				return (false, default, default, p_lector);
			var (hay9, extension9, resultado9, lector9) = regla9.Aplica(lector8);
			if (!hay9)
				return (false, default, default, p_lector);
			var (hay10, extension10, resultado10, lector10) = regla10.Aplica(lector9);
			if (!hay10)
				return (false, default, default, p_lector);
			var (hay11, extension11, resultado11, lector11) = regla11.Aplica(lector10);
			if (!hay11)
				return (false, default, default, p_lector);
			var (hay12, extension12, resultado12, lector12) = regla12.Aplica(lector11);
			if (!hay12)
				return (false, default, default, p_lector);
			var (hay13, extension13, resultado13, lector13) = regla13.Aplica(lector12);
			if (!hay13)
				return (false, default, default, p_lector);
			var (hay14, extension14, resultado14, lector14) = regla14.Aplica(lector13);
			if (!hay14)
				return (false, default, default, p_lector);
			var (hay15, extension15, resultado15, lector15) = regla15.Aplica(lector14);
			if (!hay15)
				return (false, default, default, p_lector);
			var (hay16, extension16, resultado16, lector16) = regla16.Aplica(lector15);
			if (!hay16)
				return (false, default, default, p_lector);
			var (hay17, extension17, resultado17, lector17) = regla17.Aplica(lector16);
			if (!hay17)
				return (false, default, default, p_lector);
			var (hay18, extension18, resultado18, lector18) = regla18.Aplica(lector17);
			if (!hay18)
				return (false, default, default, p_lector);
			var (hay19, extension19, resultado19, lector19) = regla19.Aplica(lector18);
			if (!hay19)
				return (false, default, default, p_lector);
			var (hay20, extension20, resultado20, lector20) = regla20.Aplica(lector19);
			if (!hay20)
				return (false, default, default, p_lector);
			var (hay21, extension21, resultado21, lector21) = regla21.Aplica(lector20);
			if (!hay21)
				return (false, default, default, p_lector);
			var (hay22, extension22, resultado22, lector22) = regla22.Aplica(lector21);
			if (!hay22)
				return (false, default, default, p_lector);
			var (hay23, extension23, resultado23, lector23) = regla23.Aplica(lector22);
			if (!hay23)
				return (false, default, default, p_lector);
			var (hay24, extension24, resultado24, lector24) = regla24.Aplica(lector23);
			if (!hay24)
				return (false, default, default, p_lector);
			var (hay25, extension25, resultado25, lector25) = regla25.Aplica(lector24);
			if (!hay25)
				return (false, default, default, p_lector);
			var (hay26, extension26, resultado26, lector26) = regla26.Aplica(lector25);
			if (!hay26)
				return (false, default, default, p_lector);
			// The last step; its reader, lector27, marks the end of the whole sequence.
			var (hay27, extension27, resultado27, lector27) = regla27.Aplica(lector26);
			// Reaching this return means regla0 to regla26 matched, yet the sequence is still
			// rejected as a whole and nothing is consumed.
			if (!hay27)
				return (false, default, default, p_lector);
			// For example, if regla0 matched from position 10 and the reader stands at 42 after
			// regla27, the span is Extension(10, 42). The tuple literal has more than seven
			// elements, so C# stores it as nested ValueTuples through Rest, but callers still
			// reach items as Item1 to Item28 or by deconstruction.
			return (true, new Extension(inicio, lector27.Posicion), (resultado0, resultado1, resultado2, resultado3, resultado4, resultado5, resultado6, resultado7, resultado8, resultado9, resultado10, resultado11, resultado12, resultado13, resultado14, resultado15, resultado16, resultado17, resultado18, resultado19, resultado20, resultado21, resultado22, resultado23, resultado24, resultado25, resultado26, resultado27), lector27);
		}

		/// <summary>
		/// Double dispatch: the node passes itself so that the visitor's Visita overload for this
		/// sequence type handles it. The parameters and the result type belong entirely to the
		/// visitor, and this node adds no logic of its own.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita(this, p_parametros);
		}

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
	}
}
