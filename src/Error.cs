/*
 * Provides two rules that never match and instead raise ErrorSintacticoException at the reader's
 * position after spaces are skipped. Error carries a fixed message and an originating exception,
 * while Error<T> builds its message from the terminals that can start another rule. Neither
 * reports starting terminals of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalveto.Gramatica
{
	public class Error : IReglaImproductiva
	{
		public Error(ErrorSintacticoException p_origen, string p_mensaje)
		{
			this.origen = p_origen;
			this.mensaje = p_mensaje;
		}
		public IEnumerable<ITerminal> Inicio() => Enumerable.Empty<ITerminal>();

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Saltamos espacios, avanzamos posición.
			var lector = Regla.SaltaEspacios(p_lector);
			// The error spans zero characters at the position after the skipped spaces, and origen
			// becomes the inner exception.
			throw new ErrorSintacticoException(origen, lector.Posicion, lector.Posicion, mensaje);
		}

		private readonly ErrorSintacticoException origen;
		private readonly string mensaje;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}

	public class Error<T> : IReglaImproductiva
	{
		public Error(IRegla p_regla)
		{
			regla = p_regla;
		}

		public IEnumerable<ITerminal> Inicio() => Enumerable.Empty<ITerminal>();

		public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Saltamos espacios, avanzamos posición.
			var lector = Regla.SaltaEspacios(p_lector);

			// Terminales.
			var terminales = regla.Inicio().Select(p_terminal => p_terminal.Nombre.StartsWith("\"") && p_terminal.Nombre.EndsWith("\"") ? p_terminal.Nombre : "<" + p_terminal.Nombre + ">").Distinct().OrderBy(p => p).ToArray();
			string terminalesQueDebieronHaberEstado;
			// A rule with no starting terminals gives nothing to list and raises
			// NotSupportedException.
			switch (terminales.Count())
			{
				case 0:
					throw new NotSupportedException();
				case 1:
					terminalesQueDebieronHaberEstado = terminales.First();
					break;
				default:
					// Names are de-duplicated and sorted, quoted literal names stay as they are,
					// and the others get angle brackets. So decimal and int give "Se esperaba
					// <decimal> o <int>.", and three names join as "a, b o c".
					terminalesQueDebieronHaberEstado = terminales.Take(terminales.Count() - 1).Aggregate((a, b) => $"{a}, {b}") + " o " + terminales.Last();
					break;
			}
			string mensaje = "Se esperaba " + terminalesQueDebieronHaberEstado + ".";

			throw new ErrorSintacticoException(null, lector.Posicion, lector.Posicion, mensaje);
		}

		private readonly IRegla regla;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
