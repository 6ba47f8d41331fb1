/*
 * Wraps a value-producing rule so it can be used where no value is wanted. It matches exactly when
 * the wrapped rule does, passes through that rule's span and reader, drops the value, and shares
 * its starting terminals.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	public class Omision<T> : IReglaImproductiva
	{
		private readonly IReglaProductiva<T> productiva;
		public IReglaProductiva<T> Productiva => productiva;

		public Omision(IReglaProductiva<T> p_productiva)
		{
			productiva = p_productiva;
		}

		public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var (existe, extension, valor, lector) = productiva.Aplica(p_lector);
			return (existe, extension, lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
