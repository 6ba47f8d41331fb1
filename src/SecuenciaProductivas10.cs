/*
 * Matches ten grammar rules one after another and, on success, returns their ten values as one
 * tuple. Aplica passes the LectorFuente returned by each rule to the next, so each rule starts
 * where the previous one stopped. The first failure ends the attempt and returns the caller's
 * original reader. The starting terminals come from the first rule alone, and Acepta hands the
 * whole sequence to a visitor.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)>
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

		private readonly IReglaProductiva<T9> regla9;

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

		/// <summary>
		/// Internal, so only code in this assembly can build a sequence; the rules are stored as
		/// given, in the order Aplica tries them.
		/// </summary>
		internal SecuenciaProductivas
		(
			IReglaProductiva<T0> p_regla0,
			IReglaProductiva<T1> p_regla1,
			IReglaProductiva<T2> p_regla2,
			IReglaProductiva<T3> p_regla3,
			IReglaProductiva<T4> p_regla4,
			IReglaProductiva<T5> p_regla5,
			IReglaProductiva<T6> p_regla6,
			IReglaProductiva<T7> p_regla7,
			IReglaProductiva<T8> p_regla8,
			IReglaProductiva<T9> p_regla9
		)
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
		}

		/// <summary>
		/// Reports only the first rule's starting terminals, because a match of the sequence begins
		/// with a match of regla0.
		/// </summary>
		public IEnumerable<ITerminal> Inicio()
			=> regla0.Inicio();

		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9), LectorFuente) Aplica
		( in LectorFuente p_lector )
		{
			(bool aplica, Extension extension, T0 valor0, LectorFuente lector) = regla0.Aplica( p_lector );
			// A failure returns p_lector rather than the advanced reader, so the caller sees no
			// input consumed.
			if( !aplica )
				return ( false, default, default, p_lector );

			// Later calls overwrite extension, so the sequence's start is saved here from the
			// first rule's match.
			Posicion posicionInicial = extension.Inicio;

			(aplica, extension, T1 valor1, lector) = regla1.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T2 valor2, lector) = regla2.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T3 valor3, lector) = regla3.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T4 valor4, lector) = regla4.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T5 valor5, lector) = regla5.Aplica( lector );
			// For example, if rules 0 to 4 match and regla5 fails, the five values already read
			// are discarded along with the reader's progress.
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T6 valor6, lector) = regla6.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T7 valor7, lector) = regla7.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T8 valor8, lector) = regla8.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T9 valor9, lector) = regla9.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			// The span runs from the saved start to the reader's position after regla9, and the
			// values keep rule order.
			return
			(
				true,
				new Extension
				(
					posicionInicial,
					lector.Posicion
				),
				( valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7, valor8, valor9 ),
				lector
			);
		}

		/// <summary>
		/// The visitor receives this concrete ten-rule sequence with its parameters, and its result
		/// is returned unchanged.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>( IVisitante<TParametros, TResultado> p_visitante,
			TParametros p_parametros )
		{
			return p_visitante.Visita( this, p_parametros );
		}

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9), LectorFuente)
			IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)>.Aplica( in LectorFuente p_lector )
			=> Aplica( p_lector );
	}
}
