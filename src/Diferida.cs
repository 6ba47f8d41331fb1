/*
 * Stands in for a rule that is defined later, so a rule can refer to itself. Define sets or
 * replaces the target, and Inicio and Aplica forward to it, throwing InvalidOperationException
 * until Define has been called.
 */
using System;
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	// Regla diferida. Útil para hacer reglas recursivas.
	//
	public class Diferida<T> : IReglaProductiva<T>
	{
		private IReglaProductiva<T> regla;

		public Diferida()
		{
		}

		public void Define(IReglaProductiva<T> p_regla)
		{
			regla = p_regla;
		}

		public IEnumerable<ITerminal> Inicio()
		{
			if (regla == null)
				throw new InvalidOperationException();

			return regla.Inicio();
		}

		public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			if (regla == null)
				throw new InvalidOperationException();

			return regla.Aplica(p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
