/*
 * Ordered choice between two value-producing rules. It returns the first alternative's result when
 * that one matches, otherwise the second's, and the caller's reader when neither does. Inicio
 * lists the starting terminals of both.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
	// Selector.
	//
	public class Opcion<T> : IReglaProductiva<T>
	{
		private readonly IReglaProductiva<T> productiva0, productiva1;

		internal Opcion(IReglaProductiva<T> p_productiva0, IReglaProductiva<T> p_productiva1)
		{
			this.productiva0 = p_productiva0;
			this.productiva1 = p_productiva1;
		}

		public IEnumerable<ITerminal> Inicio()
		{
			return productiva0.Inicio().Concat(productiva1.Inicio());
		}

		public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Probamos en productiva0.
			var (existe, extension, valor, lector) = this.productiva0.Aplica(p_lector);
			// If the first alternative fails, the second is tried from the reader the first handed
			// back. For rules that return their input on failure, that is the start position.
			if (existe)
				return (true, extension, valor, lector);

			// Sino existe, probamos en productiva1.
			(existe, extension, valor, lector) = this.productiva1.Aplica(lector);
			if (existe)
				return (true, extension, valor, lector);

			return (false, default, default, p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
