/*
 * Two wrappers, one for value-producing rules and one for non-producing rules, that pass the
 * reader through a Filtro before delegating to the wrapped rule. The filter affects only what the
 * rule sees at match time, and Inicio reports the wrapped rule's starting terminals unchanged. The
 * whole result, reader included, comes from the wrapped rule, so matching continues from the
 * reader the filter produced.
 */
using System.Collections.Generic;
namespace Dalveto.Gramatica
{
	public class ProductivaConFiltro<T> : IReglaProductiva<T>
	{
		private readonly IReglaProductiva<T> productiva;
		private readonly Filtro filtro;

		public ProductivaConFiltro(IReglaProductiva<T> p_productiva, Filtro p_filtro)
		{
			productiva = p_productiva;
			filtro = p_filtro;
		}

		public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

		public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var lectorFiltrado = filtro(p_lector);
			return productiva.Aplica(lectorFiltrado);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}

	public class ImproductivaConFiltro : IReglaImproductiva
	{
		private readonly IReglaImproductiva improductiva;
		private readonly Filtro filtro;

		public ImproductivaConFiltro(IReglaImproductiva p_improductiva, Filtro p_filtro)
		{
			improductiva = p_improductiva;
			filtro = p_filtro;
		}

		public IEnumerable<ITerminal> Inicio() => improductiva.Inicio();

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var lectorFiltrado = filtro(p_lector);
			return improductiva.Aplica(lectorFiltrado);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
