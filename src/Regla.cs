namespace Dalveto.Gramatica
{
	/// <summary>
	/// Utilidades comunes a las reglas de gramática.
	/// </summary>
	public static class Regla
	{
		/// <summary>
		/// Retorna una copia del lector que ha avanzado más allá de los espacios, tabuladores y
		/// fines de línea. Su firma coincide con <see cref="Filtro"/>.
		/// </summary>
		/// <param name="p_lector">Lector de la fuente.</param>
		public static LectorFuente SaltaEspacios(in LectorFuente p_lector)
		{
			var lector = p_lector;
			while (lector.Ojea(0) == ' ' || lector.Ojea(0) == '\t' || lector.Ojea(0) == '\r' || lector.Ojea(0) == '\n')
				lector.Lee();
			return lector;
		}
	}
}
