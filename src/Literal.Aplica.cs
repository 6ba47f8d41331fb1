namespace Dalveto.Gramatica
{
	public partial class Literal
	{
		/// <summary>
		/// Salta los espacios y reconoce el lexema exacto. Si no lo encuentra, retorna el lector
		/// recibido sin avanzar.
		/// </summary>
		/// <param name="p_lector">Lector de la fuente.</param>
		public (bool, Extension, string, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var lector = Regla.SaltaEspacios(p_lector);
			var inicio = lector.Posicion;
			foreach (var caracter in lexema)
			{
				if (lector.Ojea(0) != caracter)
					return (false, default, default, p_lector);
				lector.Lee();
			}
			return (true, new Extension(inicio, lector.Posicion), lexema, lector);
		}
	}
}
