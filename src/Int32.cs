using System;
using System.Collections.Generic;
using System.Text;

namespace Dalveto.Gramatica
{
	// Analizador léxico de enteros con signo.
	//
	// Descripción EBNRI:
	//   - '-'?[0-9]+
	//
	public class Int32 : ITerminal, IReglaProductiva<int>
	{
		public Int32()
		{
		}

		public string Nombre => "int";

		public IEnumerable<ITerminal> Inicio()
		{
			yield return this;
		}

		public (bool, Extension, int, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// En la primera vuelta podemos recibir el signo o el primer dígito.
			if ((p_lector.Ojea(0) == '-' && p_lector.Ojea(1) >= '0' && p_lector.Ojea(1) <= '9') || (p_lector.Ojea(0) >= '0' && p_lector.Ojea(0) <= '9'))
			{
				var lexema = new StringBuilder();
				var lector = p_lector;
				var inicio = lector.Posicion;

				// 1. Signo.
				lexema.Append(lector.Ojea(0));
				var signo = lector.Ojea(0) == '-' ? -1 : 1;
				if (signo == -1)
					lector.Lee();

				long valor = lector.Ojea(0) - '0';
				lector.Lee();
				while (lector.Ojea(0) >= '0' && lector.Ojea(0) <= '9')
				{
					lexema.Append(lector.Ojea(0));
					valor *= 10;
					valor += lector.Ojea(0) - '0';
					// A numeral beyond the int range is no int: it fails instead of wrapping.
					if (valor * signo > int.MaxValue || valor * signo < int.MinValue)
						return (false, default, default, p_lector);
					lector.Lee();
				}

				valor *= signo;
				var extension = new Extension(inicio, lector.Posicion);

				return (true, extension, (int)valor, lector);
			}
			else
			{
				return (false, default, default, p_lector);
			}
		}

		bool ITerminal.Aplica(in LectorFuente p_lector) => Aplica(p_lector).Item1;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
