/*
 * Ordered choice between two rules that produce no value, where the first to match wins. Both
 * alternatives start from the caller's reader, so a failed first attempt never shifts where the
 * second begins. If both fail, the caller's reader is returned. Inicio lists the starting
 * terminals of both, duplicates included.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{

	// Forma de componer una regla improductiva con una improductiva.
	//
	public class ImproductivaOImproductiva : IReglaImproductiva
	{
		public readonly IReglaImproductiva improductiva0, improductiva1;

		public ImproductivaOImproductiva(IReglaImproductiva p_improductiva0, IReglaImproductiva p_improductiva1)
		{
			this.improductiva0 = p_improductiva0;
			this.improductiva1 = p_improductiva1;
		}

		public IEnumerable<ITerminal> Inicio() => improductiva0.Inicio().Concat(improductiva1.Inicio());

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var (existe, extension, lector) = improductiva0.Aplica(p_lector);
			if (existe)
				return (existe, extension, lector);

			(existe, extension, lector) = improductiva1.Aplica(p_lector);
			if (!existe)
				return (false, default, p_lector);
			else
			{
				return (true, extension, lector);
			}
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
