/*
 * Terminal for a fixed lexeme. Its Nombre wraps the lexeme in double quotes, which Error<T> keeps
 * as is when listing the expected terminals.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	public partial class Literal : ITerminal, IReglaProductiva<string>
	{
		private readonly string lexema;

		// Constructor.
		internal Literal(string p_lexema)
		{
			lexema = p_lexema;
		}

		// Lexema analizado.
		public string Lexema => lexema;

		public string Nombre => "\"" + lexema + "\"";

		public IEnumerable<ITerminal> Inicio()
		{
			yield return this;
		}

		/// <summary>
		/// Reports only whether the lexeme matches and discards the rest of Aplica's result.
		/// </summary>
		bool ITerminal.Aplica(in LectorFuente p_lector) => Aplica(p_lector).Item1;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
