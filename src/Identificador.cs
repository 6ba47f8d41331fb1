/*
 * Recognizes an identifier made of ASCII letters, digits and underscores that does not start with
 * a digit, returning its text and span. Leading spaces are skipped first, so the span starts at
 * the first letter. On failure the caller's reader comes back unchanged, spaces included.
 */
using System.Collections.Generic;
using System.Text;

namespace Dalveto.Gramatica
{
	// Analizador léxico de identificadores.
	//
	// Descripción EBNRI:
	//   - [a-zA-Z_]([a-zA-Z0-9_])* - identificadores.
	//
	public class Identificador : ITerminal, IReglaProductiva<string>
	{
		public static Dictionary<LectorFuente, (bool existe, Extension extension, string valor, LectorFuente lector)> cache = new Dictionary<LectorFuente, (bool existe, Extension extension, string valor, LectorFuente lector)>();

		public Identificador()
		{
		}

		public string Nombre => "identificador";

		public IEnumerable<ITerminal> Inicio()
		{
			yield return this;
		}

		public (bool, Extension, string, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var lector = Regla.SaltaEspacios(p_lector);

			// Anotar posición.
			Posicion posicion = lector.Posicion;

			// El primer carácter debe ser [a-zA-Z_].
			if (!((lector.Ojea(0) >= 'a' && lector.Ojea(0) <= 'z') || (lector.Ojea(0) >= 'A' && lector.Ojea(0) <= 'Z') || lector.Ojea(0) == '_'))
				return (false, default, default, p_lector);

			// Lee returns the character and advances the reader, so each append consumes one
			// character. For example, "  ab1 c" gives "ab1" and leaves the reader on the space
			// before c.
			var resultado = new StringBuilder();
			resultado.Append(lector.Lee());
			while (
				(lector.Ojea(0) >= 'a' && lector.Ojea(0) <= 'z') ||
				(lector.Ojea(0) >= 'A' && lector.Ojea(0) <= 'Z') ||
				(lector.Ojea(0) >= '0' && lector.Ojea(0) <= '9') ||
				lector.Ojea(0) == '_'
				)
				resultado.Append(lector.Lee());

			return (true, new Extension(posicion, lector.Posicion), resultado.ToString(), lector);
		}

		bool ITerminal.Aplica(in LectorFuente p_lector) => Aplica(p_lector).Item1;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
