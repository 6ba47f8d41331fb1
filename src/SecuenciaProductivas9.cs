/*
 * Matches nine rules one after another and yields their nine results as one tuple. Aplica passes
 * the reader returned by each rule to the next, so each rule starts where the previous one
 * stopped, and the first rule that fails ends the attempt. The resulting extension runs from where
 * the first rule's match begins to the last reader's position. Visitors reach the nine typed parts
 * through Acepta and the Regla properties.
 */
using System.Collections.Generic;
using System.Collections;
using Dalveto.Gramatica;

namespace Dalveto.Gramatica
{
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8)>
	{
		private readonly IReglaProductiva<T0> regla0;
		private readonly IReglaProductiva<T1> regla1;
		private readonly IReglaProductiva<T2> regla2;
		private readonly IReglaProductiva<T3> regla3;
		private readonly IReglaProductiva<T4> regla4;
		private readonly IReglaProductiva<T5> regla5;
		private readonly IReglaProductiva<T6> regla6;
		private readonly IReglaProductiva<T7> regla7;
		private readonly IReglaProductiva<T8> regla8;
		public IReglaProductiva<T0> Regla0 => regla0;
		public IReglaProductiva<T1> Regla1 => regla1;
		public IReglaProductiva<T2> Regla2 => regla2;
		public IReglaProductiva<T3> Regla3 => regla3;
		public IReglaProductiva<T4> Regla4 => regla4;
		public IReglaProductiva<T5> Regla5 => regla5;
		public IReglaProductiva<T6> Regla6 => regla6;
		public IReglaProductiva<T7> Regla7 => regla7;
		public IReglaProductiva<T8> Regla8 => regla8;
		/// <summary>
		/// Internal, so instances can only be built within this assembly; the nine rules are stored
		/// exactly as given, with no checks.
		/// </summary>
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8)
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
		}
		/// <summary>
		/// The starting terminals come from the first rule alone.
		/// </summary>
		public IEnumerable<ITerminal> Inicio() => regla0.Inicio();
		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var (acepta0, extension0, resultado0, lector0) = regla0.Aplica(p_lector);
			// On any failure the caller's original reader is returned rather than the partly
			// advanced one, so a failed sequence consumes no input, and both the extension and the
			// tuple are default.
			if (!acepta0) return (false, default, default, p_lector);
			// If regla0's match starts at position A and the final reader stands at B, the
			// returned extension spans A to B.
			Posicion inicio = extension0.Inicio;
			var (acepta1, extension1, resultado1, lector1) = regla1.Aplica(lector0);
			if (!acepta1) return (false, default, default, p_lector);
			var (acepta2, extension2, resultado2, lector2) = regla2.Aplica(lector1);
			if (!acepta2) return (false, default, default, p_lector);
			var (acepta3, extension3, resultado3, lector3) = regla3.Aplica(lector2);
			if (!acepta3) return (false, default, default, p_lector);
			var (acepta4, extension4, resultado4, lector4) = regla4.Aplica(lector3);
			if (!acepta4) return (false, default, default, p_lector);
			var (acepta5, extension5, resultado5, lector5) = regla5.Aplica(lector4);
			if (!acepta5) return (false, default, default, p_lector);
			var (acepta6, extension6, resultado6, lector6) = regla6.Aplica(lector5);
			if (!acepta6) return (false, default, default, p_lector);
			var (acepta7, extension7, resultado7, lector7) = regla7.Aplica(lector6);
			if (!acepta7) return (false, default, default, p_lector);
			var (acepta8, extension8, resultado8, lector8) = regla8.Aplica(lector7);
			if (!acepta8) return (false, default, default, p_lector);
			// Of the nine extensions, only the first is used, for its start; the end is taken from
			// the last reader's position.
			return (true, new Extension(inicio, lector8.Posicion), (resultado0, resultado1, resultado2, resultado3, resultado4, resultado5, resultado6, resultado7, resultado8), lector8);
		}
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// Calls the visitor overload with all nine type arguments, so the visitor receives
			// this sequence with every element type intact.
			return p_visitante.Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8>(this, p_parametros);
		}
	}
}
