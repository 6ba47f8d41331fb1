using System;
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	/// <summary>
	/// Regla productiva de un terminal con un token asociado, reconocido por una función.
	/// </summary>
	/// <typeparam name="T">Tipo de token retornado.</typeparam>
	public class ReglaTokenizada<T> : IReglaProductiva<T>
	{
		private readonly ITerminal terminalInicial;
		private readonly Func<LectorFuente, (bool, Extension, T)> función;

		/// <summary>
		/// Constructed only from inside the library. The function receives a copy of the reader and
		/// reports whether the token is there, its extension and its value.
		/// </summary>
		internal ReglaTokenizada(ITerminal p_terminalInicial, Func<LectorFuente, (bool, Extension, T)> p_función)
		{
			terminalInicial = p_terminalInicial;
			función = p_función;
		}

		/// <summary>
		/// El terminal inicial es el único inicio válido.
		/// </summary>
		public IEnumerable<ITerminal> Inicio()
		{
			yield return terminalInicial;
		}

		(bool, Extension, T, LectorFuente) IReglaProductiva<T>.Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, T token) = función(p_lector);
			if (!aplica)
				return (false, default, default, p_lector);

			// The reader is moved to the end of the token's extension.
			var lector = p_lector;
			while (lector.Posicion.Desplazamiento < extension.Fin.Desplazamiento)
				lector.Lee();
			return (true, extension, token, lector);
		}

		/// <summary>
		/// Acepta un visitante.
		/// </summary>
		/// <typeparam name="TParametros">Tipo de parámetros del visitante.</typeparam>
		/// <typeparam name="TResultado">Tipo de retorno del método del visitante.</typeparam>
		/// <param name="p_visitante">Visitante a aceptar.</param>
		/// <param name="p_parametros">Parámetros del visitante.</param>
		/// <returns>Resultado de aceptar el visitante.</returns>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<T>(this, p_parametros);
		}
	}
}
