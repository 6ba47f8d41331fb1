/*
 * Matches eleven grammar rules in a fixed order and, if all succeed, returns their values as an
 * eleven-element tuple. Aplica threads the reader from each rule into the next one. Any failure
 * returns the reader the caller passed in, together with default values. Only regla0 decides the
 * starting terminals, and Acepta lets a visitor dispatch on this eleven-rule shape.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)>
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

		/// <summary>
		/// The last rule tried; the reader it returns fixes the end of the whole match.
		/// </summary>
		private readonly IReglaProductiva<T10> regla10;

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

		/// <summary>
		/// Stores the rules without checks, in the order Aplica will try them; only code in this
		/// assembly can call it.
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
			IReglaProductiva<T9> p_regla9,
			IReglaProductiva<T10> p_regla10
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
			regla10 = p_regla10;
		}

		/// <summary>
		/// The sequence starts where its first rule starts, so regla0's starting terminals are
		/// returned as they are.
		/// </summary>
		public IEnumerable<ITerminal> Inicio()
			=> regla0.Inicio();

		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10), LectorFuente) Aplica
		( in LectorFuente p_lector )
		{
			(bool aplica, Extension extension, T0 valor0, LectorFuente lector) = regla0.Aplica( p_lector );
			// Failure hands back p_lector, not lector, so the caller can try another rule from the
			// same place.
			if( !aplica )
				return ( false, default, default, p_lector );

			// This is the only record of where the first rule began, because extension is
			// reassigned by each later rule.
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
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T6 valor6, lector) = regla6.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T7 valor7, lector) = regla7.Aplica( lector );
			// If regla7 fails after rules 0 to 6 have matched, their values are dropped and the
			// reader goes back to p_lector.
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T8 valor8, lector) = regla8.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T9 valor9, lector) = regla9.Aplica( lector );
			if( !aplica )
				return ( false, default, default, p_lector );

			(aplica, extension, T10 valor10, lector) = regla10.Aplica( lector );
			// Only after regla10 succeeds is anything built, so a partial tuple is never returned.
			if( !aplica )
				return ( false, default, default, p_lector );

			// The extension spans from the first rule's start to lector.Posicion after regla10,
			// and the tuple follows rule order.
			return
			(
				true,
				new Extension
				(
					posicionInicial,
					lector.Posicion
				),
				( valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7, valor8, valor9, valor10 ),
				lector
			);
		}

		/// <summary>
		/// Hands this eleven-rule sequence to the visitor's Visita and returns what it returns.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>( IVisitante<TParametros, TResultado> p_visitante,
			TParametros p_parametros )
		{
			return p_visitante.Visita( this, p_parametros );
		}

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10), LectorFuente)
			IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)>.Aplica( in LectorFuente p_lector )
			=> Aplica( p_lector );
	}
}
