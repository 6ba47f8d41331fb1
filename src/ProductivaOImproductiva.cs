/*
 * Tries a value-producing rule and, if it fails, a non-producing one from the same start,
 * succeeding if either matches. Opcional builds on it with Nada as the fallback, so an absent
 * optional item succeeds with an empty span at the current position.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
	// Forma de componer una regla productiva con una improductiva.
	//
	public class ProductivaOImproductiva<T> : IReglaProductiva<T>
	{
		private readonly IReglaProductiva<T> productiva;
		private readonly IReglaImproductiva improductiva;

		public IReglaProductiva<T> Productiva => productiva;
		public IReglaImproductiva Improductiva => improductiva;

		public ProductivaOImproductiva(IReglaProductiva<T> p_productiva, IReglaImproductiva p_improductiva)
		{
			productiva = p_productiva;
			improductiva = p_improductiva;
		}

		public IEnumerable<ITerminal> Inicio() => productiva.Inicio().Concat(improductiva.Inicio());

		public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var (existe, extension, valor, lector) = productiva.Aplica(p_lector);
			if (existe)
				return (existe, extension, valor, lector);

			(existe, extension, lector) = improductiva.Aplica(p_lector);
			if (!existe)
				return (false, default, default, p_lector);
			else
			{
				// The value here is whatever the failed productive attempt returned, which for
				// Decimal, Int32 and Identificador is default.
				return (true, extension, valor, lector);
			}
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
