using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
	// Este regla resuelve la posibilidad de una secuencia de tamaño variable (cero o n elementos).
	//
	public class Nada : IReglaImproductiva
	{
		public IEnumerable<ITerminal> Inicio() => Enumerable.Empty<ITerminal>();

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Matches an empty span at the current place without consuming input. It has no
			// starting terminals.
			var extension = new Extension(p_lector.Posicion, p_lector.Posicion);
			return (true, extension, p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
